using System.Collections.Generic;
using CHN.Shared;
using Xunit;

namespace CHN.Tests
{
	/// <summary>
	/// The rules of MolForm that the page rests on.
	/// </summary>
	public class MolFormTests
	{
		/// <summary>
		/// Nesting, decimal counts, an open bracket, skipped characters and a zero count.
		/// </summary>
		[Theory]
		[InlineData("CH3(CH2)2CH3", "C4H10")]
		[InlineData("K4(Fe(CN)6)", "K4FeC6N6")]
		[InlineData("C6H6(H2O)0,5", "C6H7O0.5")]
		[InlineData("Cu(NO3", "CuNO3")]
		[InlineData("2 H2O)-", "H2O")]
		[InlineData("C6H6(H2O)0", "C6H6")]
		[InlineData("C6H6(CHCl3)0.3", "C6.3H6.3Cl0.9")]
		public void ParseTotalsCounts(string formula, string parsed)
		{
			Assert.Equal(parsed, MolForm.Parse(formula));
		}

		/// <summary>
		/// Dot and comma read alike; empty, null and junk read as 0.
		/// </summary>
		[Theory]
		[InlineData("0.5", 0.5)]
		[InlineData("0,5", 0.5)]
		[InlineData("", 0)]
		[InlineData(null, 0)]
		[InlineData("abc", 0)]
		public void ToDoubleReadsBothSeparators(string text, double value)
		{
			Assert.Equal(value, MolForm.ToDouble(text));
		}

		/// <summary>
		/// Unmeasured elements are skipped, unknown ones compare with 0 %, and Error sums the squares.
		/// </summary>
		[Fact]
		public void DeviationComparesMeasuredElements()
		{
			var experimental = new Dictionary<string, double> { ["C"] = 90, ["H"] = 0, ["N"] = 1 };
			var deviation = MolForm.Deviation(MolForm.Composition("C6H6"), experimental);
			Assert.Equal(new Dictionary<string, double> { ["C"] = 2.257, ["N"] = 1 }, deviation);
			Assert.Equal(System.Math.Sqrt(2.257 * 2.257 + 1), MolForm.Error(MolForm.Composition("C6H6"), experimental));
		}

		/// <summary>
		/// The upper end is tried without rounding noise, a tie keeps the first tried, a step of 0
		/// tries lower alone, and two impurities are chosen together.
		/// </summary>
		[Fact]
		public void SolveSearchesRanges()
		{
			var water = new Impurity("H2O", 0, 0.3, 0.1);
			Assert.Equal(new[] { 0.3 }, MolForm.Solve("C6H6", MolForm.Composition("C6H6(H2O)0.3"), new List<Impurity> { water }));
			Assert.Equal(new[] { 0.0 }, MolForm.Solve("C6H6", new Dictionary<string, double>(), new List<Impurity> { water }));
			Assert.Equal(new[] { 0.2 }, MolForm.Solve("C6H6", MolForm.Composition("C6H6"), new List<Impurity> { new Impurity("H2O", 0.2, 1, 0) }));
			var both = new List<Impurity> { new Impurity("H2O", 0, 1, 0.1), new Impurity("CH2Cl2", 0, 1, 0.1) };
			Assert.Equal(new[] { 0.5, 0.2 }, MolForm.Solve("C6H6", MolForm.Composition("C6H6(H2O)0.5(CH2Cl2)0.2"), both));
		}
	}
}

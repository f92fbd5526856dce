using System.Linq;
using Bunit;
using CHN.Blazor.Pages;
using Xunit;

namespace CHN.Tests
{
	/// <summary>
	/// The jobs of the page at "/", rendered as the router shows it.
	/// </summary>
	public class IndexTests : BunitContext
	{
		/// <summary>
		/// Typing a formula shows its parsed form, molar mass and mass percentages while typing.
		/// </summary>
		[Fact]
		public void TypingFormulaShowsAnalysis()
		{
			var page = Render<Index>();
			page.Find("#sumFormula").Input("CH");
			Assert.DoesNotContain("Parsed Sum Formula", page.Markup);
			page.Find("#sumFormula").Input("C6H6");
			Assert.Contains("Parsed Sum Formula: C6H6 - Molecular Weight: 78.114", page.Markup);
			Assert.Equal(new[] { "C [%]: 92.257", "H [%]: 7.743" }, page.Find("ul").Children.Select(item => item.TextContent));
		}

		/// <summary>
		/// Measured values list their differences from the formula; empty fields are not listed.
		/// </summary>
		[Fact]
		public void MeasuredValuesListDifferences()
		{
			var page = Render<Index>();
			page.Find("#sumFormula").Input("C6H6");
			page.Find("#expC").Change("92");
			page.Find("#expH").Change("8,5");
			Assert.Equal(new[] { "C [%]: 0.257", "H [%]: 0.757" }, page.FindAll("ul")[1].Children.Select(item => item.TextContent));
		}

		/// <summary>
		/// Recalculate finds the amount of water that explains the measured values.
		/// </summary>
		[Fact]
		public void RecalculateFindsImpurityAmount()
		{
			var page = Render<Index>();
			page.Find("#sumFormula").Input("C6H6");
			page.Find("#expC").Change("82.72");
			page.Find("#expH").Change("8.10");
			page.Find("#imp1Form").Change("H2O");
			page.Find("input[type=button]").Click();
			page.WaitForAssertion(() => Assert.Contains("Best Values found: 0.5\n", page.Markup));
			Assert.Contains("Formula after parsing: C6H7O0.5\n", page.Markup);
		}
	}
}

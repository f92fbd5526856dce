/*
 * Holds the page's form input as strings and turns it into a text report. Recalculate collects the
 * filled-in impurities, has MolForm.Solve find their amounts, and writes the fitted formula, its
 * composition and its deviation from the measured percentages into output, which the page shows.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CHN.Shared;

namespace CHN.Blazor.Pages
{
	public partial class Index : ComponentBase
	{
		public string sumFormula = "";
		public string expC = "";
		public string expH = "";
		public string expN = "";
		public string expS = "";
		public string expF = "";
		/// <summary>
		/// Starts null, so an untouched impurity formula is skipped by Recalculate.
		/// </summary>
		public string imp1Form;

		public string imp2Form;
		public string imp1Lower = "0";
		public string imp2Lower = "0";
		public string imp1Upper = "1";
		public string imp2Upper = "1";
		/// <summary>
		/// double.ToString formats the default step with the current culture's decimal separator.
		/// </summary>
		public string imp1Step = 0.1.ToString();
		public string imp2Step = 0.1.ToString();

		public string output = "";

		/// <summary>
		/// Re-reads all five inputs on each call, so every caller sees the current text; keys are
		/// element symbols.
		/// </summary>
		private Dictionary<string, double> ReadExperimental()
		{
			return new Dictionary<string, double>
			{
				["C"] = MolForm.ToDouble(expC),
				["H"] = MolForm.ToDouble(expH),
				["N"] = MolForm.ToDouble(expN),
				["F"] = MolForm.ToDouble(expF),
				["S"] = MolForm.ToDouble(expS)
			};
		}


		public async Task Recalculate()
		{
			// Cleared first, so the previous report disappears when the page re-renders during the
			// await below.
			output = "";
			var impurities = new List<Impurity>();
			// An impurity is added only when its formula is filled, so amounts holds one value per
			// entry in impurities, in the same order.
			if (!String.IsNullOrEmpty(imp1Form))
			{
				impurities.Add(new Impurity(imp1Form, MolForm.ToDouble(imp1Lower), MolForm.ToDouble(imp1Upper), MolForm.ToDouble(imp1Step)));
			}
			if (!String.IsNullOrEmpty(imp2Form))
			{
				impurities.Add(new Impurity(imp2Form, MolForm.ToDouble(imp2Lower), MolForm.ToDouble(imp2Upper), MolForm.ToDouble(imp2Step)));
			}

			// impurities may be empty, or hold only the second impurity, which then sits at index
			// 0.
			var amounts = await Task.Run(() => MolForm.Solve(sumFormula, ReadExperimental(), impurities));
			var formulaParsed = MolForm.Parse(MolForm.SumFormula(sumFormula, impurities, amounts));
			output = $"Analysis completed for {sumFormula} with Error: {MolForm.Error(MolForm.Composition(formulaParsed), ReadExperimental())}.\nBest Values found: {String.Join(", ", amounts)}\n";
			output += "Formula therefore is:\n" + sumFormula + " x ";
			// Pairs amounts[i] with impurities[i]; this relies on Solve returning one amount per
			// impurity in list order.
			for (int i = 0; i < impurities.Count; i++)
			{
				output += $"{amounts[i]} {impurities[i].formula} ";
			}
			output += "\nFormula after parsing: " + formulaParsed + "\n";
			output += "#########################################\n";
			foreach (var pair in MolForm.Composition(formulaParsed))
			{
				output += $"{pair.Key} [%]: {pair.Value}\n";
			}
			output += "#########################################\n";
			foreach (var pair in MolForm.Deviation(MolForm.Composition(formulaParsed), ReadExperimental()))
			{
				output += $"{pair.Key} [%]: {pair.Value} \n";
			}
			output += "#########################################\n";
			StateHasChanged();
		}
	}
}

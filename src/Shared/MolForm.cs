using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CHN.Shared
{
	/// <summary>
	/// A possible impurity (e.g. a solvent) whose amount per formula unit is searched from lower to
	/// upper by step.
	/// </summary>
	public class Impurity
	{
		public string formula;
		public double lower;
		public double upper;
		public double step;

		public Impurity(string formula, double lower, double upper, double step)
		{
			this.formula = formula;
			this.lower = lower;
			this.upper = upper;
			this.step = step;
		}
	}

	/// <summary>
	/// Sum formula arithmetic: parsing, molar mass, mass percentages, comparison with measured
	/// percentages and the search for impurity amounts.
	/// </summary>
	public static class MolForm
	{
		/// <summary>
		/// IUPAC standard atomic weights (abridged) in g/mol, from H to U where one is defined.
		/// </summary>
		private static readonly Dictionary<string, double> weights = new Dictionary<string, double>
		{
			["H"] = 1.008, ["He"] = 4.0026, ["Li"] = 6.94, ["Be"] = 9.0122, ["B"] = 10.81, ["C"] = 12.011,
			["N"] = 14.007, ["O"] = 15.999, ["F"] = 18.998, ["Ne"] = 20.180, ["Na"] = 22.990, ["Mg"] = 24.305,
			["Al"] = 26.982, ["Si"] = 28.085, ["P"] = 30.974, ["S"] = 32.06, ["Cl"] = 35.45, ["Ar"] = 39.95,
			["K"] = 39.098, ["Ca"] = 40.078, ["Sc"] = 44.956, ["Ti"] = 47.867, ["V"] = 50.942, ["Cr"] = 51.996,
			["Mn"] = 54.938, ["Fe"] = 55.845, ["Co"] = 58.933, ["Ni"] = 58.693, ["Cu"] = 63.546, ["Zn"] = 65.38,
			["Ga"] = 69.723, ["Ge"] = 72.630, ["As"] = 74.922, ["Se"] = 78.971, ["Br"] = 79.904, ["Kr"] = 83.798,
			["Rb"] = 85.468, ["Sr"] = 87.62, ["Y"] = 88.906, ["Zr"] = 91.224, ["Nb"] = 92.906, ["Mo"] = 95.95,
			["Ru"] = 101.07, ["Rh"] = 102.91, ["Pd"] = 106.42, ["Ag"] = 107.87, ["Cd"] = 112.41, ["In"] = 114.82,
			["Sn"] = 118.71, ["Sb"] = 121.76, ["Te"] = 127.60, ["I"] = 126.90, ["Xe"] = 131.29, ["Cs"] = 132.91,
			["Ba"] = 137.33, ["La"] = 138.91, ["Ce"] = 140.12, ["Pr"] = 140.91, ["Nd"] = 144.24, ["Sm"] = 150.36,
			["Eu"] = 151.96, ["Gd"] = 157.25, ["Tb"] = 158.93, ["Dy"] = 162.50, ["Ho"] = 164.93, ["Er"] = 167.26,
			["Tm"] = 168.93, ["Yb"] = 173.05, ["Lu"] = 174.97, ["Hf"] = 178.49, ["Ta"] = 180.95, ["W"] = 183.84,
			["Re"] = 186.21, ["Os"] = 190.23, ["Ir"] = 192.22, ["Pt"] = 195.08, ["Au"] = 196.97, ["Hg"] = 200.59,
			["Tl"] = 204.38, ["Pb"] = 207.2, ["Bi"] = 208.98, ["Th"] = 232.04, ["Pa"] = 231.04, ["U"] = 238.03
		};

		/// <summary>
		/// Reads a number written with "." or "," as decimal separator; empty, null or unreadable
		/// text gives 0.
		/// </summary>
		public static double ToDouble(string text)
		{
			double.TryParse((text ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value);
			return value;
		}

		/// <summary>
		/// Total count of each element, in order of first appearance, elements with a total of 0
		/// left out. Round brackets nest and take a multiplier; a bracket still open at the end
		/// counts as closed, and a stray ")" or any other character that fits nothing is skipped.
		/// </summary>
		private static Dictionary<string, double> Count(string formula)
		{
			var open = new Stack<Dictionary<string, double>>();
			var counts = new Dictionary<string, double>();
			int i = 0;
			while (i < formula.Length)
			{
				if (formula[i] == '(')
				{
					open.Push(counts);
					counts = new Dictionary<string, double>();
					i++;
				}
				else if (formula[i] == ')' && open.Count > 0)
				{
					i++;
					var group = counts;
					counts = open.Pop();
					Add(counts, group, ReadCount(formula, ref i));
				}
				else if (char.IsUpper(formula[i]))
				{
					int start = i++;
					while (i < formula.Length && char.IsLower(formula[i]))
					{
						i++;
					}
					string symbol = formula.Substring(start, i - start);
					Add(counts, new Dictionary<string, double> { [symbol] = 1 }, ReadCount(formula, ref i));
				}
				else
				{
					i++;
				}
			}
			while (open.Count > 0)
			{
				var group = counts;
				counts = open.Pop();
				Add(counts, group, 1);
			}
			return counts.Where(pair => pair.Value != 0).ToDictionary(pair => pair.Key, pair => pair.Value);
		}

		/// <summary>
		/// Adds the counts of group, times factor, to counts.
		/// </summary>
		private static void Add(Dictionary<string, double> counts, Dictionary<string, double> group, double factor)
		{
			foreach (var pair in group)
			{
				counts[pair.Key] = counts.GetValueOrDefault(pair.Key) + pair.Value * factor;
			}
		}

		/// <summary>
		/// Reads the count at position i (digits, optionally a "." or "," and more digits) and moves
		/// i past it; no digits there means a count of 1.
		/// </summary>
		private static double ReadCount(string formula, ref int i)
		{
			int start = i;
			while (i < formula.Length && char.IsDigit(formula[i]))
			{
				i++;
			}
			if (i == start)
			{
				return 1;
			}
			if (i + 1 < formula.Length && (formula[i] == '.' || formula[i] == ',') && char.IsDigit(formula[i + 1]))
			{
				i++;
				while (i < formula.Length && char.IsDigit(formula[i]))
				{
					i++;
				}
			}
			return ToDouble(formula.Substring(start, i - start));
		}

		/// <summary>
		/// The formula with each element once and its total count, e.g. "CH3(CH2)2CH3" gives "C4H10";
		/// counts are rounded to 10 decimals, so that sums of decimal amounts show no rounding noise.
		/// </summary>
		public static string Parse(string formula)
		{
			return String.Concat(Count(formula).Select(pair => pair.Key + (pair.Value == 1 ? "" : Math.Round(pair.Value, 10).ToString(CultureInfo.InvariantCulture))));
		}

		/// <summary>
		/// Molar mass in g/mol before rounding; an unknown element weighs 0.
		/// </summary>
		private static double Mass(Dictionary<string, double> counts)
		{
			return counts.Sum(pair => pair.Value * weights.GetValueOrDefault(pair.Key));
		}

		/// <summary>
		/// Molar mass in g/mol, rounded to 3 decimals.
		/// </summary>
		public static double MolWeight(string formula)
		{
			return Math.Round(Mass(Count(formula)), 3);
		}

		/// <summary>
		/// Mass percentage of each element of the formula, in its order, rounded to 3 decimals.
		/// </summary>
		public static Dictionary<string, double> Composition(string formula)
		{
			var counts = Count(formula);
			double mass = Mass(counts);
			return counts.ToDictionary(pair => pair.Key, pair => Math.Round(pair.Value * weights.GetValueOrDefault(pair.Key) / mass * 100, 3));
		}

		/// <summary>
		/// For each measured element (a value of 0 is not measured), in the experimental order, the
		/// absolute difference between measured and theoretical percentage, rounded to 3 decimals;
		/// an element absent from the formula counts as 0 %.
		/// </summary>
		public static Dictionary<string, double> Deviation(Dictionary<string, double> theoretical, Dictionary<string, double> experimental)
		{
			return experimental.Where(pair => pair.Value != 0).ToDictionary(pair => pair.Key, pair => Math.Round(Math.Abs(pair.Value - theoretical.GetValueOrDefault(pair.Key)), 3));
		}

		/// <summary>
		/// Square root of the sum of the squared differences that Deviation lists; 0 when nothing is
		/// compared.
		/// </summary>
		public static double Error(Dictionary<string, double> theoretical, Dictionary<string, double> experimental)
		{
			return Math.Sqrt(Deviation(theoretical, experimental).Values.Sum(difference => difference * difference));
		}

		/// <summary>
		/// The formula with each impurity appended as a bracket group times its amount, e.g.
		/// "C6H6(H2O)0.5".
		/// </summary>
		public static string SumFormula(string formula, List<Impurity> impurities, double[] amounts)
		{
			return formula + String.Concat(impurities.Select((impurity, i) => "(" + impurity.formula + ")" + amounts[i].ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// The amounts an impurity takes: lower up to upper by step, upper included; lower alone when
		/// step is not positive or upper is below lower.
		/// </summary>
		private static List<double> Amounts(Impurity impurity)
		{
			if (impurity.step <= 0 || impurity.upper < impurity.lower)
			{
				return new List<double> { impurity.lower };
			}
			int steps = (int)Math.Floor((impurity.upper - impurity.lower) / impurity.step + 1e-9);
			return Enumerable.Range(0, steps + 1).Select(k => Math.Round(impurity.lower + k * impurity.step, 10)).ToList();
		}

		/// <summary>
		/// Tries every combination of impurity amounts and returns the one, an amount per impurity in
		/// list order, whose formula deviates least from the measured values; the first tried wins a
		/// tie.
		/// </summary>
		public static double[] Solve(string formula, Dictionary<string, double> experimental, List<Impurity> impurities)
		{
			var amounts = impurities.Select(Amounts).ToList();
			long combinations = amounts.Aggregate(1L, (product, values) => product * values.Count);
			double[] best = null;
			double bestError = 0;
			for (long n = 0; n < combinations; n++)
			{
				var tried = new double[amounts.Count];
				long rest = n;
				for (int i = amounts.Count - 1; i >= 0; i--)
				{
					tried[i] = amounts[i][(int)(rest % amounts[i].Count)];
					rest /= amounts[i].Count;
				}
				double error = Error(Composition(Parse(SumFormula(formula, impurities, tried))), experimental);
				if (best == null || error < bestError)
				{
					best = tried;
					bestError = error;
				}
			}
			return best;
		}
	}
}

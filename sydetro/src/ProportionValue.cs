/*
 * Picks a value at random, weighted by each entry's proportion. A single draw is walked through
 * the entries, and each entry's proportion is subtracted until the draw falls inside one. A shared
 * static Random is used unless a caller passes its own.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using sydetro.Type;

namespace sydetro
{
	// ratio
	public class ProportionValue<T>
	{
		public double Proportion { get; set; }
		public T Value { get; set; }
	}

	public static class ProportionValue
	{
		/// <summary>
		/// Shared by every call that does not supply a Random. The instance itself has no locking.
		/// </summary>
		private static Random random = new Random();

		public static ProportionValue<T> Create<T>(double proportion, T value)
		{
			return new ProportionValue<T> { Proportion = proportion, Value = value };
		}

		public static T ChooseByRandom<T>(
			this IEnumerable<ProportionValue<T>> collection, Random _random = null)
		{
			Random rnd = random;
			if (_random != null) rnd = _random;

			// Retries with a new draw when the proportions sum below the draw; if they sum to zero
			// or less the call throws.
			double total = 0;
			foreach (ProportionValue<T> proportionValue in collection)
				total += proportionValue.Proportion;
			if (total <= 0)
				throw new InvalidOperationException(
					"The proportions in the collection do not add up to more than 0.");
			while (true)
			{
				// The draw is in [0, 1). With proportions 0.2 and 0.5, a draw of 0.6 passes the
				// first entry, becomes 0.4, and selects the second.
				double rndValue = rnd.NextDouble();
				foreach (ProportionValue<T> proportionValue in collection)
				{
					if (rndValue < proportionValue.Proportion)
						return proportionValue.Value;
					rndValue -= proportionValue.Proportion;
				}
			}
		}

		/// <summary>
		/// Scales the draw to [0, max) and makes one pass only. For example, max 10 with
		/// proportions 3 and 7 and a draw of 0.45 gives 4.5, which becomes 1.5 after the first
		/// entry and selects the second.
		/// </summary>
		public static T ChooseByRandom<T>(
			this IEnumerable<ProportionValue<T>> collection, Random _random = null, double max = 1)
		{
			Random rnd = random;
			if (_random != null) rnd = _random;

			double rndValue = rnd.NextDouble() * max;
			foreach (ProportionValue<T> proportionValue in collection)
			{
				if (rndValue < proportionValue.Proportion)
					return proportionValue.Value;
				rndValue -= proportionValue.Proportion;
			}
			// Reached when the scaled draw exceeds the sum of all proportions.
			throw new InvalidOperationException(
				"The proportions in the collection do not add up to 1.");
		}
	}
}

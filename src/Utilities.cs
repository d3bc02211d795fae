using System;
using System.Linq;

namespace HRP
{
	/// <summary>
	/// Helpers for the weighted choice of the next track.
	/// </summary>
	internal static class Utilities
	{
		private static readonly Random random = new Random();

		/// <summary>
		/// The largest of the values.
		/// </summary>
		public static T Max<T>(T[] values)
		{
			return values.Max();
		}

		/// <summary>
		/// True with the probability first/second, so first equal to second always passes.
		/// </summary>
		public static bool returnTrueProbability(int first, int second)
		{
			return random.Next(second) < first;
		}
	}
}

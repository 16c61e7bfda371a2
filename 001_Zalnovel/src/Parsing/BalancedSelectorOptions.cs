/*
 * Keeps an ordered list of token bundles and finds the one whose opening token starts at a given
 * position in a string.
 */
using System.Collections.Generic;

namespace Zalnovel.Parsing
{
	
	public class BalancedSelectorOptions
	{
		public BalancedSelectorOptions()
		{}
		public BalancedSelectorOptions(TokenBundle bundle)
		{
			AddBundle(bundle);
		}
		public static BalancedSelectorOptions BracketSelectorOptions
		{
			get { return FBracketSelectorOptions; }
		}
		public List<TokenBundle> Bundles
		{
			get { return FBundles; }
		}

		public void AddBundle(TokenBundle value)
		{
			FBundles.Add(value);
		}

		internal TokenBundle MatchBundle(string source, int start)
		{
			foreach (TokenBundle bundle in Bundles)
			{
				// Bundles are tried in the order they were added, and the first whose opening
				// token matches at start wins. Substring throws if the token would run past the
				// end of source.
				if (source.Substring(start, bundle.OpeningToken.Length) == bundle.OpeningToken)
				{
					return bundle;
				}
			}
			return null;
		}

		internal TokenBundle MatchBundle(string source, int start, int priority)
		{
			foreach (TokenBundle bundle in Bundles)
			{
				// Only bundles with a Priority strictly greater than the given one are considered.
				// Equal priorities are skipped.
				if (bundle.Priority > priority && source.Substring(start, bundle.OpeningToken.Length) == bundle.OpeningToken)
				{
					return bundle;
				}
			}
			return null;
		}

		/// <summary>
		/// A shared default that recognises only the bracket bundle.
		/// </summary>
		static readonly BalancedSelectorOptions FBracketSelectorOptions = new BalancedSelectorOptions(Zalnovel.Parsing.Bundles.BracketsBundle);
		readonly List<TokenBundle> FBundles = new List<TokenBundle>();
	}
}

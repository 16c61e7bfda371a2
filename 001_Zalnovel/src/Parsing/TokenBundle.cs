/*
 * Immutable record of a token pair, its escape token, a nesting flag and a priority, all set once
 * by the constructor. The class only stores and returns these values and checks none of them.
 */
namespace Zalnovel.Parsing
{
	public class TokenBundle
	{
		public TokenBundle(string openingToken, string closingToken, string escapeToken, bool nested, int priority)
		{
			FOpeningToken = openingToken;
			FClosingToken = closingToken;
			FEscapeToken = escapeToken;
			FNested = nested;
			FPriority = priority;
		}
		public string OpeningToken
		{
			get { return FOpeningToken; }
		}
		public string ClosingToken
		{
			get { return FClosingToken; }
		}
		public string EscapeToken
		{
			get { return FEscapeToken; }
		}
		public bool Nested
		{
			get { return FNested; }
		}
		public int Priority
		{
			get { return FPriority; }
		}

		readonly string FOpeningToken;
		readonly string FClosingToken;
		readonly string FEscapeToken;
		readonly bool FNested;
		readonly int FPriority;
	}
}

/*
 * Provides one shared TokenBundle that pairs "(" with ")".
 */
namespace Zalnovel.Parsing {
	public static class Bundles {
		public static TokenBundle BracketsBundle {
			get {
				return FBracketsBundle;
			}
		}

		

		static readonly TokenBundle FBracketsBundle = new TokenBundle("(", ")", "", true, 0);
	}
}

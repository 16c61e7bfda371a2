/*
 * Splits "key: value" text at its first colon and trims both sides.
 */
namespace Zalnovel.Model {
	public static class Pair {
		public static void Split(string source, out string key, out string value) {
			var i = source.IndexOf(':');
			if (i >= 0) {
				// For example, "a: b:c" gives key "a" and value "b:c".
				key = source.Substring(0, i).Trim();
				value = source.Substring(i + 1).Trim();
			}
			else {
				// With no colon, the whole source becomes the key, untrimmed, and the value is
				// empty.
				key = source;
				value = string.Empty;
			}
		}

		public static string GetValue(string source) {
			var i = source.IndexOf(':');
			if (i >= 0) { // if found the symbol
				return source.Substring(i + 1).Trim();
			}
			return "";
		}

		public static string GetKey(string source) {
			var i = source.IndexOf(':');
			if (i >= 0) { // if found the symbol
				return source.Substring(0, i).Trim();
			}
			return source;
		}
	}
}

/*
 * Turns a raw string into a List<string>, bool, int or string, depending on the requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalnovel.Model {
	public static class MetaTextTypeConverter {
		public static object Convert(Type t, string value) {
			object result;
			if (t.IsGenericType &&
			    t.GetGenericTypeDefinition() == typeof(List<>)
			   ) {
				var list = new List<string>();
				// Comma-separated text is split, trimmed, and blank items dropped, so "a, ,b"
				// gives [a, b]. Text with no comma becomes a one-item list, even when blank.
				if (value.Contains(",")) {
					var values = value.Split(',');
					foreach (string s in values) {
						if (!string.IsNullOrEmpty(s.Trim())) {
							list.Add(s.Trim());
						}
					}
				}
				else {
					list.Add(value.Trim());
				}
				result = list;
			}
			else {
				switch (Type.GetTypeCode(t)) {
				case TypeCode.Boolean:
					// Only the exact text "True" gives true. "true" or "1" give false.
					result = value == "True";
					break;
				case TypeCode.Int32:
					result = Int32.Parse(value);
					break;
				case TypeCode.String:
					result = value;
					break;
				default:
					// Any other target type is rejected.
					throw new InvalidCastException();
				}
			}
			return result;
		}
	}
}

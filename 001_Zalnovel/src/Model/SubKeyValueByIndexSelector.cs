using System;

namespace Zalnovel.Model {
	/// <summary>
	/// Selects the value of the given sub key of the line at the given index.
	/// </summary>
	public class SubKeyValueByIndexSelector : IMetaTextSelector {
		public SubKeyValueByIndexSelector(int index, string key) {
			FIndex = index;
			FKey = key;
		}

		public object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter) {
			var line = root.QueryNode(FIndex);
			return MetaTextLineConverter.Convert(t, line == null ? null : line.QueryNode(FKey), MetaTextSelectionMode.Value, reporter);
		}

		readonly int FIndex;
		readonly string FKey;
	}
}

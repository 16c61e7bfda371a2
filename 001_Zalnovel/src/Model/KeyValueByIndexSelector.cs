using System;

namespace Zalnovel.Model {
	/// <summary>
	/// Selects the value of the line at the given index.
	/// </summary>
	public class KeyValueByIndexSelector : IMetaTextSelector {
		public KeyValueByIndexSelector(int index) {
			FIndex = index;
		}

		public object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter) {
			return MetaTextLineConverter.Convert(t, root.QueryNode(FIndex), MetaTextSelectionMode.Value, reporter);
		}

		readonly int FIndex;
	}
}

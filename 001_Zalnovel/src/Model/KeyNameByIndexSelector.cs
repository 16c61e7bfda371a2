using System;

namespace Zalnovel.Model {
	/// <summary>
	/// Selects the key name of the line at the given index.
	/// </summary>
	public class KeyNameByIndexSelector : IMetaTextSelector {
		public KeyNameByIndexSelector(int index) {
			FIndex = index;
		}

		public object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter) {
			return MetaTextLineConverter.Convert(t, root.QueryNode(FIndex), MetaTextSelectionMode.Key, reporter);
		}

		readonly int FIndex;
	}
}

using System;

namespace Zalnovel.Model {
	/// <summary>
	/// Selects the sub line of the given name itself.
	/// </summary>
	public class SubKeySelector : IMetaTextSelector {
		public SubKeySelector(string name) {
			FName = name;
		}

		public object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter) {
			return root.QueryNode(FName);
		}

		readonly string FName;
	}
}

using System;
using System.Collections.Generic;

namespace Zalnovel.Model {
	/// <summary>
	/// Selects the names of the children of the given sub key into a new collection of the wanted type.
	/// </summary>
	public class SubKeyChildNamesSelector : IMetaTextSelector {
		public SubKeyChildNamesSelector(string name) {
			FName = name;
		}

		public object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter) {
			var line = root.QueryNode(FName);
			if (line == null) {
				return null;
			}
			var result = (ICollection<string>)Activator.CreateInstance(t);
			foreach (var node in line.Nodes) {
				result.Add(node.Name);
			}
			return result;
		}

		readonly string FName;
	}
}

/*
 * A test entity whose Id, Name, Tags and Requirements are marked with index-based key and sub-key
 * selectors.
 */
using System.Collections.Generic;

namespace Zalnovel.Model {
	
	/// <summary>
	/// Component
	/// </summary>
	public class TestDescriptor : IEntity {
		
		/// <summary>
		/// Tags and Requirements start as empty lists, so they are not null even if nothing assigns
		/// them.
		/// </summary>
		public TestDescriptor() {
			Tags = new List<string>();
			Requirements = new List<string>();
		}
		
		[KeyNameByIndexSelector(0)]
		public string Id { get; set; }
		[SubKeyValueByIndexSelector(0, "Tags")]
		public List<string> Tags { get; set; }
		[SubKeyValueByIndexSelector(0, "Requirements")]
		public List<string> Requirements { get; set; }
		[KeyValueByIndexSelector(0)]
		public string Name { get; set; }
		public MetaTextLine Variants { get; set; }

		public string Stage { get; set; }
	}
}

/*
 * A descriptor with a Requirements set, which is read through the Requirements sub-key selector.
 */
using System.Collections.Generic;

namespace Zalnovel.Model {
	/// <summary>
	/// Component
	/// </summary>
	public class ProductDescriptor : Descriptor {
		[SubKeyChildNamesSelectorAttribute("Requirements")]
		public HashSet<string> Requirements { get; set; }
	}
}

/*
 * An entity holding a prefix, a group, the raw Requirements sub-key line and nested requirement
 * descriptors.
 */
using System.Collections.Generic;

namespace Zalnovel.Model {
	public class RequirementsDescriptor : Entity {
		public string Prefix { get; set; }
		
		[SubKeySelectorAttribute("Requirements")]
		public MetaTextLine RequirementsList { get; set; }
		public string Group { get; set; }
		public List<RequirementsDescriptor> Children {
			get { return FChildren; }
		}
		
		/// <summary>
		/// This list is created once per instance, so callers add children to it rather than
		/// replace it.
		/// </summary>
		readonly List<RequirementsDescriptor> FChildren = new List<RequirementsDescriptor>();
	}
}

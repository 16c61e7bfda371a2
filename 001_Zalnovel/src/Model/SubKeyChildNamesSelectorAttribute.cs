/*
 * An attribute that attaches a SubKeyChildNamesSelector for the given sub-key name.
 */
namespace Zalnovel.Model {
	public class SubKeyChildNamesSelectorAttribute : MetaTextSelectAttribute {
		public SubKeyChildNamesSelectorAttribute(string name)
			: base(new SubKeyChildNamesSelector(name))
		{}
	}
}

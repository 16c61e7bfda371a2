/*
 * An attribute that wraps a SubKeySelector built from the given sub-key name.
 */
namespace Zalnovel.Model {
	public class SubKeySelectorAttribute : MetaTextSelectAttribute {
		public SubKeySelectorAttribute(string name) : base(new SubKeySelector(name))
		{}
	}
}

/*
 * An attribute that wraps a SubKeyValueByIndexSelector built from the given index and sub-key
 * name.
 */
namespace Zalnovel.Model {
	public class SubKeyValueByIndexSelectorAttribute : MetaTextSelectAttribute {
		public SubKeyValueByIndexSelectorAttribute(int index, string key) : base(new SubKeyValueByIndexSelector(index, key))
		{}
	}
}

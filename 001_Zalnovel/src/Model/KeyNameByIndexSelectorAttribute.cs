namespace Zalnovel.Model {
	public class KeyNameByIndexSelectorAttribute : MetaTextSelectAttribute {
		/// <summary>
		/// Binds a property to the key name of the line at the given index.
		/// </summary>
		public KeyNameByIndexSelectorAttribute(int index) : base(new KeyNameByIndexSelector(index))
		{}
	}
}

namespace Zalnovel.Model {
	public class KeyValueByIndexSelectorAttribute : MetaTextSelectAttribute {
		/// <summary>
		/// Binds a property to the value of the line at the given index.
		/// </summary>
		public KeyValueByIndexSelectorAttribute(int index) : base(new KeyValueByIndexSelector(index))
		{}
	}
}

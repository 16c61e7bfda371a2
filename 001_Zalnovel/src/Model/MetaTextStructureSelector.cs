using System;
using System.Reflection;

namespace Zalnovel.Model {
	/// <summary>
	/// Creates an object of the wanted type and fills each public settable property through its
	/// selector attribute, or else from the sub line of the property's own name.
	/// </summary>
	public class MetaTextStructureSelector : IMetaTextSelector {
		public static MetaTextStructureSelector Instance {
			get { return FInstance; }
		}

		public object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter) {
			var result = Activator.CreateInstance(t);
			foreach (var property in t.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
				if (property.GetSetMethod() == null) {
					continue;
				}
				var attribute = (MetaTextSelectAttribute)Attribute.GetCustomAttribute(property, typeof(MetaTextSelectAttribute));
				object value;
				if (attribute != null) {
					value = attribute.Selector.Select(property.PropertyType, root, reporter);
				}
				else if (property.PropertyType == typeof(MetaTextLine)) {
					value = root.QueryNode(property.Name);
				}
				else {
					value = MetaTextLineConverter.Convert(property.PropertyType, root.QueryNode(property.Name), MetaTextSelectionMode.Value, reporter);
				}
				if (value != null) {
					property.SetValue(result, value, null);
				}
			}
			return result;
		}

		static readonly MetaTextStructureSelector FInstance = new MetaTextStructureSelector();
	}
}

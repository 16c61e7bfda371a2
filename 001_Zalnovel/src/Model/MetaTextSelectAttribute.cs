/*
 * Base for property attributes that carry the selector MetaTextStructureSelector calls instead of
 * its default lookup by property name.
 */
using System;

namespace Zalnovel.Model {
	[AttributeUsage(AttributeTargets.Property)]
	public abstract class MetaTextSelectAttribute : Attribute {
		protected MetaTextSelectAttribute(IMetaTextSelector selector) {
			FSelector = selector;
		}

		public IMetaTextSelector Selector {
			get { return FSelector; }
		}

		readonly IMetaTextSelector FSelector;
	}
}

/*
 * Turns a parsed meta-text tree into a new T by handing it to the shared structure selector.
 */
namespace Zalnovel.Model {
	public static class MetaTextObjectLoader {
		public static T Deserialize<T>(MetaTextLine root, IMetaTextLoggingStream reporter) where T : new() {
			return (T)MetaTextStructureSelector.Instance.Select(typeof(T), root, reporter);
		}
	}
}

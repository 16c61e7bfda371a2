using System;
using Zalnovel.Meta;
using Zalnovel.Parsing;

namespace Zalnovel.Model {
	internal static class MetaTextLineConverter {
		/// <summary>
		/// Converts the key name or the value of the line; null when the line is missing, and
		/// null with an error reported on the line when its text does not convert.
		/// </summary>
		public static object Convert(Type t, MetaTextLine line, MetaTextSelectionMode mode, IMetaTextLoggingStream reporter) {
			if (line == null) {
				return null;
			}
			try {
				return MetaTextTypeConverter.Convert(t, mode == MetaTextSelectionMode.Key ? line.Name : line.Value);
			}
			catch (Exception e) {
				reporter.RegisterMessage(Severity.Error, mode, line, Errors.E0000032 + ": " + e.Message);
				return null;
			}
		}
	}
}

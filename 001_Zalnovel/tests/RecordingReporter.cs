/*
 * Records each node message as a tuple of severity, selection mode, line and text in Messages, in
 * arrival order. The positional, marker and region calls throw NotSupportedException, so a load
 * that reached them would fail the test.
 */
using System;
using System.Collections.Generic;
using Zalnovel.Meta;
using Zalnovel.Model;

namespace Zalnovel.Tests
{
    /// <summary>
    /// Keeps the node messages that a load reports.
    /// </summary>
    class RecordingReporter : IMetaTextLoggingStream
    {
        /// <summary>
        /// Item1 to Item4 hold severity, mode, line and message, in the order the tests read them.
        /// </summary>
        public readonly List<Tuple<Severity, MetaTextSelectionMode, MetaTextLine, String>> Messages =
            new List<Tuple<Severity, MetaTextSelectionMode, MetaTextLine, String>>();

        public void RegisterMessage(Severity s, MetaTextSelectionMode mode, MetaTextLine node, String message, IQuickFixAction quickFix = null)
        {
            Messages.Add(Tuple.Create(s, mode, node, message));
        }

        public void RegisterMessage(Severity s, Int32 line, Int32 symbol, String error, IQuickFixAction quickFix = null)
        {
            throw new NotSupportedException();
        }

        public void RegisterMarker(Int32 line, String message)
        {
            throw new NotSupportedException();
        }

        public void RegisterRegion(Int32 line, String message)
        {
            throw new NotSupportedException();
        }
    }
}

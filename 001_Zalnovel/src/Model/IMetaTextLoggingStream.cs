/*
 * Collects diagnostics anchored either to part of a MetaTextLine or to a line and symbol, each
 * optionally carrying a quick fix, plus line markers and regions.
 */
using Zalnovel.Meta;
using System;

namespace Zalnovel.Model
{
    public interface IMetaTextLoggingStream
    {
        void RegisterMessage(Severity s, MetaTextSelectionMode mode, MetaTextLine node, String message, IQuickFixAction quickFix = null);
        void RegisterMessage(Severity s, Int32 line, Int32 symbol, String error, IQuickFixAction quickFix = null);
        void RegisterMarker(Int32 line, String message);
        void RegisterRegion(Int32 line, String message);
    }
}

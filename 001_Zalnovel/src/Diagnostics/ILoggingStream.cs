/*
 * Sink accepting plain text messages tagged with a Severity level.
 */
using System;
using Zalnovel.Meta;

namespace Zalnovel.Diagnostics
{
    public interface ILoggingStream
    {
        void RegisterMessage(Severity s, String message);
    }
}

/*
 * Returns an object for a Type from a MetaTextLine root, with a reporter.
 */
using System;

namespace Zalnovel.Model
{
    public interface IMetaTextSelector
    {
       object Select(Type t, MetaTextLine root, IMetaTextLoggingStream reporter);
    }
}

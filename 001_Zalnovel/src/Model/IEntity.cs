/*
 * Base contract for named objects; Name is both readable and writable.
 */
using System;

namespace Zalnovel.Model
{
    public interface IEntity
    {
        String Name { get; set; }
    }
}

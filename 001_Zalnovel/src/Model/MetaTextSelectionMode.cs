/*
 * Which part of a MetaTextLine a node-anchored message selects.
 */
namespace Zalnovel.Model
{
    public enum MetaTextSelectionMode
    {
        Key,
        Value,
        AllText,
        Ident
    }
}

/*
 * Levels for messages; declaration order gives Regular 0 through Debug 4.
 */
namespace Zalnovel.Meta
{
    public enum Severity
    {
        Regular,
        Warning,
        Error,
        Fatal,
        Debug
    }
}

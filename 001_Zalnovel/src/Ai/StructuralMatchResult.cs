/*
 * An empty class: it declares no members, data or behaviour.
 */
namespace Zalnovel.Ai
{
    public class StructuralMatchResult
    {
    }
}

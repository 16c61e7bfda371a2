/*
 * Rule with a MetaTextLine pattern, fired on a match or tried on a root.
 */
using Zalnovel.Model;

namespace Zalnovel.Ai
{
    public interface IStructureTransformationRule
    {
        MetaTextLine GetPattern();
        bool Fire(MetaTextLine root, StructuralMatchResult match);

        bool TryFire(MetaTextLine root);

    }
}

using Zalnovel.Model;

namespace Zalnovel.Ai
{
    /// <summary>
    /// A rule is applied either with a prepared match (Fire) or from the root alone (TryFire).
    /// </summary>
    public interface IStructureTransformationRule
    {
        Zalnovel.Model.MetaTextLine GetPattern();
        bool Fire(Zalnovel.Model.MetaTextLine root, StructuralMatchResult match);

        bool TryFire(Zalnovel.Model.MetaTextLine root);

    }
}

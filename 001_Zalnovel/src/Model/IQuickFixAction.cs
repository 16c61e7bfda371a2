/*
 * Named action carrying a settable MetaTextLine, passed along with logged messages.
 */
namespace Zalnovel.Model
{
    public interface IQuickFixAction : IEntity
    {
        MetaTextLine Line { get; set; }
    }
}

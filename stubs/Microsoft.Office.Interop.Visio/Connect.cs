// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
namespace Microsoft.Office.Interop.Visio
{
  public class Connect
  {
    private readonly Shape toSheet;

    internal Connect(Shape toSheet)
    {
      this.toSheet = toSheet;
    }

    public Shape ToSheet
    {
      get { return toSheet; }
    }
  }
}

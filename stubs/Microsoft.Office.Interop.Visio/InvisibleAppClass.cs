// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
namespace Microsoft.Office.Interop.Visio
{
  public class InvisibleAppClass
  {
    private readonly Documents documents = new Documents();

    public Documents Documents
    {
      get { return documents; }
    }

    public void Quit()
    {
    }
  }
}

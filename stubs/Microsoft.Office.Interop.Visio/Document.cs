// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Visio
{
  public class Document
  {
    private readonly Pages pages = new Pages();

    internal Document(XElement document)
    {
      foreach (XElement page in document.Elements("Page"))
        pages.Add(new Page(page));
    }

    public Pages Pages
    {
      get { return pages; }
    }

    public void Close()
    {
    }
  }
}

// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
  public class Pages
  {
    private readonly List<Page> pages = new List<Page>();

    internal void Add(Page page)
    {
      pages.Add(page);
    }

    public short Count
    {
      get { return (short)pages.Count; }
    }

    /// <summary>
    /// Pages are numbered from 1.
    /// </summary>
    public Page this[int index]
    {
      get { return pages[index - 1]; }
    }
  }
}

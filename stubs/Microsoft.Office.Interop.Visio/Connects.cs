// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
  public class Connects
  {
    private readonly List<Connect> connects;

    internal Connects(List<Connect> connects)
    {
      this.connects = connects;
    }

    public int Count
    {
      get { return connects.Count; }
    }

    /// <summary>
    /// Connects are numbered from 1.
    /// </summary>
    public Connect this[int index]
    {
      get { return connects[index - 1]; }
    }
  }
}

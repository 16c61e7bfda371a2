// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
  public class Shapes : IEnumerable
  {
    private readonly List<Shape> shapes = new List<Shape>();

    internal void Add(Shape shape)
    {
      shapes.Add(shape);
    }

    internal Shape Find(int id)
    {
      return shapes.Find(s => s.ID == id);
    }

    public IEnumerator GetEnumerator()
    {
      return shapes.GetEnumerator();
    }
  }
}

/*
 * Builds model documents as XML: a Document holds Page elements, and each Page holds Shape
 * elements with ID, NameU and Text attributes and Cell children. Connector shapes also get Connect
 * children that point at shape ids. Write saves a document to a new temporary file and returns its
 * path, and Open loads such a file through the Visio interop classes.
 */
using System.IO;
using System.Xml.Linq;
using Microsoft.Office.Interop.Visio;

namespace VisioExporter.Tests
{
  /// <summary>
  /// Writes models in the stand-in's XML form.
  /// </summary>
  static class Model
  {
    public static XElement Shape(int id, string nameU, string text, params object[] content)
    {
      return new XElement("Shape", new XAttribute("ID", id), new XAttribute("NameU", nameU), new XAttribute("Text", text), content);
    }

    public static XElement Cell(int section, int row, int column, string value)
    {
      return new XElement("Cell", new XAttribute("Section", section), new XAttribute("Row", row),
        new XAttribute("Column", column), new XAttribute("Value", value));
    }

    public static XElement State(int id, string text, params XElement[] cells)
    {
      return Shape(id, "Ellipse." + id, text, cells);
    }

    public static XElement Connector(int id, string text, int from, int to, params XElement[] cells)
    {
      // The first Connect names the source shape and the second the target, matching the from and
      // to arguments.
      return Shape(id, "Line-curve connector." + id, text, new XElement("Connect", new XAttribute("ToSheet", from)),
        new XElement("Connect", new XAttribute("ToSheet", to)), cells);
    }

    public static XElement Name(int id, string machine)
    {
      return Shape(id, "Sheet." + id, machine, new XAttribute("Data1", "Link"));
    }

    public static XElement Page(string name, params XElement[] shapes)
    {
      return new XElement("Page", new XAttribute("Name", name), shapes);
    }

    public static string Write(params XElement[] pages)
    {
      string path = Path.GetTempFileName();
      new XElement("Document", pages).Save(path);
      return path;
    }

    public static Page Open(params XElement[] shapes)
    {
      // Pages are numbered from 1, so this returns the Door page.
      return new InvisibleAppClass().Documents.OpenEx(Write(Page("Door", shapes)), 0).Pages[1];
    }
  }
}

// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Visio
{
  public class Shape
  {
    private readonly XElement shape;
    private readonly Shapes page;

    internal Shape(XElement shape, Shapes page)
    {
      this.shape = shape;
      this.page = page;
    }

    public int ID
    {
      get { return (int)shape.Attribute("ID"); }
    }

    public string NameU
    {
      get { return (string)shape.Attribute("NameU") ?? ""; }
    }

    public string Text
    {
      get { return (string)shape.Attribute("Text") ?? ""; }
    }

    public string Data1
    {
      get { return (string)shape.Attribute("Data1") ?? ""; }
    }

    /// <summary>
    /// The shapes that this connector is glued to, in the order of its Connect elements.
    /// </summary>
    public Connects Connects
    {
      get { return new Connects(shape.Elements("Connect").Select(c => new Connect(page.Find((int)c.Attribute("ToSheet")))).ToList()); }
    }

    public short get_CellsSRCExists(short section, short row, short column, short local)
    {
      return (short)(FindCell(section, row, column) != null ? 1 : 0);
    }

    /// <summary>
    /// A cell that the model does not hold reads as "" and 0.
    /// </summary>
    public Cell get_CellsSRC(short section, short row, short column)
    {
      XElement cell = FindCell(section, row, column);
      return new Cell(cell == null ? "" : (string)cell.Attribute("Value"));
    }

    private XElement FindCell(short section, short row, short column)
    {
      return shape.Elements("Cell").FirstOrDefault(c =>
        (short)c.Attribute("Section") == section && (short)c.Attribute("Row") == row && (short)c.Attribute("Column") == column);
    }
  }
}

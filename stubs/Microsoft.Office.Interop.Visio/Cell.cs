// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
using System.Globalization;

namespace Microsoft.Office.Interop.Visio
{
  public class Cell
  {
    private readonly string value;

    internal Cell(string value)
    {
      this.value = value;
    }

    public string get_ResultStr(object unitsNameOrCode)
    {
      return value;
    }

    /// <summary>
    /// The number in the cell, 0 when its text is not a number.
    /// </summary>
    public double get_Result(object unitsNameOrCode)
    {
      double result;
      return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
    }
  }
}

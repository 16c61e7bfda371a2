// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
namespace Microsoft.Office.Interop.Visio
{
  public enum VisUnitCodes
  {
    visNoCast,
    visNumber
  }
}

// Stand-in for Visio, a host program that can't run here: it reads a model from the XML file that Documents.cs describes.
// A model holds pages of shapes; &#10; is a line break in a Text, a Connect glues a connector to the
// shape of that ID, a Cell is the cell of that section, row and column of the shape sheet:
// <Document>
//   <Page Name="Door">
//     <Shape ID="1" NameU="Ellipse.1" Text="Closed&#10;(door is shut)">
//       <Cell Section="1" Row="2" Column="1" Value="RGB(52; 117; 205)"/>
//       <Cell Section="1" Row="2" Column="0" Value="0.02"/>
//     </Shape>
//     <Shape ID="4" NameU="Line-curve connector.4" Text="Open/Push&lt;&lt;native&gt;&gt;">
//       <Connect ToSheet="1"/>
//       <Connect ToSheet="2"/>
//       <Cell Section="243" Row="0" Column="2" Value="CanRaise"/>
//       <Cell Section="243" Row="0" Column="0" Value="Opened;Alarm:2"/>
//     </Shape>
//     <Shape ID="5" NameU="Sheet.5" Data1="Link" Text="Home.Door"/>
//   </Page>
// </Document>
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Visio
{
  public class Documents
  {
    /// <summary>
    /// Throws when the file is missing, as opening a missing document does.
    /// </summary>
    public Document OpenEx(string fileName, short flags)
    {
      return new Document(XDocument.Load(fileName).Root);
    }
  }
}

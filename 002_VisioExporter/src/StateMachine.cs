/*
 * Builds a state machine model from one Visio page. The constructor first turns the page's ellipse
 * shapes into states, keyed by shape ID, and then reads connector shapes as transitions between
 * those states. Event names without a dot, other than "Default", are prefixed with the page name.
 * The order matters: connections find their end states only among states that are already loaded.
 * Each label is parsed from its text: the name comes before the first line break, "<<...>>" marks
 * the handler, and lines starting with "-" list events that can be raised along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Visio;

namespace VisioExporter
{
  /// <summary>
  /// Описывает машину состояний и полный набор параметров для её создания (состояния, переходы и параметры)
  /// </summary>
  class StateMachine
  {
    //                             ID фигуры , описание
    public  readonly Dictionary<int, State> FStates = new Dictionary<int, State>();

    /// <summary>
    /// Taken from the text of a sheet shape whose Data1 is "Link", unless that text starts with
    /// "Комментарий" or contains a space; the last such sheet wins.
    /// </summary>
    public string FMachineName = "";
    public string FProtocolName = "";

    /// <summary>
    /// Машина состояний
    /// </summary>
    /// <param name="page">Описание машины состояний</param>
    public StateMachine(Page page)
    {
      // Must be set before loading, because event names are qualified with it.
      FProtocolName = page.Name;
      LoadSteps(page.Shapes);
      LoadConnections(page);
    }

    /// <summary>
    /// Загружаем переходы
    /// </summary>
    /// <param name="page">Описание машины состояний</param>
    private void LoadConnections(Page page)
    {
      foreach (Shape s in page.Shapes)
      {
        short i = 0;
        string type = QueryShapeType(s.NameU);
        // QueryShapeType drops the ".N" suffix of NameU, so numbered copies of a connector still
        // match.
        if (type == "Кривая соединительная линия" || type == "Line-curve connector" || s.Data1.ToString() == "Link")
        {
          var id = QueryShapeId(s.NameU);
          // Connects is 1-based here: index 1 is taken as the source state and index 2 as the
          // target.
          if (s.Connects.Count > 1)
          {
            // в данный момент мы обрабатываем одни и те же переходы только один раз 
            // т.к. это экземпляр связи а не непосредственно связь
            var events = QueryEventNames(s.Text);
            var handler = QueryHandlerName(s.Text);

            var from = QueryState(s.Connects[1]);
            var to = QueryState(s.Connects[2]);
            string canRaise = "";
            // Walks the rows of section 243 until a row is missing. If several rows are labelled
            // "CanRaise", the last one wins.
            while (s.get_CellsSRCExists(243, i, 0, 0) != 0)
            {
              // строки актуализируют события CanRaise
              var tos = s.get_CellsSRC(243, i, 2).get_ResultStr(VisUnitCodes.visNoCast);
              if (tos == "CanRaise")
              {
                canRaise = s.get_CellsSRC(243, i, 0).get_ResultStr(VisUnitCodes.visNoCast);
              }
              i++;
            }
            // A link whose end is not a known ellipse state is reported with its first event and
            // skipped.
            if (from == null)
            {
              if (to != null)
                Console.WriteLine("[ERROR] Invalid link : {0}, to {1}", events.FirstOrDefault(), to.Name);
              else
                Console.WriteLine("[ERROR] Invalid link : {0} (from and to is undefined)", events.FirstOrDefault());
              continue;
            }
            if (to == null)
            {
              Console.WriteLine("[ERROR] Invalid link : {0}, from {1}", events.FirstOrDefault(), from.Name);
              continue;
            }

            //                                       к этому состоянию       от этого состояния
            Link[] links = from.AddLink(events, to.Name, from.Name, canRaise, handler);

            string[] cRaise = FindCanBeRaised(s.Text); // Перечень событий которые могут возникуть в пути
            foreach (Link link in links)
            {
              // The same "-" events are added to every link made from this connector, and
              // IsCanRaiseSet is set only when at least one was found.
              foreach (string cr in cRaise)
                link.CanRaise.Add(cr);
              if (cRaise.Length > 0)
                link.IsCanRaiseSet = true;
            }
          }
        }
      }
    }

    private void LoadSteps(Shapes shapes)
    {
      foreach (Shape s in shapes)
      {
        string type = QueryShapeType(s.NameU);
        if (type == "Ellipse" || type == "Эллипс")
        {
          var id = QueryShapeId(s.NameU);
          string label = s.Text;
          var state = new State(this, QueryStateName(label));
          state.Documentation = QueryStateDocumentation(label);
          state.TimeOut = QueryStateTimeOut(label);
          // Keyed by s.ID, the value that QueryState later matches against Connect.ToSheet.ID; Add
          // throws if the key is already present.
          FStates.Add(s.ID, state);
          string ss = s.get_CellsSRC(1, 2, 1).get_ResultStr(VisUnitCodes.visNoCast);
          // Fill colour strings decide the role: black marks an end state and RGB(52; 117; 205)
          // marks a start state.
          state.IsEndState = ss == "RGB(0; 0; 0)";
          state.IsStartState = ss == "RGB(52; 117; 205)";
          double bm = s.get_CellsSRC(1, 2, 0).get_Result(VisUnitCodes.visNumber);
          // Only the marker weight 0.01 gives true, so 0 and 0.02 both give false.
          state.IsPostponeFilter = (Math.Abs(bm - 0.01) < 0.000001);
        }
        if (type == "Sheet")
        {
          if (s.Data1.ToString() == "Link")
          {
            var text = s.Text.Trim();
            if (!text.StartsWith("Комментарий"))
            {
              if (text.IndexOf(" ") >= 0) continue;
              FMachineName = text;
            }
          }
        }
      }
    }

    /// <summary>
    /// Читаем список событий которые могут возникнуть по пути (для постановки в очередь)
    /// </summary>
    /// <param name="text">текст условия перехода</param>
    /// <returns></returns>
    private string[] FindCanBeRaised(string text)
    {
      var result = new List<string>();
      foreach (var line in text.Split('\n', '\u2028'))
      {
        // For example, the line "- Timer.Tick <<OnTick>>" becomes "Timer.Tick" once the dash, the
        // handler mark and surrounding spaces are removed.
        if (line.Trim().StartsWith("-"))
        {
          result.Add(QueryEventName(QueryTextBeforeMarks(line.Trim().Substring(1)).Trim()));
        }
      }
      return result.ToArray();
    }

    private string QueryFirstLine(string s)
    {
      int i = s.IndexOf('\n');
      int k = s.IndexOf('\u2028');
      if (i < 0)
        i = k;
      if (i > 0)
      {
        if (k > 0 && k < i)
          i = k;
        return s.Substring(0, i);
      }
      return s;
    }

    private string QueryTextBeforeMarks(string s)
    {
      // Returns the text before the first '-' or "<<", for example "Open-x" gives "Open". A mark
      // at position 0 leaves the text whole.
      int i = s.IndexOf('-');
      int k = s.IndexOf("<<", StringComparison.Ordinal) ;
      if (i == -1) i = k;
      if (k == -1) k = i;
      if (k == -1) return s;
      int m = Math.Min(i, k);
      if (m > 0)
      {
        return s.Substring(0, m);
      }
      return s;
    }

    private string[] QueryEventNames(string s)
    {
      s = QueryTextBeforeMarks(s);
      // On page "Door", "Open/Close<<OnMove>>" gives "Door.Open" and "Door.Close". Line breaks
      // also act as separators, and empty pieces are dropped.
      s = s.Replace('\n','/');
      s = s.Replace('\u2028', '/');
      string[] str = s.Split('/');
      var result = new List<string>();
      foreach (var s1 in str)
      {
        string t = s1;
        if (t.EndsWith("/"))
          t = s1.Replace("/", "");
        if (!string.IsNullOrEmpty(t))
        {
          if (t.IndexOf(".") != -1 || t == "Default")
            result.Add(t);
          else
            result.Add(FProtocolName + "." + t);
        }
      }
      return result.ToArray();
    }

    private string QueryEventName(string s)
    {
      s = QueryFirstLine(s);
      if (s.IndexOf(".") != -1 || s == "Default")
        return s;
      else
        return FProtocolName + "." + s;
    }

    private string QueryStateName(string s)
    {
      // '\n' or '\u2028' ends the name here, and spaces are removed. For example,
      // "Wait Input\nTimeOut=5" gives "WaitInput".
      int i = s.IndexOfAny(new[] { '\n', '\u2028' });
      if (i > 0)
        return s.Substring(0, i).Replace(" ", "");
      else
        return s.Replace(" ", "");
    }

    private int QueryStateTimeOut(string s)
    {
      // "TimeOut" must come after the name, because it is not matched at index 0.
      // "Wait\nTimeOut=5" gives 5. If it is missing, has no '=', or does not parse as a number,
      // the result is -1.
      int i = s.IndexOf("TimeOut");
      if (i > 0)
      {
        s = s.Substring(i + 1);
        i = s.IndexOf('=');
        if (i > 0)
        {
          s = s.Substring(i + 1);
          s = QueryFirstLine(s);
          int n;
          if (int.TryParse(s, out n))
            return n;
        }
      }
      return -1;
    }

    private string QueryStateDocumentation(string s)
    {
      // Returns the text between the first '(' and the first ')', with line breaks removed. "Idle
      // (waits)" gives "waits".
      int i = s.IndexOf('(');
      if (i <= 0) return "";
      int l = s.IndexOf(')');
      return l > i ? s.Substring(i + 1, l - i - 1).Replace("\n", "").Replace("\u2028", "") : "";
    }

    private State QueryState(Connect c)
    {
      // Returns null when the connected shape is not a loaded state.
      int q = c.ToSheet.ID;
      if (FStates.ContainsKey(q))
        return FStates[q];
      return null;
    }

    private string QueryShapeType(string s)
    {
      // "Ellipse.12" gives "Ellipse". A name without a dot gives "", which matches no type.
      int i = s.IndexOf('.');
      if (i == -1) return "";
      return s.Substring(0, i);
    }

    private int QueryShapeId(string s)
    {
      int i = s.IndexOf('.');
      if (i == -1) return 0;
      // Convert.ToInt32 throws if the part after the dot is not a number.
      return Convert.ToInt32(s.Substring(i + 1));
    }

    private string QueryHandlerName(string s)
    {
      int i = s.IndexOf("<<", StringComparison.Ordinal);
      int k = s.IndexOf(">>", StringComparison.Ordinal);
      // "Open<<OnOpen>>" gives "OnOpen". If "<<" is at position 0, or there is no ">>" after it,
      // the result is "".
      if ((i > 0) && (k > i))
        return s.Substring(i + 2, k - i - 2);
      return "";
    }
  }
}

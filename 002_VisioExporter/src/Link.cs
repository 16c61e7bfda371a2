using System;
using System.Collections.Generic;

using Visio = Microsoft.Office.Interop.Visio;

namespace VisioExporter
{
  /// <summary>
  /// One transition of the diagram: event, source and target state, handler, and the events it may
  /// raise.
  /// </summary>
  class Link
  {
    private string evt;
    /// <summary>
    /// Событие, которое срабатывает для перехода из одного состояния в другое
    /// </summary>
    public string Event
    {
      get { return evt; }
      set { evt = value; }
    }

    private string trg;
    /// <summary>
    /// Состояние, в которое происходит переход
    /// </summary>
    public string Target
    {
      get { return trg; }
      set { trg = value; }
    }

    private string from;
    /// <summary>
    /// Состояние, из которого начинается переход
    /// </summary>
    public string Source
    {
      get { return from; }
      set { from = value; }
    }

    private List<string> canRaise;
    /// <summary>
    /// Список событий, которые могут быть вызваны модулем
    /// </summary>
    public List<string> CanRaise
    {
      get { return canRaise; }
      set { canRaise = value; }
    }

    private bool isCanRaiseSet;
    /// <summary>
    /// Список может быть нулевым если свойство установлено без значений
    /// </summary>
    public bool IsCanRaiseSet
    {
      get { return isCanRaiseSet; }
      set { isCanRaiseSet = value;}
    }

    private string handler;
    public string Handler
    {
      get { return handler; }
      set { handler = value; }
    }

    public Link(string evt, string trg, string source, string canRaise)
    {
      Event = evt;
      // A trailing parameter list is dropped, so "Net.Open(x)" is stored as "Net.Open". Such an
      // event must contain '(' as well.
      if (evt.EndsWith(")"))
      {
        int idx = evt.LastIndexOf('(');
        Event = evt.Substring(0, idx);
      }
      Target = trg;
      Source = source;
      // CanRaise is never null after construction. IsCanRaiseSet stays false unless a non-empty
      // string is parsed.
      CanRaise = new List<string>();
      ParseCanRaise(canRaise);
    }

    /// <summary>
    /// Returns the part after the last '.', or the whole event if there is no dot.
    /// </summary>
    public string EventName()
    {
      string[] parts = Event.Split('.');
      return parts[parts.Length - 1];
    }

    public string EventPath()
    {
      // An event without a '.' (such as "Default") has an empty path.
      int i = Event.LastIndexOf('.');
      return i < 0 ? "" : Event.Substring(0, i);
    }

    /// <summary>
    /// Returns the dotted prefix followed by the generation. For example, "Net.Tcp.Open" with 1
    /// gives "Net::Tcp::Protocol::G1".
    /// </summary>
    public string ToProtocolGen(int generation)
    {
      string result = "";
      string[] parts = Event.Split('.');
      int i = 0;
      for (i = 0; i < parts.Length - 1; i++)
      {
        result = result + parts[i] + "::";
      }
      result += String.Format("Protocol::G{0}", generation);
      return result;
    }

    public string ToProtocolSpec(int generation, bool withCodes)
    {
      string result = "";
      string[] parts = Event.Split('.');
      int i = 0;
      for (i = 0; i < parts.Length - 1; i++)
      {
        result = result + parts[i] + "::";
      }
      // After the loop, i is the last index, so parts[i] is the event name. withCodes inserts
      // "::Codes" before it.
      if (withCodes)
        result += String.Format("Protocol::G{0}::Codes::{1}", generation, parts[i]);
      else
        result += String.Format("Protocol::G{0}::{1}", generation, parts[i]);
      return result;
    }
   

    /// <summary>
    /// Функция разбирает строку CanRaise и добавляет его в список Link.CanRaise
    /// </summary>
    /// <param name="value">Строка для парсинга (имена через ';' или ',' без пробелов) </param>
    internal void ParseCanRaise(string value)
    {
      if (!String.IsNullOrEmpty(value))
      {
        // Both ';' and ',' separate entries. Every piece is added, so an empty piece from a
        // trailing separator becomes " : 1".
        string[] vals = value.Split(new char[] { ';', ',' });
        
        foreach (string s in vals)
        {
          string name = s.Trim();
          int i = name.IndexOf(':');
          // An entry without a colon after its first character gets the default " : 1". For
          // example, "A;B:2" gives "A : 1" and "B:2".
          if (i > 0)
            CanRaise.Add(name);
          else
            CanRaise.Add(name+" : 1");          
        }
        IsCanRaiseSet = true;
      }
    }
  }
}

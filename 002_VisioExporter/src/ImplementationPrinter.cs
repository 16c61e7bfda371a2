/*
 * Turns a parsed StateMachine into generated text files in one output folder: a C++ template base
 * header, a declarative .utx description, and a header and source pair with handler stubs. Each
 * Print method opens its own file in code page 1251, overwriting any earlier copy. None of them
 * changes the printer's fields, and none reads another's output. The generated machine.cpp
 * includes the machine.h written by PrintHeaderFile, so both are needed together. FindUniqueLinks
 * reduces links to one per protocol spec, giving one include, declaration or stub per event.
 * PrintUtxFile returns whether any link uses a native handler.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace VisioExporter
{
  class ImplementationPrinter
  {
    /// <summary>
    /// Every method reads states through FStates as key/value pairs with State values, so the order
    /// of generated entries follows that enumeration.
    /// </summary>
    private StateMachine stateMachine;
    /// <summary>
    /// Folder for all output. PrintMachineBase and PrintUtxFile join it with Path.Combine, while
    /// PrintHeaderFile and PrintSourceFile append a literal backslash and the file name.
    /// </summary>
    private string outPath;

    public ImplementationPrinter(StateMachine sm, string output)
    {
      stateMachine = sm;
      outPath = output;
    }

    /// <summary>
    /// Writes MachineBase.h, a class template over Implementation and Context. Its handler map and
    /// handler declarations come only from links whose Handler equals "native" exactly.
    /// </summary>
    public void PrintMachineBase()
    {
      // Unique links are used here only to collect include groups; the handler map below walks
      // every link again.
      Dictionary<string, Link> uniqueLinks = FindUniqueLinks();
      List<string> groups = new List<string>();
      foreach (Link link in uniqueLinks.Values)
      {
        // Events of the machine's own group, and events without a '.' (empty path), are
        // skipped here, because the machine's own header is included separately below.
        string path = link.EventPath();
        // Example: with FMachineName "A.B.Tank", event "B.Tank.Start" has path "B.Tank", which
        // ends the name and is skipped, while "Common.Ping" adds "Common" once. The test is a
        // plain string suffix, so path "Tank" would also be skipped.
        if (!groups.Contains(path) && !stateMachine.FMachineName.EndsWith(path))
          groups.Add(path);
      }

      string fileName = Path.Combine(outPath, "MachineBase.h");
      Console.WriteLine("Записываем: {0}", fileName);

      // The append flag is false, so an existing file is replaced. The Cyrillic comments are
      // written in Windows code page 1251.
      using (TextWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding(1251)))
      {
        w.WriteLine("// Данный файл сгенерирован автоматически и не подлежит ручному изменению");
        w.WriteLine("#pragma once");
        w.WriteLine();
        w.WriteLine("// Подключаем ядро системы");
        w.WriteLine("#include \"kernel/systemobject.h\"");
        w.WriteLine();
        
        foreach(string group in groups)
          w.WriteLine("#include \"Eldavel.Framework." + group + ".h\"");

        w.WriteLine("#include \"" + stateMachine.FMachineName + ".h\"");
        w.WriteLine("");
       
        // Each dot-separated segment opens a nested namespace two spaces deeper. For "A.B",
        // "namespace A" is written at column zero, then "namespace B" indented, leaving indent at
        // four spaces for the class.
        string[] namespaces = stateMachine.FMachineName.Split('.');
        string indent = "";
        foreach (string name in namespaces)
        {
          w.WriteLine(indent + "namespace " + name);
          w.WriteLine(indent + "{");
          indent += "  ";
        }

        w.WriteLine(indent + "/// <summary>");
        w.WriteLine(indent + "/// Базовая реализация машины состояний");
        w.WriteLine(indent + "/// </summary>");
        w.WriteLine(indent + "template <class Implementation, class Context>");
        w.WriteLine(indent + "class MachineBase : public SystemObject < Implementation, ISystemObject >");
        w.WriteLine(indent + "{");
        w.WriteLine(indent + "public: // Конструкторы");
        w.WriteLine(indent + "  /// <summary>");
        w.WriteLine(indent + "  /// Конструктор");
        w.WriteLine(indent + "  /// </summary>");
        w.WriteLine(indent + "  MachineBase(IKernelApi * api) : SystemObject<Implementation, ISystemObject>(\"" + stateMachine.FMachineName + "\", api)");
        w.WriteLine(indent + "  {");
        w.WriteLine(indent + "  }");

        w.WriteLine(indent + "public: // Карта обработчиков событий конечного автомата");
        w.WriteLine(indent + "  /// <summary>");
        w.WriteLine(indent + "  /// Карта обработчиков (для модификации используйте спецификацию native на модели автомата)");
        w.WriteLine(indent + "  /// </summary>");
        w.WriteLine(indent + "  BEGIN_HANDLERS_MAP()");
        // One REGISTER_HANDLER is written per native link with no duplicate filtering, so two
        // transitions on the same event give two registrations that point at the same
        // Implementation member.
        foreach (KeyValuePair<int, State> kvp in stateMachine.FStates)
        {
          foreach (Link link in kvp.Value.Links)
          {
            if (!String.IsNullOrEmpty(link.Handler) &&
                 (link.Handler.StartsWith("native:") ||
                  link.Handler == "native"))
            {
              string handler = link.Handler;
              if (handler == "native")
              {
                string evt = link.Event;
                // Splits at the last dot. For "Net.Ping", ns becomes "Net::" and evt becomes
                // "Ping", giving "Net::Protocol::G1::Codes::Ping". An event with no dot gets no
                // namespace prefix.
                int idx = evt.LastIndexOf('.');
                string ns;
                if (idx > 0)
                {
                  ns = evt.Substring(0, idx);
                  evt = evt.Substring(idx + 1);
                  ns = ns.Replace(".", "::") + "::";
                }
                else
                  ns = "";
                string protocol = ns + "Protocol::G1::Codes::" + evt;
                w.WriteLine(indent + "    REGISTER_HANDLER(\"" + link.Source + "\", \"" + link.Target + "\", " +
                            protocol + ", &Implementation::" + evt + "Handler);");
              }
            }
          }
        }
        w.WriteLine(indent + "  END_HANDLERS_MAP()");
      
     
        w.WriteLine(indent + "protected: // Реализуемые протоколы");
        // The machine's own protocol at generation 1: dots in the machine name become "::", and
        // the result is bound to the local name Protocol.
        w.WriteLine(indent + "  IMPLEMENT_PROTOCOL(" + stateMachine.FMachineName.Replace(".", "::") + ", 1, Protocol)");

        w.WriteLine(indent + "private: // Карта точек соединения");
        w.WriteLine(indent + "  /// <summary>");
        w.WriteLine(indent + "  /// Карта точек соединения (по каким адресам располагаются те или иные протоколы)");
        w.WriteLine(indent + "  /// </summary>");
        w.WriteLine(indent + "  BEGIN_ENDPOINTS()");
        w.WriteLine(indent + "    PROTOCOL_ENDPOINT(Protocol, GetUnicalId());");
        w.WriteLine(indent + "  END_ENDPOINTS()");      
        w.WriteLine(indent + "  protected: // Обработчики событий автомата");
        // Declarations are deduplicated by short name alone. Two events with the same last segment
        // in different namespaces share one DECLARE_HANDLER, which uses the protocol of the first
        // one found.
        List<string> handlerNames = new List<string>();
        foreach (KeyValuePair<int, State> kvp in stateMachine.FStates)
        {
          foreach (Link link in kvp.Value.Links)
          {
            if (!String.IsNullOrEmpty(link.Handler) &&
                 (link.Handler.StartsWith("native:") ||
                  link.Handler == "native"))
            {
              string handler = link.Handler;
              if (handler == "native")
              {
                string evt = link.Event;
                int idx = evt.LastIndexOf('.');
                string ns;
                if (idx > 0)
                {
                  ns = evt.Substring(0, idx);
                  evt = evt.Substring(idx + 1);
                  ns = ns.Replace(".", "::") + "::";
                }
                else
                  ns = "";
                // Unlike the map, this protocol has no "Codes::" part, because the declaration
                // names the message type, e.g. "Net::Protocol::G1::Ping".
                string protocol = ns + "Protocol::G1::" + evt;
                if (!handlerNames.Contains(evt + "Handler"))
                {
                  handlerNames.Add(evt + "Handler");
                  w.WriteLine(indent + "    DECLARE_HANDLER(" + evt + "Handler, " + protocol + " );");
                }
              }
            }
          }
        }
        w.WriteLine(indent + "  private: // Контекст");
        w.WriteLine(indent + "    // Контекст");
        w.WriteLine(indent + "    Context m_Context;");        
        w.WriteLine(indent + "};");

        // Walks the namespaces backwards, removing two spaces per level, so indent is back to
        // empty after the outermost brace. This relies on the class body leaving indent unchanged.
        for (int i = namespaces.Length - 1; i >= 0; i--)
        {
          indent = indent.Substring(2);
          w.WriteLine(indent + "} // пространство имен " + namespaces[i]);
        }
        w.WriteLine("");
        w.WriteLine("");
      }
    }

    /// <summary>
    /// Writes &lt;FMachineName&gt;.utx under Kernel/StateMachines, with ';' starting comments. For
    /// each state it lists the end flag, an optional timeout, the accumulation mode and its
    /// transitions, then the start state under Options. Returns true when at least one link has a
    /// native handler, because such handlers are left out of the .utx.
    /// </summary>
    public bool PrintUtxFile()
    {
      bool handlersNeeded = false;
      // A trailing separator already on the first argument makes Path.Combine add no second one.
      string fileName = Path.Combine(outPath + @"\", stateMachine.FMachineName + ".utx");
      Console.WriteLine("Записываем: {0}", fileName);
      using (TextWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding(1251)))
      {
        w.WriteLine("; Декларативное описание машины состояний модуля");
        w.WriteLine("; " + stateMachine.FMachineName);
        w.WriteLine("; Copyright (c) Garnotia, " + DateTime.Now.Year.ToString());
        w.WriteLine(";");
        w.WriteLine("; Данный файл был сгенерирован автоматически! Его ручное изменение запрещено правилами");
        w.WriteLine("; процесса разработки. При необходимости изменения следует исправить модель и затем повторить этап генерации декларативного описания по модели");
        w.WriteLine(";");
        w.WriteLine("; Описание автомата " + stateMachine.FMachineName);
        w.WriteLine(";");
        w.WriteLine("<root>: Kernel/StateMachines");
        w.WriteLine(stateMachine.FMachineName);
        w.WriteLine("  States                  ; Состояния");
        foreach (KeyValuePair<int, State> kvp in stateMachine.FStates)
        {
          if (!String.IsNullOrEmpty(kvp.Value.Documentation))
            w.WriteLine("    " + kvp.Value.Name + " ; " + kvp.Value.Documentation);
          else
            w.WriteLine("    " + kvp.Value.Name);
          if (kvp.Value.IsEndState)
            w.WriteLine("      IsEndState  : True  ; Состояние является конечным");
          else
            w.WriteLine("      IsEndState  : False ; Состояние не является конечным");
          // A negative TimeOut omits the line; zero is still written.
          if (kvp.Value.TimeOut >= 0)
            w.WriteLine("      TimeOut     : " + kvp.Value.TimeOut.ToString() + " ; Максимальный интервал нахождения в данном состоянии");
          // 1 means events arriving in this state are accumulated; 0 means they are not.
          if (kvp.Value.IsPostponeFilter)
            w.WriteLine("      Transitions : 1     ; Переходы (с накоплением событий)");
          else
            w.WriteLine("      Transitions : 0     ; Переходы (без накопления событий)");
          foreach (Link link in kvp.Value.Links)
          {
            // Event has already lost any trailing "(...)" in Link's constructor, so "Ping(x)" is
            // written as "Ping : Target".
            w.WriteLine("        " + link.Event + " : " + link.Target);
            // The block depends on IsCanRaiseSet, which ParseCanRaise sets for any non-empty
            // string. Entries without a ':' after their first character already carry " : 1".
            if (link.IsCanRaiseSet)
            {
              w.WriteLine("          CanRaise : 1    ; Ограничиваем события, которые могут быть сгенерированы модулем в момент перехода");
              foreach (string evt in link.CanRaise)
                w.WriteLine("            " + evt);
            }
            // Three cases: a plain handler name is written to the .utx; "native" or a "native:"
            // prefix only sets the return flag; a null or empty handler writes nothing.
            if (!String.IsNullOrEmpty(link.Handler) &&
                 !link.Handler.StartsWith("native:") &&
                  link.Handler != "native")
            {
              w.WriteLine("          Handler : " + link.Handler);
            }
            else
            {
              if (!String.IsNullOrEmpty(link.Handler) &&
                  (link.Handler.StartsWith("native:") ||
                   link.Handler == "native"))
                handlersNeeded = true;
            }
          }
        }
        w.WriteLine("  Options                 ; Настройки машины");
        // Only the first start state in enumeration order is written. If none is marked, Options
        // has no StartState line.
        foreach (KeyValuePair<int, State> kvp in stateMachine.FStates)
        {
          if (kvp.Value.IsStartState)
          {
            w.WriteLine("    StartState : " + kvp.Value.Name);
            break;
          }
        }
      }
      return handlersNeeded;
    }

    /// <summary>
    /// Writes machine.h with a concrete class Machine. Every link of every state is registered, but
    /// declarations come from unique links, so each protocol spec is declared once.
    /// </summary>
    public void PrintHeaderFile()
    {
      string fileName = outPath + "\\machine.h";
  
      Dictionary<string, Link> uniqueLinks = FindUniqueLinks();
      List<string> groups = new List<string>();
      foreach (Link link in uniqueLinks.Values)
      {
        string path = link.EventPath();
        if (!groups.Contains(path) && !stateMachine.FMachineName.EndsWith(path))
          groups.Add(path);
      }
      using (TextWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding(1251)))
      {
        w.WriteLine("// Обработчики переходов для машины состояний");
        w.WriteLine("// " + stateMachine.FMachineName);
        w.WriteLine("// Copyright (c) Garnotia, " + DateTime.Now.Year.ToString());
        w.WriteLine(" ");
        w.WriteLine("#pragma once");
        w.WriteLine("#include \"kernel/systemobject.h\"");
        foreach(string group in groups)
          w.WriteLine("#include \"Eldavel.Framework." + group + ".h\"");
        w.WriteLine("#include \"" + stateMachine.FMachineName + ".h\"");
        w.WriteLine("");
        string[] namespaces = stateMachine.FMachineName.Split('.');
        string indent = "";
        foreach (string name in namespaces)
        {
          w.WriteLine(indent + "namespace " + name);
          w.WriteLine(indent + "{");
          indent += "  ";
        }
        w.WriteLine(indent + "class Machine : public SystemObject<Machine, ISystemObject>");
        w.WriteLine(indent + "{");
        w.WriteLine(indent + "public:");
        indent += "  ";
        w.WriteLine(indent + "BEGIN_HANDLERS_MAP()");
        indent += "  ";
        foreach (KeyValuePair<int, State> kvp in stateMachine.FStates)
        {
          foreach (Link link in kvp.Value.Links)
          {
            if (link.EventName() == "Default")
            {
              // Indent is joined into the format string, and TextWriter fills {0} and {1} from the
              // arguments. A Default event registers code 0 instead of a protocol constant.
              w.WriteLine(indent + "REGISTER_HANDLER(\"{0}\", \"{1}\", 0,  &Machine::{0}{1}DefaultHandler);", kvp.Value.Name, link.Target);
            }
            else
            {
              // ToProtocolSpec(1, true) turns "Net.Ping" into "Net::Protocol::G1::Codes::Ping",
              // while EventName gives "Ping", so the target is &Machine::PingHandler.
              w.WriteLine(indent + "REGISTER_HANDLER(\"{0}\", \"{1}\", {2},  &Machine::{3}Handler);", kvp.Value.Name, link.Target, link.ToProtocolSpec(1,true),link.EventName());
            }
          }
        }
        // The two Substring calls undo the two increments around the map, returning to the
        // class-level indent.
        indent = indent.Substring(2);
        w.WriteLine(indent + "END_HANDLERS_MAP()");
        indent = indent.Substring(2);
        w.WriteLine(indent + "public:");
        w.WriteLine(indent + "  Machine(IKernelApi * api) : SystemObject<Machine, ISystemObject>(\"" + stateMachine.FMachineName + "\", api)");
        w.WriteLine(indent + "  {");
        w.WriteLine(indent + "  }");
        w.WriteLine(indent + "protected:");
        indent += "  ";
        w.WriteLine(indent + "IMPLEMENT_PROTOCOL(" + stateMachine.FMachineName.Replace(".", "::") + ", 1, Protocol);");
        w.WriteLine("");
        w.WriteLine(indent + "/// <summary>");
        w.WriteLine(indent + "/// Карта точек соединения (по каким адресам располагаются те или иные протоколы)");
        w.WriteLine(indent + "/// </summary>");
        w.WriteLine(indent + "BEGIN_ENDPOINTS()");
        w.WriteLine(indent + "  PROTOCOL_ENDPOINT(Protocol, GetUnicalId());");
        w.WriteLine(indent + "END_ENDPOINTS()");
        w.WriteLine("");
        foreach (Link link in uniqueLinks.Values)
        {
          string handlerDef = "DECLARE_HANDLER";
          // DECLARE_CHAIN_HANDLER is chosen only when CanRaise holds exactly one entry and that
          // entry's text ends with "Answer".
          if (link.CanRaise.Count == 1 && link.CanRaise[0].EndsWith("Answer"))
            handlerDef = "DECLARE_CHAIN_HANDLER";
          if (link.EventName() == "Default")
          {
            w.WriteLine(indent + "void {0}{1}DefaultHandlerSystem(IMessage * m);", link.Source, link.Target);
          }
          else
          {
            w.WriteLine(indent + handlerDef + "({0}Handler, {1});", link.EventName(), link.ToProtocolSpec(1,false));
          }            
        }
        // Drops the protected-section level so "};" lines up with the class; the loop below then
        // removes one level per namespace.
        indent = indent.Substring(2);
        w.WriteLine(indent);
        w.WriteLine(indent);
        w.WriteLine(indent + "};");
        for (int i = namespaces.Length - 1; i >= 0; i--)
        {
          indent = indent.Substring(2);
          w.WriteLine(indent + "} // пространство имен " + namespaces[i]);
        }
        w.WriteLine("");
        w.WriteLine("");
      }
    }

    /// <summary>
    /// Writes machine.cpp with one empty body per unique link inside the machine's namespaces,
    /// using the same name rules as the declarations in machine.h.
    /// </summary>
    public void PrintSourceFile()
    {
      string fileName = outPath + "\\machine.cpp";
      using (TextWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding(1251)))
      {
        w.WriteLine("#include \"stdafx.h\"");
        w.WriteLine("");
        w.WriteLine("// Обработчики переходов для машины состояний");
        w.WriteLine("// " + stateMachine.FMachineName);
        w.WriteLine("// Copyright (c) Garnotia, " + DateTime.Now.Year.ToString());
        w.WriteLine("");
        w.WriteLine("#include \"machine.h\"");
        w.WriteLine("#include \"kernel/utils.h\"");
        w.WriteLine("#include \"kernel/xregistrykey.h\"");
        w.WriteLine("");
        string[] namespaces = stateMachine.FMachineName.Split('.');
        string indent = "";
        foreach (string name in namespaces)
        {
          w.WriteLine(indent + "namespace " + name);
          w.WriteLine(indent + "{");
          indent += "  ";
        }
        w.WriteLine("");
        // Adds one more level so handler bodies sit indented inside the innermost namespace. It is
        // removed again after the closing banner, before the namespaces are closed.
        indent += "  ";
        w.WriteLine(indent + "//////////////////////////////////////////////////////////////////////////");
        w.WriteLine(indent + "// Обработчики событий");
        w.WriteLine(indent + "//////////////////////////////////////////////////////////////////////////");
        w.WriteLine(indent);
        w.WriteLine(indent);
        Dictionary<string, Link> uniqueLinks = FindUniqueLinks();
        foreach (Link link in uniqueLinks.Values)
        {
          // "Default" links get a default-handler body; all others get a typed
          // message handler.
          if (link.EventName() == "Default")
          {
            PrintDefaultHandler(link, w, indent);
          }
          else
          {
            PrintHandler(link, w, indent);
          }            
        }
        w.WriteLine(indent + "//////////////////////////////////////////////////////////////////////////");
        w.WriteLine(indent + "// Конец обработчиков событий");
        w.WriteLine(indent + "//////////////////////////////////////////////////////////////////////////");
        indent = indent.Substring(2);
        w.WriteLine("");
        for (int i = namespaces.Length - 1; i >= 0; i--)
        {
          indent = indent.Substring(2);
          w.WriteLine(indent + "} // пространство имен " + namespaces[i]);
        }
        w.WriteLine("");
      }
    }

    /// <summary>
    /// Empty body for &lt;Source&gt;&lt;Target&gt;DefaultHandlerSystem, built from the same Source
    /// and Target as its declaration in machine.h.
    /// </summary>
    private void PrintDefaultHandler(Link link, TextWriter w, string indent)
    {
      w.WriteLine(indent + "void Machine::{0}{1}DefaultHandlerSystem(IMessage * m)",
                          link.Source, link.Target);
      w.WriteLine(indent + "{");
      w.WriteLine(indent + "  ");
      w.WriteLine(indent + "}");
      w.WriteLine(indent);
    }

    /// <summary>
    /// Any non-empty CanRaise adds an answer reference and a bool return of true; otherwise the
    /// stub is void. For "Net.Ping" with CanRaise set: "bool Machine::PingHandler(const
    /// Net::Protocol::G1::Ping &amp; message, Net::Protocol::G1::PingAnswer &amp; answer)".
    /// </summary>
    private void PrintHandler(Link link, TextWriter w, string indent)
    {
      bool hasAnswer = link.CanRaise.Count > 0;
      string progType = hasAnswer ? "bool" : "void";

      if (hasAnswer)
        w.WriteLine(indent + "{0} Machine::{1}Handler(const {2} & message, {2}Answer & answer)",
                            progType, link.EventName(), link.ToProtocolSpec(1, false));
      else
        w.WriteLine(indent + "{0} Machine::{1}Handler(const {2} & message)",
                            progType, link.EventName(), link.ToProtocolSpec(1, false));
      w.WriteLine(indent + "{");
      w.WriteLine(indent + "  ");
      if (hasAnswer)
        w.WriteLine(indent + "  return true;");
      w.WriteLine(indent + "}");
      w.WriteLine(indent);
    }

    /// <summary>
    /// Keyed by ToProtocolSpec(1, false), and the first link met wins. Later links with the same
    /// event are dropped even if Source, Target or CanRaise differ. All dotless events such as
    /// "Default" map to "Protocol::G1::Default", so only one default link survives.
    /// </summary>
    private Dictionary<string, Link> FindUniqueLinks()
    {
      Dictionary<string, Link> uniqueLinks = new Dictionary<string, Link>();
      foreach (KeyValuePair<int, State> kvp in stateMachine.FStates)
      {
        foreach (Link link in kvp.Value.Links)
        {
          string protocol = link.ToProtocolSpec(1, false);
          if (!uniqueLinks.ContainsKey(protocol))
            uniqueLinks.Add(protocol, link);
        }
      }
      return uniqueLinks;
    }
  }
}

/*
 * Runs VisioExporter.exe as a child process on XML models built with the Model helpers, then
 * checks its log and the files it writes into a fresh temporary folder. These files are the .utx
 * description, MachineBase.h, the optional machine.h and machine.cpp, and PNG images of pages. Log
 * and files are read as code page 1251 because they hold Cyrillic text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;
using static VisioExporter.Tests.Model;

namespace VisioExporter.Tests
{
  public class ExporterTests
  {
    private static readonly Encoding Cp1251 = Encoding.GetEncoding(1251);

    /// <summary>
    /// A random name gives each test its own empty folder.
    /// </summary>
    private static string NewFolder()
    {
      string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(folder);
      return folder;
    }

    private static string Run(string arguments)
    {
      var start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VisioExporter.exe"), arguments)
      {
        UseShellExecute = false,
        RedirectStandardOutput = true,
        StandardOutputEncoding = Cp1251
      };
      // MONO_IOMAP=all makes Mono resolve paths regardless of case and separator style.
      start.EnvironmentVariables["MONO_IOMAP"] = "all";
      using (Process process = Process.Start(start))
      {
        // Reading to the end before WaitForExit keeps a full output pipe from stalling the child.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
      }
    }

    /// <summary>
    /// Closed carries the start colour, Broken is black and Opened has the 0.01 weight. Connector 4
    /// holds two events with the "native" handler and a CanRaise row, connector 6 holds the bare
    /// Default event, and shape 7 names the machine Home.Door.
    /// </summary>
    private static string Door()
    {
      return Write(
        Page("Door",
          State(1, "Closed\n(door is shut)", Cell(1, 2, 1, "RGB(52; 117; 205)"), Cell(1, 2, 0, "0.02")),
          State(2, "Opened\nTimeOut=30", Cell(1, 2, 0, "0.01")),
          State(3, "Broken", Cell(1, 2, 1, "RGB(0; 0; 0)"), Cell(1, 2, 0, "0.02")),
          Connector(4, "Open/Push<<native>>", 1, 2, Cell(243, 0, 2, "CanRaise"), Cell(243, 0, 0, "Opened;Alarm:2")),
          Connector(5, "Close<<OnClose>>", 2, 1),
          Connector(6, "Default", 2, 3),
          Name(7, "Home.Door")),
        Page("FSM Legend", State(1, "Legend")));
    }

    [Fact]
    public void ExportsTheMachineAndItsSkeletons()
    {
      string output = NewFolder();

      Run("-model " + Door() + " -out " + output + " -header");

      string utx = File.ReadAllText(Path.Combine(output, "Home.Door.utx"), Cp1251);
      // Open and Push are each qualified with Door. The CanRaise item Opened gets weight 1, while
      // Alarm:2 keeps its own weight.
      Assert.Contains(string.Join(Environment.NewLine,
        "    Closed ; door is shut",
        "      IsEndState  : False ; Состояние не является конечным",
        "      Transitions : 0     ; Переходы (без накопления событий)",
        "        Door.Open : Opened",
        "          CanRaise : 1    ; Ограничиваем события, которые могут быть сгенерированы модулем в момент перехода",
        "            Opened : 1",
        "            Alarm:2",
        "        Door.Push : Opened"), utx);
      Assert.Contains(string.Join(Environment.NewLine,
        "    Opened",
        "      IsEndState  : False ; Состояние не является конечным",
        "      TimeOut     : 30 ; Максимальный интервал нахождения в данном состоянии",
        "      Transitions : 1     ; Переходы (с накоплением событий)",
        "        Door.Close : Closed",
        "          Handler : OnClose",
        "        Default : Broken",
        "    Broken",
        "      IsEndState  : True  ; Состояние является конечным"), utx);
      Assert.Contains("    StartState : Closed", utx);
      Assert.DoesNotContain("native", utx);

      string machineBase = File.ReadAllText(Path.Combine(output, "MachineBase.h"), Cp1251);
      // Handlers of the "native" connector land in MachineBase.h, while Close's handler appears
      // only in machine.h.
      Assert.Contains("REGISTER_HANDLER(\"Closed\", \"Opened\", Door::Protocol::G1::Codes::Push, &Implementation::PushHandler);", machineBase);
      Assert.Contains("DECLARE_HANDLER(OpenHandler, Door::Protocol::G1::Open );", machineBase);
      Assert.DoesNotContain("CloseHandler", machineBase);
      Assert.Contains("MachineBase(IKernelApi * api) : SystemObject<Implementation, ISystemObject>(\"Home.Door\", api)", machineBase);

      string header = File.ReadAllText(Path.Combine(output, "machine.h"), Cp1251);
      // The Default link registers with code 0 and gets a System handler that takes a raw
      // IMessage.
      Assert.Contains("REGISTER_HANDLER(\"Opened\", \"Broken\", 0,  &Machine::OpenedBrokenDefaultHandler);", header);
      Assert.Contains("DECLARE_HANDLER(CloseHandler, Door::Protocol::G1::Close);", header);
      Assert.Contains("void OpenedBrokenDefaultHandlerSystem(IMessage * m);", header);
      Assert.Contains("Machine(IKernelApi * api) : SystemObject<Machine, ISystemObject>(\"Home.Door\", api)", header);

      string source = File.ReadAllText(Path.Combine(output, "machine.cpp"), Cp1251);
      Assert.Contains("bool Machine::OpenHandler(const Door::Protocol::G1::Open & message, Door::Protocol::G1::OpenAnswer & answer)", source);
      Assert.Contains("void Machine::CloseHandler(const Door::Protocol::G1::Close & message)", source);
      Assert.Contains("void Machine::OpenedBrokenDefaultHandlerSystem(IMessage * m)", source);
      Assert.DoesNotContain("DefaultHandler(const", source);

      // A PNG file begins with byte 0x89 followed by "PNG". The legend page gets no image.
      Assert.Equal("PNG", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(output, "Door.png")), 1, 3));
      Assert.False(File.Exists(Path.Combine(output, "FSM Legend.png")));
    }

    [Fact]
    public void WithoutAModelFailsAndWritesNothing()
    {
      string output = NewFolder();

      // Without -model the exporter logs a failure and writes nothing.
      Assert.Contains("[FAIL] Не указано ни одной модели для обработки", Run("-out " + output));
      Assert.Empty(Directory.GetFileSystemEntries(output));
    }

    [Fact]
    public void AMissingModelFailsAndTheNextIsStillExported()
    {
      string output = NewFolder();

      // Both paths follow one -model flag. The missing first path fails, the second still exports,
      // and without -header no machine.h appears.
      string log = Run("-model " + Path.Combine(output, "missing.xml") + " " + Door() + " -out " + output);

      Assert.Contains("[FAIL] Экспортировать машину состояний из модели не удалось!", log);
      Assert.True(File.Exists(Path.Combine(output, "Home.Door.utx")));
      Assert.False(File.Exists(Path.Combine(output, "machine.h")));
    }
  }
}

/*
 * Builds a StateMachine from a single Door page opened with Model.Open and inspects its State and
 * Link objects. The tests show how connector labels become events and handlers, and how state
 * labels give the name, TimeOut and documentation. They also show how fill colour and weight set
 * the start, end and postpone flags, and how bad links and CanRaise lists are handled.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static VisioExporter.Tests.Model;

namespace VisioExporter.Tests
{
  public class StateMachineTests
  {
    private static State Find(StateMachine machine, string name)
    {
      // Single throws unless exactly one state has that name.
      return machine.FStates.Values.Single(s => s.Name == name);
    }

    private static Link[] Links(params XElement[] connectors)
    {
      // States 1 and 2 come first so that connectors can refer to them by id.
      var machine = new StateMachine(Open(new[] { State(1, "A"), State(2, "B") }.Concat(connectors).ToArray()));
      return Find(machine, "A").Links.ToArray();
    }

    [Fact]
    public void EventsAreSplitQualifiedAndStrippedOfParameters()
    {
      // Labels split on slash, newline and U+2028. Bare names get the page name Door as a prefix,
      // except Default, and "(x)" is dropped.
      Link[] links = Links(Connector(3, "Open/Net.Push\nDefault\u2028Send(x)", 1, 2));

      Assert.Equal(new[] { "Door.Open", "Net.Push", "Default", "Door.Send" }, links.Select(l => l.Event));
    }

    [Fact]
    public void HandlerIsTakenFromBetweenTheMarks()
    {
      Link[] links = Links(Connector(3, "Open<<OnOpen>>", 1, 2), Connector(4, "Close", 1, 2));

      Assert.Equal("Door.Open", links[0].Event);
      Assert.Equal("OnOpen", links[0].Handler);
      Assert.Equal("", links[1].Handler);
    }

    [Fact]
    public void LabelGivesNameTimeOutAndDocumentation()
    {
      // The spaces leave the name, "TimeOut=5" sets 5, and the parenthesised text loses its line
      // break. Absent parts give -1 and an empty string.
      var machine = new StateMachine(Open(State(1, "Wait Input\nTimeOut=5\n(waits for\nkeys)"), State(2, "Idle")));

      State wait = Find(machine, "WaitInput");
      Assert.Equal(5, wait.TimeOut);
      Assert.Equal("waits forkeys", wait.Documentation);
      Assert.Equal(-1, Find(machine, "Idle").TimeOut);
      Assert.Equal("", Find(machine, "Idle").Documentation);
    }

    [Fact]
    public void ColoursMarkStartAndEndAndWeightMarksPostpone()
    {
      // RGB(52; 117; 205) marks a start and black marks an end; weight 0.01, not 0.02, sets the
      // postpone flag.
      var machine = new StateMachine(Open(
        State(1, "Start", Cell(1, 2, 1, "RGB(52; 117; 205)"), Cell(1, 2, 0, "0.02")),
        State(2, "End", Cell(1, 2, 1, "RGB(0; 0; 0)"), Cell(1, 2, 0, "0.01")),
        State(3, "Middle", Cell(1, 2, 1, "RGB(1; 1; 1)"), Cell(1, 2, 0, "0.02"))));

      State start = Find(machine, "Start"), end = Find(machine, "End"), middle = Find(machine, "Middle");
      Assert.True(start.IsStartState && !start.IsEndState && !start.IsPostponeFilter);
      Assert.True(!end.IsStartState && end.IsEndState && end.IsPostponeFilter);
      Assert.True(!middle.IsStartState && !middle.IsEndState && !middle.IsPostponeFilter);
    }

    [Fact]
    public void LinkToNoStateIsReportedAndSkipped()
    {
      // Console.Out is captured because invalid links are reported there. The finally block
      // restores it even when an assertion fails.
      var console = new StringWriter();
      TextWriter previous = Console.Out;
      Console.SetOut(console);
      try
      {
        var wall = Shape(9, "Rectangle.9", "Wall");
        var machine = new StateMachine(Open(State(1, "A"), State(2, "B"), wall, Connector(3, "Lock", 1, 9), Connector(4, "Back", 9, 2),
          Connector(5, "", 1, 9)));

        Assert.Empty(Find(machine, "A").Links);
      }
      finally
      {
        Console.SetOut(previous);
      }
      Assert.Contains("[ERROR] Invalid link : Door.Lock, from A", console.ToString());
      Assert.Contains("[ERROR] Invalid link : Door.Back, to B", console.ToString());
      Assert.Contains("[ERROR] Invalid link : , from A", console.ToString());
    }

    [Fact]
    public void CanRaiseListsGetTheDefaultWeight()
    {
      // The Note row is ignored. "A;B:2,C" splits on semicolons and commas, items without a weight
      // get " : 1", and the "-Bell.Ring" label line is added without its dash.
      Link[] links = Links(
        Connector(3, "Open\n-Bell.Ring", 1, 2, Cell(243, 0, 2, "Note"), Cell(243, 0, 0, "X"),
          Cell(243, 1, 2, "CanRaise"), Cell(243, 1, 0, "A;B:2,C")),
        Connector(4, "Close", 1, 2));

      Assert.Equal(new[] { "A : 1", "B:2", "C : 1", "Bell.Ring" }, links[0].CanRaise);
      Assert.True(links[0].IsCanRaiseSet);
      Assert.Empty(links[1].CanRaise);
      Assert.False(links[1].IsCanRaiseSet);
    }
  }
}

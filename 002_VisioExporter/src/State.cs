using System.Collections.Generic;

namespace VisioExporter
{
  /// <summary>
  /// Класс описывающий состояние
  /// </summary>
  class State
  {
    // Описание состояния из ссылок
    private List<Link> links;

    // Признак стартового состояния (входное состояние FSM)
    private bool isStartState;

    // Признак финишного состояния (выходное состояние FSM)
    private bool isEndState;

    private bool isPostponeFilter;
    private int timeOut;
    // Имя состояния
    private string name;
    // машина состояний которой принадлежит данное состояние
    private StateMachine stateMachine;

    /// <summary>
    /// состояние
    /// </summary>
    /// <param name="stateMachine">машина состояний которой принадлежит данное состояние</param>
    /// <param name="name">Имя состояния</param>
    public State(StateMachine stateMachine, string name)
    {
      // The list is created here so AddLink can append to it straight away.
      Links = new List<Link>();
      Name = name;
      // -1 means undefined until the loader reads a TimeOut from the label.
      TimeOut = -1;
      this.stateMachine = stateMachine;
    }

    /// <summary>
    /// Имя состояния
    /// </summary>
    public string Name { get => name; set => name = value; }

    /// <summary>
    /// Описание состояния из ссылок
    /// </summary>
    public List<Link> Links { get => links; set => links = value; }

    /// <summary>
    /// Признак стартового состояния (входное состояние FSM)
    /// </summary>
    public bool IsStartState { get => isStartState; set => isStartState = value; }

    /// <summary>
    /// Признак финишного состояния (выходное состояние FSM)
    /// </summary>
    public bool IsEndState { get => isEndState; set => isEndState = value; }

    /// <summary>
    /// 10.01.20 - флаг указывающий, что переход в это состояние приводит к перепланированию очереди событий
    /// </summary>
    public bool IsPostponeFilter { get => isPostponeFilter; set => isPostponeFilter = value; }

    /// <summary>
    /// Количество секунд для ожидания выхода из состояния. -1 - не определено, 0 - для перехода не указано время, > 0, указанное время ожидания в cons.h
    /// </summary>
    public int TimeOut { get => timeOut; set => timeOut = value; }

    /// <summary>
    /// Документация для данного состояния
    /// </summary>
    public string Documentation { get => documentation; set => documentation = value; }

    private string documentation;

    /// <summary>
    /// Добавляем переход в описание состояния
    /// </summary>
    /// <param name="events">события на обновление переходов в другое состояние</param>
    /// <param name="target">конечное состояние</param>
    /// <param name="source">откуда</param>
    /// <param name="canRaise">в каком порядке могут выполниться переходы в процессе</param>
    /// <param name="handler">обработчик при переходе</param>
    /// <returns></returns>
    internal Link[] AddLink(string[] events, string target, string source, string canRaise, string handler)
    {
      // An empty events array returns an empty array and adds nothing to Links.
      var result = new List<Link>();
      foreach (var eventLink in events)
      {
        var eventName = eventLink.Trim();
        // Names without a dot, other than exactly "Default", are qualified with the protocol. For
        // example, "Start" on protocol "Door" becomes "Door.Start".
        if (eventName.IndexOf(".") == -1 && eventName != "Default")
          // Если указано не полное имя события (не Default) то дополняем его именем протокола
          eventName = stateMachine.FProtocolName + "." + eventName;
        // Создаём связь и заполняем её обработчик
        var link = new Link(
          eventName,
          target,
          source,
          canRaise);
        link.Handler = handler;
        result.Add(link);
        // Each link is stored on the state and also returned, so the caller can extend only the
        // links just added.
        Links.Add(link);
      }
      return result.ToArray();
    }
  }
}

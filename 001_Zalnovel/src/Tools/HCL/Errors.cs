/*
 * Holds the HCL tool message texts as string constants and contains no logic, so nothing here
 * checks them. Each text opens with the code that also names its constant, followed by a Russian
 * description; the two must be edited together, since nothing ties them. Branches are separated by
 * doc-comment headers above their first constant, and serials restart at 0001 in each branch.
 * Being an internal class, it can only be reached from inside its own assembly.
 */
using System;

namespace Zalnovel.Tools.HCL
{
    /// <summary>
    /// Message catalogue for this assembly only. Each code is E plus seven digits: a three-digit
    /// branch and a four-digit serial. For example, E0080029 is branch 008 (declarative handler),
    /// serial 29. Codes 0000001–0000007 and 0000032 repeat Zalnovel.Parsing.Errors word for word,
    /// so keep the two in step.
    /// </summary>
    internal static class Errors
    {
        /// <summary>
        /// Branch 000 holds general script and instruction errors; for this first code the digits
        /// split into branch 000 and serial 0001, and the text reports an indent of odd width in
        /// UniText.
        /// </summary>
        public const string E0000001 = "E0000001 Нарушение формата UniText (нечетный отступ).";
        /// <summary>
        /// Reported for an indent deeper than the hierarchy allows, as distinct from E0000001,
        /// which concerns an indent of odd width.
        /// </summary>
        public const string E0000002 = "E0000002 Нарушение формата UniText (ошибка в иерархии - слишком большой отступ).";
        public const string E0000003 = "E0000003 Необходимо указать инструкцию.";
        /// <summary>
        /// Ends with a space and no period, so text a caller appends after it stays a separate
        /// word.
        /// </summary>
        public const string E0000004 = "E0000004 Неопознанная инструкция ";
        public const string E0000005 = "E0000005 Ошибка формата инструкции Receive - следует указать сообщение для приема.";
        /// <summary>
        /// E0000005 and E0000006 cover a Receive with no message given and one with the wrong
        /// number of messages; E0000008 and E0000009 repeat that pair for Send.
        /// </summary>
        public const string E0000006 = "E0000006 Ошибка формата инструкции Receive - указано неверное число сообщений для приема.";
        /// <summary>
        /// Besides naming the format fault, the text says the instructions after the break will not
        /// be executed.
        /// </summary>
        public const string E0000007 = "E0000007 Нарушение формата UniText (разрыв в теле скрипта. Инструкции далее исполняться не будут).";
        public const string E0000008 = "E0000008 Ошибка формата инструкции Send - следует указать сообщение для отправки.";
        public const string E0000009 = "E0000009 Ошибка формата инструкции Send - указано неверное число сообщений для отправки.";
        public const string E0000010 = "E0000010 Сообщение не найдено в доступых протоколах.";
        public const string E0000011 = "E0000011 Не указано поколение сообщения.";
        public const string E0000012 = "E0000012 Такой аргумент сообщения не найден в протоколе.";
        /// <summary>
        /// The text names True and False literally as the only accepted logical values.
        /// </summary>
        public const string E0000013 = "E0000013 Указано неверное значение логического типа (ожидается True или False).";
        public const string E0000014 = "E0000014 Ошибка синтаксиса в инструкции Send - указание подключей при передаче значений параметров недопустимо.";
        /// <summary>
        /// Like E0000017 to E0000020, the text lists the expected keywords, so it has to be edited
        /// whenever that accepted set changes.
        /// </summary>
        public const string E0000015 = "E0000015 Неожиданная инструкция (ожидается IsSet, IsNotSet или SetTo).";
        public const string E0000016 = "E0000016 Ошибка формата инструкции Skip - подключи не допускаются.";
        public const string E0000017 = "E0000017 Ошибка формата инструкции EmulateMq (ожидается Intercept, Emulate или Load).";
        public const string E0000018 = "E0000018 Ошибка формата инструкции Intercept (ожидается Filter).";
        public const string E0000019 = "E0000019 Ошибка формата инструкции Observe (ожидается Filter).";
        public const string E0000020 = "E0000020 Ошибка формата инструкции ObserveOutput (ожидается Filter).";
        public const string E0000021 = "E0000021 Ошибка формата инструкции Set.";
        public const string E0000022 = "E0000022 Ошибка формата команды.";
        /// <summary>
        /// E0000023 and E0000025 to E0000027 all concern ReceiveAsync; E0000026 and E0000027 reuse
        /// the wording of E0000005 and E0000006 with ReceiveAsync in place of Receive.
        /// </summary>
        public const string E0000023 = "E0000023 Неверный режим инструкции ReceiveAsync";
        public const string E0000024 = "E0000024 Неверный формат инструкции Set. Подключи в ключах с присвоениями запрещены.";
        public const string E0000025 = "E0000025 Ошибка в инструкции ReceiveAsync - отсутствуют сообщения для приема.";
        public const string E0000026 = "E0000026 Ошибка формата инструкции ReceiveAsync - следует указать сообщение для приема.";
        public const string E0000027 = "E0000027 Ошибка формата инструкции ReceiveAsync - указано неверное число сообщений для приема.";
        /// <summary>
        /// E0000028 and E0000029 report a filter with a wrong mode or with no message in it.
        /// </summary>
        public const string E0000028 = "E0000028 Неверный режим фильтрации.";
        public const string E0000029 = "E0000029 Неверный фильтр - нет ни одного сообщения.";
        public const string E0000030 = "E0000030 Неверное имя модуля.";
        public const string E0000031 = "E0000031 Ошибка в секции Modules. Ожидается ограничение на реализуемые модулем протоколы.";
        /// <summary>
        /// Same bare text as in Zalnovel.Parsing.Errors, with no detail and no closing period.
        /// </summary>
        public const string E0000032 = "E0000032 Нарушение формата UniText";
        /// <summary>
        /// From here to E0000047 the codes concern procedures and the Call instruction, such as a
        /// missing or unknown procedure, an undeclared argument or a required parameter left
        /// without a value.
        /// </summary>
        public const string E0000033 = "E0000033 Не указана процедура для вызова";
        public const string E0000034 = "E0000034 Ошибка формата инструкции Call";
        public const string E0000035 = "E0000035 В объявлении процедуры не присутствует такой аргумент";
        public const string E0000036 = "E0000036 Ошибочное объявление аргумента процедуры - указание подключей при передаче значений параметров недопустимо.";
        public const string E0000037 = "E0000037 Не передано значение обязательного параметра процедуры";
        public const string E0000038 = "E0000038 Неизвестная процедура";
        public const string E0000039 = "E0000039 Ошибка формата инструкции: ожидается To";
        public const string E0000040 = "E0000040 Ошибка формата инструкции: ожидается From";
        /// <summary>
        /// E0000041 and E0000042 form a pair: Procedure is rejected in a script that is not a
        /// procedure, and Modules is rejected inside a procedure.
        /// </summary>
        public const string E0000041 = "E0000041 Ошибка объявления скрипта - Ключевое слово Procedure недопустимо при использовании не в процедурах.";
        public const string E0000042 = "E0000042 Ошибка объявления процедуры - Ключевое слово Modules недопустимо при написании процедуры.";
        public const string E0000043 = "E0000043 Процедура должна содержать секцию Procedure.";
        public const string E0000044 = "E0000044 Ошибка формата инструкции: ожидается имя таймера";
        /// <summary>
        /// Text identical to E0000044, so only the code at the start of the message tells the two
        /// apart.
        /// </summary>
        public const string E0000045 = "E0000045 Ошибка формата инструкции: ожидается имя таймера";
        public const string E0000046 = "E0000046 Дублирующийся параметр в процедуре!";
        public const string E0000047 = "E0000047 Ошибка определения параметра процедуры (подключи в объявлении параметров недопустимы)";
        /// <summary>
        /// E0000048 to E0000051 cover protocol declarations: no protocol, no Generation
        /// restriction, subkeys present, or a name that is not a known protocol.
        /// </summary>
        public const string E0000048 = "E0000048 Ошибка определения протокола - требуется указать поддерживаемый протокол";
        public const string E0000049 = "E0000049 Ошибка определения протокола - ожидается ограничение на поколение (Generation)";
        public const string E0000050 = "E0000050 Ошибка определения протокола - подключи в определении протокола не допускаются";
        public const string E0000051 = "E0000051 Указанная строка не является известным именем протокола";
        public const string E0000052 = "E0000052 Требуется указать переменную";
        public const string E0000053 = "E0000053 Не указана переменная";
        public const string E0000054 = "E0000054 Неверное имя процедуры";
        public const string E0000055 = "E0000055 Не задано имя скрипта";
        /// <summary>
        /// E0000056 to E0000059 concern the DataSet section: its format, a missing default data
        /// set, a set with no variables, and variables carrying subkeys.
        /// </summary>
        public const string E0000056 = "E0000056 Ошибка формата секции наборов данных (DataSet)";
        public const string E0000057 = "E0000057 Не задан набор данных по-умолчанию";
        public const string E0000058 = "E0000058 Набор данных не содержит переменных";
        public const string E0000059 = "E0000059 Ошибка определения формата набора данных (переменные не могут содержать подключей)";
        /// <summary>
        /// E0000060 and E0000061 reject an empty loop body and an empty conditional.
        /// </summary>
        public const string E0000060 = "E0000060 Тело цикла не может быть пустым";
        public const string E0000061 = "E0000061 Условная конструкция не должна быть пустой";
        public const string E0000062 = "E0000062 Требуется указать настройку";

        /// <summary>
        /// Ветка DS
        /// </summary>
        public const String E0010001 = "E0010001 Ошибка оформления исключения. Исключение должно привязываться к конкретному шагу сценария!";
        /// <summary>
        /// E0010001 above opens branch 001 right after E0000062, rather than continuing at
        /// E0000063.
        /// </summary>
        public const String E0010002 = "E0010002 Использовано неизвестное ключевое слово UniDoc";
        public const String E0010003 = "E0010003 Секция не должна быть пустой";

        /// <summary>
        /// Ветка STM-DS
        /// </summary>
        public const String E0020001 = "E0020001 Использовано неизвестное сообщение";
        public const String E0020002 = "E0020002 Нарушение формата - требуется секция States";
        /// <summary>
        /// E0020003 and E0020004 separate a handler that is not defined at all from one that is
        /// defined but bound to no transition.
        /// </summary>
        public const String E0020003 = "E0020003 Такой обработчик не определен";
        public const String E0020004 = "E0020004 Такой обработчик не привязан к переходам";

        /// <summary>
        /// Ветка Protocols
        /// </summary>
        public const String E0030001 = "E0030001 Не задан код сообщения";
        /// <summary>
        /// A missing message code is E0030001 and a repeated one is E0030002, so the two cases stay
        /// distinct in output.
        /// </summary>
        public const String E0030002 = "E0030002 Дублирующийся код сообщения";
        public const String E0030003 = "E0030003 Указано неверное число аргументов сообщения";
        public const String E0030004 = "E0030004 Указано неверное число возможных значений перечислимого типа";
        public const String E0030005 = "E0030005 Не задан код элемента";
        /// <summary>
        /// E0030006, E0030007, E0030010, E0030011 and E0030014 all concern generations; E0030011 is
        /// for a generation that is valid in form but not listed under the Generations key.
        /// </summary>
        public const String E0030006 = "E0030006 Указано неверное значение описываемых поколений";
        public const String E0030007 = "E0030007 Не заданы описываемые поколения (отсутствует ключ Generations)";
        public const String E0030008 = "E0030008 Не задано пространство имен";
        public const String E0030009 = "E0030009 Неверное значение указано в качестве пространства имен";
        public const String E0030010 = "E0030010 Указано неверное поколение";
        public const String E0030011 = "E0030011 Такое поколение не указано в ключе Generations";
        /// <summary>
        /// Names containing :: are rejected, per this text, as distinct from E0030009 for an
        /// otherwise wrong namespace value.
        /// </summary>
        public const String E0030012 = "E0030012 Имя пространства имен не должно содержать ::";
        public const String E0030013 = "E0030013 Секция Using не может быть пустой";
        public const String E0030014 = "E0030014 Не указано поколение протокола";
        /// <summary>
        /// Message priority must be numeric, per this text.
        /// </summary>
        public const String E0030015 = "E0030015 Значение приоритета сообщения должно быть числовым";

        /// <summary>
        /// Ветка модуля
        /// </summary>
        public const String E0050001 = "E0050001 В описателе модуля не указана версия (Version)";
        /// <summary>
        /// Serials 0001 to 0006 of branch 005, counting E0050001 above, each name one missing
        /// descriptor key: Version, Generations, Module, Protocols, Dependencies, Description.
        /// </summary>
        public const String E0050002 = "E0050002 В описателе модуля не указано поколение (Generations)";
        public const String E0050003 = "E0050003 В описателе модуля не указано имя модуля (Module)";
        public const String E0050004 = "E0050004 В описателе модуля не указаны протоколы (Protocols)";
        public const String E0050005 = "E0050005 В описателе модуля не указаны зависимости (Dependencies)";
        public const String E0050006 = "E0050006 В описателе модуля не указано описание (Description)";
        /// <summary>
        /// E0050007 is for an empty protocol list and E0050008 for a listed name that is not a
        /// valid protocol.
        /// </summary>
        public const String E0050007 = "E0050007 Следует указать как минимум один поддерживаемый протокол";
        public const String E0050008 = "E0050008 Указанное имя не является корректным протоколом";


        /// <summary>
        /// Ветка компонента
        /// </summary>
        public const String E0070001 = "E0070001 В описателе компонента нет инструкции Component";
        /// <summary>
        /// E0070001 to E0070006 report a missing Component, Goal, Description, Content,
        /// Dependencies or generation; E0070007 to E0070010 report a wrong or empty value for
        /// component name, goal, description and generation.
        /// </summary>
        public const String E0070002 = "E0070002 В описателе компонента нет инструкции Goal";
        public const String E0070003 = "E0070003 В описателе компонента нет инструкции Description";
        public const String E0070004 = "E0070004 В описателе компонента нет секции Content";
        public const String E0070005 = "E0070005 В описателе компонента нет секции Dependencies";
        public const String E0070006 = "E0070006 В описателе компонента не указано поколение";
        public const String E0070007 = "E0070007 Неверное имя компонента";
        public const String E0070008 = "E0070008 Ошибочно заданная цель";
        public const String E0070009 = "E0070009 Не указано описание";
        public const String E0070010 = "E0070010 Не указано поколение";
        public const String E0070011 = "E0070011 Ошибка оформления зависимостей - вложенные элементы недопустимы";
        public const String E0070012 = "E0070012 Ожидается номер цели";
        /// <summary>
        /// E0070013 to E0070015 cover the processed object: its type must be unit or protocol and
        /// it needs both Source and Target.
        /// </summary>
        public const String E0070013 = "E0070013 Не указан тип обрабатываемого объекта (unit, protocol)";
        public const String E0070014 = "E0070014 Указан неожиданный тип обрабатываемого объекта (требуется либо unit либо protocol)";
        public const String E0070015 = "E0070015 Ошибка формата описания обрабатываемого объекта (требуется указать Source и Target)";

        /// <summary>
        /// Декларативный обработчик
        /// </summary>
        public const String E0080001 = "E0080001 Тело декларативного обработчика не может быть пустым";
        /// <summary>
        /// Branch 008 errors cover declarative handler structure: empty bodies and sections,
        /// sections misplaced for their level, and how many messages a Send or Raise may carry.
        /// </summary>
        public const String E0080002 = "E0080002 Такая секция не ожидается";
        public const String E0080003 = "E0080003 Неожиданная секция: ожидается Verify, Send или Raise";
        public const String E0080004 = "E0080004 Секция Verify не может быть пустой";
        /// <summary>
        /// E0080005 to E0080007 share one shape, a Send, Raise or Verify section not allowed at the
        /// current level.
        /// </summary>
        public const String E0080005 = "E0080005 Секция Send недопустима на этом уровне";
        public const String E0080006 = "E0080006 Секция Raise недопустима на этом уровне";
        public const String E0080007 = "E0080007 Секция Verify недопустима на этом уровне";
        public const String E0080008 = "E0080008 Требуется указать ожидаемый адрес-источника сообщения или *";
        /// <summary>
        /// E0080009 to E0080011 govern Default: it must not be empty and should hold just one Send
        /// or Raise section.
        /// </summary>
        public const String E0080009 = "E0080009 Секция Default не может быть пустой: ожидается Raise или Send";
        public const String E0080010 = "E0080010 Неожиданное содержимое секции Default: ожидалась только одна секция Send или секция Raise";
        public const String E0080011 = "E0080011 Неожиданное содержимое секции Default: ожидалась секция Send или секция Raise";
        /// <summary>
        /// Reported when a second Raise or Send appears at a level that already has one.
        /// </summary>
        public const String E0080012 = "E0080012 На этом уровне уже была найдена секция Raise или Send";
        public const String E0080013 = "E0080013 В условии срабатывания может участвовать только одно сообщение";
        public const String E0080014 = "E0080014 В секции Raise требуется указать хотя бы одно сообщение для отправки";
        public const String E0080015 = "E0080015 В секции Send требуется указать хотя бы одно сообщение для отправки";
        public const String E0080016 = "E0080016 Вложенная секция Send не допустима";
        public const String E0080017 = "E0080017 Вложенная секция Raise не допустима";
        /// <summary>
        /// Raise sends exactly one message, while Send is limited to one only in its short form,
        /// per E0080019 below.
        /// </summary>
        public const String E0080018 = "E0080018 В секции Raise допускается отправка только одного сообщения";
        public const String E0080019 = "E0080019 В секции Send сокращенного формата допускается отправка только одного сообщения";
        public const String E0080020 = "E0080020 Неожиданная секция Receive";
        public const String E0080021 = "E0080021 Секция Receive не может быть пустой";
        public const String E0080022 = "E0080022 Секция отправки сообщения не может быть пустой";
        public const String E0080023 = "E0080023 Адрес приемника сообщения указан не был";
        public const String E0080024 = "E0080024 Ошибка формата инструкции Send";
        /// <summary>
        /// Handler names must be unique, per this text.
        /// </summary>
        public const String E0080025 = "E0080025 Обработчик с таким именем уже определен";
        public const String E0080026 = "E0080026 Неожиданная секция Try";
        public const String E0080027 = "E0080027 В секции Try требуется указать как минимум одну исполняемую инструкцию";
        public const String E0080028 = "E0080028 Секция Except не может быть пустой";
        /// <summary>
        /// The only text that states its own reason: parameters of the ?event variable are barred
        /// inside Default because they can lead to unpredictable behaviour and failure.
        /// </summary>
        public const String E0080029 = "E0080029 Использование параметров переменной ?event в теле обработчика в секции Default недопустимо, т.к. может привести к непредсказуемому поведению и сбою";
        public const String E0080044 = "E0080044 Неверное оформление конструкции Await";

        /// <summary>
        /// Ветка TLS
        /// </summary>
        public const String E0090001 = "E0090001 Схема должна содержать секцию Instances";
        /// <summary>
        /// E0090001 requires an Instances section in a schema and E0090002 a module type to be
        /// stated.
        /// </summary>
        public const String E0090002 = "E0090002 Требуется указать тип соответствующего модуля";


        /// <summary>
        /// Ветка Уни-Док
        /// </summary>
        public const String E0100001 = "E0100001 В файле скрипта не была обнаружена секция References";
        /// <summary>
        /// Branch 010 checks script files: E0100001 and E0100003 report a missing References or
        /// Script section, and this code a script not tied to a checklist item.
        /// </summary>
        public const String E0100002 = "E0100002 Файл скрипта не привязан к пункту чек-листа";
        public const String E0100003 = "E0100003 Секция Script в файле скрипта не обнаружена";
    }
}

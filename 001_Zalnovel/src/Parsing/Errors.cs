using System;

namespace Zalnovel.Parsing
{
    /// <summary>
    /// Класс ошибок, представляющий часто используемые "стандартные" ошибки текстовых
    /// метаописаний
    /// </summary>
    public static class Errors
    {
        /// <summary>
        /// Public constants are copied into referencing assemblies when those compile; rebuild them
        /// after changing a text.
        /// </summary>
        public const String E0000001 = "E0000001 Нарушение формата UniText (нечетный отступ).";
        public const String E0000002 = "E0000002 Нарушение формата UniText (ошибка в иерархии - слишком большой отступ).";
        public const String E0000003 = "E0000003 Необходимо указать инструкцию.";
        /// <summary>
        /// Trailing space keeps appended text separated.
        /// </summary>
        public const String E0000004 = "E0000004 Неопознанная инструкция ";
        public const String E0000005 = "E0000005 Ошибка формата инструкции Receive - следует указать сообщение для приема.";
        public const String E0000006 = "E0000006 Ошибка формата инструкции Receive - указано неверное число сообщений для приема.";
        public const String E0000007 = "E0000007 Нарушение формата UniText (разрыв в теле скрипта. Инструкции далее исполняться не будут).";
        /// <summary>
        /// These codes also exist in Zalnovel.Tools.HCL.Errors with identical text.
        /// </summary>
        public const String E0000032 = "E0000032 Нарушение формата UniText";
    }
}

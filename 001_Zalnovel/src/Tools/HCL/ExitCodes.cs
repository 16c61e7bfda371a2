namespace Zalnovel.Tools.HCL
{
    /// <summary>
    /// Перечисление, представляющее коды выходов
    /// </summary>
    public enum ExitCodes
    {
        /// <summary>
        /// Всё хорошо
        /// </summary>
        Ok = 0
    }
}

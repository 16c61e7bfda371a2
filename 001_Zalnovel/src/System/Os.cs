using System;
using System.IO;

namespace Zalnovel.System
{
    /// <summary>
    /// Platform names that Tool puts together into a tool's path.
    /// </summary>
    public static class Os
    {
        public static String Separator
        {
            get { return Path.DirectorySeparatorChar.ToString(); }
        }

        public static String Executable
        {
            get { return "exe"; }
        }
    }
}

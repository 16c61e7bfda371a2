/*
 * Runs an external executable synchronously and returns its exit code, or -1 when Start reports
 * that no process was started.
 */
using System;
using System.Diagnostics;

namespace Zalnovel.System
{
    public static class Tool
    {
        public static Int32 Execute(String root, String name, String arguments)
        {
            using (Process process = new Process())
            {
            
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.Arguments = arguments;

                process.StartInfo.FileName = root + Os.Separator + name + "." + Os.Executable;

                if (!process.Start()) return -1;

                // Blocks with no timeout until the child ends; its output is not redirected.
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}

// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Diagnostics;

namespace Brasanor.Selrazo.Tims.SysCond.ProcessManage
{
    /// <summary>
    /// Memory use of the running process.
    /// </summary>
    public static class MemoryInfo
    {
        /// <summary>
        /// True when the private memory of this process (MB) is above the limit for its bitness.
        /// </summary>
        public static bool CheckCurrentPrivateMemory(long nLimitX86, long nLimitX64)
        {
            using (Process oProcess = Process.GetCurrentProcess())
            {
                return oProcess.PrivateMemorySize64 / (1024 * 1024) > (Environment.Is64BitProcess ? nLimitX64 : nLimitX86);
            }
        }
    }
}

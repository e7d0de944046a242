/*
 * Launches an external CAD nominal converter program whose path is resolved once for the type.
 * Execute first requires the file to exist. If the instance was built with true, it skips
 * launching while a process with that exact executable path is running. Otherwise it starts the
 * program without waiting for it.
 */
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;

namespace Brasanor.Selrazo.Tims.ContAna.CadNominalConverter
{
    public class StartCadNominalConverter
    {
        private static readonly string msCadNominalConverterPath = SystemFileName.CadNominalConverter();

        private bool mtNowStarting;

        public StartCadNominalConverter(bool tNowStarting)
        {
            this.mtNowStarting = tNowStarting;
        }

        [SecurityPermission(SecurityAction.Demand, Unrestricted = true)]
        public void Execute()
        {
            if (!File.Exists(msCadNominalConverterPath))
            {
                // A missing executable is reported before any process search or launch.
                throw new TimsErrorException("E0001504");
            }

            if (this.mtNowStarting)
            {
                if (this.CheckNowStarting())
                {
                    return;
                }
            }

            this.StartProcess();
        }

        private bool CheckNowStarting()
        {
            Process[] processlist = Process.GetProcesses();

            foreach (Process process in processlist)
            {
                try
                {
                    // The comparison is case-sensitive, so the same path written with different
                    // letter case is treated as a different program.
                    if (process.MainModule.FileName.CompareTo(msCadNominalConverterPath) == 0)
                    {
                        return true;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    //アクセス権限のないプロセスがあることを考慮。
                }
                catch (InvalidOperationException)
                {
                    // A process that ended after the list was taken has no module to read.
                }
            }

            // Processes whose modules cannot be read are skipped, so only readable ones can match.
            return false;
        }

        private void StartProcess()
        {
            try
            {
                ProcessStartInfo tExecuteInfo = new ProcessStartInfo();
                tExecuteInfo.CreateNoWindow = false;
                tExecuteInfo.FileName = msCadNominalConverterPath;

                Process oProcess = Process.Start(tExecuteInfo);

                // Dispose only releases this handle; the started program keeps running.
                oProcess.Dispose();
            }
            catch (Exception ex)
            {
                // Any start failure is rethrown with its error code, the inner exception and the
                // executable path.
                throw new TimsErrorException("E0001501", ex, msCadNominalConverterPath);
            }
        }
    }
}

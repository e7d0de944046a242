// Stand-in for the host program (not in this tree): it does the host's part in starting ContAna and no more.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SystemController;

namespace ContAnaHost
{
    /// <summary>
    /// Starts the module as the host program does: makes the system, loads it, shows the main window, stops it at exit.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Entry point.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // An error that reaches the window's message loop is shown, and the program goes on.
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "ContAna", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ContAnaSystem loSystem = ContAnaSystem.MakeSystem(true);
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.ContAna, loSystem);
            // The host's CPU system is not in the tree; ContAna stands in its place, so its TransferData flag (off) answers.
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Cpu, loSystem);
            // The other analysis systems that ContAna hands sections to: plain stand-ins (HostAnalysisSystem).
            foreach (E_AnalysisSystemType leType in new[] { E_AnalysisSystemType.Surf, E_AnalysisSystemType.Form, E_AnalysisSystemType.XYZ, E_AnalysisSystemType.SingleSystem }) SystemControl.AnalysisSystemTable.Register(leType, new HostAnalysisSystem());
            // Loaded before the document is made: the document copies the conditions that LoadSystem registers.
            loSystem.LoadSystem();
            DocumentManager.ActiveDocument = new DocumentControl();
            using (FrmHost loForm = new FrmHost(loSystem, DocumentManager.ActiveDocument))
            {
                SystemControl.SystemTable.MainForm = loForm;
                Application.Run(loForm);
            }
            loSystem.StopSystem();
        }
    }
}

// Stand-in for the host program's main window (not in this tree): it shows what ContAna hands the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace ContAnaHost
{
    /// <summary>
    /// Main window (the page editor, FrmDtp, which the module's dialogs take as owner): the module's readers under File,
    /// its analysis menu items under Analysis, the document's form data on the left and its frames' views on the right.
    /// </summary>
    public partial class FrmHost : FrmDtp
    {
        #region ----- Variable -----
        private readonly ContAnaSystem moSystem;
        private readonly DocumentControl moDocumentControl;
        private readonly ListBox moFormDataList = new ListBox { Dock = DockStyle.Left, Width = 260 };
        private readonly TabControl moFrames = new TabControl { Dock = DockStyle.Fill };
        #endregion

        #region ----- Constructor -----
        /// <summary>
        /// Main window of the system oSystem on the document oDocumentControl.
        /// </summary>
        public FrmHost(ContAnaSystem oSystem, DocumentControl oDocumentControl)
        {
            moSystem = oSystem;
            moDocumentControl = oDocumentControl;
            Text = "ContAna";
            Width = 1400;
            Height = 900;
            MenuStrip loMenu = new MenuStrip();
            ToolStripMenuItem loFile = new ToolStripMenuItem("File");
            AddReaders(loFile, "Open", moSystem.FormDataReader());
            AddReaders(loFile, "Import", moSystem.FormDataImportReader());
            AddReaders(loFile, "Import nominal", moSystem.FormDataImportNomReader());
            loFile.DropDownItems.Add("Exit", null, (s, e) => Close());
            ToolStripMenuItem loEdit = new ToolStripMenuItem("Edit");
            loEdit.DropDownItems.Add("Undo", null, (s, e) => { moDocumentControl.UndoRedoManager.Undo(); ShowDocument(); });
            loEdit.DropDownItems.Add("Redo", null, (s, e) => { moDocumentControl.UndoRedoManager.Redo(); ShowDocument(); });
            ToolStripMenuItem loAnalysis = new ToolStripMenuItem("Analysis");
            foreach (IMenuItemCmdDocument loItem in moSystem.MakeFrameMenuItem())
            {
                IMenuItemCmdDocument loTarget = loItem;
                string lsText = loItem is MenuItemBase loBase ? ResManager.GetString(loBase.ResKey) : loItem.GetType().Name;
                loAnalysis.DropDownItems.Add(lsText, null, (s, e) => RunCommand(loTarget));
            }
            loMenu.Items.AddRange(new ToolStripItem[] { loFile, loEdit, loAnalysis });
            AddEntries(loMenu);
            moFormDataList.SelectedIndexChanged += (s, e) => moDocumentControl.SelectFormData = moFormDataList.SelectedItem as IFormData;
            moDocumentControl.FormDataChanged += (s, e) => ShowDocument();
            Controls.Add(moFrames);
            Controls.Add(moFormDataList);
            Controls.Add(loMenu);
            MainMenuStrip = loMenu;
        }
        #endregion

        #region ----- Method -----
        /// <summary>
        /// Adds a menu that reads a file through one of the readers.
        /// </summary>
        private void AddReaders(ToolStripMenuItem oParent, string sText, List<IFormDataReader> oReaders)
        {
            ToolStripMenuItem loItem = new ToolStripMenuItem(sText) { Enabled = oReaders != null };
            foreach (IFormDataReader loReader in oReaders ?? new List<IFormDataReader>())
            {
                IFormDataReader loTarget = loReader;
                string lsExt = loReader.Filter == null ? "*" : loReader.Filter.Extension;
                loItem.DropDownItems.Add(loReader.GetType().Name + " (*." + lsExt + ")", null, (s, e) => ReadFile(loTarget, lsExt));
            }
            oParent.DropDownItems.Add(loItem);
        }

        /// <summary>
        /// Reads a file the user chooses and adds its form data to the document.
        /// </summary>
        private void ReadFile(IFormDataReader oReader, string sExt)
        {
            using (OpenFileDialog loDialog = new OpenFileDialog { Filter = "*." + sExt + "|*." + sExt })
            {
                if (loDialog.ShowDialog(this) != DialogResult.OK) return;
                IFormData loData = oReader.Read(loDialog.FileName);
                if (loData != null) moDocumentControl.AddFormData(loData);
            }
        }

        /// <summary>
        /// Runs a menu item on the document (its GetCommand does the work) and keeps the command for undo.
        /// </summary>
        private void RunCommand(IMenuItemCmdDocument oItem)
        {
            var loCommand = oItem.GetCommand(moDocumentControl);
            if (loCommand == null) return;
            moDocumentControl.AddUndoCommand(loCommand);
            ShowDocument();
        }

        /// <summary>
        /// Shows the document's form data and frames.
        /// </summary>
        private void ShowDocument()
        {
            moFormDataList.Items.Clear();
            moFormDataList.Items.AddRange(moDocumentControl.Document.FormDataList.Cast<object>().ToArray());
            moFrames.TabPages.Clear();
            foreach (Frame loFrame in moDocumentControl.Document.FrameList)
            {
                TabPage loPage = new TabPage(loFrame.DisplayText());
                Control loView = loFrame.FrameControl();
                if (loView != null)
                {
                    loView.Dock = DockStyle.Fill;
                    loPage.Controls.Add(loView);
                }
                moFrames.TabPages.Add(loPage);
            }
        }
        #endregion
    }
}

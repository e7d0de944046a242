// Stand-in for the host program's main window (not in this tree): it shows what ContAna hands the host.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace ContAnaHost
{
    /// <summary>
    /// Main window (the page editor, FrmDtp, which the module's dialogs take as owner): the module's readers under File,
    /// its analysis menu items under Analysis, the selected node's own items under Data, the document's form data on the left
    /// and its frames on the page; a double click on a frame activates it and shows its toolbar, operation and result panels.
    /// </summary>
    public partial class FrmHost : FrmDtp
    {
        #region ----- Variable -----
        private readonly ContAnaSystem moSystem;
        private readonly DocumentControl moDocumentControl;
        private readonly ListBox moFormDataList = new ListBox { Dock = DockStyle.Left, Width = 260, DisplayMember = "DisplayNameForTree" };
        private readonly Panel moPage = new Panel { Dock = DockStyle.Fill, BackColor = Color.White, AutoScroll = true };
        private readonly ToolStripMenuItem moDataMenu = new ToolStripMenuItem("Data");
        private readonly ToolStripStatusLabel moStatus = new ToolStripStatusLabel();
        private readonly List<Control> moPanels = new List<Control>();
        private Frame moPanelFrame;
        private Frame moSelectFrame;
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
            Width = 1560;
            Height = 960;
            MenuStrip loMenu = new MenuStrip();
            ToolStripMenuItem loFile = new ToolStripMenuItem("File");
            ToolStripMenuItem[] loReaders = { new ToolStripMenuItem("Open"), new ToolStripMenuItem("Import"), new ToolStripMenuItem("Import nominal") };
            loFile.DropDownItems.AddRange(loReaders);
            loFile.DropDownItems.Add("Exit", null, (s, e) => Close());
            // A reader takes the last projection/unit when it is made: the readers are asked for at each opening of the menu.
            loFile.DropDownOpening += (s, e) =>
            {
                AddReaders(loReaders[0], moSystem.FormDataReader());
                AddReaders(loReaders[1], moSystem.FormDataImportReader().Concat(new[] { moSystem.MakeFormDataImportNomReader() }).ToList());
                AddReaders(loReaders[2], moSystem.FormDataImportNomReader());
            };
            ToolStripMenuItem loEdit = new ToolStripMenuItem("Edit");
            loEdit.DropDownItems.Add("Undo", null, (s, e) => { moDocumentControl.UndoRedoManager.Undo(); moPanelFrame?.SmartToolBar(); ShowDocument(); });
            loEdit.DropDownItems.Add("Redo", null, (s, e) => { moDocumentControl.UndoRedoManager.Redo(); moPanelFrame?.SmartToolBar(); ShowDocument(); });
            loEdit.DropDownItems.Add("Delete frame", null, (s, e) => DeleteFrame(moSelectFrame));
            ToolStripMenuItem loAnalysis = new ToolStripMenuItem("Analysis");
            AddItems(loAnalysis, moSystem.MakeFrameMenuItem());
            // The analysis items link the selected node as the analysis' data: offered for data nodes only; the dual items
            // also for a dual parent (they run on its contour child).
            loAnalysis.DropDownOpening += (s, e) => loAnalysis.DropDownItems.OfType<ToolStripMenuItem>().ToList().ForEach(o => o.Enabled = moDocumentControl.SelectFormData is IConnectFormData || (o.HasDropDownItems && moDocumentControl.SelectFormData is DualParentFormData));
            AddItems((ToolStripMenuItem)loAnalysis.DropDownItems.Add("Dual"), HostAnalysisSystem.DualItems(moSystem.MakeFrameMenuItemDual()));
            loMenu.Items.AddRange(new ToolStripItem[] { loFile, loEdit, loAnalysis, moDataMenu });
            AddEntries(loMenu);
            moFormDataList.SelectedIndexChanged += (s, e) => ShowNodeMenu();
            moFormDataList.DoubleClick += (s, e) => moSystem.DoubleClick();
            moPage.Paint += OnPagePaint;
            // A click ends the activation, but on a frame that a double click activates (which then takes its place).
            moPage.MouseClick += (s, e) => { moSelectFrame = FrameAt(e.Location, false); if (moSelectFrame?.IsDblClickSupported != true) moDocumentControl.NonActiveDblClickFrame(); };
            moPage.MouseDoubleClick += OnPageDoubleClick;
            moDocumentControl.FormDataChanged += (s, e) => ShowDocument();
            Application.Idle += (s, e) => ShowPanels();
            Controls.Add(moPage);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(moFormDataList);
            Controls.Add(new StatusStrip { AutoSize = false, Items = { moStatus } });
            Controls.Add(loMenu);
            MainMenuStrip = loMenu;
        }
        #endregion

        #region ----- Method -----
        /// <summary>
        /// Fills a menu that reads a file through one of the readers (null: none, the menu disabled).
        /// </summary>
        private void AddReaders(ToolStripMenuItem oItem, List<IFormDataReader> oReaders)
        {
            oItem.DropDownItems.Clear();
            oItem.Enabled = oReaders != null;
            foreach (IFormDataReader loReader in oReaders ?? new List<IFormDataReader>())
            {
                IFormDataReader loTarget = loReader;
                string lsExt = loReader.Filter == null ? "*" : loReader.Filter.Extension;
                oItem.DropDownItems.Add(loReader.GetType().Name + " (*." + lsExt + ")", null, (s, e) => ReadFile(loTarget, lsExt));
            }
        }

        /// <summary>
        /// Adds the menu items oItems (null: none), each running its command on the document.
        /// </summary>
        private void AddItems(ToolStripMenuItem oParent, IEnumerable<IMenuItemCmdDocument> oItems)
        {
            foreach (IMenuItemCmdDocument loItem in oItems ?? new List<IMenuItemCmdDocument>())
            {
                IMenuItemCmdDocument loTarget = loItem;
                string lsText = loItem is MenuItemBase loBase ? ResManager.GetString(loBase.ResKey) : loItem.GetType().Name;
                oParent.DropDownItems.Add(lsText, null, (s, e) => RunCommand(loTarget));
            }
        }

        /// <summary>
        /// Reads a file the user chooses, adds its form data to the document and runs the reader's items for a new read
        /// (the creation of its analysis); a read error is shown as the module shows its errors.
        /// </summary>
        private void ReadFile(IFormDataReader oReader, string sExt)
        {
            using (OpenFileDialog loDialog = new OpenFileDialog { Filter = "*." + sExt + "|*." + sExt })
            {
                if (loDialog.ShowDialog(this) != DialogResult.OK) return;
                IFormData loData;
                try
                {
                    loData = oReader.Read(loDialog.FileName);
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                    return;
                }
                if (loData == null) return;
                moDocumentControl.AddFormData(loData);
                foreach (IMenuItemCmdDocument loItem in (oReader as IFormDataMakeFrameList)?.MakeFrameMenuItem() ?? new List<IMenuItemCmdDocument>())
                {
                    RunCommand(loItem);
                }
            }
        }

        /// <summary>
        /// Runs a menu item on the document (its GetCommand does the work) and keeps the command for undo; an error is
        /// shown as the module shows its errors.
        /// </summary>
        internal void RunCommand(IMenuItemCmdDocument oItem)
        {
            try
            {
                var loCommand = oItem.GetCommand(moDocumentControl);
                if (loCommand == null) return;
                moDocumentControl.AddUndoCommand(loCommand);
            }
            catch (TimsException ex)
            {
                ex.ShowMessage();
            }
            ShowDocument();
        }

        /// <summary>
        /// Runs a command of the active frame's toolbar and keeps it for undo.
        /// </summary>
        private void RunToolCommand(object sender, CommandEventArgs e)
        {
            e.Command.Execute();
            moDocumentControl.AddUndoCommand(e.Command);
            moPage.Invalidate();
        }

        /// <summary>
        /// Deletes a frame from the page (null: none): its analysis forgets it, as the module asks of the host. The deletion
        /// is final, so the undo history, whose commands may hold the frame (its creation), is dropped as Open document does.
        /// </summary>
        internal void DeleteFrame(Frame oFrame)
        {
            if (oFrame == null) return;
            oFrame.FormDataList.OfType<ContAnaManager>().ToList().ForEach(o => moSystem.RemoveFrameInFormData(oFrame, o));
            oFrame.BeforeDelete();
            oFrame.Dispose();
            moDocumentControl.UndoRedoManager.UndoRedoBufferClear();
            moDocumentControl.OnChangeFormData(Brasanor.Selrazo.Tims.Document.Events.E_EventType.Change);
        }

        /// <summary>
        /// Shows the document's form data (keeping the selected node) and places the views of new frames on the page; views
        /// already placed stay, so a refresh raised while a view changes its visibility leaves the active view in place. The
        /// page scrolls over all its frames and empty room past them, where a click ends the activation.
        /// </summary>
        private void ShowDocument()
        {
            IFormData loSelect = moDocumentControl.SelectFormData;
            moFormDataList.Items.Clear();
            moFormDataList.Items.AddRange(moDocumentControl.Document.FormDataList.Cast<object>().ToArray());
            moFormDataList.SelectedItem = loSelect;
            foreach (FrameControl loView in moPage.Controls.OfType<FrameControl>().Where(o => !moDocumentControl.Document.FrameList.Contains(o.Target)).ToList())
            {
                moPage.Controls.Remove(loView);
            }
            // A frame taken away (e.g. by Undo or Delete frame) ends its activation and its selection, and with them its panels.
            if (!moDocumentControl.Document.FrameList.Contains(moDocumentControl.DblClickFrame)) moDocumentControl.NonActiveDblClickFrame();
            if (!moDocumentControl.Document.FrameList.Contains(moSelectFrame)) moSelectFrame = null;
            foreach (Frame loFrame in moDocumentControl.Document.FrameList.Where(o => o.FrameControl() != null))
            {
                FrameControl loView = loFrame.FrameControl();
                if (loView.Parent != moPage)
                {
                    loView.OnChangeCoordinateEvent += OnChangeCoordinate;
                    loView.MouseDown += (s, e) => moSelectFrame = loFrame;
                    moPage.Controls.Add(loView);
                }
                loView.Location = loFrame.InnerRectanglePixelZoom.Location + (Size)moPage.AutoScrollPosition;
            }
            Rectangle loExtent = moDocumentControl.Document.FrameList.Select(o => o.InnerRectanglePixelZoom).Aggregate(Rectangle.Empty, Rectangle.Union);
            moPage.AutoScrollMinSize = new Size(loExtent.Right + 200, loExtent.Bottom + 200);
            moPage.Invalidate();
        }

        /// <summary>
        /// Offers the selected node's own items (its data operations and analyses) under Data.
        /// </summary>
        private void ShowNodeMenu()
        {
            moDocumentControl.SelectFormData = moFormDataList.SelectedItem as IFormData;
            AbstractFormData loData = moFormDataList.SelectedItem as AbstractFormData;
            moDataMenu.DropDownItems.Clear();
            AddItems(moDataMenu, loData?.MenuDataOperation()?.Select(o => (IMenuItemCmdDocument)o.UserData));
            AddItems(moDataMenu, loData?.MenuAnalysis()?.Select(o => (IMenuItemCmdDocument)o.UserData));
            AddItems(moDataMenu, HostAnalysisSystem.DualParentItems(loData as DualParentFormData));
        }

        /// <summary>
        /// Draws the frames on the page (in millimetres at the page zoom, from the scroll position); an active frame shows
        /// itself through its view.
        /// </summary>
        private void OnPagePaint(object sender, PaintEventArgs e)
        {
            float lfZoom = moDocumentControl.Zoom;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.PageScale = lfZoom;
            e.Graphics.TranslateTransform(moPage.AutoScrollPosition.X * 25.4f / (lfZoom * e.Graphics.DpiX), moPage.AutoScrollPosition.Y * 25.4f / (lfZoom * e.Graphics.DpiY));
            // Mono keeps the paint's clip in pixels under the millimetre transform (it then clips everything): the page is drawn whole.
            e.Graphics.ResetClip();
            foreach (Frame loFrame in moDocumentControl.Document.FrameList.Where(o => o.FrameControl()?.Visible != true))
            {
                loFrame.Draw(e.Graphics);
            }
        }

        /// <summary>
        /// A double click on a frame that supports it activates the frame.
        /// </summary>
        private void OnPageDoubleClick(object sender, MouseEventArgs e)
        {
            Frame loFrame = FrameAt(e.Location, true);
            if (loFrame != null) moDocumentControl.ActiveDblClickFrame(loFrame);
        }

        /// <summary>
        /// The topmost frame at oPoint on the page (only one that supports a double click when tDblClick); null: none.
        /// </summary>
        private Frame FrameAt(Point oPoint, bool tDblClick)
        {
            oPoint -= (Size)moPage.AutoScrollPosition;
            return moDocumentControl.Document.FrameList.LastOrDefault(o => (!tDblClick || o.IsDblClickSupported) && o.InnerRectanglePixelZoom.Contains(oPoint));
        }

        /// <summary>
        /// Once the document's activated frame changes: takes the former frame's panels away and shows the active frame's
        /// toolbar, operation panel and result panel beside the page (asked after the activation, the view staying in place);
        /// a selected frame that has no activation shows its toolbar, which a click on a frame that a double click activates keeps
        /// until that double click (so the page stays under the second click).
        /// </summary>
        internal void ShowPanels()
        {
            Frame loShown = moPanelFrame?.IsDblClickSupported == false ? moPanelFrame : null;
            Frame loFrame = moDocumentControl.DblClickFrame ?? (moSelectFrame?.IsDblClickSupported == true ? loShown : moSelectFrame);
            if (loFrame == moPanelFrame) return;
            moPanelFrame = loFrame;
            moPanels.ForEach(o => Controls.Remove(o));
            moPanels.Clear();
            if (loFrame == null) return;
            SmartToolBarControl loToolBar = loFrame.SmartToolBar();
            if (loToolBar != null)
            {
                loToolBar.FireCommandEvent -= RunToolCommand;
                loToolBar.FireCommandEvent += RunToolCommand;
            }
            AddPanel(loToolBar, DockStyle.Top);
            if (loFrame == moDocumentControl.DblClickFrame)
            {
                AddPanel(loFrame.OperationControl(), DockStyle.Left);
                ResultControl loResult = loFrame.ResultControl();
                AddPanel(loResult, DockStyle.Right);
                loResult?.Setting();
            }
            moPage.BringToFront();
        }

        /// <summary>
        /// Docks a panel of the active frame (null: none) beside the page, at its own width (a toolbar at the height of its
        /// bars); a side panel has a splitter beside it, by which the user widens the page.
        /// </summary>
        private void AddPanel(Control oPanel, DockStyle eDock)
        {
            if (oPanel == null) return;
            if (eDock == DockStyle.Top && oPanel.HasChildren) oPanel.Height = oPanel.Controls.Cast<Control>().Max(o => o.Bottom);
            foreach (Control loControl in eDock == DockStyle.Top ? new[] { oPanel } : new[] { oPanel, new Splitter() })
            {
                loControl.Dock = eDock;
                Controls.Add(loControl);
                loControl.BringToFront();
                moPanels.Add(loControl);
            }
        }

        /// <summary>
        /// Shows the cursor position on the active frame (and its offset from the cursor origin) in the status bar.
        /// </summary>
        private void OnChangeCoordinate(object sender, CursorPositionEventArgs e)
        {
            string lsPoint = e?.PointString(E_CursorPositionType.Absolute) ?? "", lsDelta = e?.PointString(E_CursorPositionType.Delta) ?? "";
            moStatus.Text = lsDelta == lsPoint ? lsPoint : lsPoint + "    " + lsDelta;
        }
        #endregion
    }
}

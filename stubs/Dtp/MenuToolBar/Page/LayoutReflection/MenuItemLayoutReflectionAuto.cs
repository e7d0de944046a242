// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.LayoutReflection.TargetSelect;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Page.LayoutReflection
{
    /// <summary>
    /// Automatic layout reflection: checks that a layout is chosen and its file exists, places the layout's frames for
    /// the selected (new) analysis through its own frame menu items, and hands it to the analysis module's double-click action.
    /// A layout file holds a line per frame: the analysis type (judged by the module), the key of the frame's menu item,
    /// and the frame's left, top, width and height (mm).
    /// </summary>
    public partial class MenuItemLayoutReflectionAuto
    {
        private static ContAnaDoubleClickMode moDoubleClickMode;
        private readonly CommandArray moCommandArray;
        private readonly DocumentControl moDocumentControl;
        private readonly GeneralSettingLayoutInfo moLayoutInfo;

        /// <summary>
        /// A reflection of a layout onto a document; the commands placing the frames go to the array (may be null).
        /// </summary>
        public MenuItemLayoutReflectionAuto(CommandArray oCommandArray, DocumentControl oDocumentControl, GeneralSettingLayoutInfo oLayoutInfo)
        {
            this.moCommandArray = oCommandArray;
            this.moDocumentControl = oDocumentControl;
            this.moLayoutInfo = oLayoutInfo;
        }

        /// <summary>The analysis module's action run after a reflection.</summary>
        public static ContAnaDoubleClickMode ContAnaDoubleClickMode
        {
            set { moDoubleClickMode = value; }
        }

        /// <summary>Whether the reflection is over paired (dual) results.</summary>
        public bool DualType { get; set; }

        /// <summary>
        /// Whether a layout is chosen and its file exists (one layout serves every analysis type).
        /// </summary>
        public bool CheckData(E_LayoutListAnalysisType eAnalysisType)
        {
            if (this.moLayoutInfo == null || !this.moLayoutInfo.IsSelectedLayout || this.moLayoutInfo.DefaultLayoutItem.IsEmpty)
            {
                return false;
            }
            return File.Exists(Path.Combine(this.moLayoutInfo.DefaultLayoutItem.FolderPath, this.moLayoutInfo.DefaultLayoutItem.FileName));
        }

        /// <summary>
        /// Whether the form data can be reflected: there is some, and the layout is usable.
        /// </summary>
        public bool CheckData(List<IFormData> oFormDataList)
        {
            return oFormDataList != null && oFormDataList.Count > 0 && this.CheckData(E_LayoutListAnalysisType.ContAna);
        }

        /// <summary>
        /// Reflects onto the document: the targets are the selected form data, or for a dual reflection the form data
        /// that the array's commands made (the surface and contour analyses); each frame of the layout whose type the
        /// module judges to be of a target is placed by that data's menu item of that key (the data selected), then the
        /// targets are handed to the module's action.
        /// </summary>
        public void Execute()
        {
            RefrectTarget loTarget = new RefrectTarget();
            loTarget.FormDataList.AddRange(this.DualType ? this.moCommandArray.CommandList.OfType<CommandCreateFormData>().Select(o => o.FormData) : new[] { this.moDocumentControl.SelectFormData });
            string lsFile = Path.Combine(this.moLayoutInfo.DefaultLayoutItem.FolderPath, this.moLayoutInfo.DefaultLayoutItem.FileName);
            foreach (string[] lsFields in File.ReadAllLines(lsFile).Select(s => s.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries)).Where(a => a.Length > 0))
            {
                LayoutAnalysisDataProperty loProperty = LayoutFileAnalysisJudgeManager.Judge(lsFields[0]);
                IFormData loFormData = loTarget.FormDataList.FirstOrDefault(o => loProperty != null && loProperty.FormDataType.IsInstanceOfType(o));
                if (loFormData == null)
                {
                    continue;
                }
                this.moDocumentControl.SelectFormData = loFormData;
                IMenuItemCmdDocument loItem = (IMenuItemCmdDocument)((AbstractFormData)loFormData).MenuAnalysis().Select(o => o.UserData).OfType<MenuItemBase>().First(o => o.ResKey == lsFields[1]);
                IUndoCommand loCommand = loItem.GetCommand(this.moDocumentControl);
                double[] ldRect = lsFields.Skip(2).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                loCommand.TargetFrame.Location = new PointF((float)ldRect[0], (float)ldRect[1]);
                loCommand.TargetFrame.Width = ldRect[2];
                loCommand.TargetFrame.Height = ldRect[3];
                this.moCommandArray?.Add(loCommand);
            }
            if (moDoubleClickMode != null)
            {
                moDoubleClickMode(loTarget, this.DualType);
            }
        }
    }
}

// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.IO;
using Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.LayoutReflection.TargetSelect;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Page.LayoutReflection
{
    /// <summary>
    /// Automatic layout reflection: checks that a layout is chosen and its file exists, and after reflecting hands
    /// the document's form data to the analysis module's double-click action.
    /// </summary>
    public partial class MenuItemLayoutReflectionAuto
    {
        private static ContAnaDoubleClickMode moDoubleClickMode;
        private readonly DocumentControl moDocumentControl;
        private readonly GeneralSettingLayoutInfo moLayoutInfo;

        /// <summary>
        /// A reflection of a layout onto a document; the stand-in places no frames, so it adds no command to the array (may be null).
        /// </summary>
        public MenuItemLayoutReflectionAuto(CommandArray oCommandArray, DocumentControl oDocumentControl, GeneralSettingLayoutInfo oLayoutInfo)
        {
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
        /// Reflects onto the document: its form data become the target, handed to the module's action.
        /// </summary>
        public void Execute()
        {
            RefrectTarget loTarget = new RefrectTarget();
            loTarget.FormDataList.AddRange(this.moDocumentControl.Document.FormDataList);
            if (moDoubleClickMode != null)
            {
                moDoubleClickMode(loTarget, this.DualType);
            }
        }
    }
}

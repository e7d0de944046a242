/*
 * Menu item that duplicates the selected component-analysis data. It passes false as the dual-mode
 * flag to MenuItemAddContAna, so the base GetCommand uses the single-form layout and display
 * settings. Its MakeContAnaManager hook hands creation of the copy to MenuItemContAnaManagerClone,
 * and the base wraps the returned command with display items.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CloneContAnaManager
{
	/// <summary>
	/// コンポーネント系メニューの複製(SWkEZプロジェクトとのマージのため設置)
	/// </summary>
	public class MenuItemContAnaClone : MenuItemAddContAna
	{
		/// <summary>
		///コンストラクタです
		/// </summary>
		public MenuItemContAnaClone()
            : base(false,"Res_ContAnaClone", E_Menu.Component, "C", false, "Res_ContAnaClone_Explanation", "I0121160", E_ToolbarCategory.None)
        {
		}

        internal override IUndoCommand MakeContAnaManager(DocumentControl oDocumentControl)
        {
            // A new helper is created on each call, and its GetCommand is given the same document
            // control that the base GetCommand already switched to the component child of a dual
            // parent.
            MenuItemContAnaManagerClone oManager = new MenuItemContAnaManagerClone();
            return oManager.GetCommand(oDocumentControl);
        }
    }
}

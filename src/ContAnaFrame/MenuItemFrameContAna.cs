/*
 * Builds the undoable command group for the frame menu item. It creates a contour-analysis frame
 * and then runs and records follow-up commands that size the frame, set polar display when the
 * first parent data has polar coordinate info, and set its double-click active state. All of these
 * commands go into one CommandArray, which is returned to the caller.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Command;

using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Dtp;
using MenuToolBar = Brasanor.Selrazo.Tims.Dtp.MenuToolBar;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	///  メニューアイテムの基底クラス
	/// </summary>
    public class MenuItemFrameContAna : MenuToolBar.MenuItemBase, IMenuItemCmdDocument
	{
        public MenuItemFrameContAna()
            : base("Res_ContAnaFrame", MenuToolBar.E_Menu.eMnFrame, "F", false, "Res_ContAnaFrame_Explanation", "I0121150", MenuToolBar.E_ToolbarCategory.eMenu)
		{
		}
		
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetCommand");

            // 複数に対応したCommandArray作成
            CommandArray oCommandArray = new CommandArray(true, (Frame)null);

            // ターゲットフレームを作成する
            MenuItemCreateFrameContAna oMenuItem = new MenuItemCreateFrameContAna();
            // The frame-creating command is added without being executed here; the later commands
            // cast its TargetFrame to FrameContAna, so it must be one or those casts throw an
            // InvalidCastException.
            IUndoCommand oCommand = (IUndoCommand)oMenuItem.GetCommand(oDocumentControl);
            oCommandArray.Add(oCommand);
            // サイズ関係の変更
            CommandFrameSizeLocationChanged oSizeCommand = new CommandFrameSizeLocationChanged((FrameContAna)(oCommand.TargetFrame));
            // Each follow-up command is executed before it is added, so the frame already reflects
            // its size when the polar and active-state commands run.
            oSizeCommand.Execute();
            oCommandArray.Add((IUndoCommand)oSizeCommand);
            // 極座標情報を持つ場合
            if (ContAnaManager.HasPolarCoordInfo(((FrameContAna)(oCommand.TargetFrame)).ContAnaManager.ParentData(0)))
            {
                CommandChangePolarCoordDisplayMode oPloarCommand = new CommandChangePolarCoordDisplayMode((FrameContAna)(oCommand.TargetFrame));
                oPloarCommand.Execute();
                oCommandArray.Add((IUndoCommand)oPloarCommand);
            }


            // ダブルクリック時のフレーム活性状態を設定する
            var oDataDicsplayCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;
            // IsAutoContAna from the general settings decides the active state given to the
            // double-click command.
            CommandActiveDblClickFrame oActiveCommand = new CommandActiveDblClickFrame((FrameContAna)(oCommand.TargetFrame),
                oDataDicsplayCond.IsAutoContAna);
            oActiveCommand.Execute();
            oCommandArray.Add((IUndoCommand)oActiveCommand);

            return oCommandArray;
        }

        #region メンバ変数
        /// <summary>
        /// ログ出力クラス
        /// </summary>
		private static readonly Log.TimsLogger moTimsLog = Log.TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

	}
}

/*
 * Provides the menu item that opens the display condition dialog for an analysis frame and turns
 * the user's choice into an undoable command. GetCommand picks the dialog by display mode:
 * rectangular and polar modes use FrmFormDisplayCond with per-entry flag lists, and collation mode
 * uses FrmFormDisplayCollationCond. When the dialog returns OK, the command is built, executed at
 * once and returned. On cancel, or for any other display mode, null is returned.
 */
#region
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

using FormDisplayCollationCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.FormDisplayCollationCond;
using CommandFormDisplayCollationCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.CommandFormDisplayCollationCond;
using FrmFormDisplayCollationCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.FrmFormDisplayCollationCond; 

#endregion
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    public class MenuItemFormDisplayCond : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        public MenuItemFormDisplayCond()
            : base("Res_ShapeDisplayCond", string.Empty, true, "I0108400")
        {
        }

        /// <summary>
        /// Command取得
        /// </summary>
        /// <param name="oFrameContAna">解析フレーム</param>
        /// <returns>作成したコマンド</returns>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("GetCommand");

            IUndoCommand tCommand = null;

            // Modes not listed fall through and leave the command null.
            switch (oFrameContAna.DisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                case E_ContAnaCoordinateMode.PolarCoord:
                    tCommand = GetCommandNormal(oFrameContAna);
                    break;
                case E_ContAnaCoordinateMode.Collation:
                    tCommand = GetCommandCollation(oFrameContAna);
                    break;
            }

            return tCommand;
        }

        /// <summary>
        /// Command取得（通常）
        /// </summary>
        /// <param name="oFrameContAna">解析フレーム</param>
        /// <returns>作成したコマンド</returns>
        private IUndoCommand GetCommandNormal(FrameContAna oFrameContAna)
        {
            using (FrmFormDisplayCond tDialog = new FrmFormDisplayCond())
            {
                // The dialog works on a clone; only an OK result passes it on to a command that
                // applies it to the manager.
                FormDisplayCond tNewFormDisplayCond = oFrameContAna.ContAnaManager.FormDisplayCond.Clone();
                // Parallel lists with one entry per form data item, in list order: the current
                // flags twice, so one copy stays as the old state and the other receives the
                // dialog's result, plus visibility from IsRectPointList and IsPolarFormData and
                // the enabled states.
                var tRectChecked = new System.Collections.Generic.List<bool>();
                var tNewRectChecked = new System.Collections.Generic.List<bool>();
                var tPolarChecked = new System.Collections.Generic.List<bool>();
                var tNewPolarChecked = new System.Collections.Generic.List<bool>();
                var tRectVisible = new System.Collections.Generic.List<bool>();
                var tPolarVisible = new System.Collections.Generic.List<bool>();
                var tRectEnabled = new System.Collections.Generic.List<bool>();
                var tPolarEnabled = new System.Collections.Generic.List<bool>();
                for (int tI = 0; tI < oFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList.Count; tI++)
                {
                    FormDataInfo tFormDataInfo = oFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[tI];
                    tRectChecked.Add(tFormDataInfo.RectDisplayFlag);
                    tNewRectChecked.Add(tFormDataInfo.RectDisplayFlag);
                    tPolarChecked.Add(tFormDataInfo.PolarDisplayFlag);
                    tNewPolarChecked.Add(tFormDataInfo.PolarDisplayFlag);
                    tRectVisible.Add(tFormDataInfo.IsRectPointList);
                    tPolarVisible.Add(tFormDataInfo.IsPolarFormData);
                    tRectEnabled.Add(true);
                    if (tI == 0)
                    {
                        tPolarEnabled.Add(false); // D0のみ極座標は常時OFF
                    }
                    else
                    {
                        tPolarEnabled.Add(true);
                    }
                }
                // The dialog is initialised with the current flag lists, while GetData below
                // writes into the separate tNew lists, so the untouched lists can be handed to the
                // command as the state before the change.
                tDialog.InitData(tNewFormDisplayCond, tRectChecked, tRectEnabled, tRectVisible, tPolarChecked, tPolarEnabled, tPolarVisible);
                if (tDialog.ShowDialog() == DialogResult.OK)
                {
                    tDialog.GetData(tNewFormDisplayCond, tNewRectChecked, tNewPolarChecked);
                    // Argument order is new rect, old rect, new polar, old polar, matching the
                    // command's constructor, which also captures the view state before Execute
                    // runs.
                    IUndoCommand tCommand = new CommandFormDisplayCond(oFrameContAna, tNewFormDisplayCond, tNewRectChecked,
                                            tRectChecked, tNewPolarChecked, tPolarChecked);
                    // Executed here, so the returned command has already been applied.
                    tCommand.Execute();
                    return tCommand;
                }
            }
            // Reached when the dialog closes with any result other than OK; the using block has
            // already disposed the dialog.
            return null;
        }

        /// <summary>
        /// Command取得(照合)
        /// </summary>
        /// <param name="oFrameContAna">照合フレーム</param>
        /// <returns>作成したコマンド</returns>
        private IUndoCommand GetCommandCollation(FrameContAna oFrameContAna)
        {
            using (FrmFormDisplayCollationCond tDialog = new FrmFormDisplayCollationCond())
            {
                FormDisplayCollationCond tNewFormDisplayCond = oFrameContAna.ContAnaManager.FormDisplayCollationCond.Clone();
                // Stays 0 when no design data is present; otherwise it is the point count of entry
                // 0 in rectangular coordinates.
                int tDesginPointLength = 0;
                if (oFrameContAna.ContAnaManager.FormDataManager.IsDesignDataPresent)
                {
                    tDesginPointLength = oFrameContAna.ContAnaManager.FormDataManager.FormPointLength(E_ContAnaCoordinateMode.RectCoord, 0);
                }
                tDialog.InitData(tNewFormDisplayCond, tDesginPointLength, oFrameContAna.ContAnaManager.IsAvailableManual);
                if (tDialog.ShowDialog() == DialogResult.OK)
                {
                    // GetData fills the cloned collation condition, which the collation command
                    // then receives and applies on Execute.
                    tDialog.GetData(tNewFormDisplayCond);
                    IUndoCommand tCommand = new CommandFormDisplayCollationCond(oFrameContAna, tNewFormDisplayCond);
                    tCommand.Execute();
                    return tCommand;
                }
            }
            return null;
        }

        #region フィールド
        /// <summary>
        /// Logger for this class, found through reflection on the declaring type.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}

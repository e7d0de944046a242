/*
 * Implements an undoable command that changes the form display condition and which form data
 * entries are shown in the rectangular and polar views of an analysis frame. The constructor takes
 * the current condition through Clone and keeps the caller's new and old flag lists. It also works
 * out whether either flag list changed and records the active controller's proportional setting,
 * view centre and zoom. Execute and Undo both apply their set through UpdateFormDisplayCond, and
 * when flags changed they reset the data area and zoom, with Undo also restoring the captured
 * view. Both finish by notifying form visibility and redrawing the frame.
 */
#region Header/*{{{*/
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using FormDisplayCollationCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.FormDisplayCollationCond;
using CommandFormDisplayCollationCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.CommandFormDisplayCollationCond;
using FrmFormDisplayCollationCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.FrmFormDisplayCollationCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

#endregion
/*}}}*/
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    public class CommandFormDisplayCond : AbstractUndoCommand
    {

        #region Field

        private readonly FrameContAna moFrameContAna;
        private readonly FormDisplayCond moNewFormDisplayCond;
        private readonly FormDisplayCond moOldFormDisplayCond;
        private readonly List<bool> moNewRectChecked;
        private readonly List<bool> moOldRectChecked;
        private readonly bool mtChangeRectChecked;
        /// <summary>
        /// Not readonly: UpdateFormDisplayCond sets it to true when any applied entry is shown in
        /// either view and never sets it back, so after an Undo and a repeated Execute it can still
        /// be true from an earlier call.
        /// </summary>
        private bool mtDisplayChecked;
        private readonly List<bool> moNewPolarChecked;
        private readonly List<bool> moOldPolarChecked;
        private readonly bool mtChangePolarChecked;
        private readonly bool mtProportional;

        /// <summary>
        /// View centre and zoom captured in the constructor, before Execute first runs; Undo
        /// reapplies them.
        /// </summary>
        private PointD moUndoCenterPoint;

        private PointD moUndoZoomVal;

        #endregion
        #region Properties

        private FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }
        private FormDisplayCond NewFormDisplayCond
        {
            get { return moNewFormDisplayCond; }
        }
        private FormDisplayCond OldFormDisplayCond
        {
            get { return moOldFormDisplayCond; }
        }
        private List<bool> NewRectChecked
        {
            get { return moNewRectChecked; }
        }
        private List<bool> OldRectChecked
        {
            get { return moOldRectChecked; }
        }
        private bool ChangeRectChecked
        {
            get { return mtChangeRectChecked; }
        }
        private bool DisplayChecked
        {
            get { return mtDisplayChecked; }
        }
        private List<bool> NewPolarChecked
        {
            get { return moNewPolarChecked; }
        }
        private List<bool> OldPolarChecked
        {
            get { return moOldPolarChecked; }
        }
        private bool ChangePolarChecked
        {
            get { return mtChangePolarChecked; }
        }
        private bool Proportional
        {
            get { return mtProportional; }
        }

        #endregion

        #region Method

        /// <summary>
        /// データ表示選択コマンド［コンストラクタ］
        /// </summary>
        /// <param name="oFrameContAna">解析フレーム</param>
        /// <param name="oNewFormDisplayCond">新規表示選択条件</param>
        /// <param name="oNewRectChecked">new矩形チェック値</param>
        /// <param name="oOldRectChecked">old矩形チェック値</param>
        /// <param name="oNewPolarChecked">new極座標チェック値</param>
        /// <param name="oOldPolarChecked">old極座標チェック値</param>
        public CommandFormDisplayCond(FrameContAna oFrameContAna, FormDisplayCond oNewFormDisplayCond, List<bool> oNewRectChecked, List<bool> oOldRectChecked, List<bool> oNewPolarChecked, List<bool> oOldPolarChecked)
        {
            // データ設定
            moFrameContAna = oFrameContAna;
            moNewFormDisplayCond = oNewFormDisplayCond;
            // The old condition is taken from the manager at construction time through Clone,
            // while the new one is the caller's object stored as given.
            moOldFormDisplayCond = FrameContAna.ContAnaManager.FormDisplayCond.Clone();
            moNewRectChecked = oNewRectChecked;
            moOldRectChecked = oOldRectChecked;
            moNewPolarChecked = oNewPolarChecked;
            moOldPolarChecked = oOldPolarChecked;

            // 値が変更されているかをチェック
            for (int tI = 0; tI < NewRectChecked.Count; tI++)
            {
                // The loop runs over NewRectChecked.Count and indexes the other three lists with
                // the same index, so each must have at least that many entries. Example: new rect
                // flags [true, false] against old [true, true] set the rect change flag; with
                // equal polar lists only the rect bounds are recalculated later.
                if (NewRectChecked[tI] != OldRectChecked[tI])
                {
                    // 値が変更された
                    mtChangeRectChecked = true;
                }
                if (NewPolarChecked[tI] != OldPolarChecked[tI])
                {
                    mtChangePolarChecked = true;
                }
            }

            // 実行前のコントローラ情報
            mtProportional = FrameContAna.ActiveController.IsProportional;
            // Captured at construction, so Undo returns to the view as it was before this command;
            // Execute never updates these values.
            moUndoCenterPoint = FrameContAna.ActiveController.DrawManager.CurrentViewAreaCenterPoint();
            moUndoZoomVal = new PointD(FrameContAna.ActiveController.DrawManager.XDataZoom, FrameContAna.ActiveController.DrawManager.YDataZoom);
        }

        /// <summary>
        /// コマンドを実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // 現在の設定条件を更新
            UpdateFormDisplayCond(NewFormDisplayCond, NewRectChecked, NewPolarChecked);

            // On the first Execute, DisplayChecked reflects the lists just applied, because
            // UpdateFormDisplayCond sets it before this test.
            if (ChangeRectChecked || ChangePolarChecked)
            {
                // 表示、非表示の変更
                if (DisplayChecked)
                {
                    // The data area and zoom are reset only when flags changed and at least one
                    // entry is shown; with nothing shown they are left as they are.
                    FrameContAna.InitDataArea();
                    FrameContAna.ZoomControl.InitData();

                    // 手動モードの場合は、マニュアルダイアログのオートズームチェックをONにしましょう
                    if (FrameContAna.Manual)
                    {
                        FrameContAnaManualController.GetInstance.ManualDialog.AutoZoom = true;
                    }
                }
            }

            // Runs on every Execute, even when only the display condition changed and no flag did.
            FrameContAna.ContAnaManager.FormDataManager.OnChangeFormVisible();

            FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// Editフラグ
        /// </summary>
        /// <returns></returns>
        public override bool IsEdit() { return true; }

        /// <summary>
        /// コマンドを戻す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            //　現在の設定条件に保存情報を上書きする
            UpdateFormDisplayCond(OldFormDisplayCond, OldRectChecked, OldPolarChecked);

            if (ChangeRectChecked || ChangePolarChecked)
            {
                // Unlike Execute, this does not depend on DisplayChecked; after InitDataArea the
                // zoom, scroll centre and proportional setting captured by the constructor are
                // applied, and ZoomControl.InitData runs last.
                FrameContAna.InitDataArea();
                FrameContAna.ActiveController.DrawManager.ZoomData(moUndoZoomVal.X, moUndoZoomVal.Y);
                FrameContAna.ActiveController.DrawManager.ScrollXTo(moUndoCenterPoint.X);
                FrameContAna.ActiveController.DrawManager.ScrollYTo(moUndoCenterPoint.Y);
                FrameContAna.ActiveController.IsProportional = Proportional;
                FrameContAna.ZoomControl.InitData();
            }

            FrameContAna.ContAnaManager.FormDataManager.OnChangeFormVisible();

            FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// フレームの選択状態を解除する
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// コマンドを実行するフレーム
        /// null場合はコマンド判定 
        /// </summary>
        public override Frame TargetFrame
        {
            get { return FrameContAna; }
        }

        /// <summary>
        /// 表示選択条件を更新
        /// </summary>
        /// <param name="oFormDisplayCond">表示条件</param>
        private void UpdateFormDisplayCond(FormDisplayCond oFormDisplayCond, List<bool> oRectChecked, List<bool> oPolarChecked)
        {
            // Calls Copy on the manager's existing condition object instead of replacing the
            // reference, then SaveDefault on it, so both Execute and Undo also save the applied
            // condition.
            FrameContAna.ContAnaManager.FormDisplayCond.Copy(oFormDisplayCond);
            FrameContAna.ContAnaManager.FormDisplayCond.SaveDefault();
            // Iterates the manager's form data list and reads the flag lists by the same index, so
            // they must have at least as many entries as that list.
            for (int tI = 0; tI < FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList.Count; tI++)
            {
                FormDataInfo tFormDataInfo = FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[tI];
                tFormDataInfo.RectDisplayFlag = oRectChecked[tI];
                tFormDataInfo.PolarDisplayFlag = oPolarChecked[tI];

                if (!mtDisplayChecked)
                {
                    // 表示値を選択しているかをチェック
                    if (oRectChecked[tI] || oPolarChecked[tI])
                    {
                        mtDisplayChecked = true;
                    }
                }
            }

            // Bounds are recalculated for a view only when its flags differ between the new and
            // old lists, as found in the constructor; the same test serves Execute and Undo
            // because the difference is symmetric.
            if (ChangeRectChecked)
            {
                // 表示座標境界値再計算
                FrameContAna.ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
            }
            if (ChangePolarChecked)
            {
                // 表示座標境界値再計算
                FrameContAna.ContAnaManager.FormDataManager.RecalcPolarDataBounds(true);
            }
        }


        #endregion

        #region フィールド/*{{{*/

        /// <summary>
        /// Logger for this class, found through reflection on the declaring type of the static
        /// initialiser.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}

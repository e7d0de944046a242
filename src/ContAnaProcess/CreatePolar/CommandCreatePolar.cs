/*
 * Applies a computed polar-coordinate result to one form and switches the frame into polar
 * display. The constructor keeps the element's ResultPolarCoordinateInfo. Execute links that
 * object into the form data, and update copies it into the form's stored entry. Execute removes
 * any earlier polar data for the form, links the new result, sets the display mode, fires the
 * mode-change event and then recomputes the data area. Delete unlinks the result and recalculates
 * the polar bounds, and undo does nothing.
 */
using System;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// CommandCreatePolar.cs
    /// 極座標作成プロセスの具象コマンドクラスです。
    /// </summary>
    public class CommandCreatePolar : CommandProcessElement
    {
        /// <summary>極座標計算結果</summary>
        private readonly PolarCoordinateInfo moPolarCoordinateInfo;

        #region"ログ"
        /// <summary>TIMSロガーのインスタンス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
           System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region"コンストラクタ"
        /// <summary>
        /// 具象コマンドクラスのコンストラクタです。
        /// </summary>
        /// <param name="oFrameContAna">マネージャクラスのインスタンス</param>
        /// <param name="oCreatePolarElement">プロセスインスタンス</param>
        public CommandCreatePolar(
            ContAna.ContAnaFrame.FrameContAna oFrameContAna,
            CreatePolarElement oCreatePolarElement) 
            : base(oFrameContAna, oCreatePolarElement)
        {
            // 情報を退避
            this.moPolarCoordinateInfo = oCreatePolarElement.ResultPolarCoordinateInfo;
        }
        #endregion
        #region "プロセス実行関係"

        /// <summary>
        /// プロセスを実行します。
        /// </summary>
        protected override void ExecuteProcess()
        {
            moTimsLog.Debug("ExecuteProcess");

            // 極座標が存在する場合、削除する
            if (ContAnaManager.FormDataManager.IsPolarDataPresent(this.BaseContAnaProcess.FormNumber))
            {
                // Any polar data already attached to this form number is deleted first, so the
                // link added next is the only polar data for the form.
                ContAnaManager.PolarFormDelete(this.FrameContAna, this.BaseContAnaProcess.FormNumber);
            }
            // 極座標を設定する
            ContAnaManager.FormDataManager.AddPolarDataLink(this.BaseContAnaProcess.FormNumber, this.moPolarCoordinateInfo);
            // The mode is set before the change event fires, so handlers read PolarCoord;
            // InitDataArea runs last, once both the new data and the new mode are in place.
            this.FrameContAna.DisplayMode = E_ContAnaCoordinateMode.PolarCoord; 
            // モード変更通知
            this.FrameContAna.ExecChangeDisplayModeEvent();
            // 座標の範囲を再計算
            this.FrameContAna.InitDataArea();
        }

        /// <summary>
        /// プロセスを元に戻す
        /// </summary>
        protected override void UndoProcess()
        {
            // なにもしない
        }

        /// <summary>
        /// 極座標作成プロセスを更新します。
        /// </summary>
        public override void UpdateProcess(Boolean tCalcCondChange)
        {
            // Update copies values into the entry already stored at FormNumber instead of
            // relinking it, so that entry keeps its identity; the bounds are then recalculated
            // from the copied values.
            moTimsLog.Debug("UpdateProcess");

            // 極座標計算値を更新
            ContAnaManager.FormDataManager.FormDataInfoList[this.BaseContAnaProcess.FormNumber].PolarCoordinateInfo.Copy(this.moPolarCoordinateInfo);
            // エレメントのRectを再計算
            ContAnaManager.FormDataManager.RecalcPolarDataBounds(true);
        }

        /// <summary>
        /// プロセスを元に戻す。
        /// </summary>
        public override void DeleteProcess()
        {
            // Removing the link and recalculating the bounds here does not restore the display
            // mode that ExecuteProcess set.
            moTimsLog.Debug("DeleteProcess");

            // 極座標情報をはずす
            ContAnaManager.FormDataManager.RemovePolarDataLink(this.BaseContAnaProcess.FormNumber);
            // システムデータ[Rect]更新
            ContAnaManager.FormDataManager.RecalcPolarDataBounds(true);
        }
        #endregion

    }
}

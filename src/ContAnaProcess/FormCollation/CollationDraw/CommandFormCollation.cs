/*
 * Applies a form-collation result to the frame and switches the frame to collation display. The
 * constructor keeps the element's ResultFormCollationInfo. Execute links it to
 * CollationFormNumber, update passes it to UpdateCollationData, delete unlinks it, and undo does
 * nothing. Execute and update both begin by copying the base form's first coordinate entry into
 * CollationCoordinateInfo, so that entry must exist.
 */
using System;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw
{
    /// <summary>
    /// CommandFormCollation.cs
    /// フォーム照合プロセスの具象コマンドクラスです。
    /// </summary>
    public class CommandFormCollation : CommandProcessElement
    {
        #region"ログ"
        /// <summary>TIMSロガーのインスタンス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
           System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>フォーム照合情報</summary>
        private readonly FormCollationInfo moFormCollationInfo;

        #region"プロパティ"
        /// <summary>
        /// フォーム照合情報
        /// </summary>
        public FormCollationInfo FormCollationInfo
        {
            get { return this.moFormCollationInfo; }
        }
        #endregion

        #region"コンストラクタ"
        /// <summary>
        /// 具象コマンドクラスのコンストラクタです。
        /// </summary>
        /// <param name="oFrameContAna">マネージャクラスのインスタンス</param>
        /// <param name="oFormCollationElement">プロセスインスタンス</param>
        public CommandFormCollation(
            ContAna.ContAnaFrame.FrameContAna oFrameContAna,
            FormCollationElement oFormCollationElement) 
            : base(oFrameContAna, oFormCollationElement) 
        {
            // フォーム照合情報を退避
            this.moFormCollationInfo = oFormCollationElement.ResultFormCollationInfo;
        }
        #endregion
        #region "プロセス実行関係"

        /// <summary>
        /// プロセスを実行します。
        /// </summary>
        protected override void ExecuteProcess()
        {
            moTimsLog.Debug("ExecuteProcess");

            // フォーム照合が存在する場合は、データを打ち消す。
            if (ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult != null)
            {
                // An earlier comparison result is deleted first, so the new link does not sit
                // alongside old collation data.
                ContAnaManager.CollationFormDelete(this.FrameContAna);
            }
            // ベースCAD角度を設定
            ContAnaManager.CollationCoordinateInfo.Copy(this.BaseContAnaProcess.FormCoordinateInfo.CoordinateInfoList[0]);
            // 照合フォーム番号を設定する
            ContAnaManager.FormDataManager.AddCollationDataLink(this.BaseContAnaProcess.CollationFormNumber, this.FormCollationInfo);
            // オートズームのフラグを更新する
            this.FrameContAna.FrameDisplayManager.SubstantialDrawController.AutoZoomFlag = true;
            // Auto-zoom is turned on in both the substantial and the line views, and the matching
            // DiffAutoZoomFlag is set in both display conditions, so both views refit to the new
            // result.
            this.FrameContAna.FrameDisplayManager.LineDrawController.AutoZoomFlag = true;
            // オートズームのフラグを更新する
            this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDisplayCond.DiffAutoZoomFlag = true;
            this.FrameContAna.ContAnaManager.FormDataManager.LineDisplayCond.DiffAutoZoomFlag = true;
            // 間引き数を更新
            this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDisplayCond.InitThinOut(this.FormCollationInfo.ComparisonResult.PointReturnDataList.Count);
            // Thinning is sized from the number of compared points, so
            // FormCollationInfo.ComparisonResult must be non-null here or these calls throw.
            this.FrameContAna.ContAnaManager.FormDataManager.LineDisplayCond.InitThinOut(this.FormCollationInfo.ComparisonResult.PointReturnDataList.Count);
            // 設定
            this.FrameContAna.DisplayMode = E_ContAnaCoordinateMode.Collation;
            // モード変更通知
            this.FrameContAna.ExecChangeDisplayModeEvent();
        }

        /// <summary>
        /// プロセスを元に戻す
        /// </summary>
        protected override void UndoProcess()
        {
            // なにもしない
        }

        /// <summary>
        /// フォーム照合プロセスを更新します。
        /// </summary>
        public override void UpdateProcess(Boolean tCalcCondChange)
        {
            // Update does not relink and does not touch zoom, thinning or display mode; it only
            // refreshes the base coordinate entry and the stored collation data.
            moTimsLog.Debug("UpdateProcess");

            // ベースCAD角度を設定
            ContAnaManager.CollationCoordinateInfo.Copy(this.BaseContAnaProcess.FormCoordinateInfo.CoordinateInfoList[0]);
            // フォーム照合データを更新
            ContAnaManager.FormDataManager.UpdateCollationData(
                this.BaseContAnaProcess.CollationFormNumber, this.FormCollationInfo);
        }

        /// <summary>
        /// プロセスを元に戻す。
        /// </summary>
        public override void DeleteProcess()
        {
            // Only the link is removed; the display mode and the zoom flags set by ExecuteProcess
            // stay as they are.
            moTimsLog.Debug("DeleteProcess");

            // リンクを解除する
            ContAnaManager.FormDataManager.RemoveCollationDataLink();
        }
        #endregion
    }
}

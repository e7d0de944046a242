/*
 * Registers new measured form data as a no-pool data link, hides the forms the element lists and
 * refits the view, while remembering enough view state to undo it. ExecuteProcess stores the
 * proportional flag, the view center and the zoom in fields that only UndoProcess reads back, so
 * undo restores the view only after execute has run. The slot number chosen at execute is stored
 * on the element as AddFormNumber. UpdateProcess looks the added data up by that number and
 * DeleteProcess removes it by the same number.
 */
using System;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess
{
    /// <summary>
    /// CommandFormProcess.cs
    /// 測定データ取込みプロセスの具象コマンドクラスです。
    /// </summary>
    public class CommandFormProcess : CommandProcessElement
    {
        /// <summary>測定データ</summary>
        private readonly ContAnaFormData.FormDataContAna moFormDataContAna;
        /// <summary>比例フラグ</summary>
        private bool mtProportional;
        /// <summary>実施する前のビューの中心</summary>
        private PointD moUndoCenterPoint;
        /// <summary>実施する前のビューの倍率</summary>
        private PointD moUndoZoomVal;

        #region "ログ"
        /// <summary>TIMSロガーのインスタンス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
           System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region "プロパティ"
        /// <summary>比例フラグ</summary>
        private bool Proportional
        {
            get { return this.mtProportional; }
        }
        #endregion

        #region"コンストラクタ"
        /// <summary>
        /// 具象コマンドクラスのコンストラクタです。
        /// </summary>
        /// <param name="oFrameContAna">マネージャクラスのインスタンス</param>
        /// <param name="oFormProcessElement">プロセスインスタンス</param>
        public CommandFormProcess(
            ContAna.ContAnaFrame.FrameContAna oFrameContAna,
            FormProcessElement oFormProcessElement)
            : base(oFrameContAna, oFormProcessElement) 
        {
            // 代入
            this.moFormDataContAna = oFormProcessElement.ResultFormDataContAna;
        }
        #endregion

        #region "プロセス実行関係"

        /// <summary>
        /// プロセスを実行します。
        /// </summary>
        protected override void ExecuteProcess()
        {
            // The view state is captured before any data changes, because InitDataArea below
            // refits the view and UndoProcess restores the view from these saved values.
            moTimsLog.Debug("ExecuteProcess");

            #region "保存フォーム"

            // 比例フラグを退避
            this.mtProportional = this.FrameContAna.ActiveController.IsProportional;
            // 表示の中心座標退避
            this.moUndoCenterPoint = this.FrameContAna.ActiveController.DrawManager.CurrentViewAreaCenterPoint();
            // 表示の倍率退避
            this.moUndoZoomVal = new PointD(
                this.FrameContAna.ActiveController.DrawManager.XDataZoom,
                this.FrameContAna.ActiveController.DrawManager.YDataZoom);
            // 測定日でコネクトせず「手動」設定
            IConnectFormData tDataCont = ContAnaManager.ConnectData(this.BaseContAnaProcess.FormNumber);
            // The measurement date is taken from the base form's connected data rather than from
            // the new data, and UpdateProcess repeats this step.
            this.moFormDataContAna.MeasureData.MeasDataInfo.MeasDate = tDataCont.MeasDate;
            // インデックスを取得
            ((FormProcessElement)this.BaseContAnaProcess).AddFormNumber = ContAnaManager.FormDataManager.EmptyInfoIndexNumber();
            // プールを使用しない測定点に
            ContAnaManager.FormDataManager.AddFormNoPoolDataLink(this.moFormDataContAna);
            // 隠すフォーム番号に対して処理を行う
            foreach (int tIndex in ((FormProcessElement)this.BaseContAnaProcess).HideFormNumberList)
            {
                // Each listed form is hidden by clearing its rect display flag, and UndoProcess
                // sets the same indexes back to true.
                ContAnaManager.FormDataManager.FormDataInfoList[tIndex].RectDisplayFlag = false;
            }
            // Bounds are recalculated only after the new link is added and the forms are hidden,
            // so they reflect the set of forms now shown.
            ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
            // 範囲初期化
            this.FrameContAna.InitDataArea();
            // 倍率のUndo情報を保存する
            this.FrameContAna.ZoomControl.InitData();
            // フォームの表示状態変更イベントを発行する(データ登録後)
            ContAnaManager.FormDataManager.OnChangeFormVisible();
            #endregion
        }

        /// <summary>
        /// プロセスを元に戻す。
        /// </summary>
        protected override void UndoProcess()
        {
            moTimsLog.Debug("UndoProcess");

            // リンクデータの削除
            ContAnaManager.FormDataManager.RemoveFormData(this.moFormDataContAna);
            // 隠すフォーム番号に対して処理を行う
            foreach (int tIndex in ((FormProcessElement)this.BaseContAnaProcess).HideFormNumberList)
            {
                ContAnaManager.FormDataManager.FormDataInfoList[tIndex].RectDisplayFlag = true;
            }
            // The base form is selected again before the bounds and the data area are recomputed.
            ContAnaManager.FormDataManager.SelectFormNumber = base.BaseContAnaProcess.FormNumber;
            ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
            this.FrameContAna.InitDataArea();
            // 表示の中心を更新
            this.FrameContAna.ActiveController.DrawManager.ZoomData(moUndoZoomVal.X, moUndoZoomVal.Y);
            // The zoom is restored first, and then the view is scrolled to the saved center on
            // both axes.
            this.FrameContAna.ActiveController.DrawManager.ScrollXTo(moUndoCenterPoint.X);
            this.FrameContAna.ActiveController.DrawManager.ScrollYTo(moUndoCenterPoint.Y);
            // 比例フラグ
            this.FrameContAna.ActiveController.IsProportional = this.Proportional;
            // 倍率のUndo情報を保存する
            this.FrameContAna.ZoomControl.InitData();
            // フォームの表示状態変更イベントを発行する(データ登録後)
            ContAnaManager.FormDataManager.OnChangeFormVisible();
        }

        /// <summary>
        /// プロセスを更新します。
        /// </summary>
        /// <param name="tCalcCondChange">計算条件変更フラグ</param>
        public override void UpdateProcess(Boolean tCalcCondChange)
        {
            moTimsLog.Debug("UpdateProcess");

            // 新規に登録したデータ
            ContAnaFormData.FormDataContAna tDataContAna =
                (ContAnaFormData.FormDataContAna)ContAnaManager.ConnectData(((FormProcessElement)this.BaseContAnaProcess).AddFormNumber);
            // プールデータがない場合は、コピー
            if (tDataContAna.MeasureData.Point2d == null)
            {
                // Points and discontinuity data are copied from the stored result only when the
                // registered data has no points.
                tDataContAna.MeasureData.Point2d = this.moFormDataContAna.MeasureData.Point2d;
                tDataContAna.DiscontinuityPointData.Copy(this.moFormDataContAna.DiscontinuityPointData);
            }
            // 測定日でコネクトせず「手動」設定
            IConnectFormData tDataCont = ContAnaManager.ConnectData(this.BaseContAnaProcess.FormNumber);
            tDataContAna.MeasureData.MeasDataInfo.MeasDate = tDataCont.MeasDate;
            // 溝演算方向を渡す
            ProcessDataNoPool tDataNoPool = tDataContAna as ProcessDataNoPool;
            // The groove calculation type is passed on only when the registered data is a
            // ProcessDataNoPool; the stored result is cast directly, so it must be of that type.
            if (tDataNoPool != null)
            {
                tDataNoPool.GrooveCalcType = ((ProcessDataNoPool)this.moFormDataContAna).GrooveCalcType;
            }
            // Rectを計算
            ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
        }
        
        /// <summary>
        /// 表示を戻すためにプロセスを元に戻す。
        /// </summary>
        public override void DeleteProcess()
        {
            moTimsLog.Debug("DeleteProcess");

            FormProcessElement tParam = (FormProcessElement)base.BaseContAnaProcess;

            // 表示するフォーム番号に対して処理を行う
            foreach (int tIndex in tParam.DispFormNumberList_DeleteProcess)
            {
                // Only forms that have a rect point list are shown again; this loop reads
                // DispFormNumberList_DeleteProcess, not the hide list used by execute and undo.
                if (ContAnaManager.FormDataManager.FormDataInfoList[tIndex].IsRectPointList == true)
                {
                    ContAnaManager.FormDataManager.FormDataInfoList[tIndex].RectDisplayFlag = true;
                }
            }
            // The added data is removed by its slot number, whereas UndoProcess removes it by the
            // stored object; no bounds or view are recomputed here.
            ContAnaManager.FormDataManager.RemoveFormData(tParam.AddFormNumber);
        }
        #endregion
    }
}

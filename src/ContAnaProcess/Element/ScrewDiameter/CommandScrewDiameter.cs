/*
 * Applies the screw diameter calculation to the shared form data by copying coordinate sets into
 * FormDataManager. Execute and Update write the calculation's ResultFormCoordinateInfo, while Undo
 * writes back FormCoordinateInfo, the coordinates the calculation started from. Both paths go
 * through UpdateCoordinateInfo, which copies the form entries and then recalculates the data
 * placement bounds, so the bounds follow the coordinates just written.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    /// <summary>
    /// ネジ径 プロセス実行クラス。
    /// </summary>
    public class CommandScrewDiameter : CommandProcessElement
    {
        /// <summary>
        /// One logger is shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">汚染分析機能用フレーム</param>
        /// <param name="oCalcScrewDiameter">ネジ径 演算プロセスクラス</param>
        public CommandScrewDiameter(FrameContAna oFrameContAna, CalcScrewDiameter oCalcScrewDiameter)
            : base(oFrameContAna, oCalcScrewDiameter)
        {
            // 無し
        }

        /// <summary>
        /// 演算プロセス実行
        /// </summary>
        protected override void ExecuteProcess()
        {
            moTimsLog.Debug("ExecuteProcess");
            // The cast throws InvalidCastException if BaseContAnaProcess is not a
            // CalcScrewDiameter.
            UpdateCoordinateInfo(((CalcScrewDiameter)BaseContAnaProcess).ResultFormCoordinateInfo);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        protected override void UndoProcess()
        {
            moTimsLog.Debug("UndoProcess");
            UpdateCoordinateInfo(((CalcScrewDiameter)BaseContAnaProcess).FormCoordinateInfo);
        }

        /// <summary>
        /// 座標情報更新
        /// </summary>
        /// <param name="oFormCoordinateInfo">演算に使用したフォーム座標情報</param>
        private void UpdateCoordinateInfo(FormCoordinateInfo oFormCoordinateInfo)
        {
            // 演算したフォーム座標情報をデータ取得に反映する。
            for (int nFormID = 0;
                     nFormID <= 10;
                     nFormID++)
            {
                // The loop bound is inclusive, so eleven entries are copied, for IDs 0 through 10,
                // and both lists need at least eleven entries. Each existing CoordinateInfo is
                // updated through Copy instead of being replaced.
                ContAnaManager.FormDataManager.FormDataInfoList[nFormID].CoordinateInfo.Copy(oFormCoordinateInfo.CoordinateInfoList[nFormID]);
            }

            // データ取得配置枠を更新する。
            ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
        }

        /// <summary>
        /// 演算プロセスの再描画
        /// </summary>
        /// <param name="tCalcCondChange">[true:演算条件変更時は必ずUpdateProcess,false:演算条件変更時は必ずExecuteProcess,再実行時はこれに従う]</param>
        public override void UpdateProcess(bool tCalcCondChange)
        {
            moTimsLog.Debug("UpdateProcess");
            // tCalcCondChange is ignored, so an update reapplies the result coordinates exactly as
            // ExecuteProcess does.
            UpdateCoordinateInfo(((CalcScrewDiameter)BaseContAnaProcess).ResultFormCoordinateInfo);
        }

        /// <summary>
        /// 演算プロセスの削除
        /// </summary>
        public override void DeleteProcess()
        {
        }

    }
}

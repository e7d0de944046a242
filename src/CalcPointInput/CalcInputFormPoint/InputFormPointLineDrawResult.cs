/*
 * Supplies a line-draw calculation point built on the collation result base. UpdateCalcPoint
 * resolves PointIndex from SearchPointIndex through ContAnaManager, then refreshes the draw
 * points. GetActivePoint reads the comparison result entry at that index and plots it with the
 * index as X and the deviation as Z.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using CheckValue = Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    [Serializable]
    public class InputFormPointLineDrawResult : InputFormPointCollationResult
    {
        // コンストラクタ
        public InputFormPointLineDrawResult() { }
        public InputFormPointLineDrawResult(FrameContAna oFrameContAna, int iPointIndex)
            : base(oFrameContAna, iPointIndex) { }

        /// <summary>
        /// コピー
        /// </summary>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
        }

        // データチェック
        public override void CheckData()
        {
            base.CheckData();
        }

        ///-------------------------------------------//
        /// <summary>
        /// 計算点情報更新
        /// </summary>
        public override void UpdateCalcPoint()
        {
            // PointIndex is reassigned before the draw-point update runs, so the update follows
            // the newly searched index.
            try
            {
                // 変換点計算方法に必要なデータの生成
                PointIndex = ContAnaManager.SearchIteractionPointIndex(SearchPointIndex);

                // 描画系ポイントの更新処理
                UpdataDrawCalcPoint();

            }
            catch (CheckValue.CheckValueException e)
            {
                // Only CheckValueException is wrapped, under code E0120801 with the original kept
                // as the inner exception; any other exception passes through unchanged.
                throw new TimsErrorException("E0120801", e);
            }
        }

        ///-------------------------------------------//
        /// <summary>
        /// 描画点取得
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get
            {
                Point2d oData = new Point2d();

                // Indexes PointReturnDataList by PointIndex, so PointIndex must already lie within
                // that list.
                PointReturnData ComPointInfo = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[PointIndex];

                // X holds the point index, not a coordinate: PointIndex 3 with deviation 0.5 gives
                // X 3 and Z 0.5.
                oData.X = PointIndex;
                oData.Z = ComPointInfo.Deviation;

                return oData;
            }
        }

    }
}

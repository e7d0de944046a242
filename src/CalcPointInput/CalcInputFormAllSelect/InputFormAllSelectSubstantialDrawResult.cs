using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect
{
    /// <summary>
    /// フォーム一括指定情報(実体面)
    /// </summary>
    [Serializable]
    public class InputFormAllSelectSubstantialDrawResult : InputFormAllSelectCollationResult
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public InputFormAllSelectSubstantialDrawResult()
        {
        }

        /// <summary>
        /// 照合処理用コンストラクタ。
        /// </summary>
        /// <param name="oFrameContAna">コンタアナ ウィンドウオブジェクト</param>
        public InputFormAllSelectSubstantialDrawResult(FrameContAna oFrameContAna):
            base(oFrameContAna)
        {
        }

        /// <summary>
        /// 特異点(ドロップ検査の点指定)算出する
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get 
            {
                // 返り値
                Point2d oActivePoint = new Point2d();

                // フォームの照合結果を取得
                PointReturnData oData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[EndPointIndex];
                // X holds the point index instead of a coordinate, so the result is plotted as
                // index against deviation.
                oActivePoint.X = EndPointIndex;
                // EndPointIndex must be a valid index into PointReturnDataList, or the lookup
                // throws.
                oActivePoint.Z = oData.Deviation;

                return oActivePoint;
            }
        }

    }
}

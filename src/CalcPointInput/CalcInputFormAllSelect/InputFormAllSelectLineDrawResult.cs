using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect
{
    /// <summary>
    /// フォーム一括指定情報(補間線面)
    /// </summary>
    [Serializable]
    public class InputFormAllSelectLineDrawResult : InputFormAllSelectCollationResult
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public InputFormAllSelectLineDrawResult()
        {
        }

        /// <summary>
        /// 照合処理用コンストラクタ。
        /// </summary>
        /// <param name="oFrameContAna">コンタアナ ウィンドウオブジェクト</param>
        public InputFormAllSelectLineDrawResult(FrameContAna oFrameContAna) :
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
                // X holds the point index instead of a coordinate, giving an index against
                // deviation point.
                oActivePoint.X = EndPointIndex;
                // EndPointIndex must be inside PointReturnDataList, or the lookup throws.
                oActivePoint.Z = oData.Deviation;

                return oActivePoint;
            }
        }
    }
}

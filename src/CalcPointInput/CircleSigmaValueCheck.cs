using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDS;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 円からの距離で異常値取り除きの値の判定を行うクラス
    /// </summary>
    public class CircleSigmaValueCheck : BaseSigmaValueCheck
    {
        /// <summary>
        /// 判定の為の円
        /// </summary>
        private Circle2d moCircle;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dSigma">標準偏差</param>
        /// <param name="oCircle">算出された円</param>
        public CircleSigmaValueCheck(double dSigma , Circle2d oCircle) : base(dSigma)
        {
            moCircle = oCircle;
        }

        /// <summary>
        /// 距離の算出
        /// </summary>
        /// <param name="dX">検査点X</param>
        /// <param name="dZ">検査点Z</param>
        /// <returns>検査点と円との最短距離</returns>
        protected override double CalcDistance(double dX, double dZ)
        {
            return DistanceShort_PointCircle.Calc(new Point2d(dX,dZ),moCircle);
        }

        /// <summary>
        /// 点が有効な点かの結果を返す
        /// </summary>
        /// <param name="dX">検査点X</param>
        /// <param name="dZ">検査点Z</param>
        /// <returns>有効な点の場合true</returns>
        public override bool IsInJudge(double dX, double dZ)
        {
            // The distance is taken as an absolute value and compared with a strict less-than, so
            // a point exactly Sigma away from the circle counts as abnormal.
            return Math.Abs(CalcDistance(dX, dZ)) < Sigma;
        }
    }
}

/*
 * Collects points from an interpolation run into a 2D point array, keeping only X and Z of each
 * point. Every AddData call counts the point and returns false once more than 300000 have arrived,
 * which tells the caller to stop. ToPointArray returns the points gathered so far.
 */
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// ContPlaneDrawControl で補間計算に使用する Receiver
    /// </summary>
    public class NomDataEditorInterpolationReceiver : IInterpolationReceiver
    {
        /// <summary>
        /// Only ever grows and is never reset, so reusing one receiver keeps adding to the same
        /// total and the same array.
        /// </summary>
        private int iTotalPoinits = 0;
      

        /// <summary>
        /// Unlike the total, this counter can be set from outside, so a caller can reset it while
        /// the total keeps counting.
        /// </summary>
        private int iCurrentCounter = 0;

        public int TotalCounter
        {
            get
            {
                return this.iTotalPoinits;
            }
        }
        public int CurrentCounter
        {
            get
            {
                return this.iCurrentCounter;
            }
            set
            {
                this.iCurrentCounter = value;
            }
        }



        private PointArray2dMaker oMaker = new PointArray2dMaker();

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public NomDataEditorInterpolationReceiver()
        {
        }


        /// <summary>
        /// 点を追加する。
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dZ"></param>
        /// <param name="dA"></param>
        /// <param name="dR"></param>
        /// <param name="dDiff"></param>
        /// <returns></returns>
        public bool AddData(
            double dX,
             double dZ,
             double dA,
             double dR,
            double dDiff)
        {
            // 補間点を加える。
            this.oMaker.Add(new Point2d(dX, dZ));
            // The counts rise before the limit check, so the 300001st point is still added and
            // counted before false is returned.
            this.iTotalPoinits++;
            this.iCurrentCounter++;

            // 最大点数では無限ループに陥る
            if (this.iTotalPoinits > 300000)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 作成した座標配列を PointArray2d の型で返す
        /// </summary>
        /// <returns></returns>
        public PointArray2d ToPointArray()
        {
            // Includes every point added, including the one that went over the limit.
            return this.oMaker.PointsArray();
        }
    }
}

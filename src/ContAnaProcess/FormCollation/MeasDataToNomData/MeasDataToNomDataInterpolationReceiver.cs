/*
 * Collects interpolation output point by point into two parallel makers. Each X and Z pair is
 * stored as a position, and each A and R pair as the matching normal direction. ToPointArray then
 * merges the two sequences into one PFEvalPointArray2d whose points carry their evaluation
 * direction.
 */
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.PFEval.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData
{
    /// <summary>
    /// 補間計算クラスに渡すダータ格納クラス
    /// </summary>
    public class MeasDataToNomDataInterpolationReceiver : IInterpolationReceiver
    {
        #region フィールド
        /// <summary>
        /// This counts AddData calls. It is only ever incremented, so the limit covers the
        /// receiver's whole life.
        /// </summary>
        private int iCounter;
        #endregion

        #region 生成補間結果ﾟﾒｰｶｰ
        /// <summary>生成補間結果設計値</summary>
        private Calc2d.Element.PointArray2dMaker oMaker = new Calc2d.Element.PointArray2dMaker(); 
        /// <summary>生成補間結果の法線方向</summary>
       private Calc2d.Element.PointArray2dMaker oNormalMaker = new Calc2d.Element.PointArray2dMaker();
        #endregion 

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeasDataToNomDataInterpolationReceiver()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 格納クラス　格納メソッド
        /// </summary>
        /// <param name="dX">追加するX値</param>
        /// <param name="dZ">追加するZ値</param>
        /// <param name="dA">追加するA値</param>
        /// <param name="dR">追加するR値</param>
        /// <param name="dDiff">追加するDiff値</param>
        /// <returns>bool:処理継続指示</returns>
        public bool AddData(double dX, double dZ, double dA, double dR, double dDiff)
        {
            // Both makers get exactly one point per call, so their lengths always match.
            // ToPointArray relies on this when it reads index i from each.
            oMaker.Add(new Calc2d.Element.Point2d(dX, dZ));
            oNormalMaker.Add(new Calc2d.Element.Point2d(dA, dR));
            // 格納数が上限を超えたら処理を中断する
            iCounter++;
            // The point is stored before the test. Calls 1 to 300000 return true, and call 300001
            // stores its point and returns false to ask the caller to stop.
            if (iCounter > 300000) return false;
            return true;
        }

        /// <summary>
        /// Point2dArray変換
        /// </summary>
        /// <returns>法線方向を持つ点列</returns>
        public PFEvalPointArray2d ToPointArray()
        {
            Calc2d.Element.PointArray2d oPointArray = oMaker.PointsArray();
            Calc2d.Element.PointArray2d oNormalPointArray = oNormalMaker.PointsArray();
            // The result length comes from the position array. Point i takes X and Z from the
            // positions and its direction from the normals, with A going into X and R into Z.
            PFEvalPointArray2d oPFEvalPointArray2d = new PFEvalPointArray2d(oPointArray.Length());
            for (int i = 0; i < oPFEvalPointArray2d.Length(); i++)
            {
                oPFEvalPointArray2d.Point(i).X = oPointArray.Point(i).X;
                oPFEvalPointArray2d.Point(i).Z = oPointArray.Point(i).Z;
                oPFEvalPointArray2d.Point(i).RWEvalDirection.X = oNormalPointArray.Point(i).X;
                oPFEvalPointArray2d.Point(i).RWEvalDirection.Z = oNormalPointArray.Point(i).Z;
                
            }
            return oPFEvalPointArray2d;
        }
        #endregion
    }
}

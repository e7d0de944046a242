/*
 * Generates the nominal asphere profile as evaluation points. InitData copies a settings object
 * into fields and converts the µm lengths to mm or inch. MakePointsData then steps x from −radius
 * to +radius at the pitch, calling CalcXZ and then CalcNorm for each x. CalcXZ evaluates a conic
 * base term plus power terms in |x|, and CalcNorm evaluates the slope dz/dx of the same sum and
 * turns it into a normal vector. The point count and extent are checked, the bounds are kept in µm
 * for DataBounds, and each point is returned in µm with a unit normal. InitData must run before
 * MakePointsData, because it re-arms the direction flag that the first CalcXZ call consumes.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FirstItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.Common;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    /// <summary>
    /// 非球面設定用コンテキスト計算処理クラス
    /// </summary>
    public class AsphereNominalCalcManager
    {
        /// <summary>
        /// 最小データ点数
        /// </summary>
        public const int MinDataPointsCount = 5;

        /// <summary>
        /// 最大データ点数
        /// </summary>
        private const int MaxDataPointsCount = 300000;

        /// <summary>
        /// ピッチのリミット
        /// </summary>
        private const double PitchLimit = 0.001;

        /// <summary>
        /// 実行可能の距離
        /// </summary>
        private const double ExecDistance = 10000;

        /// <summary>
        /// 1項目の有効フラグ
        /// </summary>
        private bool mtFirstItemEffective;

        /// <summary>
        /// 1項目の円錐定数
        /// </summary>
        private double mdFirstItemCircularConeConst;

        /// <summary>
        /// 1項目の半径
        /// </summary>
        private double mdFirstItemRadius;

        /// <summary>
        /// Ｚ値の方向(1 or -1)
        /// </summary>
        private int miDirType;

        /// <summary>
        /// 刻みピッチ
        /// </summary>
        private double mdNominalPitch;

        /// <summary>
        /// 計算半径
        /// </summary>
        private double mdNominalRadius;

        /// <summary>
        /// 最初の点の計算フラグ
        /// </summary>
        private bool mtFirstFlag;

        /// <summary>
        /// データ範囲
        /// </summary>
        public RectangleD DataBounds
        {
            // Meaningful only after MakePointsData has run; it returns the µm bounds stored there.
            get { return moDataBounds.DataBounds(); }
        }

        /// <summary>
        /// 非球面計算係数条件
        /// </summary>
        private AsphereCoefficientCond moAsphereCoefficientCond = new AsphereCoefficientCond();

        /// <summary>
        /// データ範囲
        /// </summary>
        private SerializableDataBounds moDataBounds = new SerializableDataBounds();

        /// <summary>
        /// 前提情報登録
        /// </summary>
        /// <param name="obj">設定データ</param>
        public void InitData(AsphereNominalCond obj)
        {
            #region 初期化
            this.mtFirstItemEffective = obj.FirstItemCond.Effective;
            this.mdFirstItemCircularConeConst = obj.FirstItemCond.CircularConeConstToDouble;
            // BumpDown gives +1 and BumpUp −1, but the first CalcXZ call of a run may still flip
            // this sign.
            miDirType = (obj.ZDirType == AsphereNominalCond.E_ZDirType.BumpDown) ? 1 : -1;
            this.moAsphereCoefficientCond.Copy(obj.AsphereCoefficientCond);

            // Radius, pitch and half-width arrive in µm and are held in mm or inch, the unit every
            // later calculation works in. MakePointsData converts back to µm for its output.
            this.mdFirstItemRadius = ContAnaUnitTool.UMtoMMorInch(obj.FirstItemCond.RadiusToDouble);
            this.mdNominalPitch = ContAnaUnitTool.UMtoMMorInch(obj.NominalCond.Pitch);
            this.mdNominalRadius = ContAnaUnitTool.UMtoMMorInch(obj.NominalCond.Radius);
            // Re-arms the one-time sign check in CalcXZ. Nothing else resets it, so a second
            // MakePointsData without InitData keeps the sign chosen the first time.
            this.mtFirstFlag = true;
            #endregion
        }

        /// <summary>
        /// 点情報を作成する
        /// </summary>
        /// <returns></returns>
        public PFEvalPointArray2d MakePointsData()
        {
            #region 初期化
            MaxMinAverage maxMinAverageX = new MaxMinAverage();
            MaxMinAverage maxMinAverageZ = new MaxMinAverage();
            PointArray2dMaker xzPointsMaker = new PointArray2dMaker();
            PointArray2dMaker normalVectorMaker = new PointArray2dMaker();
            double dPitch = this.mdNominalPitch;
            double dRadius = this.mdNominalRadius;
            #endregion

            #region -半径 → +半径を計算
            // Worked case with radius 1.05 and pitch 0.1. This gives dX = −1.05, a start count of
            // −10, an end count of 10, 21 loop steps and a first offset of −1.0. Both edges, −1.05
            // and 1.05, lie 0.05 off the grid, so both extra points are added and 23 points
            // result. With radius 0 only one point is made and the minimum-count check throws.
            double dX = -1 * dRadius;
            bool isPositive = ((dX < dRadius) == true) ? true : false;
            int iStartPitchCount = (int)(dX / dPitch);  //開始X(小数点以下切り捨て)
            int iEndPitchCount = (int)(dRadius / dPitch); //終了X(小数点以下切り捨て)
            int iLoopCount = (Math.Abs(iStartPitchCount) + Math.Abs(iEndPitchCount)) + 1;
            double dOffsetX = iStartPitchCount * dPitch;

            // Adds the exact −radius point only when it lies at least PitchLimit away from the
            // first grid point, so no near-duplicate point is produced.
            if (JudgeConstant.IsGreaterEqual(Math.Abs(Math.Abs(dX) - Math.Abs(iStartPitchCount * dPitch)), PitchLimit))
            {
                Point2d cateData = this.CalcXZ(dX);
                Point2d norData = this.CalcNorm(dX);
                xzPointsMaker.Add(cateData);
                normalVectorMaker.Add(norData);
                maxMinAverageX.SetData(cateData.X);
                maxMinAverageZ.SetData(cateData.Z);
            }

            //刻みピッチ毎に実行
            for (int index = 1; index <= iLoopCount; index++)
            {
                Point2d cateData = this.CalcXZ(dOffsetX);　//カテゴリデータ計算
                Point2d norData = this.CalcNorm(dOffsetX);　//ノーマルデータ計算

                xzPointsMaker.Add(cateData);
                normalVectorMaker.Add(norData);
                maxMinAverageX.SetData(cateData.X); 
                maxMinAverageZ.SetData(cateData.Z);

                // Sets the x for the next step after the current one is stored, so the offset
                // computed on the last step is never used.
                dOffsetX = (iStartPitchCount + index) * dPitch;

                if (isPositive == false)
                {
                    // isPositive is false only when the radius is zero or negative, in which case
                    // each next offset is negated.
                    dOffsetX = (-1) * dOffsetX;
                }
            }

            //最後の点をチェック
            if (JudgeConstant.IsGreaterEqual(Math.Abs(Math.Abs(dRadius) - Math.Abs(iEndPitchCount * dPitch)), PitchLimit))
            {
                Point2d cateData = this.CalcXZ(dRadius);
                Point2d norData = this.CalcNorm(dRadius);
                xzPointsMaker.Add(cateData);
                normalVectorMaker.Add(norData);
                maxMinAverageX.SetData(cateData.X);
                maxMinAverageZ.SetData(cateData.Z);
            }
            #endregion

            #region 点情報作成
            // Both makers received points in the same order, so index i of the xz array and index
            // i of the normal array describe the same x.
            PointArray2d xzPointsArray = xzPointsMaker.PointsArray();
            PointArray2d normalVecPointsArray = normalVectorMaker.PointsArray();

            //チェック：データ数
            if (xzPointsArray.Length() > AsphereNominalCalcManager.MaxDataPointsCount)
            {
                throw new TimsErrorException("E0126004");
            }
            if (xzPointsArray.Length() < AsphereNominalCalcManager.MinDataPointsCount)
            {
                throw new TimsErrorException("E0126005");
            }

            //データ範囲計算
            SerializableDataBounds dataBounds = new SerializableDataBounds();
            dataBounds.StartPoint.X = maxMinAverageX.Min();
            dataBounds.StartPoint.Z = maxMinAverageZ.Min();
            dataBounds.EndPoint.X = maxMinAverageX.Max();
            dataBounds.EndPoint.Z = maxMinAverageZ.Max();
            double dLengthX = dataBounds.EndPoint.X - dataBounds.StartPoint.X;
            double dLengthZ = dataBounds.EndPoint.Z - dataBounds.StartPoint.Z;

            // The extent limit is tested in mm or inch, before the bounds are converted to µm.
            if (JudgeConstant.IsGreaterThan(Math.Abs(dLengthX), ExecDistance)
                || JudgeConstant.IsGreaterThan(Math.Abs(dLengthZ), ExecDistance))
            {
                throw new TimsErrorException("E0126006");
            }
            //列設定用データ範囲を展開
            this.moDataBounds.StartPoint.X = ContAnaUnitTool.MMorInchtoUM(dataBounds.StartPoint.X);
            this.moDataBounds.StartPoint.Z = ContAnaUnitTool.MMorInchtoUM(dataBounds.StartPoint.Z);
            this.moDataBounds.EndPoint.X = ContAnaUnitTool.MMorInchtoUM(dataBounds.EndPoint.X);
            this.moDataBounds.EndPoint.Z = ContAnaUnitTool.MMorInchtoUM(dataBounds.EndPoint.Z);

            //評価用点情報
            PFEvalPointArray2d arrayResult = new PFEvalPointArray2d(xzPointsArray.Length());
            for (int indexArray = 0; indexArray < xzPointsArray.Length(); indexArray++)
            {
                //評価用点情報変換
                Point2d pointVal = new Point2d(ContAnaUnitTool.MMorInchtoUM(xzPointsArray[indexArray].X),ContAnaUnitTool.MMorInchtoUM(xzPointsArray[indexArray].Z));
                Vector2d norVec = new Vector2d(normalVecPointsArray[indexArray].X, normalVecPointsArray[indexArray].Z);
                // CalcNorm returns (−s, 1)/sqrt(1+s²), already of length 1; normalizing again
                // keeps the stored direction at unit length.
                norVec.Normalize();
                arrayResult[indexArray] = new PFEvalPoint2d(pointVal, norVec);
            }    //end for

            return arrayResult;
            #endregion
        }

        #region 非球面コンテキスト計算

        /// <summary>
        /// 非球面ｘ,z座標を計算
        /// </summary>
        /// <param name="dX">dX値</param>
        /// <returns></returns>
        private Point2d CalcXZ(double dX)
        {
            #region 初期化
            // This is x², the squared distance used in the conic term.
            double dRwithScale = dX * dX;
            double dR = 1.0 / this.mdFirstItemRadius;
            double dCircularConeConst = this.mdFirstItemCircularConeConst; //非球面円錐定数

            //1項目
            double dFirstItem = 0;
            if (this.mtFirstItemEffective == true)
            {
                // The conic term is c·x²/(1 + sqrt(1 − (1+k)c²x²)), with c = 1/radius and k the
                // cone constant. A negative radicand ends the run with an error. For example,
                // radius 1, k 0 and x 1.5 give 1 − 2.25 < 0.
                if (1 - (1 + dCircularConeConst) * dR * dR * dRwithScale < 0)
                {
                    throw new TimsErrorException("E0126008");
                }

                dFirstItem = dR * dRwithScale / (1 + Math.Sqrt((1 - (1 + dCircularConeConst) * dR * dR * dRwithScale)));
            }

            double dCoefficientVal = 0; //係数
            double dResult = 0;

            //１項目
            dCoefficientVal = this.moAsphereCoefficientCond.PrimaryCoefficient.CoefficientToDouble;
            // The primary coefficient multiplies |x|, so this term is even in x.
            dResult = dCoefficientVal * Math.Abs(dX);

            // List entry i carries the power i+2, taken of |x|. ItemCount 2 adds only entry 0
            // (x²), and ItemCount n uses entries 0 to n−2.
            for (int index = 0; index <= this.moAsphereCoefficientCond.ItemCount - 2; index++)
            {
                dCoefficientVal = this.moAsphereCoefficientCond.CoefficientList[index].CoefficientToDouble;
                dResult = dResult //2項以降
                          + (dCoefficientVal
                            * Math.Abs(Math.Pow(dX, (index + 2))));
            }
            #endregion

            #region 座標値の設定
            double dResultZ = dFirstItem + dResult;

            dResultZ = dResultZ * miDirType;

            // Only the first call of a run picks the sign. If the first point's Z would be
            // negative under the current sign, the sign is flipped and kept for all later points
            // and for CalcNorm. For example, direction +1 and a raw Z of −0.2 turns the sign to −1
            // and Z to 0.2. MakePointsData calls CalcXZ before CalcNorm, so even the first normal
            // uses the updated sign.
            if (this.mtFirstFlag == true)
            {
                if (miDirType > 0 && dResultZ < 0)
                {
                    miDirType = (-1) * miDirType;
                    dResultZ = (-1) * dResultZ;
                }
                else if (miDirType < 0 && dResultZ > 0)
                {
                    miDirType = (-1) * miDirType;
                    dResultZ = (-1) * dResultZ;
                }

                this.mtFirstFlag = false;
            }

            //無限大とNaNチェック
            if ((Double.IsInfinity(dX)) || (Double.IsNaN(dX)) || (Double.IsInfinity(dResultZ)) || (Double.IsNaN(dResultZ)))
            {
                throw new TimsErrorException("E0126007");
            }

            return new Point2d(dX, dResultZ);
            #endregion
        }

        /// <summary>
        /// ノーマルベクトルを計算
        /// </summary>
        /// <param name="dX">dX座標</param>
        /// <returns></returns>
        private Point2d CalcNorm(double dX)
        {
            #region 初期化
            double dRwithScale = dX * dX;
            double dR = 1.0 / mdFirstItemRadius;
            double dCircularConeConst = this.mdFirstItemCircularConeConst; //非球面円錐定数
            // (1+k)c², the factor shared by every part of the conic slope below.
            double dConst = (1.0 + dCircularConeConst) * dR * dR;
            double dSurface = 0; //ΔＺ -> ΔＸ
            double dCoefficientVal = 0; //係数
            #endregion

            #region　中心点が0地点の座標を計算
            if (this.mtFirstItemEffective == true)
            {
                // Unlike CalcXZ, a radicand of exactly zero also throws here, because the slope
                // divides by its square root.
                if (JudgeConstant.IsLessEqualZero(1.0 - dConst * dRwithScale))
                {
                    throw new TimsErrorException("E0126008");
                }

                // Derivative of the conic term with respect to x, written as two fractions that
                // share the same square root.
                dSurface = 2.0 * dR * dX / (1 + Math.Sqrt(1 - dConst * dRwithScale))
                            + (dR * dConst * dRwithScale * dX) / (Math.Sqrt(1 - dConst * dRwithScale) * ((1 + Math.Sqrt(1 - dConst * dRwithScale)) * (1 + Math.Sqrt(1 - dConst * dRwithScale))));
            }

            //1項目
            if (JudgeConstant.IsLessThan(dX, 0))
            {
                dSurface = dSurface - this.moAsphereCoefficientCond.PrimaryCoefficient.CoefficientToDouble;
            }

            if (JudgeConstant.IsGreaterThan(dX, 0))
            {
                dSurface = dSurface + this.moAsphereCoefficientCond.PrimaryCoefficient.CoefficientToDouble;
            }

            //2項目以降
            int iSurplus = 0;
            // For even n, the slope of A·|x|^n is n·A·x^(n−1). For odd n it is n·A·|x|^(n−1) times
            // the sign of x, and since x^(n−1) is then non-negative, odd list indexes (odd n) are
            // negated for x < 0. For example, index 1 (n = 3) at x = −2 gives −3·A·4.
            for (int index = 0; index <= this.moAsphereCoefficientCond.ItemCount - 2; index++)
            {
                dCoefficientVal = this.moAsphereCoefficientCond.CoefficientList[index].CoefficientToDouble;
                Math.DivRem(index, 2, out iSurplus);
                if (dX < 0 && iSurplus != 0)
                {
                    dSurface = dSurface
                    + ((-1 * (index + 2) * dCoefficientVal) * Math.Pow(dX, (index + 1)));
                }
                else
                {
                    dSurface = dSurface 
                    + ((index + 2) * dCoefficientVal) * Math.Pow(dX, (index + 1));
                }
            }

            //最終計算
            dSurface = dSurface * miDirType;

            #endregion

            #region ノーマルベクトル計算
            //nX : -ΔＺ / sqrt(1 + (ΔＺ / ΔＸ)^2)⇒　-ΔＸ 
            //nZ : 1 / sqrt(1 + (ΔＺ / ΔＸ)^2)⇒　ΔＺ
            double dResultX = -1 * (dSurface / Math.Sqrt(1 + (dSurface * dSurface)));
            // With slope s the normal is (−s, 1)/sqrt(1+s²). At s = 0 it points straight to +Z,
            // and at s = 1 it is about (−0.707, 0.707). The slope already carries the direction
            // sign, so the normal follows a flipped surface.
            double dResultZ = (1 / Math.Sqrt(1 + (dSurface * dSurface)));

            //無限大とNaNチェック
            if ((Double.IsInfinity(dResultX)) || (Double.IsNaN(dResultX)) || (Double.IsInfinity(dResultZ)) || (Double.IsNaN(dResultZ)))
            {
                throw new TimsErrorException("E0126007");
            }
            return new Point2d(dResultX, dResultZ);
            #endregion
        }
        #endregion
    }

}

/*
 * Shared base for distance-type calculation elements. The constructor fills a new element's
 * recentering, tolerance and display conditions from a fresh DistanceDefaultCond copy, and adds
 * one parameter entry from it. SaveDefault goes the other way and writes the element's current
 * settings back through another fresh copy. The entry is Len when built with
 * E_DistanceParameterType.Distance and DistanceSum otherwise, and each SetParameter overload fills
 * one of these keys with a measured value and dimension-line drawing info.
 * CalcDimensionLineFootPointCircle supplies point lists for circle-based dimension lines, and
 * CalcCondTreeNode adds a condition panel node only when a subclass supplies
 * DistanceCalcCondPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance
{
    /// <summary>
    /// （距離算出法）距離算出系抽象クラス
    /// </summary>
    [Serializable]
    public abstract class DistanceElement : CalcElement
    {
        #region "Attribute"
        /// <summary>
        /// 算出データ１個目の「幾何要素点」
        /// </summary>
        /// <remarks>
        /// 親クラスの同名プロパティをシリアライズしないようにオーバーライドする
        /// </remarks>
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            // Always null for distance elements, and [XmlIgnore] keeps the inherited property out
            // of their XML output.
            get { return null; }
        }
        #endregion

        #region "Method"
        /// <summary>
        /// 算出条件のツリーノードを設定する
        /// </summary>
        /// <param name="uRootNode"></param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // DistanceCalcCondPanel returns null in this class, so no condition node is added
            // unless a subclass overrides it.
            CreateCondPanel moCreateCondPanel = DistanceCalcCondPanel;
            if (moCreateCondPanel != null)
            {
                // 算出条件                
                CondAsyncTreeNode moCondTreeNode = new CondAsyncTreeNode();
                moCondTreeNode.MakePanel = moCreateCondPanel;
                moCondTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(moCondTreeNode);
            }
        }

        /// <summary>
        /// 距離算出法の算出条件を取得する
        /// </summary>
        protected virtual CreateCondPanel DistanceCalcCondPanel
        {
            get { return null; }
        }

        /// <summary>
        /// デフォルトの情報を保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Base defaults are saved first; the distance-specific values are then written into a
            // fresh copy from NewDefault, which is passed to its own SaveDefault at the end.
            base.SaveDefault();
            DistanceDefaultCond oNewDefault = DistanceDefaultCond.NewDefault();
            oNewDefault.RecalcCond.Copy(RecalcCond);
            oNewDefault.ErrorBandCond.Copy(ErrorBandCond);
            oNewDefault.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);              // 要素の表示条件
            oNewDefault.DisplayCondArray.Copy(DisplayCondArray);

            // パラメータテーブル
            foreach (var item in this.ParameterList)
            {
                // Entries are copied by key into the default's existing objects, so each key this
                // element holds must also exist in the default's ParameterList.
                oNewDefault.ParameterList[item.Key].Copy(item.Value);
            }

            oNewDefault.SaveDefault();
        }
            
        /// <summary>
        /// 再求心時にこのデータを算出しなおさないといけないかチェックする
        /// </summary>
        /// <param name="obj">チェック対象</param>
        /// <returns>true:再求心時にこのデータを算出しなおす必要がある</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // No distance-specific check is added: the result is the base verdict unchanged.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            return false;
        }
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected DistanceElement(E_DistanceParameterType eType)
        {
            // デフォルト条件はここで読み込む
            DistanceDefaultCond moDefault = DistanceDefaultCond.NewDefault();
            // 基本プロパティのデフォルト値設定
            this.RecalcCond.Copy(moDefault.RecalcCond);                   // 再求心条件
            // Each condition set is copied into the object this element already holds rather than
            // replacing it, with values taken from a fresh default copy.
            this.ErrorBandCond.Copy(moDefault.ErrorBandCond);             // 許容差範囲チェック条件
            this.DisplayCondFrmElementCond.Copy(moDefault.DisplayCondFrmElementCond);     // この要素の表示条件
            this.DisplayCondArray.Copy(moDefault.DisplayCondArray);       // 表示条件

            // パラメータテーブルのデフォルト値設定
            if (eType == E_DistanceParameterType.Distance)
            {
                // Only one parameter key is added here: Len for the Distance type, DistanceSum for
                // every other type; the two SetParameter overloads index these keys directly.
                var value = new ValueLen();
                value.Copy(moDefault.ParameterList[E_ParameterType.Len]);
                this.ParameterList.Add(E_ParameterType.Len, value);
            }
            else
            {
                var value = new ValueDistanceSum();
                value.Copy(moDefault.ParameterList[E_ParameterType.DistanceSum]);
                this.ParameterList.Add(E_ParameterType.DistanceSum, value);
            }
        }


        /// <summary>
        /// 直線長の算出結果を各パラメータ項目にセットする
        /// （既存のインスタンスを使用してセットする為、new は行わない）
        /// </summary>
        /// <param name="oDimensionPoint">寸法線の位置</param>
        /// <param name="oDistanceSum">直線長</param>
        public void SetParameter(
              IRPoint2d oDimensionPoint        
            , double oDistanceSum
            )
        {
            // Expects a DistanceSum entry, which the constructor adds only for non-Distance types;
            // the point is converted with CoordinateC2toC1 and stored as a fixed-position
            // dimension line through DrawInfoCopy on the existing drawing object.
            this.ParameterList[E_ParameterType.DistanceSum].Actual = oDistanceSum;
            this.ParameterList[E_ParameterType.DistanceSum].DimensionLineDraw.DrawInfoCopy(
                new DimensionLineDrawFixedPosition(CoordinateC2toC1(oDimensionPoint)));
        }


        /// <summary>
        /// パラメータ項目に設定する値を求め、寸法線描画クラスに必要な情報を格納する
        /// （寸法線描画タイプ：寸法）
        /// </summary>
        /// <param name="oDimensionStartPoint">寸法線の始点位置　※第2座標系</param>
        /// <param name="oDimensionEndPoint">寸法線の終点位置　※第2座標系</param>
        /// <param name="oLen">距離</param>
        public void SetParameter(
              IRPoint2d oDimensionStartPoint
            , IRPoint2d oDimensionEndPoint
            , double oLen
            )
        {
            // Expects a Len entry, which the constructor adds only for the Distance type; start
            // and end are converted with CoordinateC2toC1, and the third argument is the vector
            // CreateErrorZeroVector2d builds from the same unconverted points, converted the same
            // way.
            this.ParameterList[E_ParameterType.Len].Actual = oLen;
            this.ParameterList[E_ParameterType.Len].DimensionLineDraw.DrawInfoCopy(
                new DimensionLineDrawDistance(CoordinateC2toC1(oDimensionStartPoint), 
                                              CoordinateC2toC1(oDimensionEndPoint), 
                                              CoordinateC2toC1(ContAnaCheckValue.SerializableVector2d.CreateErrorZeroVector2d(oDimensionStartPoint, oDimensionEndPoint))));
        }

        #region リソースプロパティ
        /// <summary>リソース：解析グループ名</summary>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_Distance"; }
        }
        #endregion


        /// <summary>
        /// 解析時の再求心タイプを取得する
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 寸法線を生成する
        /// </summary>
        protected List<IRPoint2d> CalcDimensionLineFootPointCircle(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            try
            {
                List<IRPoint2d> CalcList = new List<IRPoint2d>(4);   //[寸法線始点, 寸法線終点, 垂線始点, 垂線終点]
                // The line starts at oPoint and points toward the circle centre, so its
                // intersections lie on the near and far sides of the circle along that direction.
                Line2d moVLine2D = new Line2d(oPoint, new Vector2d(oPoint, oCircle.CenterPoint));      //垂線
                List<Point2d> moPoint2dList = CrossPoint_LineCircle.Calc(moVLine2D, oCircle);
                // With fewer than two intersections the two segments cannot be built, so E0121700
                // is raised, the same code used for NoCrossPoint below.
                if (moPoint2dList.Count < 2) { throw new TimsErrorException("E0121700"); }
                // Example: oPoint (0,0), centre (10,0), radius 2 gives (8,0) and (12,0); (8,0) is
                // nearer, so the list is [(0,0),(8,0),(0,0),(12,0)]. Equal distances fall to the
                // else branch and put element 1 first.
                if (oPoint.Distance(moPoint2dList[0]) < oPoint.Distance(moPoint2dList[1]))
                {
                    CalcList.Add(oPoint);
                    CalcList.Add(moPoint2dList[0]);
                    CalcList.Add(oPoint);
                    CalcList.Add(moPoint2dList[1]);
                }
                else
                {
                    CalcList.Add(oPoint);
                    CalcList.Add(moPoint2dList[1]);
                    CalcList.Add(oPoint);
                    CalcList.Add(moPoint2dList[0]);
                }

                return CalcList;
            }
            catch (TimsCalcException ex)
            {
                string sErrorCode = string.Empty;

                // Only NoCrossPoint maps to E0121700; any other calculation error is rethrown with
                // an empty code, with the original kept as the inner exception.
                if (ex.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.NoCrossPoint))
                {
                    sErrorCode = "E0121700";
                }

                throw new TimsErrorException(sErrorCode, ex);
            }
        }
    }
}

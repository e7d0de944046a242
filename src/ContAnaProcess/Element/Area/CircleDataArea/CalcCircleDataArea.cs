/*
 * Defines a measurement that computes an area from a recalled circle and a picked point on a frame
 * outline. Input arrives in two steps through AddCalcPoint: first a circle element, then a frame
 * point. The buffer is capped at two entries, so a new frame point replaces the old one, and
 * IsExecute turns true once both are stored. PreCalc and Execute both run CalcExecute, which gets
 * a list of candidate areas from the area library and finds the frame point that anchors the
 * dimension line. PreCalc stores one clone per candidate in PreResultList, while Execute applies
 * the candidate at SelectIndex to this instance and then clears that list. Drawing and
 * double-click selection read back the circle, point index and preview index that SetParameter
 * stored.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Calc2d.Calc.Area;
using Brasanor.Selrazo.Calc2d.Calc.Distance;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using AreaCalc = Brasanor.Selrazo.Calc2d.Calc.Area.Area;
using DistanceDC = Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC;
using DisplayArray = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area.CircleDataArea
{
    /// <summary>
    /// 円データ面積計算
    /// </summary>
    [Serializable]
    public class CalcCircleDataArea : AreaElement
    {
        #region ラベル名
        /// <summary>
        /// ラベル名種類
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Area;
            }
        }
        #endregion

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcCircleDataArea), "CalcCircleDataArea.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCircleDataArea()
        {
            // Circles are the only recallable element type registered here. IsElementRecall checks
            // this list, and CalcExecute relies on it when it casts the first buffer entry to
            // CircleElement.
            this.ElementList.Add(E_ElementRecallType.Circle);
        }

        #region ChildClass implement  
        /// <summary>
        /// 詳細ボタン表示状態取得プロパティ
        /// </summary>
        protected override DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new DisplayArray.DisplayCondArray(false, false, false, true, false);
            }
        }

        /// <summary>
        /// 計測処理種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.CircleDataArea;
            }
        }

        /// <summary>
        /// 計測名称リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_CalcCircleDataArea";
            }
        }

        /// <summary>
        /// アイコン取得
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                return CalcCircleDataArea.moIcon;
            }
        }

        /// <summary>
        /// 新規計測処理生成メソッド
        /// </summary>
        /// <returns>生成インスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance built by the constructor, so only the circle type is in its
            // element list and nothing from this instance carries over.
            return new CalcCircleDataArea();
        }

        /// <summary>
        /// 計測点入力入力時使用プロパティ
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計測点入力関連情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // The input step follows the buffer size. With nothing stored, the user must first
                // recall an element; after that, every input is a point on a frame, and
                // AddCalcPoint keeps replacing that second entry.
                if (this.CalcPointBuffer.Count == 0)
                {
                    //１つ目：要素呼出指定情報
                    return new InputTypeInfo(
                            E_InputType.ElementRecall, 
                            false,
                            false,
                            false,
                            false,
                            true);
                }
                else
                {
                    //２つ目：枠指定情報
                    return new InputTypeInfo(
                            E_InputType.FormPoint, 
                            true,
                            false,
                            false,
                            false,
                            false);
                }
            }
        }

        /// <summary>
        /// 枠全選択使用プロパティ
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再計算使用プロパティ
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計測結果前表示使用プロパティ
        /// </summary>
        /// <remarks>
        /// 計測点が全て入力された場合
        /// 計測結果と同時に結果を表示するため
        /// </remarks>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算元表示使用プロパティ
        /// </summary>
        /// <remarks>
        /// 計測点が全て入力された場合
        /// 計測結果と同時に結果を表示するため
        /// </remarks>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細指示メニュー使用状態取得プロパティ
        /// </summary>
        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細指示状態取得プロパティ
        /// </summary>
        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 計測結果追加（Buffer管理から呼ばれる）
        /// </summary>
        /// <param name="obj">計測点情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Caps the buffer at two entries: index 0 keeps the recalled circle and index 1 holds
            // the latest frame point. For example, with [circle, point A], a new point B removes A
            // and the buffer becomes [circle, point B]. With fewer than two entries, the input is
            // simply appended.
            if (this.CalcPointBuffer.Count == 2)
            {
                //最後尾の計測点登録
                //最終要素を削除
                this.CalcPointBuffer.RemoveAt(1);
            }
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 要素から計測に登録できるかを判定します。
        /// </summary>
        /// <param name="obj">要素計測情報</param>
        /// <returns>使用不可：false、使用可能：true</returns>
        /// <remarks>
        /// 二重計測点呼出要素Bは選択できないを
        /// 基本計測に組み込む場合には、ここで引数分を除外する必要がある
        /// </remarks>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base check runs first so its exclusions take priority. Only then is the element
            // type matched against ElementList, which holds only the circle type.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }
            return this.ElementList.Contains(obj.ElementRecallType);
        }
        #endregion

        #region CalcResult
        /// <summary>
        /// 出力する計算結果の出力様式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 計算結果を単位換算機能関数に送るための元
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override List<string> CalcInfo
        {
            get
            {
                return this.CalcPointBuffer.CalcPointInfo();
            }
        }
        #endregion

        #region Condition Change and Delete
        /// <summary>
        /// 計測条件変更の使用状態プロパティ
        /// </summary>
        public override bool IsChangeCalcCondMenu { get { return true; } }
       
        /// <summary>
        /// 計測データ削除の使用状態プロパティ
        /// </summary>
        public override bool IsDeleteCalcDataMenu { get { return true; } }
        #endregion

        /// <summary>
        /// 計算ボタン使用状態取得プロパティ
        /// </summary>
        /// <returns>計算ボタン使用状態取得プロパティ</returns>
        public override bool IsExecute
        {
            get
            {
                // Calculation is enabled only when both the circle and a frame point are stored.
                // AddCalcPoint keeps the count from going above two.
                if (2 == this.CalcPointBuffer.Count)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #region Execute
        /// <summary>
        /// 計算実行(選択)
        /// </summary>
        /// <remarks>
        /// ・プレ計算とポイント計算とに分ける。
        /// </remarks>
        public override void PreCalc()
        {
            // Old candidates are dropped before CalcExecute appends new ones, so the preview list
            // reflects only the latest input.
            this.PreResultList.Clear();

            CalcExecute(CalcKind.PRECALC);
        }

        /// <summary>
        /// 計算実行
        /// </summary>
        protected override void Execute()
        {
            // Runs the final calculation using the candidate at SelectIndex, then empties the
            // preview list so the clones made by PreCalc are discarded.
            CalcExecute(CalcKind.EXECUTE);
            this.PreResultList.Clear();
        }

        /// <summary>
        /// 計算種別
        /// </summary>
        private enum CalcKind { PRECALC, EXECUTE, }

        /// <summary>
        /// 計算実行共通処理
        /// </summary>
        private void CalcExecute(CalcKind eCalcKind)
        {
            try
            {
                // Relies on the first buffer entry being a recalled circle, as IsElementRecall
                // enforces; any other element type would fail this cast.
                IRCircle2d oCircle = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle;

                int iCalcIndex;
                // The index of the picked frame point comes from the last input. If that input is
                // not a frame point result, the calculation stops with an error rather than using
                // some other index.
                IFormPointResult oIFormPointResult = this.CalcPointBuffer.LastInputTypeResult as IFormPointResult;
                if (oIFormPointResult != null)
                {
                    iCalcIndex = oIFormPointResult.PointIndex;
                }
                else
                {
                    throw new TimsErrorException("E0113901");
                }

                // The area library returns a list of candidate areas for the circle and the frame
                // outline at the picked point; PreCalc shows every candidate and Execute takes one
                // by SelectIndex. Any TimsCalcException it raises is translated in the catch block
                // below.
                List<double> oAreaList = AreaCalc.Area_PointArrayCircle.Calc(
                    iCalcIndex,
                    ContAnaManager.FormDataManager.FormPointList(CoordinateMode, this.CalcPointBuffer[1].FormNumber),
                    oCircle);

                // The dimension anchor does not depend on which candidate is chosen, so it is
                // computed once and shared by every preview clone.
                IRPoint2d oDimensionPoint = this.FindDimensionPoint(
                        iCalcIndex,
                        ContAnaManager.FormDataManager.FormPointList(CoordinateMode, this.CalcPointBuffer[1].FormNumber),
                        oCircle);

                if (CalcKind.PRECALC != eCalcKind)
                {
                    // SelectIndex must be a valid position in oAreaList. It is also stored as the
                    // preview index, so drawing and selection follow the chosen candidate.
                    SetParameter(oDimensionPoint, oAreaList[SelectIndex], oCircle, iCalcIndex, SelectIndex);

                }
                else
                {
                    int iCount = 0;
                    foreach (double value in oAreaList)
                    {
                        double dAreaSelect = value;

                        // Each candidate gets its own clone, which leaves this instance unchanged
                        // during preview. For three areas, three clones are added with preview
                        // indexes 0, 1 and 2, in the order the library returned them.
                        CalcCircleDataArea oResult = (CalcCircleDataArea)Clone();
                        oResult.SetParameter(oDimensionPoint, dAreaSelect, oCircle, iCalcIndex, iCount);
                        this.PreResultList.Add(oResult);

                        iCount++;
                    }
                }
            }
            catch (TimsCalcException ex)
            {
                // Both known calculation error codes map to the same message ID, and the original
                // exception is kept as the inner exception. This also covers the
                // NotEnoughCrossPoints error thrown by FindDimensionPoint.
                string sErrorMessageID = string.Empty;
                if (ex.ErrorCode.Equals(AreaCalc.CalcAreaErrorCode_Area.NotEnoughCrossPoints))
                {
                    sErrorMessageID = "E0113900";
                }
                else if (ex.ErrorCode.Equals(AreaCalc.CalcAreaErrorCode_Area.FailPick))
                {
                    sErrorMessageID = "E0113900";
                }
                throw new TimsErrorException(sErrorMessageID, ex);
            }
        }

        /// <summary>
        /// 計算に使用できる寸法線の端点を検索します。
        /// </summary>
        /// <param name="iCalcIndex">計測点インデックス</param>
        /// <param name="oFormPoints">枠座標</param>
        /// <param name="oCircle">円</param>
        /// <returns>寸法線の端点</returns>
        private IRPoint2d FindDimensionPoint(int iCalcIndex, IRPointArray2d oFormPoints, IRCircle2d oCircle)
        {
            // Classifies the picked point against the circle, then walks backwards along the frame
            // to the nearest earlier point on a different side; that point anchors the dimension
            // line.
            Position iPosition = CalcCircleDataArea.PointPosition(oFormPoints[iCalcIndex], oCircle);

            // 寸法線の向きを決定する為に円の外側の符号無の座標が変化した点を求める
            int iCalcNumA = iCalcIndex;

            int i = 0;
            // Example: with picked index 4, points 4 and 3 outside, and point 2 inside, the loop
            // stops at i = 2 and point 2 is returned. If no earlier point differs, or the picked
            // index is 0, the loop ends with i at -1.
            for (i = iCalcIndex - 1; 0 <= i; --i)
            {
                if (iPosition != PointPosition(oFormPoints[i], oCircle))
                {
                    iCalcNumA = i;
                    break;
                }
            }

            // A loop that ends without a break leaves i at -1, meaning no change of side was found
            // before the picked point, and this is reported as too few crossing points. A break at
            // index 0 leaves i at 0, which is a valid result.
            if (i < 0)
            {
                throw new TimsCalcException(AreaCalc.CalcAreaErrorCode_Area.NotEnoughCrossPoints);
            }

            return oFormPoints[iCalcNumA];
        }

        /// <summary>
        /// 点と円の位置面内外判定.
        /// </summary>
        /// <param name="oPoint">点</param>
        /// <param name="oCircle">円</param>
        /// <returns>-1:内側、1:外側、0:面上</returns>
        private static Position PointPosition(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            // Compares the distance from the point to the centre with the radius: equal means on
            // the circle, smaller means inside, and larger means outside. Equality is tested
            // exactly on the double values.
            double dDis = DistanceDC.DistanceCenter_PointPoint.Calc(oPoint, oCircle.CenterPoint);

            if (Math.Abs(dDis) == oCircle.Radius )
            {
                return Position.BELONG;
            }
            else if (Math.Abs(dDis) < oCircle.Radius)
            {
                return Position.INSIDE;
            }
            else
            {
                return Position.OUTSIDE;
            }
        }
        /// <summary>
        /// The numeric values match the -1, 1 and 0 codes in the PointPosition summary;
        /// FindDimensionPoint only compares them for equality.
        /// </summary>
        private enum Position { INSIDE = -1, OUTSIDE = 1, BELONG = 0 }

        #region 説明文
        /// <summary>
        /// 説明文リソースキー取得プロパティ
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The prompt follows the input step: with nothing stored it asks for a circle,
                // with one entry it asks for a frame point, and with two entries it shows a third
                // message.
                if (CalcPointBuffer.Count == 0)
                {
                    return "Res_SelectCircle";
                }
                else if (CalcPointBuffer.Count == 1)
                {
                    return "Res_CalcPointInput";
                }
                else
                {
                    return "Res_SelectPluralElement";
                }
            }
        }
        #endregion

        #region GetLogID
        /// <summary>
        /// ログ情報取得用IDを取得します。
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0113900";
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 枠固定状態取得プロパティ
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 各種パラメータを設定します。
        /// </summary>
        /// <param name="oDimensionPoint">要素毎基準情報</param>
        /// <param name="oArea">面積</param>
        /// <param name="oCircle">円</param>
        /// <param name="iCalcIndex">計測点情報インデックス</param>
        /// <param name="iPreviewIndex">スライダーインデックス</param>
        public void SetParameter(IRPoint2d oDimensionPoint, double oArea, IRCircle2d oCircle, int iCalcIndex, int iPreviewIndex)
        {
            //-------------------------
            //引数で受けた値を格納
            //座標系固定
            this.Coord2StartPoint = oDimensionPoint;

            // Stores the area on the Area parameter. The start point set just above stays in the
            // second coordinate system, while the dimension line below uses the same point
            // converted by CoordinateC2toC1.
            this.ParameterList[E_ParameterType.Area].Actual = oArea;

            this.Coord2Circle = oCircle;
            // CalcPointIndex, together with PreviewIndex below, is read back by
            // DrawGeometricFigureElement and GeometricFigureSelection.
            this.CalcPointIndex = iCalcIndex;

            //　数値等を全てリセット
            this.PreviewIndex = iPreviewIndex;
            // Replaces the dimension line's drawing info with a fixed position at the converted
            // anchor, so the label sits at the frame point found by FindDimensionPoint.
            this.ParameterList[E_ParameterType.Area].DimensionLineDraw.DrawInfoCopy(
                new DimensionLineDrawFixedPosition(this.CoordinateC2toC1(oDimensionPoint)));
        }

        #region Draw
        /// <summary>
        /// 計測のみ使用する幾何図形を描画します。
        /// </summary>
        /// <param name="obj">幾何図形の描画を実装したクラス</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        /// <param name="oColor">設定色</param>
        ///<remarks>主に円形表示に使います</remarks>
        protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
        {
            ContAnaAreaStyle oAreaCond = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.AreaStyle;

            // Needs the frame point entry at buffer index 1 to still exist. On the result layer,
            // the configured area colour replaces the colour passed in. The same index, circle and
            // PreviewIndex == 0 flag are passed to IsFigureAreaSelected, so drawing and hit
            // testing describe the same shape.
            obj.DrawFigureArea(
             eLayer,
             ContAnaManager.FormDataManager.FormPointList(CoordinateMode, this.CalcPointBuffer[1].FormNumber),
             this.CalcPointIndex,
             this.Coord2Circle,
             this.PreviewIndex == 0,
             eLayer == E_TargetLayer.Result ? oAreaCond.DisplayColor : oColor,
             oAreaCond.Style);
        }
        #endregion

        #region GeometricFigureSelection
        /// <summary>
        /// 計測幾何図形をダブルクリック時の計測を行う
        /// </summary>
        /// <param name="oElementSelection">要素選択機能</param>
        /// <param name="oSearchPoint">選択した点</param>
        /// <returns>ダブルクリック時の計測結果</returns>
        protected override bool GeometricFigureSelection(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            // Uses the same frame points, index, circle and preview flag as
            // DrawGeometricFigureElement, so a double-click tests exactly the shape that was
            // drawn.
            return oElementSelection.IsFigureAreaSelected(
                    oSearchPoint,
                    ContAnaManager.FormDataManager.FormPointList(CoordinateMode, this.CalcPointBuffer[1].FormNumber),
                    this.CalcPointIndex,
                    this.Coord2Circle,
                    this.PreviewIndex == 0);
        }
        #endregion

        #region Help
        /// <summary>
        /// ヘルプIDマップを取得します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607060900;
            }
        }
        #endregion
    }
}

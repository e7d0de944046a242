/*
 * Defines a measurement that computes an area from a recalled line and a picked point on a frame
 * outline. Input comes in two steps through AddCalcPoint: a line element first, then a frame
 * point. The buffer is capped at two entries, so a new point replaces the previous one, and
 * IsExecute becomes true once both are stored. Execute reads both entries, gets a single area
 * value and the crossing indexes from the area library, and passes them to SetParameter.
 * SetParameter stores the line, point index and dimension anchor, which DrawGeometricFigureElement
 * later reads back.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Calc2d.Calc.Area;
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
using DisplayArray = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area.LineDataArea
{
    /// <summary>
    /// 線データ面積計算
    /// </summary>
    [Serializable]
    public class CalcLineDataArea : AreaElement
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
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcLineDataArea), "CalcLineDataArea.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcLineDataArea()
        {
            // Lines are the only recallable element type registered here. IsElementRecall checks
            // this list, and Execute relies on it when it casts the first buffer entry to
            // LineElement.
            this.ElementList.Add(E_ElementRecallType.Line);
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
                return E_ContAnaProcessType.LineDataArea;
            }
        }

        /// <summary>
        /// 計測名称リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_CalcLineDataArea";
            }
        }

        /// <summary>
        /// アイコン取得
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                return CalcLineDataArea.moIcon;
            }
        }

        /// <summary>
        /// 新規計測処理生成メソッド
        /// </summary>
        /// <returns>生成インスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance built by the constructor, so only the line type is in its
            // element list and nothing from this instance carries over.
            return new CalcLineDataArea();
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
                // The input step follows the buffer size. With nothing stored, the user must
                // recall an element first; after that, every input is a frame point, and
                // AddCalcPoint replaces the second entry each time.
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
            // Keeps at most two entries: index 0 holds the recalled line and index 1 the latest
            // frame point. For example, [line, point A] plus point B gives [line, point B]. With
            // fewer than two entries, the input is appended.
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
            // The base check runs first so its exclusions take priority; the element type is then
            // matched against ElementList, which holds only the line type.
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
                // Calculation is enabled only when both the line and a frame point are stored;
                // AddCalcPoint keeps the count from going above two.
                if (this.CalcPointBuffer.Count == 2)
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
        /// 計算実行
        /// </summary>
        protected override void Execute()
        {
            // A TimsCalcException from the area library is turned into a TimsErrorException below.
            // The cast to LineElement relies on the first buffer entry being a recalled line, as
            // IsElementRecall enforces.
            try
            {
                //LineElement線要素情報を取得
                IRLine2d oLine =
                    ((LineElement)(this.CalcPointBuffer[0].ProcessElement)).Coord2Line;

                int iCalcIndex;              
                // Frame points are fetched, in the current coordinate mode, for the frame recorded
                // in the second buffer entry. The same list is used for both the area and the
                // crossing search, so their indexes line up.
                IRPointArray2d oFormPoints = ContAnaManager.FormDataManager.FormPointList(CoordinateMode, this.CalcPointBuffer[1].FormNumber);

                // The picked point's index comes from the last input. If that input is not a frame
                // point result, the calculation stops with an error.
                IFormPointResult oIFormPointResult = this.CalcPointBuffer.LastInputTypeResult as IFormPointResult;
                if (oIFormPointResult != null)
                {
                    iCalcIndex = oIFormPointResult.PointIndex;
                }
                else
                {
                    throw new TimsErrorException("E0113801");
                }

                // The library returns a single area value for the line and the frame outline at
                // the picked point, so this process has no candidate list or preview step.
                double oS = AreaCalc.Area_PointArrayLine.Calc(iCalcIndex, oFormPoints, oLine);

                int iN1 = 0;
                int iN2 = 0;
                // FindCrossPoints fills iN1 and iN2 through ref parameters. iN1 indexes the frame
                // point used as the dimension anchor, so it must be a valid position in
                // oFormPoints.
                AreaCalc.Area_PointArrayLine.FindCrossPoints(iCalcIndex, oFormPoints, oLine, ref iN1, ref iN2);
                SetParameter(oFormPoints[iN1], oS, oLine, iCalcIndex);
            }
            catch (TimsCalcException ex)
            {
                // Both known calculation error codes map to the same message ID, and the original
                // exception is kept as the inner exception.
                string sErrorMessageID = string.Empty;
                if (ex.ErrorCode.Equals(AreaCalc.CalcAreaErrorCode_Area.NotEnoughCrossPoints))
                {
                    sErrorMessageID = "E0113800";
                }
                else if (ex.ErrorCode.Equals(AreaCalc.CalcAreaErrorCode_Area.FailPick))
                {
                    sErrorMessageID = "E0113800";
                }
                throw new TimsErrorException(sErrorMessageID, ex);
            }
        }
  
        #region 説明文
        /// <summary>
        /// 説明文リソースキー取得プロパティ
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Uses CalcPointCount rather than Count. With no points stored the prompt asks for
                // a line; otherwise it asks for a frame point.
                if (this.CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectLine";
                }
                else
                {
                    return "Res_CalcPointInput";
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
                return "I0113800";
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

        #region SetParameter
        /// <summary>
        /// 各種パラメータを設定します。
        /// </summary>
        /// <param name="oDimensionPoint">要素毎基準情報</param>
        /// <param name="oArea">面積</param>
        /// <param name="oLine">線分</param>
        /// <param name="iCalcIndex">計測点情報インデックス</param>
        public void SetParameter(IRPoint2d oDimensionPoint, double oArea, IRLine2d oLine, int iCalcIndex)
        {
            //-------------------------
            //引数で受けた値を格納
            //座標系固定
            this.Coord2StartPoint = oDimensionPoint;

            // Stores the area on the Area parameter; the start point set just above stays in the
            // second coordinate system.
            this.ParameterList[E_ParameterType.Area].Actual = oArea;

            this.Coord2Line = oLine;
            // CalcPointIndex is read back by DrawGeometricFigureElement. The dimension line set
            // next is fixed at oDimensionPoint after conversion by CoordinateC2toC1, so the label
            // sits at the crossing point found in Execute.
            this.CalcPointIndex = iCalcIndex;

            //　数値等を全てリセット
            this.ParameterList[E_ParameterType.Area].DimensionLineDraw.DrawInfoCopy(
                new DimensionLineDrawFixedPosition(this.CoordinateC2toC1(oDimensionPoint)));
        }
        #endregion

        #region Draw
        /// <summary>
        /// 計測のみ使用する幾何図形を描画します。
        /// </summary>
        /// <param name="obj">幾何図形の描画を実装したクラス</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        /// <param name="oColor">設定色</param>
        protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
        {
            // Needs the frame point entry at buffer index 1 to still exist. The area is drawn from
            // the stored point index and line, using the colour and style from the area style
            // settings.
            IRPointArray2d oFormPoints = ContAnaManager.FormDataManager.FormPointList(CoordinateMode, this.CalcPointBuffer[1].FormNumber);
            ContAnaAreaStyle oAreaCond = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.AreaStyle;
            obj.DrawFigureArea(eLayer, oFormPoints, this.CalcPointIndex, this.Coord2Line, oAreaCond.DisplayColor, oAreaCond.Style);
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
                return 1607060800;
            }
        }
        #endregion
    }
}

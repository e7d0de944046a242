/*
 * Measures a distance between two selected elements in which at least one is a circle; Execute
 * handles point–circle, line–circle and circle–circle in either selection order. Selections
 * collect in CalcPointBuffer through IsElementRecall, which filters candidates, and AddCalcPoint,
 * which keeps at most two. Once two are held, IsExecute allows Execute to run. Execute chooses a
 * distance routine and a pair of dimension-line end points from the two element types and hands
 * both to SetParameter. The lazily built AvailableList is static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDL;
using Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceLong
{
    /// <summary>
    /// 長さ解析要素クラス。
    /// </summary>
    [Serializable]
    public class CalcDistanceLong : DistanceElement, Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement.IAICalcTwoElementProcess
    {
        /// <summary>
        /// アイコン。
        /// </summary>
        private static global::System.Drawing.Icon moIcon = new global::System.Drawing.Icon(typeof(CalcDistanceLong), "CalcDistanceLong.ico");
        /// <summary>
        /// 要素ラベル種類。
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Distance;
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance and filled only on the first AvailableList
        /// read.
        /// </summary>
        private static AI.TwoElement.CalcAITwoElementAvailableList moAvailableList;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public CalcDistanceLong()
           : base(E_DistanceParameterType.Distance)
        {
            // ElementList decides which element types may be picked first; the combination pairs
            // below decide which second element is accepted against the first, as checked in
            // IsElementRecall.
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);

            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
        }

        /// <summary>
        /// 不要な表示のみ無効にする。
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(false, false, false, false, false); }
        }

        /// <summary>
        /// 解析処理種類。
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.DistanceLong; }
        }

        /// <summary>
        /// リソースファイル上の解析処理名のリソースキー。
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_DistanceLong";
            }
        }

        /// <summary>
        /// アイコン。
        /// </summary>
        public override global::System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 新規の解析要素インスタンスを作成する。
        /// </summary>
        /// <returns>解析要素インスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcDistanceLong();
        }

        /// <summary>
        /// 引数入力情報。
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 引数入力情報。
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(
                    E_InputType.ElementRecall, false, false, false, false, true);
            }
        }

        /// <summary>
        /// 全為の選択リストの初期表示にする。
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再解析ができるかどうか（再抽出した引数から解析結果を算出しなおせるかどうか）
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果前表示
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 起点表示
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細の有効・無効情報
        /// </summary>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// 計測点を引数リストに加える側の動作。
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer never grows past two: when it is full, the second entry is replaced and
            // the first is kept. For example, selecting A, B, then C leaves A and C.
            if (CalcPointBuffer.Count == 2)
            {
                CalcPointBuffer.RemoveAt(1);
            }
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 解析対象の備考要素かの確認
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // With nothing selected, any element whose type is in ElementList qualifies; otherwise
            // an element already buffered is rejected, and the candidate must pair with the first
            // buffered type in CombinationList.
            if (CalcPointBuffer.Count == 0)
            {
                return ElementList.Contains(obj.ElementRecallType);
            }
            for (int i = 0; i < CalcPointBuffer.Count; i++) {
                if (obj.Equals(CalcPointBuffer[i].ProcessElement)) {
                    return false;
                }
            }

            // Only the first buffered entry is paired with the candidate, which matches
            // AddCalcPoint replacing the second entry when a further element is chosen.
            return CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
        }

        /// <summary>
        /// 計算結果の出力形式
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 計算に使用したデータの情報。
        /// </summary>
        [XmlIgnore]
        public override List<string> CalcInfo
        {
            get { return CalcPointBuffer.CalcPointInfo(); }
        }

        /// <summary>
        /// 計算条件を変更するメニューを使用できるかどうか。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算条件を削除するメニューを使用できるかどうか。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 解析ツールバーの解析開始ボタンを使用できるかどうか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Execute reads entries 0 and 1, so calculation is allowed only with exactly two
                // selections.
                if (CalcPointBuffer.Count == 2)
                {
                    return true;
                }

                return false;
            }
        }

        private void CheckPointOnPoint(IRPoint2d oStartPoint, IRPoint2d oEndPoint)
        {
            // A distance within the JudgeConstant zero tolerance counts as coincident; two
            // coincident points give no direction between them, so error E0113300 stops the
            // calculation.
            if (JudgeConstant.IsZero(oStartPoint.Distance(oEndPoint)))
            {
                throw new TimsErrorException("E0113300");
            }
        }

        /// <summary>
        /// 寸法線
        /// </summary>
        /// <param name="oPoint"></param>
        /// <param name="oCircle"></param>
        /// <returns></returns>
        private List<IRPoint2d> CalcDimensionLineFootDLPointCircle(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            // Rejects a point at the circle centre first; of the list
            // CalcDimensionLineFootPointCircle returns, which has at least four entries since
            // index 3 is read, only entries 2 and 3 become the dimension line ends.
            CheckPointOnPoint(oPoint, oCircle.CenterPoint);

            var rStandardPoint = CalcDimensionLineFootPointCircle(oPoint, oCircle);

            return new List<IRPoint2d>(2) { rStandardPoint[2], rStandardPoint[3]};
        }

        private List<IRPoint2d> CalcDimensionLineFootDLCircleCircle(IRCircle2d oCircle1, IRCircle2d oCircle2)
        {
            // Concentric circles are rejected. Each centre is measured against the other circle
            // and entry 3 of each result is taken, so the two ends come from different circles.
            CheckPointOnPoint(oCircle1.CenterPoint, oCircle2.CenterPoint);

            var rStandardPoint1 = CalcDimensionLineFootPointCircle(oCircle1.CenterPoint, oCircle2);
            var rStandardPoint2 = CalcDimensionLineFootPointCircle(oCircle2.CenterPoint, oCircle1);

            return new List<IRPoint2d>(2) { rStandardPoint1[3], rStandardPoint2[3]};
        }

        /// <summary>
        /// 解析開始処理。
        /// </summary>
        protected override void Execute()
        {
            // The switch has no default, so the buffer must hold one of the five type orders below
            // for oStandardPoint to receive its two points before SetParameter reads them.
            double dRtVal = 0.0;
            var oStandardPoint = new List<IRPoint2d>(2);
            
            // The key joins the two enum names in selection order, e.g. Line then Circle gives
            // "LineCircle", so reversed selections reach separate cases that swap buffer indices 0
            // and 1.
            var key = CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString();
            switch (key)
            {
                case "PointCircle":
                    // A point entry supplies ElementPoint directly, while line and circle entries
                    // are cast from ProcessElement to reach their geometry.
                    dRtVal = DistanceLong_PointCircle.Calc(CalcPointBuffer[0].ElementPoint, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    oStandardPoint = CalcDimensionLineFootDLPointCircle(CalcPointBuffer[0].ElementPoint, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    break;
                case "LineCircle":
                    dRtVal = DistanceLong_LineCircle.Calc(((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    // The perpendicular foot of the circle centre on the line is used as the
                    // point, so the line case reuses the point–circle dimension line; a line
                    // through the centre gives a foot equal to the centre, and CheckPointOnPoint
                    // then throws.
                    var footPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint, ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    oStandardPoint = CalcDimensionLineFootDLPointCircle(footPoint, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    break;
                case "CirclePoint":
                    dRtVal = DistanceLong_PointCircle.Calc(CalcPointBuffer[1].ElementPoint, ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    oStandardPoint = CalcDimensionLineFootDLPointCircle(CalcPointBuffer[1].ElementPoint, ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    break;
                case "CircleLine":
                    dRtVal = DistanceLong_LineCircle.Calc(((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line, ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    // Mirror of the LineCircle case with the buffer indices swapped, because here
                    // the circle was selected first.
                    var footPoint2 = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint, ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    oStandardPoint = CalcDimensionLineFootDLPointCircle(footPoint2, ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    break;
                case "CircleCircle":
                    dRtVal = DistanceLong_CircleCircle.Calc(((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    oStandardPoint = CalcDimensionLineFootDLCircleCircle(((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    break;
            }

            SetParameter(oStandardPoint[0], oStandardPoint[1], dRtVal);
        }

        /// <summary>
        /// 解析で使用する際の説明リソースのリソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Reads CalcPointCount rather than Count: zero prompts for the first element, any
                // other count for the second.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectFirstElement";
                }
                else
                {
                    return "Res_SelectSecondElement";
                }
            }
        }

        /// <summary>
        /// 情報ログのログID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0113300"; }
        }

        /// <summary>
        /// 解析フォーム(計算条件、画面表示条件)の起動を許可するかどうか。
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 自動認識計測の組合せ。
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // Built once on first read and kept in the static field, so all instances return
                // the same list; its three pairs match the constructor's CombinationList entries.
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
                }
                return moAvailableList;
            }
        }

        /// <summary>
        /// ヘルプマップＩＤ。
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607060300; }
        }
    }
}

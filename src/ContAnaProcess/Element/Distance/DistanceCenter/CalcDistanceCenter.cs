using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ap = Brasanor.Selrazo.Calc2d;
using Fc = Brasanor.Selrazo.Tims.Drawing.DrawingContainer.GraphicsTools.ForeColor;
using Gt = Brasanor.Selrazo.Tims.Drawing.DrawingContainer.GraphicsTools;
using Db = Brasanor.Selrazo.Tims.Drawing.DrawingContainer.DrawingContainerBase;
using Dg = Brasanor.Selrazo.Tims.Drawing.DrawingContainer;
using Fl = Brasanor.Selrazo.Tims.SysCond.SystemConditionCore.BatchFastInspectionCond.SamplingProcess.FlowSchema;
using Jd = Brasanor.Selrazo.Tims.SysCond.SystemConditionCore.BatchFastInspectionCond.SamplingProcess.JudgementCondInfo;
using Ld = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Rp = Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Tc = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Ti = Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Tm = Brasanor.Selrazo.Tims.ContAna;
using Ae = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Ln = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Ci = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Ep = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceCenter
{
    /// <summary> DC(中心間距離)算出加工プロセスのインプリメントクラスです </summary>
    [Serializable]
    public class CalcDistanceCenter : DistanceElement, Ae.IAICalcTwoElementProcess
    {
        #region メンバー変数
        /// <summary> アイコン </summary>
        static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcDistanceCenter), "CalcDistanceCenter.ico");
        /// <summary> 
        /// <para>0:選択可能な要素タイプのリスト : </para>
        /// <para>(内容) 左側 : 距離計算に必要な1つ目の要素(中心間距離の場合は点、線、円、楕円) </para>
        /// <para>　　　 右側 : 距離計算に必要な2つ目の要素(中心間距離の場合は点、線、円、楕円) </para>
        /// </summary>
        private static Ae.CalcAITwoElementAvailableList moAvailableList = null;
        #endregion

        /// <summary>ラベルタイプ取得</summary>
        public override Ld.E_Type LabelType
        {
            get { return Ld.E_Type.Distance; }
        }
        /// <summary> コンストラクタ </summary>
        public CalcDistanceCenter()
            : base(E_DistanceParameterType.Distance)
        {
            // 要素ResultのList
            ElementList.Add(E_ElementRecallType.Point); // 要素が点
            ElementList.Add(E_ElementRecallType.Line); // 要素が線
            ElementList.Add(E_ElementRecallType.Circle); // 要素が円
            ElementList.Add(E_ElementRecallType.Ellipse); // 要素が楕円
            // 組み合わせのList
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Point); // 点点
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Line); // 点線
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle); // 点円
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Ellipse); // 点楕円
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle); // 線円
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse); // 線楕円
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle); // 円円
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse); // 円楕円
            AddCombinationList(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse); // 楕円楕円
        }

        /// <summary> 気にしなくていいです </summary>
        protected override Tc.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get { return new Tc.DisplayArray.DisplayCondArray(false, false, false, false, false); }
        }

        /// <summary> 気にしなくていいです </summary>
        public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.DistanceCenter; } }
        /// <summary> 気にしなくていいです </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Distance"; }
        }
        /// <summary> 気にしなくていいです </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }
        /// <summary> 加工プロセスを生成して返します </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance with an empty point buffer; selections are not carried over.
            return new CalcDistanceCenter();
        }
        /// <summary> 演算点入力の有無 </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }
        /// <summary> 
        /// <para>演算点入力種別の取得 : 演算点に選択可能な要素リターンを有する場合はInputTypeInfo構造体を返して下さい。</para>
        /// </summary>
        public override Ti.InputTypeInfo InputTypeInfo
        {
            get
            {
                // The input is taken by element recall, so the points come from already measured
                // shapes rather than from free clicks.
                Ti.InputTypeInfo lpInfo = new Ti.InputTypeInfo(Ti.E_InputType.ElementRecall, false, false, false, false, true);
                return lpInfo;
            }
        }
        /// <summary> メニューの「全実行」機能の有無(False固定) </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }
        /// <summary> 加工プロセスメニューの「やり直し」ボタンを活性/非活性にするフラグ </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }
        /// <summary> 
        /// <para>算出前の結果表示の有無</para>
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        /// <summary> OriginのVisibleフラグ取得 </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        /// <summary> 算出結果Detailで出力する情報を保有するか否かのフラグ取得</summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary> 算出結果Detailの出力をするか否かのフラグ</summary>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary> 演算点追加処理</summary>
        public override void AddCalcPoint(Ti.CalcPointInputTypeResult obj)
        {
            // 演算点が2つ揃っている場合は2つ目を置き換える
            if (CalcPointBuffer.Count == 2)
            {
                CalcPointBuffer.RemoveAt(1);
            }
            CalcPointBuffer.Add(obj);
        }

        #region IsElementRecall
        /// <summary>
        /// 要素リコールモードにおいて、選択した要素が演算点として選択可能であるか否かを返す
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // With nothing selected, any shape type in ElementList may start a measurement;
            // whether a pair is valid is checked only at the second pick.
            if (CalcPointBuffer.Count == 0) // 要素が選択されていない場合
            {
                return ElementList.Contains(obj.ElementRecallType); // リコールした要素が算出の計算に必要な要素か判断(構成要素リストから検索し含むか含まないか)
            }

            // 選択済の要素であれば選択を禁止とする。
            for (int lpIndex = 0; lpIndex < CalcPointBuffer.Count; lpIndex++)
            {
                // An element already in the buffer is refused, so the same shape can never be
                // measured against itself.
                if (obj.Equals(CalcPointBuffer[lpIndex].ProcessElement))
                {
                    return false;
                }
            }
            // Only the first buffered element's type is paired with the candidate, and the type
            // order matters. A key built from (first, candidate) must appear in CombinationList
            // exactly as it was registered in the constructor.
            return CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType)); // 要素が選択されている場合は現在の要素と、リコールした要素の組み合わせが算出するのに必要な要素か検索し含むか含まないかで判断
        }
        #endregion

        /// <summary> 結果画面の表示形式</summary>
        public override Rp.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return Rp.E_CalcResultAreaOutputType.RectPolar; }
        }
        /// <summary> 算出条件を表示</summary>
        [XmlIgnore]
        public override List<string> CalcInfo
        {
            get { return CalcPointBuffer.CalcPointInfo(); }
        }
        /// <summary>算出条件変更有無</summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        /// <summary>算出条件クリア有無</summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        /// <summary>実行に必要なセットアップが揃ったかどうかを返す</summary>
        public override bool IsExecute
        {
            // Execute reads CalcPointBuffer[0] and [1], so it is allowed only when exactly two
            // elements are buffered.
            get { return CalcPointBuffer.Count == 2 ? true : false; }
        }
        /// <summary> 算出実行</summary>
        protected override void Execute()
        {
            Ap::Element.IRPoint2d lpStartPoint = null, lpEndPoint = null;
            double lpDistance = 0;
            // The switch key is the two enum member names joined in buffer order, for example
            // Point then Line gives "PointLine". Renaming an E_ElementRecallType member stops its
            // cases from matching.
            switch (CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString())
            {
                case "PointPoint": // 点点
                    lpStartPoint = CalcPointBuffer[0].ElementPoint;
                    lpEndPoint = CalcPointBuffer[1].ElementPoint;
                    // 算出
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "PointLine": // 点線
                    // For a point and a line, the distance is measured from the point to the line,
                    // and the other end point is the perpendicular foot on that line. Example:
                    // point (2,5) and the line y = 1 give the foot (2,1) and a distance of 4.
                    lpStartPoint = CalcPointBuffer[0].ElementPoint; // 算出対象点を取得
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointLine.Calc(lpStartPoint, ((Ln.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    lpEndPoint = Ap::Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(lpStartPoint, ((Ln.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    break;
                case "PointCircle": // 点円
                    lpStartPoint = CalcPointBuffer[0].ElementPoint; // 算出対象点を取得
                    lpEndPoint = ((Ci.CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    // Centre-to-point distances all use the point-point calculation. Example:
                    // (0,0) and (3,4) give 5.
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "PointEllipse": // 点楕円
                    lpStartPoint = CalcPointBuffer[0].ElementPoint; // 算出対象点を取得
                    lpEndPoint = ((Ep.EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "LinePoint":
                    // When the line is the first element, the foot becomes the start point and the
                    // picked point the end. The start point always belongs to the first selected
                    // element.
                    lpEndPoint = CalcPointBuffer[1].ElementPoint;
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointLine.Calc(lpEndPoint, ((Ln.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    lpStartPoint = Ap::Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(lpEndPoint, ((Ln.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    break;
                case "LineCircle":  // 線円
                    lpEndPoint = ((Ci.CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    // Circle and ellipse take part only through their centre point, so a line pair
                    // measures from the centre to its foot on the line.
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointLine.Calc(lpEndPoint, ((Ln.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    lpStartPoint = Ap::Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(lpEndPoint, ((Ln.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    break;
                case "LineEllipse": // 線楕円
                    lpEndPoint = ((Ep.EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointLine.Calc(lpEndPoint, ((Ln.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    lpStartPoint = Ap::Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(lpEndPoint, ((Ln.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    break;
                case "CirclePoint":
                    lpStartPoint = ((Ci.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    lpEndPoint = CalcPointBuffer[1].ElementPoint;
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "CircleLine":  // 円線
                    lpStartPoint = ((Ci.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointLine.Calc(lpStartPoint, ((Ln.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    lpEndPoint = Ap::Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(lpStartPoint, ((Ln.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    break;
                case "CircleCircle":    // 円円
                    lpStartPoint = ((Ci.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    lpEndPoint = ((Ci.CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "CircleEllipse":
                    lpStartPoint = ((Ci.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    lpEndPoint = ((Ep.EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "EllipsePoint":
                    lpStartPoint = ((Ep.EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpEndPoint = CalcPointBuffer[1].ElementPoint;
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "EllipseLine":
                    lpStartPoint = ((Ep.EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointLine.Calc(lpStartPoint, ((Ln.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    lpEndPoint = Ap::Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(lpStartPoint, ((Ln.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    break;
                case "EllipseCircle":   // 楕円円
                    lpStartPoint = ((Ep.EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpEndPoint = ((Ci.CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint; // 円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
                case "EllipseEllipse": // 楕円楕円
                    lpStartPoint = ((Ep.EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpEndPoint = ((Ep.EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint; // 楕円の中心
                    lpDistance = Ap::Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(lpStartPoint, lpEndPoint);
                    break;
            }
            // 値受け渡し.
            SetParameter(lpStartPoint, lpEndPoint, lpDistance);


        }
        /// <summary> 
        /// <para>EXPLANATIONパネルに表示する文字列のキー取得</para>
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // No point selected yet means the operator is asked for the first element;
                // otherwise the prompt is for the second.
                if (CalcPointBuffer.CalcPointCount == 0) { return "Res_SelectFirstElement"; } // 要素指定してください。
                else { return "Res_SelectSecondElement"; } // 要素指定してください。
            }
        }
        /// <summary> 気にしなくていいです </summary>
        public override string InfoLogId { get { return "I0113200"; } }
        /// <summary> 気にしなくていいです </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary> ② 演算点入力対象リスト(E_ElementRecallTypeの組み合わせ)取得 </summary>
        public Ae.CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // The list is static and built on first access, so every instance shares the same
                // object. Its pairs mirror the constructor's CombinationList and must be kept in
                // step with it.
                if (moAvailableList == null)
                {
                    // Left is the first selected element and right is the second, in the same
                    // orientation as AddCombinationList.
                    moAvailableList = new Ae.CalcAITwoElementAvailableList(); // 左側:1つ目の要素 & 右側:2つ目の要素 の組み合わせ
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Point); // 点点
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Line); // 点線
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle); // 点円
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Ellipse); // 点楕円
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle); // 線円
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Ellipse); // 線楕円
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle); // 円円
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse); // 円楕円
                    moAvailableList.Add(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse); // 楕円楕円
                }
                return moAvailableList;
            }
        }
        /// <summary> 気にしなくていいです </summary>
        public override int HelpMapId
        {
            get { return 1607060100; }
        }
    }
}

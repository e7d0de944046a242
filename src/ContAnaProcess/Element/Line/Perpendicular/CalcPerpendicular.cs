/*
 * Builds a perpendicular line from two picked elements. The constructor registers the four element
 * kinds a first pick may be and the ordered pairs a second pick may complete. IsElementRecall
 * checks each pick against those lists, and AddCalcPoint stores picks in CalcPointBuffer, keeping
 * the first and replacing the second. Once two picks are held, IsExecute turns true. Execute then
 * chooses a calculation from the two type names, builds a SerializableLine2d, hands it to
 * SetParameter and turns calculation error codes into message codes. AvailableList exposes the
 * same pairs, held in a static list, for automatic calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Perpendicular
{
    /// <summary>
    /// 線要素(垂線)を表す。
    /// </summary>
    [Serializable()]
    public class CalcPerpendicular : LineElement, IAICalcTwoElementProcess
    {
        public override Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Line;
            }
        }

        /// <summary>
        /// 自動算出に必要なリスト
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList = null;
        
        /// <summary>
        /// イメージ
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(
            typeof(CalcPerpendicular), "CalcPerpendicular.ico");
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcPerpendicular()
            : base(E_LineParameterType.Absoluteness)
        {
            // ElementList is what IsElementRecall checks while the buffer is empty, so these four
            // kinds are the only ones accepted as a first pick.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);

            // CombinationList gates the second pick: IsElementRecall builds a key from the first
            // pick's type and the candidate's type and looks it up here. Execute has a case for
            // each of these four orders and also for LinePoint, CirclePoint, CircleLine and
            // EllipseLine.
            this.AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Line);
            this.AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
        }

        #region Copy
        protected override ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(
                          true
                        , true
                        , true
                        , true
                        , false);
            }
        }
        #endregion

        #region UIに使用するもの
        protected override SysCond.MultiLanguage.Component.CondForm.CreateCondPanel LineCalcCondPanel
        {
            get
            {
                // Returns a factory rather than a panel; each time the delegate runs it makes a
                // new condition panel loaded with the current LineCalcCond.
                return new SysCond.MultiLanguage.Component.CondForm.CreateCondPanel(
                    delegate()
                    {
                        CtlAbsolutenessLineCalcCond oCond = new CtlAbsolutenessLineCalcCond();
                        oCond.InitData(this.LineCalcCond);
                        return oCond;
                    });
            }
        }
        #endregion

        #region メニュー表示、生成に使用するもの

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Perpendicular; }
        }

        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Perpendicular"; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// The new instance is built only by the constructor above; nothing from this instance,
        /// such as its picks, is passed to it.
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcPerpendicular();
        }

        #endregion

        #region 初期表示、フォーカス外れ時に使用するもの

        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.ElementRecall); }
        }
        #endregion

        #region フォームが一括選択を行うかどうか
        public override bool IsFormAllSelect
        {
            get { return false; }
        }
        #endregion

        #region リエントリ可能かどうか
        public override bool EnabledReentry
        {
            get { return false; }
        }
        #endregion

        #region 演算結果表示エリアに表示するかどうか
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        #endregion

        #region 原点の利用ボタンが表示されるかどうか
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        #endregion

        #region 演算のために行った計算が詳細情報として利用できるかどうか
        public override bool IsDetail
        {
            get { return false; }
        }
        #endregion

        #region 詳細情報の表示ON/OFFの標示
        public override bool DetailOnOff
        {
            get { return false; }
        }
        #endregion

        #region 演算逆引き情報に追加されたすべて
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            //CalcPointBufferに２つめの要素が登録されている時(==2)は、
            //古いものを削除する
            if (this.CalcPointBuffer.Count == 2)
            {
                // With two picks held, the second is dropped and the new one appended, so index 0
                // stays the first pick and this method never grows the buffer past two; picks A,
                // B, C leave A, C.
                this.CalcPointBuffer.RemoveAt(1);
            }

            //このメソッドに渡されたデータを登録する
            this.CalcPointBuffer.Add(obj);
        }
        #endregion

        #region 追加された要素が、演算可能な要素か
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // An empty buffer means this is the first pick, so only its kind is checked against
            // ElementList.
            if (this.CalcPointBuffer.Count == 0)
            {
                return this.ElementList.Contains(obj.ElementRecallType);
            }
            else
            {
                //同じ物がクリックされた場合は、はじく
                for (int i = 0; i < this.CalcPointBuffer.Count; i++)
                {
                    // A candidate equal to any buffered element is rejected, including the one a
                    // third pick would replace. The pair key that follows always uses the type at
                    // index 0, which matches AddCalcPoint keeping index 0.
                    if (obj.Equals(this.CalcPointBuffer[i].ProcessElement))
                    {
                        return false;
                    }
                }

                //点計算時は要素の組み合わせを確認する。
                return this.CombinationList.Contains(
                        this.CreateKey(this.CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
            }
        }
        #endregion

        #region 演算結果表示エリアに表示する列数
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        #region 演算元情報
        [System.Xml.Serialization.XmlIgnore()]
        public override List<string> CalcInfo
        {
            get
            {
                return this.CalcPointBuffer.CalcPointInfo();
            }
        }
        #endregion

        #region 演算条件変更
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        #endregion

        #region 演算条件クリア
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        #region 演算実行
        public override bool IsExecute
        {
            get
            {
                // Execute is allowed only with exactly two picks, the most AddCalcPoint keeps.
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

        protected override void Execute()
        {
            try
            {
                // Both locals stay null until a switch case sets them. The result line is then
                // built from two points, oCalcLine.BasePoint and oBasePoint, and passed to
                // SetParameter, so only the calculated line's base point is carried into the
                // result.
                Selrazo.Calc2d.Element.Line2d oCalcLine = null;
                Selrazo.Calc2d.Element.IRPoint2d oBasePoint = null;

                // The two type names are joined into one order-sensitive string. For example,
                // Point then Line gives "PointLine", and the switch below picks the calculation by
                // that text.
                string strBuf0 = this.CalcPointBuffer[0].ElementRecallType.ToString();
                string strBuf1 = this.CalcPointBuffer[1].ElementRecallType.ToString();

                switch (strBuf0 +
                        strBuf1)
                {

                    case "PointLine":
                        
                        // When one pick is a point, that picked point is the base point and the
                        // other element's geometry goes to the calculation, whichever order they
                        // were picked in.
                        oBasePoint = this.CalcPointBuffer[0].ElementPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointLine.Calc(
                                                oBasePoint
                                                , ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2Line);
                        break;
                    case "PointCircle":

                        oBasePoint = this.CalcPointBuffer[0].ElementPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointCircle.Calc(
                                            oBasePoint
                                            , ((Element.Circle.CircleElement)this.CalcPointBuffer[1].ProcessElement).Coord2Circle);
                        break;
                    case "LinePoint":

                        oBasePoint = this.CalcPointBuffer[1].ElementPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointLine.Calc(
                                        oBasePoint
                                        , ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line);
                        break;
                    case "LineCircle":

                        // With a line first and a circle or ellipse second, the curve's centre
                        // point is the base point and the perpendicular is taken to the line.
                        oBasePoint = ((Element.Circle.CircleElement)this.CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointLine.Calc(
                                        oBasePoint
                                        , ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line);
                        break;
                    case "LineEllipse":

                        oBasePoint = ((Element.Ellipse.EllipseElement)this.CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointLine.Calc(
                                        oBasePoint
                                        , ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line);
                        break;
                    case "CirclePoint":

                        oBasePoint = this.CalcPointBuffer[1].ElementPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointCircle.Calc(
                                        oBasePoint
                                        , ((Element.Circle.CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle);
                        break;
                    // A circle picked before a line takes a different route. The foot of the
                    // perpendicular from the circle centre onto the line becomes the base point,
                    // and Perpendicular_PointCircle then works from that foot and the circle.
                    case "CircleLine":
                        // 垂線上の基準点
                        oBasePoint = Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(
                                        ((Element.Circle.CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint
                                        , ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2Line
                                    );

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointCircle.Calc(
                                       oBasePoint
                                       , ((Element.Circle.CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle);
                        break;

                    case "EllipseLine":

                        oBasePoint = ((Element.Ellipse.EllipseElement)this.CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint;

                        oCalcLine = Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular.Perpendicular_PointLine.Calc(
                                        oBasePoint
                                        , ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2Line);
                        break;
                }

                //演算結果
                ContAnaCheckValue.SerializableLine2d calcLineSer = new ContAnaCheckValue.SerializableLine2d(oCalcLine.BasePoint, oBasePoint);

                //パラメータを返す
                this.SetParameter(calcLineSer);
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException tce)
            {

                // Any error code not listed below leaves this empty, so the wrapping
                // TimsErrorException carries an empty message code. PointOnLine and PointOnPoint
                // share one code, while PointBelongCircle has its own.
                string strErrCode = string.Empty;

                if (tce.ErrorCode.Equals(Selrazo.Calc2d.Calc.Line.Perpendicular.CalcLineErrorCode_Perpendicular.PointOnLine))
                {
                    //点とその直線が同位置にあります。計算を行うための条件は満たしていません。
                    strErrCode = "E0111700";
                }
                else if (tce.ErrorCode.Equals(Selrazo.Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.PointOnPoint))
                {
                    //2つの点が同位置にあります。計算を行うための条件は満たしていません。
                    strErrCode = "E0111700";
                }
                else if (tce.ErrorCode.Equals(Selrazo.Calc2d.Calc.Line.Perpendicular.CalcLineErrorCode_Perpendicular.PointBelongCircle))
                {
                    //点が円が属する平面上に含まれています。
                    strErrCode = "E0111701";
                }

                //演算処理中にエラーが発生しました。
                throw new SysCond.TimsExceptions.TimsErrorException(strErrCode, tce);
            }

        }
        #endregion

        #region 演算逆引き情報ラベルの下部に表示する説明文のリソースキー
        public override string ExplanationResKey
        {
            get
            {
                // With no picks the prompt asks for the first element. With one or more it asks
                // for the second, and it stays on that prompt after the second pick is replaced.
                if (this.CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectFirstElement";
                }
                else
                {
                    return "Res_SelectSecondElement";
                }
            }
        }
        #endregion


        #region 演算処理一定ログのID
        public override string InfoLogId
        {
            get { return "I0111700"; }
        }
        #endregion

        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        #region 自動算出に用いるデータ
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // The list is built on first access and kept in a static field, so every instance
                // shares one list. It holds the same four pairs as the constructor's
                // CombinationList.
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();

                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Line);
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
                }

                return moAvailableList;
            }
        }
        #endregion

        #region ヘルプ
        public override int HelpMapId { get { return 1607030200; } }
        #endregion

    }

}

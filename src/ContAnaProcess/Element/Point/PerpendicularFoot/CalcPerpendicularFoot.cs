/*
 * Computes a perpendicular-foot point from two recalled analysis elements. The constructor
 * registers the element types that may be picked first and the pairs that may follow.
 * IsElementRecall checks each candidate against these lists and against the buffer. AddCalcPoint
 * holds the first pick and replaces the second, and IsExecute turns true once two inputs are
 * buffered. Execute dispatches on the ordered pair of type names to the point-line or point-circle
 * foot calculation, stores the result through SetParameter, and maps calculation errors to
 * resource error keys. A static pair list, built on first use, serves the AI two-element grouping.
 */
using Mzi = Brasanor.Selrazo;
using System;

using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PerpendicularFoot
{
    /// <summary>
    /// 垂足の処理クラス
    /// </summary>
    [Serializable]
    public class CalcPerpendicularFoot : PointElement, AI.TwoElement.IAICalcTwoElementProcess
    {
        /// <summary>
        /// AI用フィットグループ記憶オブジェクト
        /// </summary>
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement.CalcAITwoElementAvailableList moAvailableList = null;

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcPerpendicularFoot), "CalcPerpendicularFoot.ico");

        /// <summary>
        /// ラベルタイプ
        /// </summary>
        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get { return Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Point; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcPerpendicularFoot()
            : base(E_PointParameterType.Absoluteness)
        {
            // Types accepted as the first pick; IsElementRecall consults this list only while the
            // buffer is empty.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);

            // Pairs accepted for the second pick, looked up by IsElementRecall with CreateKey of
            // the first buffered type and the candidate's type. Execute has a case for each of
            // these four pairs in both orders, eight cases in all.
            this.AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Line);
            this.AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
        }

        /// <summary>
        /// 解析結果の描画オン／オフ状態
        /// </summary>
        /// <value></value>
        protected override Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            // Five display flags, the same as CalcPoint's except the last, which is false here.
            get { return new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(true, true, true, false, false); }
        }

        /// <summary>
        /// 解析処理タイプ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.PerpendicularFoot; }
        }

        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_PerpendicularFoot"; }
        }

        /// <summary>
        /// トレーサビリティ情報等のアイコン
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            // The icon is loaded once per type from the embedded resource
            // CalcPerpendicularFoot.ico, scoped to this class's namespace, and the same object is
            // returned on every read.
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理設条セットを作成します。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance whose lists come from the constructor; the buffered inputs
            // are not carried over.
            return new CalcPerpendicularFoot();
        }

        #region ICalcPointInput メンバ

        /// <summary>
        /// 点群入力を有効とするか取得します
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 点群入力条件を取得します。
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get { return new Brasanor.Selrazo.Tims.ContAna.CalcPointInput.InputTypeInfo(CalcPointInput.E_InputType.ElementRecall, false, false, false, false, true); }
        }

        /// <summary>
        /// 点群全点使用の有無
        /// </summary>
        /// <value></value>
        /// <returns>全点使用有り / 全点使用無し</returns>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再入力が有効か
        /// </summary>
        /// <value></value>
        /// <returns>再入力可能か</returns>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果描画前に[...]を表示するかの取得フラグ
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 単発用原点入力利用可否
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細ボタン表示の有無取得
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細ボタンDefault有効無効
        /// </summary>
        /// <value></value>
        /// <returns>有効／無効</returns>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// 算出データを追加する
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(Selrazo.Tims.ContAna.CalcPointInput.CalcPointInputTypeResult obj)
        {
            //2件入力されているならば、その二件目を削除
            if (CalcPointBuffer.Count == 2)
            {
                // Keeps the first pick fixed while the second is swapped. For example, with [Point
                // A, Line B] buffered, adding Circle C removes Line B and leaves [Point A, Circle
                // C], so inputs added here never push the count past two.
                CalcPointBuffer.RemoveAt(1);
            }

            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        ///解析結果の入力が可能か調べます。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Returning here also guards the combination check below, which reads
            // CalcPointBuffer[0] and would fail on an empty buffer.
            if (CalcPointBuffer.Count == 0)
            {
                //未登録の時は、処理タイプで判断する
                return this.ElementList.Contains(obj.ElementRecallType);
            }

            // Rejects any element already buffered, so the same result cannot serve as both
            // inputs. Only after this do the first buffered type and the candidate's type decide
            // whether the pair is allowed.
            for (int i = 0; i < CalcPointBuffer.Count; i++)
            {
                if (obj.Equals(CalcPointBuffer[i].ProcessElement))
                {
                    return false;
                }
            }

            //組み合わせリストにあるか
            return this.CombinationList.Contains(this.CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
        }

        /// <summary>
        /// 解析結果表示対象か
        /// </summary>
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// CSV/画面出力用算出データ情報取得（XMLに保存しない）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override List<string> CalcInfo
        {
            // Rebuilt from the current buffer on every read rather than stored.
            get { return CalcPointBuffer.CalcPointInfo(); }
        }

        /// <summary>
        /// コンテキストメニューからの解析条件メニュー使用可否（制約を変更できるか）
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// コンテキストメニューからの解析結果を削除可否（解析結果を消せるか）
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 解析が実行可能か
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Exactly two inputs are needed, matching the two indexes Execute reads.
                if (CalcPointBuffer.Count == 2)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 解析処理
        /// </summary>
        protected override void Execute()
        {
            try
            {
                Calc2d.Element.IRPoint2d oPointCalcResult = null;

                // The key joins the enum names in pick order, so picking a Point then a Line gives
                // "PointLine" and the reverse gives "LinePoint". Points are read from
                // ElementPoint, while lines, circles and ellipses come from casting ProcessElement
                // to the type the case name implies.
                switch (CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString())
                {
                    case "PointLine":
                        oPointCalcResult = Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.Calc(
                            CalcPointBuffer[0].ElementPoint, ((Line.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                        break;

                    case "PointCircle":
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointCircle.Calc(
                            CalcPointBuffer[0].ElementPoint, ((Circle.CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                        break;

                    case "LinePoint":
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.Calc(
                            CalcPointBuffer[1].ElementPoint, ((Line.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                        break;

                    case "LineCircle":
                        // With the line first and the circle second, the result is the foot of the
                        // perpendicular from the circle's center onto the line, so it lies on the
                        // line, unlike the CircleLine case.
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.Calc(
                            ((Circle.CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint, ((Line.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                        break;

                    case "LineEllipse":
                        // The ellipse is reduced to its center, whose foot on the line is the
                        // result; EllipseLine computes the same thing with the pick order
                        // reversed.
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.Calc(
                            ((Ellipse.EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint, ((Line.LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                        break;

                    case "CirclePoint":
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointCircle.Calc(
                            CalcPointBuffer[1].ElementPoint, ((Circle.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                        break;

                    // With the circle first and the line second, the result takes two steps.
                    // First, the center's foot on the line comes from the variant named
                    // CalcWithoutZeroCheck. Then that foot is passed, with the same circle, to the
                    // point-circle calculation. So the final value is produced by the point-circle
                    // calculation instead of the point-line one used by LineCircle.
                    case "CircleLine":
                        //円中心を線に垂線した点を計算する
                        Calc2d.Element.Point2d oTemp = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(
                            ((Circle.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint,
                            ((Line.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);

                        //その点を円にいれる
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointCircle.Calc(
                            oTemp, ((Circle.CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                        break;

                    case "EllipseLine":
                        oPointCalcResult = Selrazo.Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.Calc(
                            ((Ellipse.EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint, ((Line.LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                        break;
                }

                // Reached only when the calculation did not throw; the result becomes this
                // process's point parameter through SetParameter.
                SetParameter(oPointCalcResult);
            }
            catch (Selrazo.Calc2d.Exception.TimsCalcException oTimsCalcException)
            {
                // Only TimsCalcException is translated here: PointBelongCircle maps to E0110700
                // and PointOnLine to E0110701. Any other error code leaves the key empty but is
                // still rethrown as TimsErrorException with the original exception passed along;
                // other exception types pass through untouched.
                string strErrKey = string.Empty;
                if (oTimsCalcException.ErrorCode.Equals(Selrazo.Calc2d.Calc.Point.PerpendicularFoot.CalcPointErrorCode_PerpendicularFoot.PointBelongCircle))
                {
                    strErrKey = "E0110700";
                }
                else if (oTimsCalcException.ErrorCode.Equals(Selrazo.Calc2d.Calc.Point.PerpendicularFoot.CalcPointErrorCode_PerpendicularFoot.PointOnLine))
                {
                    strErrKey = "E0110701";
                }
                throw new Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException(strErrKey, oTimsCalcException);
            }
        }

        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Chooses the prompt by progress: with no input yet the user is asked for the
                // first element, otherwise for the second. This reads CalcPointCount rather than
                // Count.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectFirstElement";
                }
                return "Res_SelectSecondElement";
            }
        }

        /// <summary>
        /// 情報ログＩＤ
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0110700"; }
        }
        /// <summary>
        /// 解析処理フォームの固定の有無
        /// </summary>
        /// <value></value>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }
        #endregion

        #region IProcessImplicit メンバ
        /// <summary>
        /// AI用フィットグループ
        /// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement.CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // The backing field is static, so the list is built on the first read by any
                // instance and then reused by all of them. Its four pairs mirror the constructor's
                // combination list.
                if (moAvailableList == null)
                {
                    moAvailableList = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement.CalcAITwoElementAvailableList();

                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Line);
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
                }
                return moAvailableList;
            }
        }
        #endregion

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607020800; }
        }

    }
}

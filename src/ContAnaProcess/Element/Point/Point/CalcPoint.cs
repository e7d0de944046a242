/*
 * Computes a single point from a group of selected points, together with a standard-deviation
 * spread along one axis. Input comes from a form scope with all-point selection and re-entry
 * enabled; AddCalcPoint appends every input, and IsExecute needs at least one point. Execute
 * converts the buffer to a point array and computes the point. It then picks the deviation: zero
 * for a lone point, otherwise the X or Z deviation set by the condition, with AutoDistinction
 * choosing the axis of smaller span. Both go to SetParameter as an Average parameter, and
 * calculation errors are mapped to resource error keys.
 */
using Mzi = Brasanor.Selrazo;
using System;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointDirectionCalc;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point
{
    /// <summary>
    /// 点の算出の処理クラス
    /// </summary>
    [Serializable]
    public class CalcPoint : PointElement, AI.OneElement.IAICalcOneElementProcess
    {
        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcPoint), "CalcPoint.ico");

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
        public CalcPoint()
            : base(E_PointParameterType.Average)
        {
            // Types that IsElementRecall accepts once the base check has passed; no combination
            // list is registered here.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }

        /// <summary>
        /// 解析結果の描画オン／オフ状態
        /// </summary>
        /// <value></value>
        protected override Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            // Same flags as the recalled element point's display array; it differs from the
            // perpendicular foot only in the last flag.
            get { return new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(true, true, true, false, true); }
        }

        /// <summary>
        /// 処理条件を表示するパネルのプロパティ
        /// </summary>
        protected override SysCond.MultiLanguage.Component.CondForm.CreateCondPanel PointCalcCondPanel
        {
            // Returns a factory rather than a panel: each call of the delegate builds a new
            // CtlPointCalcCond and loads it with PointCalcCond as it stands at that moment.
            get { return new SysCond.MultiLanguage.Component.CondForm.CreateCondPanel(() => { var ctl = new CtlPointCalcCond(); ctl.InitData(this.PointCalcCond); return ctl; }); }
        }

        /// <summary>
        /// 解析処理タイプ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Point; }
        }

        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Point"; }
        }

        /// <summary>
        /// トレーサビリティ情報等のアイコン
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            // The icon is loaded once per type from the embedded resource CalcPoint.ico in this
            // class's namespace.
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理設条セットを作成します。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance built by the constructor, without the current inputs.
            return new CalcPoint();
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
            // FormScope input with all five flags set, in contrast to the ElementRecall input of
            // the perpendicular-foot and recall processes.
            get { return new Brasanor.Selrazo.Tims.ContAna.CalcPointInput.InputTypeInfo(CalcPointInput.E_InputType.FormScope, true, true, true, true, true); }
        }

        /// <summary>
        /// 点群全点使用の有無
        /// </summary>
        /// <value></value>
        /// <returns>全点使用有り / 全点使用無し</returns>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 再入力が有効か
        /// </summary>
        /// <value></value>
        /// <returns>再入力可能か</returns>
        public override bool EnabledReentry
        {
            get { return true; }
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
        /// 算出データを追加する
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(Selrazo.Tims.ContAna.CalcPointInput.CalcPointInputTypeResult obj)
        {
            // Appends without any limit, unlike processes that replace an earlier pick, so every
            // accepted input adds to the point array.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 解析結果の入力が可能か調べます。
        /// </summary>
        /// <param name="obj"></param>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Both conditions must hold: first the base check, then membership of the candidate's
            // type in ElementList.
            if (!base.IsElementRecall(obj))
            {//引数の解析結果が、解析結果リストに登録されている場合
                return false;
            }

            return ElementList.Contains(obj.ElementRecallType);
        }
        
        /// <summary>
        /// 解析が実行可能か
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Builds the point array from the buffer on each read; one point is enough,
                // matching MinCount.
                Mzi.Calc2d.Element.IRPointArray2d cPointArray = CalcPointBuffer.GetCalcPoint();

                if (cPointArray.Length() >= 1)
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
                // Uses the same conversion as IsExecute, so Execute sees the points that made it
                // executable.
                Mzi.Calc2d.Element.IRPointArray2d cPointArray = CalcPointBuffer.GetCalcPoint();

                // The point is computed first; an overflow or underflow here stops before any
                // deviation work and is mapped in the catch below.
                Mzi.Calc2d.Element.Point2d cPointCalcResult = Mzi.Calc2d.Calc.Point.Point.Point_PointArray.Calc(cPointArray);

                Mzi.Calc2d.Calc.StandardDeviation.AxisDeviation oAxisDeviation = null;
                Mzi.Calc2d.Calc.StandardDeviation.Deviation cDeviation = null;
                // Copied into a local so that AutoDistinction can be resolved to X or Z for this
                // run without changing the stored condition.
                PointDirectionCalcCond.E_DirectionType eDeviationDirection = PointCalcCond.PointDirectionCalcCond.Type;

                // One point has no spread, so the deviation is 0 with min and max both set to the
                // point's coordinate on the deviation axis (X for X, otherwise Z). For example, a
                // single point (3, 5) gives (0.0, 3, 3) for X and (0.0, 5, 5) for Z.
                if (cPointArray.Length() == 1)
                {
                    double dValue = (eDeviationDirection == PointDirectionCalcCond.E_DirectionType.X) ? cPointArray[0].X : cPointArray[0].Z;
                    cDeviation = new Mzi.Calc2d.Calc.StandardDeviation.Deviation(0.0, dValue, dValue);
                }
                else
                {
                    // Reached only with two or more points; it yields X and Z deviations, each
                    // carrying its own min and max.
                    oAxisDeviation = Mzi.Calc2d.Calc.StandardDeviation.StandardDeviationPoint.Calc(cPointArray);
                    // In AutoDistinction mode the axis is chosen from the extent of the cloud. For X span 2
                    // and Z span 10, dXLength < dZLength picks X, the narrower spread. A tie picks
                    // Z.
                    if (eDeviationDirection == PointDirectionCalcCond.E_DirectionType.AutoDistinction)
                    {
                        double dXLength = Math.Abs(oAxisDeviation.X.Max - oAxisDeviation.X.Min);
                        double dZLength = Math.Abs(oAxisDeviation.Z.Max - oAxisDeviation.Z.Min);
                        if (dXLength < dZLength)
                        {
                            eDeviationDirection = PointDirectionCalcCond.E_DirectionType.X;
                        }
                        else
                        {
                            eDeviationDirection = PointDirectionCalcCond.E_DirectionType.Z;
                        }
                    }

                    // After resolution, anything other than X takes the Z deviation, including an
                    // explicit Z setting.
                    if (eDeviationDirection == PointDirectionCalcCond.E_DirectionType.X)
                    {
                        cDeviation = oAxisDeviation.X;
                    }
                    else
                    {
                        cDeviation = oAxisDeviation.Z;
                    }
                }
                // Average matches the type given to the base constructor; the chosen deviation is
                // stored together with the point.
                SetParameter(cPointCalcResult, cDeviation, E_PointParameterType.Average);
            }
            catch (Selrazo.Calc2d.Exception.TimsCalcException oTimsCalcException)
            {
                // Two families of codes are mapped. The point calculation's overflow and underflow
                // give E0110000 and E0110001, and the standard deviation's give E0110002 and
                // E0110003. Any other code leaves the key empty but is still rethrown as
                // TimsErrorException with the original exception passed along.
                string strErrKey = string.Empty;
                if (oTimsCalcException.ErrorCode.Equals(Selrazo.Calc2d.Calc.Point.Point.CalcPointErrorCode_Point.DataOverFlow))
                {
                    strErrKey = "E0110000";
                }
                else if (oTimsCalcException.ErrorCode.Equals(Selrazo.Calc2d.Calc.Point.Point.CalcPointErrorCode_Point.DataUnderFlow))
                {
                    strErrKey = "E0110001";
                }
                else if (oTimsCalcException.ErrorCode.Equals(Selrazo.Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Point.DataOverFlow))
                {//標準偏差計算処理のエラーコードを取り出してます
                    strErrKey = "E0110002";
                }
                else if (oTimsCalcException.ErrorCode.Equals(Selrazo.Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Point.DataUnderFlow))
                {//標準偏差計算処理のエラーコードを取り出してます
                    strErrKey = "E0110003";
                }
                throw new Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException(strErrKey, oTimsCalcException);
            }
        }

        /// <summary>
        /// 解析結果表示対象か
        /// </summary>
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            // A single prompt whatever the buffer holds, since points can keep being added.
            get { return "Res_CalcPointInput"; }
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
        /// 情報ログＩＤ
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0110000"; }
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
        /// 最低点数
        /// </summary>
        public int MinCount
        {
            // MinCount of 1 agrees with the threshold in IsExecute, and MaxCount of int.MaxValue
            // sets no upper bound on the group size.
            get { return 1; }
        }
        /// <summary>
        /// 最大点数
        /// </summary>
        public int MaxCount
        {
            get { return int.MaxValue; }
        }
        /// <summary>
        /// 判断したい要素のタイプ
        /// </summary>
        public Mzi.Calc2d.Calc.JudgeElement.ElementType JudgeElementType
        {
            get { return Calc2d.Calc.JudgeElement.ElementType.Point; }
        }
        #endregion

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607020100; }
        }

    }
}

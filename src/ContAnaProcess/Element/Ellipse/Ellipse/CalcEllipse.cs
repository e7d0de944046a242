/*
 * Fits an ellipse to points the user gathers for this analysis process. Each point passed to
 * AddCalcPoint is appended to the inherited CalcPointBuffer. IsExecute reports ready once the
 * buffer holds at least five points. Execute then reads the buffer, calls the Calc2d point-array
 * ellipse calculation and hands the fitted Ellipse2d to SetParameter. Error codes from the
 * calculation library are turned into message codes and rethrown as TimsErrorException. The
 * remaining members return fixed settings: accepted recall element types, display defaults, input
 * type, menu switches, resource keys and the icon.
 */
using System;
using System.Linq;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;

using Calc = Brasanor.Selrazo.Calc2d.Calc;
using Calc2d = Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse.Ellipse
{
    /// <summary>
    /// 計算-橢圓 執行處理 類別。
    /// </summary>
    /// <remarks>
    /// 計算-橢圓處理 執行類別。<br />
    /// </remarks>
    [Serializable]
    public class CalcEllipse : EllipseElement, IAICalcOneElementProcess
    {
        /// <summary>
        /// 產出ContAnaLabelElement的Process種類 此為橢圓。
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Ellipse; }
        }

        /// <summary>
        /// 計算-橢圓 建構式。
        /// </summary>
        /// <remarks>
        /// 計算-橢圓 建構式。<br />
        /// </remarks>
        public CalcEllipse()
            : base()
        {
            // These are the element types this process accepts for recall; IsElementRecall checks
            // membership with Contains, so the order of these adds does not matter.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }

        /// <summary>
        /// Display Visiable checkbox initial value
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Every one of the five display condition flags starts enabled.
                return new DisplayCondArray(true, true, true, true, true); //Enable all.
            }
        }

        /// <summary>
        /// Condition Panel prepare function.
        /// </summary>
        protected override CreateCondPanel EllipseCalcCondPanel
        {
            get
            {
                // A new panel is built on each call and filled from the EllipseCalcCond current at
                // that moment, so it reflects later condition changes rather than a snapshot.
                return new CreateCondPanel(
                    delegate()
                    {
                        CtlEllipseCalcCond ctl = new CtlEllipseCalcCond();
                        ctl.InitData(this.EllipseCalcCond);
                        return ctl;
                    });
            }
        }

        /// <summary>
        /// ContAnaProcessType
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Ellipse; }
        }

        /// <summary>
        /// multi-language resKey for ContAnaProcess Name
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Ellipse"; }
        }

        /// <summary>
        /// Icon
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return CalcEllipse.moIcon; }
        }

        /// <summary>
        /// 建立子連處理。
        /// </summary>
        /// <returns>建立的(連接)處理內容。</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Only a fresh instance is returned, with the constructor refilling ElementList;
            // buffered points and conditions are not carried over.
            return new CalcEllipse();
        }

        /// <summary>
        /// Enable for MenuItemCalcPoint
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 計算取得計算用的InputTypeInfo。
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // Form-scope input with all five boolean options switched on.
            get { return new InputTypeInfo(E_InputType.FormScope,
                                            true,
                                            true,
                                            true,
                                            true,
                                            true); }
        }

        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        public override bool EnabledReentry
        {
            get { return true; }
        }

        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        public override bool VisibleOrigin
        {
            get { return false; }
        }

        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Points are only appended here, with no count check; whether enough exist is decided
            // later by IsExecute.
            this.CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base rules are checked first and any rejection there returns false at once. Only
            // then is the type compared with ElementList, so a Circle process that passes the base
            // check is accepted, while a type not in the list is refused.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            return this.ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 執行處理判斷。
        /// </summary>
        /// <remarks>
        /// 執行處理判斷。<br />
        /// 若有計算資料則為goの状態。<br />
        /// </remarks>
        public override bool IsExecute
        {
            get
            {
                IRPointArray2d data = this.CalcPointBuffer.GetCalcPoint();

                // A general conic has five degrees of freedom, so five points is the fewest that
                // can fix an ellipse. For example, 4 buffered points gives false and 5 gives true.
                // This threshold must stay equal to MinCount.
                if (data.Length() >= 5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            } // get
        } // IsExecute

        /// <summary>
        /// 執行計算。
        /// </summary>
        /// <exception cref="TimsErrorException">
        /// 指定計算資料超過上限數、指定計算資料低於下限数、
        /// 可利用計算資料為零、未使用所有原點計算。
        /// </exception>
        protected override void Execute()
        {
            try
            {
                // The buffer is read again here rather than reusing the array read in IsExecute.
                IRPointArray2d data = this.CalcPointBuffer.GetCalcPoint();

                Ellipse2d result = Calc.Ellipse.Ellipse.Ellipse_PointArray.Calc(data);

                // SetParameter is reached only when the calculation returns without throwing.
                this.SetParameter(result);
            }
            catch (TimsCalcException ex)
            {
                //Exceptionをキャッチした場合、エラーコードを該当するMessageテーブル参照が可能に
                // して、外に送る。
                string errorCd = string.Empty;
                // Each of the four known calculation error codes maps to its own message code. Any
                // other TimsCalcException leaves errorCd at its initial value and is still
                // rethrown. Exceptions of other types are not caught and propagate unchanged.
                if (ex.ErrorCode.Equals(Calc.Ellipse.Ellipse.CalcEllipseErrorCode_Ellipse.DataOverFlow))
                {
                    errorCd = "E0112800";
                }
                else if (ex.ErrorCode.Equals(Calc.Ellipse.Ellipse.CalcEllipseErrorCode_Ellipse.DataUnderFlow))
                {
                    errorCd = "E0112801";
                }
                else if (ex.ErrorCode.Equals(Calc.Ellipse.Ellipse.CalcEllipseErrorCode_Ellipse.NoEffectData))
                {
                    errorCd = "E0112802";
                }
                else if (ex.ErrorCode.Equals(Calc.Ellipse.Ellipse.CalcEllipseErrorCode_Ellipse.NoCalc))
                {
                    errorCd = "E0112803";
                }

                // The original calculation exception is kept as the inner exception of the new
                // TimsErrorException.
                throw new TimsErrorException(errorCd, ex);
            }
        } // Execute

        /// <summary>
        /// Process Explanation Text resource acquicision Id.
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// 結果畫面的出力タイプ。
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        public override string InfoLogId
        {
            get { return "I0112800"; }
        }

        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        #region IAniCalcOneElementProcess メンバ

        /// <summary>
        /// This minimum matches the five-point check in IsExecute; changing one without the other
        /// makes them disagree.
        /// </summary>
        public int MinCount
        {
            get { return 5; }
        }

        public int MaxCount
        {
            // Int32.MaxValue puts no practical upper limit on the number of points.
            get { return Int32.MaxValue; }
        }

        public Calc.JudgeElement.ElementType JudgeElementType
        {
            get { return Calc2d.Calc.JudgeElement.ElementType.Ellipse; }
        }

        #endregion

        public override int HelpMapId
        {
            get
            {
                return 1607040600;
            }
        }
        
        /// <summary>
        /// The icon is loaded once per type, from an embedded resource named CalcEllipse.ico scoped
        /// to this class's namespace. The Icon property returns this same shared instance to every
        /// caller.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcEllipse), "CalcEllipse.ico");
    }
}

/*
 * Defines a pitch cross-angle process that works under a parent process. It gathers calculation
 * points through AddCalcPoint into CalcPointBuffer. It takes its form number and manager from
 * ParentProcess, and it previews Coord2CrossPoint as a single point. Execute is empty, and
 * IsExecute, the change, recalc and delete menu flags and element recall all report false, so its
 * work here is limited to gathering points and drawing the preview.
 */
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.Angle;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.PitchCrossAngle
{
    [System.Serializable]
    public class CalcPitchCrossAngle : CrossAngleElement
    {

        public override E_Type LabelType
        {
            get { return E_Type.PitchCrossAngle; }
        }

        public CalcPitchCrossAngle()
        {
        }

        /// <summary>
        /// Used when the process is created as a child, because FormNumber and ContAnaManager below
        /// read everything through ParentProcess.
        /// </summary>
        public CalcPitchCrossAngle(BaseContAnaProcess obj)
        {
            ParentProcess = obj;
        }

        protected override DisplayCondArray ElementDisplayEnabled
        {
            // A new array with all five flags false is built on each read, so changes a caller
            // makes to the returned object are not kept.
            get { return new DisplayCondArray(false, false, false, false, false); }
        }

        protected override bool IsRecalcCondVisible { get { return false; } }

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.PitchCrossAngle; }
        }

        public override string ResKeyContAnaProcessName
        {
            get { return "Res_PitchCrossAngle"; }
        }

        /// <summary>
        /// Loaded once for the type from the embedded icon resource that the Icon(Type, string)
        /// constructor finds relative to this class, and shared by every instance.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcPitchCrossAngle), "CalcPitchCrossAngle.ico");

        public override Icon Icon
        {
            get { return CalcPitchCrossAngle.moIcon; }
        }

        /// <summary>
        /// The new instance has no ParentProcess, unlike one built through the constructor that
        /// takes a parent.
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcPitchCrossAngle();
        }

        public override bool HasCalcPointInput { get { return true; } }

        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true);
            }
        }

        public override bool IsFormAllSelect { get { return true; } }

        public override bool EnabledReentry { get { return true; } }

        public override bool VisibleBeforeCalcResult { get { return false; } }

        public override bool VisibleOrigin { get { return false; } }

        /// <summary>
        /// Each call appends, so entering the same point twice adds it twice; no count or form is
        /// checked here.
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        public override bool IsChangeCalcCondMenu { get { return false; } }

        public override bool IsRecalcExecuteMenu { get { return false; } }

        public override bool IsDeleteCalcDataMenu { get { return false; } }

        public override bool IsExecute { get { return false; } }

        /// <summary>
        /// Empty, matching IsExecute returning false.
        /// </summary>
        protected override void Execute()
        {
        }

        public override string ExplanationResKey { get { return ""; } }

        public override int FormNumber
        {
            // Read straight from the parent with no null check, so it needs ParentProcess to be
            // set first or it throws NullReferenceException.
            get { return ParentProcess.FormNumber; }
        }

        /// <summary>
        /// Kept out of XML because it is taken from the parent on each read, and it yields null
        /// when no parent is set.
        /// </summary>
        [XmlIgnore]
        public override ContAnaManager ContAnaManager
        {
            get { return ParentProcess != null ? ParentProcess.ContAnaManager : null; }
        }

        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // The point size comes from the manager's element style and the colour from its common
            // preview setting, so every pitch cross-angle preview follows the manager-wide display
            // conditions.
            ContAnaPointStyle oPointStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.ElementPointStyle;
            oResultDrawControl.DrawFigurePoint(eLayer, Coord2CrossPoint, ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor, (float)oPointStyle.PointSize);
        }

        public override string InfoLogId { get { return ""; } }

        public override bool ProcessFormFixed { get { return false; } }

        protected override void RecalcCondTreeNode(System.Windows.Forms.TreeNode uRootNode)
        {
        }

        internal override bool IsRecalcManualInputAvailable { get { return false; } }

        public override int HelpMapId { get { return -1; } }
    }
}

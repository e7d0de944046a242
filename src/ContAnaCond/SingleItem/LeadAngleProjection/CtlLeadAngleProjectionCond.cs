/*
 * Edits lead angle projection conditions through a calculation-type combo box, lead angle, lead
 * length, a fit-to-lead-length checkbox, lead and diameter inputs. InitData keeps the condition
 * object, binds each input to it, and labels the diameter by tIsNut. Every input change runs
 * SetDisplay, which shows or hides the lead length inputs by CalcLeadType. It also locks Lead to
 * LeadLength when fitting is on, and then the base class raises UpdateConditionEvent. InitData has
 * to run before any handler fires, since the handlers read moProjectionCond.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection
{
    /// <summary>
    /// リード角表示用
    /// </summary>
    internal partial class CtlLeadAngleProjectionCond : CtlConditionview
    {
        /// <summary>
        /// Set only by InitData; CheckData and every display method read it.
        /// </summary>
        private LeadAngleProjectionCond moProjectionCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLeadAngleProjectionCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化用
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="tIsNut">ナットか？</param>
        internal void InitData(LeadAngleProjectionCond obj, bool tIsNut)
        {
            moProjectionCond = obj;

            Initialize(tIsNut);
        }

        /// <summary>
        /// チェック用
        /// </summary>
        internal void CheckData()
        {
            // Delegates validation to the condition object, so it works only after InitData.
            moProjectionCond.CheckData();
        }

        private void Initialize(bool tIsNut)
        {
            cboProjectionType.InitData(moProjectionCond.CheckProjectionType);
            ctlInputDoubleLeadAngle.InitData(moProjectionCond.CheckLeadAngle);
            ctlInputDoubleLeadLength.InitData(moProjectionCond.CheckLeadLength);
            chkFitLeadLength.InitData(moProjectionCond.CheckFitLeadLength);
            ctlInputDoubleLead.InitData(moProjectionCond.CheckLead);
            ctlInputDoubleDiameter.InitData(moProjectionCond.CheckDiameter);
            // One key labels both the field and its calculator, giving inside diameter for a nut
            // and outer diameter otherwise.
            string tResKey = string.Empty;

            if (tIsNut)
            {
                tResKey = "Res_InsideDiameter";
            }
            else
            {
                tResKey = "Res_OuterDiameter";
            }

            ctlInputDoubleDiameter.LabelResKey = tResKey;
            ctlInputDoubleDiameter.CalculatorResKey = tResKey;

            // Applies visibility and enabled state once, so the first layout matches the loaded
            // values.
            this.SetDisplay();
        }

        /// <summary>
        /// Shared handler for every input's change event. The display is updated first, so Lead is
        /// already synced when listeners are notified.
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            this.SetDisplay();
            this.OnUpdateCondition();
        }

        private void SetDisplay()
        {
            this.SetVisible();
            this.SetEnable();
        }

        private void SetVisible()
        {
            // Any CalcLeadType other than Groove or Circumference throws ArgumentException.
            switch (moProjectionCond.CalcLeadType)
            {
                case LeadAngleProjectionCond.E_CalcLeadType.Groove:
                    ctlInputDoubleLeadLength.Visible = true;
                    chkFitLeadLength.Visible = true;
                    break;
                case LeadAngleProjectionCond.E_CalcLeadType.Circumference:
                    ctlInputDoubleLeadLength.Visible = false;
                    chkFitLeadLength.Visible = false;
                    break;
                default:
                    throw new System.ArgumentException("program miss");
            }
        }

        private void SetEnable()
        {
            // For Circumference the fit checkbox is hidden and ignored, so the lead input stays
            // editable.
            if (moProjectionCond.CalcLeadType == LeadAngleProjectionCond.E_CalcLeadType.Circumference)
            {
                ctlInputDoubleLead.Enabled = true;
            }
            else
            {
                if (moProjectionCond.FitLeadLength)
                {
                    ctlInputDoubleLead.Enabled = false;
                    // With fitting on, Lead is overwritten from LeadLength; for example,
                    // LeadLength 12.5 makes Lead 12.5. The lead input is then rebound to show the
                    // new value.
                    moProjectionCond.Lead = moProjectionCond.LeadLength;
                    ctlInputDoubleLead.InitData(moProjectionCond.CheckLead);
                }
                else
                {
                    ctlInputDoubleLead.Enabled = true;
                }
            }
        }
    }
}

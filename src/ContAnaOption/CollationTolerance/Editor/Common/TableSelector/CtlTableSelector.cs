/*
 * Shows either the ISO 2768 selector or the custom-table selector, depending on which InitData
 * overload ran last, and hides the other. meToleranceType records that choice. SelectedTable and
 * SelectedCollection read from the matching child. Both children's OnTableChanged events are
 * raised again here with the child's original sender.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector
{
    public partial class CtlTableSelector : UserControl
    {
        /// <summary>
        /// Set only by the two InitData overloads. Before either runs, it holds the enum's default
        /// value.
        /// </summary>
        private E_ToleranceType meToleranceType;

        [Category("TimsEvent"), Description("本コントロールの普通公差テーブル選択が変更されたときに発生するイベントです。")]
        public event EventHandler OnTableChanged;

        public CtlTableSelector()
        {
            InitializeComponent();
        }

        internal void InitData(ToleranceCond oToleranceCond)
        {
            this.meToleranceType = E_ToleranceType.Custom;

            this.ctlCustom.InitData(oToleranceCond.CustomToleranceTablesList);

            // Hiding the unused child lets the FlowLayoutPanel lay out only the visible one.
            this.ctlISO2768.Visible = false;
            this.ctlCustom.Visible = true;
        }

        internal void InitData(ToleranceGradeCond oToleranceGradeCond)
        {
            this.meToleranceType = E_ToleranceType.ISO2768;

            this.ctlISO2768.InitData(oToleranceGradeCond);

            this.ctlISO2768.Visible = true;
            this.ctlCustom.Visible = false;
        }

        internal ToleranceTable SelectedTable
        {
            get
            {
                switch (this.meToleranceType)
                {
                    case E_ToleranceType.ISO2768: return this.ctlISO2768.SelectedTable;
                    case E_ToleranceType.Custom: return this.ctlCustom.SelectedTable;
                    // Reached only when meToleranceType is neither ISO2768 nor Custom.
                    default: throw new ArgumentException("Invalid E_ToleranceType");
                }
            }
        }

        internal ToleranceCollection SelectedCollection(E_ToleranceLengthType eLengthType)
        {
            ToleranceTable oTable = this.SelectedTable;

            switch (this.meToleranceType)
            {
                case E_ToleranceType.ISO2768:
                    // The grade and chamfer choice travels through the ToleranceGradeCond that
                    // ctlISO2768 was initialised with.
                    return oTable.GetToleranceList(eLengthType, this.ctlISO2768.ToleranceGradeCond);

                case E_ToleranceType.Custom:
                    // Custom tables ignore the grade and chamfer settings here: a fixed Grade_fH
                    // with chamfer Disable is always passed.
                    return oTable.GetToleranceList(eLengthType, E_ToleranceGrade.Grade_fH, E_ToleranceChamferLength.Disable);

                default: throw new ArgumentException("Invalid E_ToleranceType");
            }
        }

        private void ctlISO2768_OnTableChanged(object sender, EventArgs e)
        {
            // コントロールの呼び出し元に対してイベント発生通知
            if (this.OnTableChanged != null)
            {
                this.OnTableChanged(sender, e);
            }
        }

        private void ctlCustom_OnTableChanged(object sender, EventArgs e)
        {
            // コントロールの呼び出し元に対してイベント発生通知
            if (this.OnTableChanged != null)
            {
                this.OnTableChanged(sender, e);
            }
        }
    }
}

/*
 * Lets the user pick an ISO 2768 tolerance grade and chamfer-length type from two combo boxes, and
 * tells its owner when either changes. InitData must run first. It loads the default ISO 2768
 * table, keeps the caller's ToleranceGradeCond and fills both combo boxes from it. Only after that
 * do the SelectedIndexChanged handlers raise OnTableChanged.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector
{
    public partial class CtlISO2768 : UserControl
    {
        private ToleranceTable moToleranceTable;
        private ToleranceGradeCond moToleranceGradeCond;
        /// <summary>
        /// Stays false until both combo boxes have been filled in InitData, so index changes raised
        /// while filling them are not passed on to the owner.
        /// </summary>
        private bool mtComboBoxInitialized;

        /// <summary>
        /// The table comes from a new default ContAnaOptionCond, not from the combo boxes. The
        /// chosen grade and chamfer type reach callers only through ToleranceGradeCond.
        /// </summary>
        internal ToleranceTable SelectedTable { get { return this.moToleranceTable; } }
        internal ToleranceGradeCond ToleranceGradeCond { get { return this.moToleranceGradeCond; } }

        [Category("TimsEvent"), Description("本コントロールの普通公差テーブル選択が変更されたときに発生するイベントです。")]
        public event EventHandler OnTableChanged;

        public CtlISO2768()
        {
            InitializeComponent();
        }

        internal void InitData(Data.ToleranceGradeCond oToleranceGradeCond)
        {
            this.moToleranceTable = ContAnaOptionCond.NewDefault().ToleranceCond.Iso2768ToleranceTables;

            this.moToleranceGradeCond = oToleranceGradeCond;
            this.cboCollationToleranceGrade.InitData(this.moToleranceGradeCond.CheckEnumToleranceGrade);
            this.cboCollationToleranceChamferLengthType.InitData(this.moToleranceGradeCond.CheckEnumToleranceChamferLength);

            this.mtComboBoxInitialized = true;
        }

        private void cboCollationToleranceGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.mtComboBoxInitialized)
            {
                // 未初期化時は値渡ししない
                return;
            }

            // コントロールの呼び出し元に対してイベント発生通知
            if (this.OnTableChanged != null)
            {
                // The sender is passed through unchanged, so listeners receive the combo box that
                // changed rather than this control.
                this.OnTableChanged(sender, e);
            }
        }

        private void cboCollationToleranceChamferLengthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.mtComboBoxInitialized)
            {
                // 未初期化時は値渡ししない
                return;
            }

            // コントロールの呼び出し元に対してイベント発生通知
            if (this.OnTableChanged != null)
            {
                this.OnTableChanged(sender, e);
            }
        }
    }
}

/*
 * Edits surface calculation conditions with three controls: an X-axis calculation range input, a
 * checkbox that chooses whether the range is set by arc length, and an arc-length input. The plain
 * Init methods load only the range, hide the arc controls and shrink this control to the range
 * input. The Arc variants load all three values and enable the arc-length input only while the
 * checkbox is checked. Changes to any of the three controls go through CondChange, which applies
 * that enable rule again and raises CondChangeEvent to the parent view.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    /// <summary>
    /// CtlCalcSurfConditionview で使用する計算条件コントロールです。
    /// </summary>
    public partial class CtlCalcSurfDataCond : UserControl
    {
        /// <summary>
        /// データの初期化処理
        /// </summary>
        public CtlCalcSurfDataCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 計算パラメータ設定処理です。
        /// </summary>
        /// <param name="oCalcSurfDataCond">計算用パラメータ</param>
        public void InitData(CalcSurfDataCond oCalcSurfDataCond)
        {
            // The range value comes from CheckCalcScope; the arc values are left unloaded in this
            // mode.
            this.ctlXAxisDirCalcRange.InitData(oCalcSurfDataCond.CheckCalcScope);
            this.chkCalcRangeSetLengthArc.Visible = false;
            this.ctlArc.Visible = false;
            // The size is the range input's margin box, so the hidden arc controls leave no empty
            // space. For example, margins of 3 around the designer height of 34 give a height of
            // 40.
            this.Height = this.ctlXAxisDirCalcRange.Margin.Top + this.ctlXAxisDirCalcRange.Height + this.ctlXAxisDirCalcRange.Margin.Bottom;
            this.Width = this.ctlXAxisDirCalcRange.Margin.Left + this.ctlXAxisDirCalcRange.Width + this.ctlXAxisDirCalcRange.Margin.Right;
        }

        /// <summary>
        /// 計算条件パラメータ表示設定処理(計算範囲 ディメンションなど)
        /// </summary>
        /// <param name="oCalcSurfDataCond">計算用パラメータ</param>
        public void InitDataCalcScopeVisible(CalcSurfDataCond oCalcSurfDataCond)
        {
            // Tab stop is off here, while the Arc variant turns it on.
            this.TabStop = false;
            // When UseCalcScope is false, the range input is hidden rather than loaded.
            if (oCalcSurfDataCond.UseCalcScope)
            {
                this.ctlXAxisDirCalcRange.InitData(oCalcSurfDataCond.CheckCalcScope);
            }
            else
            {
                this.ctlXAxisDirCalcRange.Visible = false;
            }
            this.chkCalcRangeSetLengthArc.Visible = false;
            this.ctlArc.Visible = false;
            // The size still comes from the range input even when it is hidden, so the control
            // keeps that footprint.
            this.Height = this.ctlXAxisDirCalcRange.Margin.Top + this.ctlXAxisDirCalcRange.Height + this.ctlXAxisDirCalcRange.Margin.Bottom;
            this.Width = this.ctlXAxisDirCalcRange.Margin.Left + this.ctlXAxisDirCalcRange.Width + this.ctlXAxisDirCalcRange.Margin.Right;
        }

        /// <summary>
        /// 円弧設定を利用した計算パラメータ設定処理(ラフネスプロファイル)
        /// </summary>
        /// <param name="oCalcSurfDataCond">計算用パラメータ</param>
        public void InitDataArc(CalcSurfDataCond oCalcSurfDataCond)
        {
            // The range value is loaded even when UseCalcScope disables the input, so the stored
            // value stays visible.
            this.ctlXAxisDirCalcRange.Enabled = oCalcSurfDataCond.UseCalcScope;
            this.ctlXAxisDirCalcRange.InitData(oCalcSurfDataCond.CheckCalcScope);
            this.chkCalcRangeSetLengthArc.InitData(oCalcSurfDataCond.CheckUseArc);
            this.ctlArc.InitData(oCalcSurfDataCond.CheckArc);

            // This must run after the checkbox is loaded, so that Checked reflects the new value.
            // This method does not resize the control, so the control keeps its current size.
            this.ctlArc.Enabled = this.chkCalcRangeSetLengthArc.Checked;
        }

        /// <summary>
        /// 円弧設定を利用した計算条件パラメータ表示設定処理(計算範囲 ラフネスプロファイルなど)
        /// </summary>
        /// <param name="oCalcSurfDataCond">計算用パラメータ</param>
        public void InitDataArcCalcScopeVisible(CalcSurfDataCond oCalcSurfDataCond)
        {
            this.TabStop = true;
            if (oCalcSurfDataCond.UseCalcScope)
            {
                this.ctlXAxisDirCalcRange.InitData(oCalcSurfDataCond.CheckCalcScope);
            }
            else
            {
                this.ctlXAxisDirCalcRange.Visible = false;
            }
            this.chkCalcRangeSetLengthArc.InitData(oCalcSurfDataCond.CheckUseArc);
            this.ctlArc.InitData(oCalcSurfDataCond.CheckArc);

            // The arc-length input's enabled state follows the checkbox that was just loaded.
            this.ctlArc.Enabled = this.chkCalcRangeSetLengthArc.Checked;

        }

        /// <summary>
        /// 計算範囲条件パラメータ表示設定処理(ラフネスプロファイル)
        /// </summary>
        /// <param name="tValue">表示設定</param>
        public void CalcScopeVisibled(bool tValue)
        {
            // Despite the name, this changes Enabled, not Visible. It can override the
            // UseCalcScope-based state set by InitDataArc.
            this.ctlXAxisDirCalcRange.Enabled = tValue;
        }

        /// <summary>
        /// 条件変更発生時の処理です。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CondChange(object sender, EventArgs e)
        {
            // This runs for text edits too, so the arc input always tracks the checkbox.
            this.ctlArc.Enabled = this.chkCalcRangeSetLengthArc.Checked;

            // The event may have no subscribers. The original sender is passed on, so handlers see
            // the inner control as sender.
            if (CondChangeEvent != null)
            {
                CondChangeEvent(sender, e);
            }
        }
    }
}

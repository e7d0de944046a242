/*
 * Shows a LineCalcCond on a panel of child condition controls. InitData hands each sub-condition
 * of the object to the matching child. A change of the line-geometry radio selection switches
 * whether the draw-calc-scope checkbox can be used, enabling it only for the line-segment type.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 線の条件Condition画面
    /// </summary>
    public partial class CtlLineCalcCond : CtlLineCalcCondBase
    {
        public CtlLineCalcCond()
        {
            // InitializeComponent creates every child control and attaches the SelectedChanged
            // handler, so it has to run before InitData touches any child field.
            InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        /// <param name="obj">LineCalcCondオブジェクト</param>
        public override void InitData(LineCalcCond obj)
        {
            // The two radio-button children take only the CheckType of their condition, while the
            // other children receive the whole sub-condition object; obj, LineGeometricCond and
            // LineCalcMethodCond must be non-null or the member access throws.
            this.ctlLineGeometricRadioButton.InitData(obj.LineGeometricCond.CheckType);    
            this.ctlLineCalcMethodRadioButton.InitData(obj.LineCalcMethodCond.CheckType);
            this.ctlAbnormalRemoveCond.InitData(obj.AbnormalRemoveCond);
            this.ctlMaxMinCond.InitData(obj.MaxMinCond);
            this.ctlAutoExpansionCond.InitData(obj.AutoExpansionCond);
            this.ctlAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
            this.chkLineDrawCalcScope.InitData(obj.CheckLineDrawCalcScope);
        }

        public override void ApplyData()
        {
        }

        /// <summary>
        /// 線の幾何条件が｢線分｣ならば、［計算範囲を線分で表示］チェックボックスを
        /// 選択可能となるように変更する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlLineGeometricRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            // The cast assumes sender is the geometry radio button, the only control this handler
            // is attached to; every type other than LineSegment disables the checkbox, and the
            // handler only sets Enabled, leaving the checkbox value as it is.
            if (((CtlLineGeometricRadioButton)sender).SelectValue
                != LineGeometricCond.E_LineType.LineSegment)
            {
                this.chkLineDrawCalcScope.Enabled = false;
            }
            else
            {
                this.chkLineDrawCalcScope.Enabled = true;
            }
        }
    }
}

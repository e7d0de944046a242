/*
 * Shows a cylinder-data import condition as a checkbox, a unit combo box and a radius input, and
 * enables the two inputs only while the checkbox is checked. InitData binds each input to a check
 * value of the condition object. It then runs the checkbox handler once so that the enabled state
 * matches the loaded value.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// シリンダデータ取込み条件コントロールクラスです
    /// </summary>
    public partial class CtlCylinderDataImportCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlCylinderDataImportCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">シリンダデータ取込み条件</param>
        public void InitData(CylinderDataImportCond obj)
        {
            this.chkCylinderDataImport.InitData(obj.CheckCylinderDataImport);
            this.ctlXInputUnit.InitData(obj.CheckXInputUnit);
            this.ctlRadiusValue.InitData(obj.CheckRadiusValue);
            // The handler is called directly so the enabled state follows the loaded value whether
            // or not loading raised CheckedChanged.
            this.chkCylinderDataImport_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 取込みする時だけX入力単位と半径を操作可能にします。
        /// </summary>
        private void chkCylinderDataImport_CheckedChanged(object sender, EventArgs e)
        {
            // When unchecked, the unit and radius stay visible but cannot be edited.
            this.ctlXInputUnit.Enabled = this.chkCylinderDataImport.Checked;
            this.ctlRadiusValue.Enabled = this.chkCylinderDataImport.Checked;
        }
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.ResourceKeyConst;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData
{
    partial class FrmInterpolationDataCond
    {
        private System.ComponentModel.IContainer components = null;
        private CtlInterpolationDataCond ctlInterpolationDataCond;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlInterpolationDataCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData.CtlInterpolationDataCond();
            this.SuspendLayout();
            // 
            // ctlInterpolationDataCond
            // 
            this.ctlInterpolationDataCond.Location = new System.Drawing.Point(15, 12);
            this.ctlInterpolationDataCond.Name = "ctlInterpolationDataCond";
            this.ctlInterpolationDataCond.Size = new System.Drawing.Size(180, 204);
            this.ctlInterpolationDataCond.TabIndex = 0;
            // 
            // FrmInterpolationDataCond
            // 
            this.ClientSize = new System.Drawing.Size(253, 273);
            this.Controls.Add(this.ctlInterpolationDataCond);
            this.HelpButtonVisible = true;
            this.MapId = 1611070400;
            this.Name = "FrmInterpolationDataCond";
            this.ResKey = "Res_InterpolationDataCond";
            this.Text = "データ補間";
            this.Controls.SetChildIndex(this.ctlInterpolationDataCond, 0);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector
{
    partial class CtlTableSelector
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel = new System.Windows.Forms.FlowLayoutPanel();
            this.ctlISO2768 = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector.CtlISO2768();
            this.ctlCustom = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector.CtlCustom();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel.Controls.Add(this.ctlISO2768);
            this.Panel.Controls.Add(this.ctlCustom);
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(800, 40);
            this.Panel.TabIndex = 0;
            // 
            // ctlISO2768
            // 
            this.ctlISO2768.Location = new System.Drawing.Point(3, 3);
            this.ctlISO2768.Name = "ctlISO2768";
            this.ctlISO2768.Size = new System.Drawing.Size(227, 38);
            this.ctlISO2768.TabIndex = 0;
            this.ctlISO2768.OnTableChanged += new System.EventHandler(this.ctlISO2768_OnTableChanged);
            // 
            // ctlCustom
            // 
            this.ctlCustom.Location = new System.Drawing.Point(3, 47);
            this.ctlCustom.Name = "ctlCustom";
            this.ctlCustom.Size = new System.Drawing.Size(600, 38);
            this.ctlCustom.TabIndex = 1;
            this.ctlCustom.OnTableChanged += new System.EventHandler(this.ctlCustom_OnTableChanged);
            // 
            // CtlTableSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Panel);
            this.Name = "CtlTableSelector";
            this.Size = new System.Drawing.Size(800, 40);
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel Panel;
        private CtlISO2768 ctlISO2768;
        private CtlCustom ctlCustom;
    }
}

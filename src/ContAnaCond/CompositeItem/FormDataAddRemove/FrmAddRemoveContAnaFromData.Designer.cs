namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove {
  partial class FrmAddRemoveContAnaFromData {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.ctlAddRemoveContAnaFormData1 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove.CtlAddRemoveContAnaFormData();
      this.SuspendLayout();
      // 
      // ctlAddRemoveContAnaFormData1
      // 
      this.ctlAddRemoveContAnaFormData1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctlAddRemoveContAnaFormData1.Location = new System.Drawing.Point(0, 0);
      this.ctlAddRemoveContAnaFormData1.Name = "ctlAddRemoveContAnaFormData1";
      this.ctlAddRemoveContAnaFormData1.Size = new System.Drawing.Size(884, 495);
      this.ctlAddRemoveContAnaFormData1.TabIndex = 0;
      this.ctlAddRemoveContAnaFormData1.TabStop = false;
      // 
      // FrmAddRemoveContAnaFromData
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(884, 551);
      this.Controls.Add(this.ctlAddRemoveContAnaFormData1);
      this.HelpButtonVisible = true;
      this.MapId = 1609000000;
      this.Name = "FrmAddRemoveContAnaFromData";
      this.ResKey = "Res_AddRemoveContAnaFormData";
      this.Text = "FrmAddRemoveContAnaFromData";
      this.Controls.SetChildIndex(this.ctlAddRemoveContAnaFormData1, 0);
      this.ResumeLayout(false);

    }

    #endregion

    private CtlAddRemoveContAnaFormData ctlAddRemoveContAnaFormData1;
  }
}

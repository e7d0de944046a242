namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
  partial class CtlResultDispSettingsPanel
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
      this.grpAnaResultDispSetting = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
      this.lblCalcResultDispSet = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
      this.tlpJudgement = new System.Windows.Forms.TableLayoutPanel();
      this.lblFontColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
      this.lblNG = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
      this.lblClassification = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
      this.ctlNG = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
      this.grpAnaResultDispSetting.SuspendLayout();
      this.tlpJudgement.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpAnaResultDispSetting
      // 
      this.grpAnaResultDispSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpAnaResultDispSetting.Controls.Add(this.lblCalcResultDispSet);
      this.grpAnaResultDispSetting.Controls.Add(this.tlpJudgement);
      this.grpAnaResultDispSetting.Location = new System.Drawing.Point(8, 15);
      this.grpAnaResultDispSetting.Name = "grpAnaResultDispSetting";
      this.grpAnaResultDispSetting.ResKey = "Res_ContAnaResultDispSetting";
      this.grpAnaResultDispSetting.Size = new System.Drawing.Size(557, 115);
      this.grpAnaResultDispSetting.TabIndex = 11;
      this.grpAnaResultDispSetting.TabStop = false;
      this.grpAnaResultDispSetting.Text = "輪郭解析結果の表示設定";
      // 
      // lblCalcResultDispSet
      // 
      this.lblCalcResultDispSet.AutoSize = true;
      this.lblCalcResultDispSet.Location = new System.Drawing.Point(17, 24);
      this.lblCalcResultDispSet.Name = "lblCalcResultDispSet";
      this.lblCalcResultDispSet.ResKey = "Res_CalcResultDispSet_Explanation";
      this.lblCalcResultDispSet.Size = new System.Drawing.Size(172, 12);
      this.lblCalcResultDispSet.TabIndex = 11;
      this.lblCalcResultDispSet.Text = "計算結果の表示条件を設定します";
      // 
      // tlpJudgement
      // 
      this.tlpJudgement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpJudgement.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
      this.tlpJudgement.ColumnCount = 2;
      this.tlpJudgement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
      this.tlpJudgement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
      this.tlpJudgement.Controls.Add(this.lblFontColor, 1, 0);
      this.tlpJudgement.Controls.Add(this.lblNG, 0, 1);
      this.tlpJudgement.Controls.Add(this.lblClassification, 0, 0);
      this.tlpJudgement.Controls.Add(this.ctlNG, 1, 1);
      this.tlpJudgement.Location = new System.Drawing.Point(18, 39);
      this.tlpJudgement.Name = "tlpJudgement";
      this.tlpJudgement.RowCount = 2;
      this.tlpJudgement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpJudgement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpJudgement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpJudgement.Size = new System.Drawing.Size(228, 62);
      this.tlpJudgement.TabIndex = 10;
      // 
      // lblFontColor
      // 
      this.lblFontColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblFontColor.AutoSize = true;
      this.lblFontColor.Location = new System.Drawing.Point(110, 10);
      this.lblFontColor.Name = "lblFontColor";
      this.lblFontColor.ResKey = "Res_FontColor";
      this.lblFontColor.Size = new System.Drawing.Size(50, 12);
      this.lblFontColor.TabIndex = 12;
      this.lblFontColor.Text = "フォント色";
      // 
      // lblNG
      // 
      this.lblNG.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblNG.AutoSize = true;
      this.lblNG.Location = new System.Drawing.Point(4, 41);
      this.lblNG.Name = "lblNG";
      this.lblNG.ResKey = "Res_NG";
      this.lblNG.Size = new System.Drawing.Size(21, 12);
      this.lblNG.TabIndex = 2;
      this.lblNG.Text = "NG";
      // 
      // lblClassification
      // 
      this.lblClassification.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblClassification.AutoSize = true;
      this.lblClassification.Location = new System.Drawing.Point(4, 10);
      this.lblClassification.Name = "lblClassification";
      this.lblClassification.ResKey = "Res_Classification";
      this.lblClassification.Size = new System.Drawing.Size(29, 12);
      this.lblClassification.TabIndex = 0;
      this.lblClassification.Text = "種別";
      // 
      // ctlNG
      // 
      this.ctlNG.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.ctlNG.BackColor = System.Drawing.Color.Black;
      this.ctlNG.Location = new System.Drawing.Point(129, 36);
      this.ctlNG.Name = "ctlNG";
      this.ctlNG.Size = new System.Drawing.Size(75, 22);
      this.ctlNG.TabIndex = 14;
      this.ctlNG.UseVisualStyleBackColor = false;
      // 
      // CtlResultDispSettingsPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.grpAnaResultDispSetting);
      this.Name = "CtlResultDispSettingsPanel";
      this.Size = new System.Drawing.Size(573, 344);
      this.Load += new System.EventHandler(this.CtlResultDispSettingsPanel_Load);
      this.grpAnaResultDispSetting.ResumeLayout(false);
      this.grpAnaResultDispSetting.PerformLayout();
      this.tlpJudgement.ResumeLayout(false);
      this.tlpJudgement.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpAnaResultDispSetting;
    private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCalcResultDispSet;
    private System.Windows.Forms.TableLayoutPanel tlpJudgement;
    private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblFontColor;
    private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblNG;
    private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblClassification;
    private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor ctlNG;
  }
}

using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc{
partial class CtlRecalcCond {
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

  #region コンポーネント デザイナで生成されたコード

  /// <summary> 
  /// デザイナ サポートに必要なメソッドです。
  /// このメソッドの内容をコード エディタで変更しないでください。
  /// </summary>
  private void InitializeComponent() {
    this.chkDoReCalculation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
    this.ctlRecalcMessage = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
    this.lblRecalcDiscription = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
    this.chkDoReCalcDispSetRevival = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
    this.SuspendLayout();
    // 
    // chkDoReCalculation
    // 
    this.chkDoReCalculation.Location = new System.Drawing.Point(3, 3);
    this.chkDoReCalculation.Name = "chkDoReCalculation";
    this.chkDoReCalculation.ResKey = "Res_DoReCalculation";
    this.chkDoReCalculation.Size = new System.Drawing.Size(418, 27);
    this.chkDoReCalculation.TabIndex = 0;
    this.chkDoReCalculation.Text = "再計算時にマニュアルで計算点を入力する";
    this.chkDoReCalculation.UseVisualStyleBackColor = true;
    // 
    // ctlRecalcMessage
    // 
    this.ctlRecalcMessage.AcceptsReturn = true;
    this.ctlRecalcMessage.CanResizeHeight = false;
    this.ctlRecalcMessage.Location = new System.Drawing.Point(3, 54);
    this.ctlRecalcMessage.Multiline = true;
    this.ctlRecalcMessage.Name = "ctlRecalcMessage";
    this.ctlRecalcMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
    this.ctlRecalcMessage.Size = new System.Drawing.Size(517, 246);
    this.ctlRecalcMessage.TabIndex = 2;
    // 
    // lblRecalcDiscription
    // 
    this.lblRecalcDiscription.Location = new System.Drawing.Point(3, 33);
    this.lblRecalcDiscription.Name = "lblRecalcDiscription";
    this.lblRecalcDiscription.ResKey = "Res_RecalcDiscription";
    this.lblRecalcDiscription.Size = new System.Drawing.Size(418, 18);
    this.lblRecalcDiscription.TabIndex = 1;
    this.lblRecalcDiscription.Text = "マニュアル入力画面に表示するコメント";
    this.lblRecalcDiscription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // chkDoReCalcDispSetRevival
    // 
    this.chkDoReCalcDispSetRevival.Location = new System.Drawing.Point(5, 301);
    this.chkDoReCalcDispSetRevival.Name = "chkDoReCalcDispSetRevival";
    this.chkDoReCalcDispSetRevival.ResKey = "Res_DoReCalcDispSetRevival";
    this.chkDoReCalcDispSetRevival.Size = new System.Drawing.Size(495, 27);
    this.chkDoReCalcDispSetRevival.TabIndex = 3;
    this.chkDoReCalcDispSetRevival.Text = "マニュアル入力画面で輪郭形状の表示設定を再現する";
    this.chkDoReCalcDispSetRevival.UseVisualStyleBackColor = true;
    // 
    // CtlRecalcCond
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.Controls.Add(this.chkDoReCalcDispSetRevival);
    this.Controls.Add(this.lblRecalcDiscription);
    this.Controls.Add(this.ctlRecalcMessage);
    this.Controls.Add(this.chkDoReCalculation);
    this.Name = "CtlRecalcCond";
    this.Size = new System.Drawing.Size(523, 333);
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  #endregion

  private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkDoReCalculation;
  private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString ctlRecalcMessage;
  private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblRecalcDiscription;
  private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkDoReCalcDispSetRevival;
}
}

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDimensionLine
{
  partial class CtlElementCollationDimensionLineCond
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
      this.ctlCollationDimensionLineArray = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineArray.CtlCollationDimensionLineArray();
      this.SuspendLayout();
      // 
      // ctlCollationDimensionLineArray
      // 
      this.ctlCollationDimensionLineArray.AutoSize = true;
      this.ctlCollationDimensionLineArray.Location = new System.Drawing.Point(0, 0);
      this.ctlCollationDimensionLineArray.Name = "ctlCollationDimensionLineArray";
      this.ctlCollationDimensionLineArray.Size = new System.Drawing.Size(769, 423);
      this.ctlCollationDimensionLineArray.TabIndex = 0;
      // 
      // CtlElementCollationDimensionLineCond
      // 
      this.Controls.Add(this.ctlCollationDimensionLineArray);
      this.Name = "CtlElementDimensionLineCond";
      this.Size = new System.Drawing.Size(788, 460);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineArray.CtlCollationDimensionLineArray ctlCollationDimensionLineArray;
  }
}

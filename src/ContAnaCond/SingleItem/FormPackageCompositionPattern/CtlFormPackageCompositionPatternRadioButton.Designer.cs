namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern
{
    /// <summary>
    /// 形状一括合成パターン
    /// </summary>
    partial class CtlFormPackageCompositionPatternRadioButton
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CtlFormPackageCompositionPatternRadioButton
            //
            this.Name = "CtlFormPackageCompositionPatternRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

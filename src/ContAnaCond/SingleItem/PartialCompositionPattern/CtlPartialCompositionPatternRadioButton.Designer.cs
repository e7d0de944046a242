namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern
{
    /// <summary>
    /// 部分合成パターン
    /// </summary>
    partial class CtlPartialCompositionPatternRadioButton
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
            // CtlPartialCompositionPatternRadioButton
            //
            this.Name = "CtlPartialCompositionPatternRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

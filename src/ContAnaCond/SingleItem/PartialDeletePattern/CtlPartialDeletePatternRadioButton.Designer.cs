namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern
{
    /// <summary>
    /// 部分削除パターン
    /// </summary>
    partial class CtlPartialDeletePatternRadioButton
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
            // CtlPartialDeletePatternRadioButton
            //
            this.Name = "CtlPartialDeletePatternRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCompositionPattern
{
    /// <summary>
    /// 形状合成パターン
    /// </summary>
    partial class CtlFormCompositionRadioButton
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
            // CtlFormCompositionRadioButton
            //
            this.Name = "CtlFormCompositionRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

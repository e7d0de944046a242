namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType
{
    /// <summary>
    /// スムージング種類
    /// </summary>
    partial class CtlSmoothingTypeRadioButton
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
            // CtlSmoothingTypeRadioButton
            //
            this.Name = "CtlSmoothingTypeRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

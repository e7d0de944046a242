namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis
{
    /// <summary>
    /// 直線の基準軸
    /// </summary>
    partial class CtlLineReferenceAxisRadioButton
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
            // CtlLineReferenceAxisRadioButton
            //
            this.Name = "CtlLineReferenceAxisRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

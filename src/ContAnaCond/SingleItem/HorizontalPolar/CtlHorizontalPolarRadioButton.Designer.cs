namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar
{
    /// <summary>
    /// 水平極表示の方向
    /// </summary>
    partial class CtlHorizontalPolarRadioButton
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
            // CtlHorizontalPolarRadioButton
            //
            this.Name = "CtlHorizontalPolarRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

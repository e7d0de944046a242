namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod
{
    /// <summary>
    /// 投影方法
    /// </summary>
    partial class CtlProjectionMethodRadioButton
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
            // CtlProjectionMethodRadioButton
            //
            this.Name = "CtlProjectionMethodRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

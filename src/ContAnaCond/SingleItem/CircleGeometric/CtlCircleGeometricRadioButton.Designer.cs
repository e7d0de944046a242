namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric
{
    /// <summary>
    /// 円の幾何形状
    /// </summary>
    partial class CtlCircleGeometricRadioButton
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
            // CtlCircleGeometricRadioButton
            //
            this.Name = "CtlCircleGeometricRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

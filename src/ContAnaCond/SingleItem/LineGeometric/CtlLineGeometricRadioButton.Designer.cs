namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric
{
    /// <summary>
    /// 直線の幾何形状
    /// </summary>
    partial class CtlLineGeometricRadioButton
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
            // CtlLineGeometricRadioButton
            //
            this.Name = "CtlLineGeometricRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

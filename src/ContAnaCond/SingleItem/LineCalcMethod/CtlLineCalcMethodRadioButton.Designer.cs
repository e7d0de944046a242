namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod
{
    /// <summary>
    /// 直線算出方法
    /// </summary>
    partial class CtlLineCalcMethodRadioButton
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
            // CtlLineCalcMethodRadioButton
            //
            this.Name = "CtlLineCalcMethodRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit
{
    /// <summary>
    /// 長さ単位
    /// </summary>
    partial class CtlLengthUnitRadioButton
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
            // CtlLengthUnitRadioButton
            //
            this.Name = "CtlLengthUnitRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

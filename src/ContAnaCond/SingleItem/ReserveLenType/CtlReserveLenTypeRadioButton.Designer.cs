namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReserveLenType
{
    /// <summary>
    /// 自動設定の外側・内側
    /// </summary>
    partial class CtlReserveLenTypeRadioButton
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
            // CtlReserveLenTypeRadioButton
            //
            this.Name = "CtlReserveLenTypeRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

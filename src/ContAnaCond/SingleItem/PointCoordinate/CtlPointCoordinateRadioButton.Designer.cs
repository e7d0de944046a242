namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointCoordinate
{
    /// <summary>
    /// 点座標
    /// </summary>
    partial class CtlPointCoordinateRadioButton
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
            // CtlPointCoordinateRadioButton
            //
            this.Name = "CtlPointCoordinateRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

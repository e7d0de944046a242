namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType
{
    /// <summary>
    /// CADファイル形式
    /// </summary>
    partial class CtlCadFileTypeRadioButton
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
            // CtlCadFileTypeRadioButton
            //
            this.Name = "CtlCadFileTypeRadioButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

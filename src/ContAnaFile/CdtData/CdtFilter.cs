namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData
{
    /// <summary>CdtData extended file</summary>
    public class CdtFilter : Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter
    {
        /// <summary>constructor</summary>
        public CdtFilter() { }

        /// <summary>Resource file's string key of extended filter</summary>
        public string Description { get { return "Res_ContAnaOldFormDataFilter"; } }

        /// <summary>extension (do not use "."）</summary>
        /// <remarks>always return default extension</remarks>
        /// <remarks>It is used when a file preservation dialog is initialized.</remarks>
        public string Extension { get { return "cdt"; } }
    }
}

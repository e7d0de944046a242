namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData
{
    /// <summary>NomData extended file</summary>
    public class NomFilter : Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter
    {
        /// <summary>constructor</summary>
        public NomFilter() { }

        /// <summary>Resource file's string key of extended filter</summary>
        public string Description { get { return "Res_ContAnaNomFilter"; } }

        /// <summary>extension (do not use "."）</summary>
        /// <remarks>always return default extension</remarks>
        /// <remarks>It is used when a file preservation dialog is initialized.</remarks>
        public string Extension { get { return "nom"; } }
    }
}

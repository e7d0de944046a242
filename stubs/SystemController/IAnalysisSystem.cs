// Stand-in for the host program's SystemController (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;

namespace Brasanor.Selrazo.Tims.SystemController
{
    /// <summary>
    /// Analysis system plugged into the host
    /// </summary>
    public interface IAnalysisSystem
    {
        /// <summary>Whether data is being transferred</summary>
        bool TransferData { get; set; }
        /// <summary>Readers of the system's files</summary>
        List<IFormDataReader> FormDataReader();
        /// <summary>Makes the general setting info</summary>
        void SetGeneralInfo();
        /// <summary>New translated form data</summary>
        IFormDataTranslate NewFormDataTranslate();
        /// <summary>New translated form data of dual data</summary>
        IFormDataTranslate NewFormDataTranslateDual();
        /// <summary>New translated form data of dual data along a line</summary>
        IFormDataTranslate NewFormDataTranslateDualLine();
        /// <summary>New translated form data of dual data along a circle</summary>
        IFormDataTranslate NewFormDataTranslateDualCircle();
        /// <summary>New cut surface connection</summary>
        IConnectCutSurface3dfData NewConnectCutSurface3dfData();
    }
}

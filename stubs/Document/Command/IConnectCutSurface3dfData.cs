// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.Path;

namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Cut surface of 3D data connected to a contour process
    /// </summary>
    public interface IConnectCutSurface3dfData
    {
        /// <summary>Form data using the cut</summary>
        IFormData Form { set; }
        /// <summary>Kind of cut</summary>
        E_CutSurface3dfType CutSurface3dfType { set; }
        /// <summary>Resource key of the last error</summary>
        string ErrorMessageResKey { get; }
        /// <summary>Measuring date</summary>
        DateTime MeasDate { get; }
        /// <summary>Points of the cut</summary>
        IRPointArray2d PointArray2d { get; }
        /// <summary>Detail rows of the process</summary>
        DataDetailListCollection ProcessDetail { get; }
        /// <summary>Cuts; false on error</summary>
        bool ProcessCalc();
        /// <summary>Shows the process condition; the command, null when cancelled</summary>
        IUndoCommand ShowProcessCond();
        /// <summary>Updates the condition</summary>
        void UpdateCond();
        /// <summary>Copies another cut</summary>
        void Copy(IConnectCutSurface3dfData oSource);
        /// <summary>Saves into the document stream</summary>
        void DocSave(DocStreamController oStreamCont, string sSavePath);
        /// <summary>Loads from the document stream</summary>
        void DocLoad(DocStreamController oStreamCont, string sLoadPath);
    }
}

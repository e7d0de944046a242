// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.IO;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.CadConvert.CadException;
using Brasanor.Selrazo.CadConvert.Common;
using Brasanor.Selrazo.CadConvert.Common.ProgressDialog;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.CadConvert.CadFileReader.Main.ReaderException
{
    /// <summary>
    /// Converts the lines and arcs of a DXF or IGES file into a profile of points (mm) with evaluation directions.
    /// </summary>
    public partial class CadFileConvertReader
    {
        private volatile bool mtStop;

        /// <summary>
        /// Raised as reading goes on, with the share done (0 to 100).
        /// </summary>
        public event EventHandler<CadProgressDialogEventArgs> OnProgressPerform;

        /// <summary>
        /// Asks a running conversion to stop; it ends with CadConvertStopException.
        /// </summary>
        public void StopConvert()
        {
            this.mtStop = true;
        }

        /// <summary>
        /// Reads a file, projects its elements onto the profile plane (eProjection named XY, XZ, YX, YZ, ZX or ZY:
        /// the first axis becomes X, the second Z), scales inch files (eLengthUnit named Inch) to mm, joins the
        /// elements, divides them by the conditions and gives each point its evaluation direction.
        /// </summary>
        public PFEvalPointArray2d CadConvert(string sPath, E_FileType eFileType, Enum eLengthUnit, Enum eProjection, ReadConvCond oCond)
        {
            this.mtStop = false;
            List<CadElement> loRead;
            try
            {
                loRead = eFileType == E_FileType.DXF ? DxfFileReader.Read(sPath, this.Progress) : IgesFileReader.Read(sPath, this.Progress);
            }
            catch (Exception oEx) when (oEx is IOException || oEx is UnauthorizedAccessException || oEx is ArgumentException || oEx is NotSupportedException)
            {
                throw new CadConvertReadException(E_CadConvertErrorCode.FileAccess, oEx.Message, oEx);
            }
            if (loRead.Count == 0)
            {
                throw new CadConvertReadException(E_CadConvertErrorCode.NoElement, "The file holds no line or arc.", null);
            }

            string lsProjection = eProjection.ToString().ToUpperInvariant();
            int liX = "XYZ".IndexOf(lsProjection[0]);
            int liZ = "XYZ".IndexOf(lsProjection[lsProjection.Length - 1]);
            double ldScale = string.Equals(eLengthUnit.ToString(), "Inch", StringComparison.OrdinalIgnoreCase) ? 25.4 : 1.0;
            List<CadElement> loProjected = loRead.ConvertAll(o => o.Project(liX, liZ, ldScale));

            List<double[]> loPoints = CadPointMaker.Divide(CadPointMaker.Join(loProjected, oCond.IsConnectReadOrder), oCond);
            List<double[]> loDirections = CadPointMaker.Directions(loPoints, oCond.DirCond != null && oCond.DirCond.ToString() == "Left");
            PFEvalPointArray2d loResult = new PFEvalPointArray2d(loPoints.Count);
            for (int i = 0; i < loPoints.Count; i++)
            {
                loResult[i] = new PFEvalPoint2d(loPoints[i][0], loPoints[i][1], new Vector2d(loDirections[i][0], loDirections[i][1]));
            }
            return loResult;
        }

        /// <summary>
        /// Reports progress and stops when asked to.
        /// </summary>
        private void Progress(int iValue)
        {
            if (this.mtStop)
            {
                throw new CadConvertStopException();
            }
            EventHandler<CadProgressDialogEventArgs> loHandler = this.OnProgressPerform;
            if (loHandler != null)
            {
                loHandler(this, new CadProgressDialogEventArgs(Math.Min(Math.Max(iValue, 0), 100)));
            }
        }
    }
}

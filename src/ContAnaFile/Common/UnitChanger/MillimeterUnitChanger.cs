/*
 * Converts each imported value from millimetres to micrometres through UnitChangeFunction.MMToUM,
 * so 1.5 mm becomes 1500 μm. ImportDataFileRead and CalypsoDataFileRead call it once per selected
 * field.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.UnitChanger
{
    /// <summary>ミリ変換</summary>
    /// <remarks>変換形式 1mm-1000μm</remarks>
    public class MillimeterUnitChanger : IFileImportUnitChanger
    {
        /// <summary>単位変換を行う</summary>
        /// <seealso cref="IFileImportUnitChanger.UnitChange"/>
        /// <param name="dPoint">該当の値</param>
        /// <returns>変換後の値</returns>
        public double UnitChange(double dPoint)
        {
            return Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitChangeFunction.MMToUM(dPoint);
        }
    }
}

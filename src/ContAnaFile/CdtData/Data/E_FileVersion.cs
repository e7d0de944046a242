/*
 * Three file versions in ascending order, with default values 0, 1 and 2.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data
{
    public enum E_FileVersion
    {
        /// <summary>1.00</summary>
        V100,
        /// <summary>2.00</summary>
        V200,
        /// <summary>2.01</summary>
        V201
    }
}

// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing.Drawing2D;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a line type (dash style).
    /// </summary>
    [Serializable]
    public class CheckEnumLineType : CheckEnum<DashStyle>
    {
        /// <summary>For XmlSerializer.</summary>
        public CheckEnumLineType()
        {
        }

        /// <summary>Holds eData.</summary>
        public CheckEnumLineType(DashStyle eData)
            : base(eData)
        {
        }
    }
}

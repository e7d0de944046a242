using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>
    /// 照合・許容値定数部品
    /// </summary>
    public class CollationToleranceConst
    {
        /// <summary>
        /// 照合・許容値
        /// </summary>
        public class Length
        {
            /// <summary>
            /// 入力可能な最大文字数
            /// </summary>
            public const int iMaxInputNumber = 7;

            /// <summary>
            /// 入力可能文字位置
            /// </summary>
            public const int iMaxInputPosition = 4;
        }
    }
}

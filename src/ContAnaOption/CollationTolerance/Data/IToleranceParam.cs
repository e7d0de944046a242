using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>
    /// 許容差設定パラメータ
    /// </summary>
    public interface IToleranceParam
    {
        /// <summary>
        /// 演算条件
        /// </summary>
        CalcCollationCond CalcCollationCond { get; }

        /// <summary>
        /// 出力条件
        /// </summary>
        OutputCond OutputCond { get; }

        /// <summary>
        /// 演算種類
        /// </summary>
        E_CollationType CollationType { get; }

        /// <summary>
        /// 公差設定 種類
        /// </summary>
        E_ToleranceLengthType ToleranceLengthType { get; }
    }
}

/*
 * Row of straightness and parallelism tolerance columns that builds one column per entry in the
 * tolerance list, using CtlStraightnessColumn as the template.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Straightness
{
    /// <summary>
    /// 真直度・平行度の呼び長さ区分行の部品クラスです。区分の数は公差リストの数のままです。
    /// </summary>
    public class CtlStraightnessRow : CtlRow
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oList">照合・許容値のリスト</param>
        /// <param name="bReadOnly">読み取り専用フラグ</param>
        internal void InitData(ToleranceCollection oList, bool bReadOnly)
        {
            // The new CtlStraightnessColumn serves as the column template, with the list count as
            // the column count.
            this.InitData(oList, new CtlStraightnessColumn(), oList.Count, bReadOnly);
            // The count is set again to the list size; for example, a list of 4 gives 4 columns.
            this.ChengeColumnsCount(oList.Count);
        }
    }
}

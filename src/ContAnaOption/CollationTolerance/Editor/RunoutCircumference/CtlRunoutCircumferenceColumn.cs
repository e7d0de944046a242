/*
 * Tolerance column that reuses the straightness column's layout and behaviour, with a single upper
 * limit. It overrides only the tolerance kind, so InitData sets LengthType to RunoutCircumference,
 * and the factory.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Straightness;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.RunoutCircumference
{
    /// <summary>
    /// 円周振れ １カラム分の部品クラスです。真直度と同じく上限値だけを持ちます。
    /// </summary>
    public class CtlRunoutCircumferenceColumn : CtlStraightnessColumn
    {
        /// <summary>
        /// このカラムが設定する公差の種別
        /// </summary>
        protected override E_ToleranceLengthType ColumnLengthType
        {
            // Read by the base InitData before the upper-limit check object is taken from the
            // item.
            get { return E_ToleranceLengthType.RunoutCircumference; }
        }

        /// <summary>
        /// 新規オブジェクトの生成
        /// </summary>
        /// <returns>IColumn</returns>
        public override IColumn NewInstance()
        {
            // Overridden so that columns created from this template are runout columns rather than
            // straightness columns.
            return new CtlRunoutCircumferenceColumn();
        }
    }
}

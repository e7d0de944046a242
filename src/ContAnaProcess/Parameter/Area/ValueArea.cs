/*
 * Area parameter whose value is held by a CheckDoubleAreaFull checker and drawn with a
 * fixed-position dimension. No collation condition is given to the base, so collation
 * initialization does nothing.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Area;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Area
{
    /// <summary>
	/// パラメータ　面積
	/// </summary>
    [Serializable]
    public class ValueArea : ParameterValue
    {
        #region メソッド
        /// <summary>
		/// コンストラクタ
		/// </summary>
        public ValueArea()
            : base(new CheckDoubleAreaFull(0), "Res_Area", new DimensionLineCond(), null, new DimensionLineDrawFixedPosition())
		{
		}


        /// <summary>
		/// <see cref="ParameterBase.Value.ParameterBase.InitCollationInfo"/>
		/// </summary>
		public override void InitCollationInfo()
        {
        }

        /// <summary>
        /// <see cref="ParameterDimensionLine.ToleranceLengthType"/>
        /// </summary>
		public override E_ToleranceLengthType ToleranceLengthType
        {
            // None: no tolerance length type applies to an area value.
            get { return E_ToleranceLengthType.None; }
        }

        /// <summary>
        /// 公差計算用データ取得
        /// </summary>
        public override double OperationData
        {
            get
            {
                // Tolerance calculations read Actual converted through
                // ContAnaUnitTool.UMtoMMorInch, not through UnitManager as the angle parameters
                // do.
                return ContAnaUnitTool.UMtoMMorInch(Actual);
            }
        }
        #endregion
    }
}

using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValueLen パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueLen : ParameterDimension
    {
        /// <summary>
        /// ValueLen パラメータのコンストラクタです。
        /// </summary>
        public ValueLen()
            : base("Res_Distance", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }

        
    }
}

using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis
{
    /// <summary>
    /// [Z] Z位置[mm]測定データクラス
    /// </summary>
    [Serializable]
    public class ValueZ : ParameterZ
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueZ()
            : base("Res_Z", new DimensionLineCond(), new CalcCollationCondZ(), new DimensionLineDrawZ())
        { }

        #endregion
    }
}

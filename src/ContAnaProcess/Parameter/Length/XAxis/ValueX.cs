using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis
{
    /// <summary>
    /// [X] X位置[mm]測定データクラス
    /// </summary>
    [Serializable]
    public class ValueX : ParameterX
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueX()
            : base("Res_X", new DimensionLineCond(), new CalcCollationCondX(), new DimensionLineDrawX())
        { }

        #endregion
    }
}

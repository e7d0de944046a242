using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis
{
    /// <summary>
    /// m_ValueCoordinateZ　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueCoordinateZ : ParameterZ
    {
        /// <summary>
        /// m_ValueCoordinateZ パラメータのコンストラクタです。
        /// </summary>
        public ValueCoordinateZ()
            : base("Res_Z", null, new CalcCollationCondZ(), null)
        {
            //none
        }

        /// <summary>
        /// パラメータ表示領域の表示可否を取得します（読取専用）。
        /// </summary>
        public override bool ParamAreaVisible
        {
            //パラメータ表示領域は可視とする
            get { return true; }
        }
    }
}

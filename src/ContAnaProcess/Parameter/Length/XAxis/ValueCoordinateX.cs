using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis
{
    /// <summary>
    /// m_ValueCoordinateX　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueCoordinateX : ParameterX
    {
        /// <summary>
        /// m_ValueCoordinateX パラメータのコンストラクタです。
        /// </summary>
        public ValueCoordinateX()
            : base("Res_X", null, new CalcCollationCondX(), null)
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

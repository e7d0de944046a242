using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// m_ValueCoordinateAngle　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueCoordinateAngle : ParameterAngle
    {
        /// <summary>
        /// m_ValueCoordinateAngle パラメータのコンストラクタです。
        /// </summary>
        public ValueCoordinateAngle()
            : base("Res_Angle", null, new CalcCollationCondAngle(), null)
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

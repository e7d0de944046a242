using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation
{
    /// <summary>
    /// m_ValueOperationResult パラメータクラスです。
    /// </summary>
    [Serializable]
    public class ValueOperationResult : ParameterOperation
    {
        /// <summary>
        /// m_ValueOperationResult パラメータのコンストラクタです。
        /// </summary>
        public ValueOperationResult()
            : base("Res_Result")
        {
            //none
        }
    }
}

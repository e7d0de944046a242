using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation
{
    /// <summary>
    /// 取得データの算術値(sum)の計算クラスのモデル
    /// </summary>
    [Serializable]
    public class ValueOperationSum : ParameterOperation
    {
        /// <summary>Constructor</summary>
        public ValueOperationSum()
            : base("Res_Sum")
        {
        }
    }


    /// <summary>
    /// 取得データの算術値(Average)の計算クラスのモデル
    /// </summary>
    [Serializable]
    public class ValueOperationAverage : ParameterOperation
    {
        /// <summary>Constructor</summary>
        public ValueOperationAverage()
            : base("Res_Average")
        {
        }
    }


    /// <summary>
    /// 取得データの算術値(Max)の計算クラスのモデル
    /// </summary>
    [Serializable]
    public class ValueOperationMax : ParameterOperation
    {
        /// <summary>Constructor</summary>
        public ValueOperationMax()
            : base("Res_CalculatorMax")
        {
        }
    }




    /// <summary>
    /// 取得データの算術値(Min)の計算クラスのモデル
    /// </summary>
    [Serializable]
    public class ValueOperationMin : ParameterOperation
    {
        /// <summary>Constructor</summary>
        public ValueOperationMin()
            : base("Res_CalculatorMin")
        {
        }
    }




    /// <summary>
    /// 取得データの算術値(Std)の計算クラスのモデル
    /// </summary>
    [Serializable]
    public class ValueOperationStd : ParameterOperation
    {
        /// <summary>Constructor</summary>
        public ValueOperationStd()
            : base("Res_StandardDeviation")
        {
        }
    }


}

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CalcPointInputCond
{
    /// <summary>
    /// 計算点入力条件で使うリソースID
    /// </summary>
    public static class ResID
    {
        /// <summary>
        /// リソースキー（キー名がそのままリソースIDになる）
        /// </summary>
        public static class E_ResID
        {
            /// <summary>計算条件</summary>
            public const string Res_CalculationCond = "Res_CalculationCond";

            /// <summary>計算点入力</summary>
            public const string Res_CalcPointInput = "Res_CalcPointInput";
        }
    }
}

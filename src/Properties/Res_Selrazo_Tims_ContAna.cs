namespace Brasanor.Selrazo.Tims
{
    /// <summary>
    /// ContAna のメッセージ・文字列のリソースキー一覧。値はキー名そのもので、
    /// 表示文字列は ResManager がキーから引く。
    /// </summary>
    public static class Res_Selrazo_Tims_ContAna
    {
        /// <summary>リソースキー E0118100</summary>
        public const string E0118100 = "E0118100";
        /// <summary>リソースキー E0118101</summary>
        public const string E0118101 = "E0118101";
        /// <summary>リソースキー E0118102</summary>
        public const string E0118102 = "E0118102";
        /// <summary>リソースキー E0118103</summary>
        public const string E0118103 = "E0118103";
        /// <summary>リソースキー E0118104</summary>
        public const string E0118104 = "E0118104";
        /// <summary>リソースキー E0130030</summary>
        public const string E0130030 = "E0130030";
        /// <summary>リソースキー E0130031</summary>
        public const string E0130031 = "E0130031";
        /// <summary>リソースキー E0130032</summary>
        public const string E0130032 = "E0130032";
        /// <summary>リソースキー E0130033</summary>
        public const string E0130033 = "E0130033";
        /// <summary>リソースキー E0130034</summary>
        public const string E0130034 = "E0130034";
        /// <summary>リソースキー E0130035</summary>
        public const string E0130035 = "E0130035";
        /// <summary>リソースキー I0118100</summary>
        public const string I0118100 = "I0118100";
        /// <summary>リソースキー I0127100</summary>
        public const string I0127100 = "I0127100";
        /// <summary>リソースキー Res_FormDataDetail</summary>
        public const string Res_FormDataDetail = "Res_FormDataDetail";
        /// <summary>リソースキー Res_SelectCreateScope</summary>
        public const string Res_SelectCreateScope = "Res_SelectCreateScope";
        /// <summary>リソースキー Res_SetCenterPoint</summary>
        public const string Res_SetCenterPoint = "Res_SetCenterPoint";
        /// <summary>リソースキー Res_TransferPolar</summary>
        public const string Res_TransferPolar = "Res_TransferPolar";
    }
}

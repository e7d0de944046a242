namespace Brasanor.Selrazo.Tims
{
    /// <summary>
    /// ContAna のリソースキー（メッセージID・文字列キー）。各キーの値はキー名そのもの
    /// </summary>
    public static class Res_Selrazo_Tims_ContAna
    {
        /// <summary>E0118100</summary>
        public static string E0118100 => nameof(E0118100);

        /// <summary>E0118101</summary>
        public static string E0118101 => nameof(E0118101);

        /// <summary>E0118102</summary>
        public static string E0118102 => nameof(E0118102);

        /// <summary>E0118103</summary>
        public static string E0118103 => nameof(E0118103);

        /// <summary>E0118104</summary>
        public static string E0118104 => nameof(E0118104);

        /// <summary>E0130030</summary>
        public static string E0130030 => nameof(E0130030);

        /// <summary>E0130031</summary>
        public static string E0130031 => nameof(E0130031);

        /// <summary>E0130032</summary>
        public static string E0130032 => nameof(E0130032);

        /// <summary>E0130033</summary>
        public static string E0130033 => nameof(E0130033);

        /// <summary>E0130034</summary>
        public static string E0130034 => nameof(E0130034);

        /// <summary>E0130035</summary>
        public static string E0130035 => nameof(E0130035);

        /// <summary>I0118100</summary>
        public static string I0118100 => nameof(I0118100);

        /// <summary>I0127100</summary>
        public static string I0127100 => nameof(I0127100);

        /// <summary>Res_FormDataDetail</summary>
        public static string Res_FormDataDetail => nameof(Res_FormDataDetail);

        /// <summary>Res_SelectCreateScope</summary>
        public static string Res_SelectCreateScope => nameof(Res_SelectCreateScope);

        /// <summary>Res_SetCenterPoint</summary>
        public static string Res_SetCenterPoint => nameof(Res_SetCenterPoint);

        /// <summary>Res_TransferPolar</summary>
        public static string Res_TransferPolar => nameof(Res_TransferPolar);
    }
}

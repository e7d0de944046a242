using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// ステップの指定
    /// </summary>
    internal enum E_AutoCoordSysControlWizardStep
    {
        /// <summary>
        /// 基準点重ね合せ
        /// </summary>
        [EnumResKey("基準点重ね合せ",   "Res_BasisPointAdjust")]
        BasisPoint,

        /// <summary>
        /// 基準線傾き合せ
        /// </summary>
        [EnumResKey("基準線傾き合せ",   "Res_BasisLineAdjust")]
        BasisLine,

        /// <summary>
        /// ベストフィット
        /// </summary>
        [EnumResKey("ベストフィット",   "Res_Fitting")]
        BestFit
    }
}

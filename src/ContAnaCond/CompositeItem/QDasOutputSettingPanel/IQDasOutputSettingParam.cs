using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel
{
    /// <summary>
    /// QDas出力設定画面パラメータインターフェース
    /// </summary>
    interface IQDasOutputSettingParam
    {
        /// <summary>
        /// QDas出力設定画面より取得したパラメータ
        /// </summary>
        QDasParamItem QDasParamItem { get; set; }
    }
}

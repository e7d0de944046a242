namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>
    /// インポート座標変換インターフェイス
    /// </summary>
    public interface IFileImportUnitChanger
    {
        /// <summary>
        /// 測定単位に変換する
        /// </summary>
        /// <param name="dPoint"></param>
        /// <returns></returns>
        double UnitChange(double dPoint);
    }
}

using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// xml保存用のインターフェース
    /// </summary>
    public interface IFormProcessDataCont : IFormProcessData
    {
        /// <summary>
        /// 対象のデータ名
        /// </summary>
        string TargetDataName { get; }
        /// <summary>
        /// 結果表示のための加工したデータ
        /// </summary>
        /// <returns>結果表示のための加工</returns>
        DataDetailListCollection ProcessHeaderDetail();
    }
}

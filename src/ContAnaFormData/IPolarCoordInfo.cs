using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// 測定/解析/手動作成FormData共通のポーラー情報アクセスインターフェイス
    /// </summary>
    public interface IPolarCoordInfo
    {
        /// <summary>
        /// ポーラー情報取得
        /// </summary>
        PolarCoordinateInfo PolarCoordinateInfo { get;}
        /// <summary>
        /// ポーラー作成IsPolarData取得
        /// </summary>
        bool IsPolarData { get;}
    }
}

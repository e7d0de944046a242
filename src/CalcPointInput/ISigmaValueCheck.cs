namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 計測点をシグマチェックするインターフェイス
    /// </summary>
    public interface ISigmaValueCheck
    {
        /// <summary>
        /// XZ値を指定し、判定を返すメソッド
        /// </summary>
        /// <param name="dX">X値</param>
        /// <param name="dZ">Z値</param>
        /// <returns>【true】X値Z値が除去範囲に含まれる。【false】除去範囲に含まれない</returns>
        bool IsInJudge(double dX, double dZ);
    }
}

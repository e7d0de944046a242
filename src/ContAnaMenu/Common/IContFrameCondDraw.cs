namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common
{
    /// <summary>
    /// 解析条件の基準面・重心トレースドロー条件の管理
    /// </summary>
    public interface IContFrameCondDraw
    {
        /// <summary>
        /// 変数のコピー
        /// </summary>
        /// <param name="oSrc">コピー元</param>
        void Copy(IContFrameCondDraw oSrc);
    }
}

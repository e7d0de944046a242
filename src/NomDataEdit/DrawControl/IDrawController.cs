using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// 描画を制御
    /// </summary>
    public interface IDrawController
    {
        /// <summary>
        /// 画像を取得
        /// </summary>
        Image Image { get; }

        /// <summary>
        /// データのアクティブ領域を取得
        /// </summary>
        Rectangle ActiveBounds { get; }
    }
}

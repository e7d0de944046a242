using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    /// <summary>
    /// 描画アイテム
    /// </summary>
    public interface IDrawItem
    {
        /// <summary>
        /// 描画する
        /// </summary>
        /// <param name="oContext">描画コントロール</param>
        void Draw(IDrawControl oContext);

        /// <summary>
        /// 描画アイテムが更新したかどうか
        /// </summary>
        /// <returns>
        /// trueの場合は、更新した。
        /// falseの場合は、更新されていない。
        /// </returns>
        bool CheckUpdates();
    }
}

/*
 * Lets a menu item report, through one query, whether it should currently be enabled.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    public interface IStateEnable
    {
        /// <summary>
        /// Enableの状態かどうかを取得
        /// </summary>
        /// <returns>true、false</returns>
        bool IsStateEnable();
    }
}

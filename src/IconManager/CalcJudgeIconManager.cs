/*
 * Maps calculation states of a process, and judgment states of a parameter, to icons stored in the
 * project resources. Each method is a switch on its enum. A state without an assigned icon,
 * including any value not named in the switch, returns null instead of an icon.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.IconManager
{
    /// <summary>
    /// 演算状態／判断状態のアイコン取得クラス。
    /// </summary>
    internal static class CalcJudgeIconManager
    {
        /// <summary>
        /// 演算状態に対応するICONの取得。
        /// </summary>
        /// <param name="eStatus">演算状態。</param>
        /// <returns>アイコン。</returns>
        internal static Icon GetProcessImage(E_ProcessCondition eStatus)
        {
            switch (eStatus)
            {
                case E_ProcessCondition.None:
                    return Properties.Resources.None;
                case E_ProcessCondition.Ok:
                    return Properties.Resources.Ok;
                // Collation success shares the Ok icon, so it looks the same as a plain Ok.
                case E_ProcessCondition.CollationOk:
                    return Properties.Resources.Ok;
                case E_ProcessCondition.CollationError:
                    return Properties.Resources.CollationError;
                // Calculation errors use the generic Error icon, while collation errors have their
                // own icon.
                case E_ProcessCondition.CalcError:
                    return Properties.Resources.Error;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 判定状態に対応するICONの取得。
        /// </summary>
        /// <param name="eStatus">判定状態。</param>
        /// <returns>アイコン。</returns>
        internal static Icon GetParameterImage(E_ParameterCondition eStatus)
        {
            switch (eStatus)
            {
                // A parameter with no judgment state gets no icon, just like an unlisted value.
                case E_ParameterCondition.None:
                    return null;
                case E_ParameterCondition.Ok:
                    return Properties.Resources.Ok;
                case E_ParameterCondition.Error:
                    return Properties.Resources.CollationError;
                default:
                    return null;
            }
        }
    }
}

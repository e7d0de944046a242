/*
 * Exposes the state a point-input process reports: its process kind, whether it runs, its input
 * type and a set of flags, all read-only except the point buffer.
 */
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    public interface IContAnaProcessCalcPointInput
    {
        #region プロパティ

        /// <summary>
        /// The only settable member, so the point buffer can be replaced from outside.
        /// </summary>
        CalcPointBuffer CalcPointBuffer { get; set; }

        /// <summary>
        /// プロセスモードの取得
        /// </summary>
        E_ContAnaProcessType ProcessType { get; }

        /// <summary>
        /// プロセスの実行値OnまたはOFF
        /// </summary>
        bool IsProcessExec { get; }

        InputTypeInfo InputTypeInfo { get;}

        bool IsFormAllSelect { get; }
        bool IsDetail { get; }
        bool DetailOnOff { get; }
        bool IsMove { get; }
        bool IsCalcPointUndo { get; }
        bool IsExecute { get; }
        bool EnabledReentry { get; }
        bool VisibleBeforeCalcResult { get; }
        bool VisibleOrigin { get; }

        #endregion プロパティ
    }
}

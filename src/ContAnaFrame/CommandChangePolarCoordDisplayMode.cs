/*
 * Switches the ContAna frame's display to polar coordinates by handing PolarCoord to the base
 * display-mode command. Undo only writes a debug log entry and restores no earlier mode.
 */
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    ///  「極座標表示に切り替え」コマンド
    /// </summary>
    public class CommandChangePolarCoordDisplayMode : CommandChangeDisplayMode
    {
        /// <summary>
        /// One logger per class, named from the declaring type.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">コンテナ</param>
        public CommandChangePolarCoordDisplayMode(FrameContAna oFrame)
            : base(oFrame, E_ContAnaCoordinateMode.PolarCoord)
        {
        }

        /// <summary>
        /// 戻し処理
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
        }
    }
}

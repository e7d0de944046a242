/*
 * Wraps a BestFitResult as event data so a best-fit outcome can be passed to event handlers; the
 * constructor keeps the reference it is given and the read-only property returns that same
 * reference, null included.
 */
using System;using System.Collections.Generic;

using Brasanor.Selrazo.Calc2d.PFEval.Element;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// ベストフィットのEventArgsクラス
    /// </summary>
    internal class BestFitProgEventArgs : EventArgs
    {
        // ベストフィット結果
        private BestFitResult moBestFitResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oResult">ベストフィットの結果</param>
        internal BestFitProgEventArgs(BestFitResult oResult)
        {
            moBestFitResult = oResult;
        }

        /// <summary>
        /// ベストフィットの結果を返す
        /// </summary>
        internal BestFitResult BestFitResult
        {
            get { return moBestFitResult; }
        }
    }
}

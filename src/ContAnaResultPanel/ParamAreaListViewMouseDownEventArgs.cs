/*
 * Event data for a mouse press on the parameter area's ListView. It carries the raw mouse
 * arguments together with the result-parameter data of the row involved, both fixed at
 * construction.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// ParamAreaのListviewのMouseDownイベント用
    /// </summary>
    public class ParamAreaListViewMouseDownEventArgs : EventArgs
    {
        readonly MouseEventArgs moMouseEventArgs;
        /// <summary>
        /// MouseEventArgs
        /// </summary>
        public MouseEventArgs MouseEventArgs {
            get { return moMouseEventArgs; }
        }

        readonly ResultParamDataEventArgs moResultParamDataEventArgs;
        /// <summary>
        /// ResultParamDataEventArgs
        /// </summary>
        public ResultParamDataEventArgs ResultParamDataEventArgs {
            get { return moResultParamDataEventArgs; }
        }

        /// <summary>
        /// ParamAreaのListviewのMouseDownイベント用
        /// </summary>
        /// <param name="oMouseEventArgs"></param>
        /// <param name="oResultParamDataEventArgs"></param>
        public ParamAreaListViewMouseDownEventArgs(MouseEventArgs oMouseEventArgs, ResultParamDataEventArgs oResultParamDataEventArgs ) 
        {
            // Both values are stored as passed, including null, and are exposed read-only.
            moMouseEventArgs = oMouseEventArgs;
            moResultParamDataEventArgs = oResultParamDataEventArgs;
        }
    }
}

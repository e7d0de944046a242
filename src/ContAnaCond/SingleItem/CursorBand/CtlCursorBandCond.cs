/*
 * Fills a vertical and a horizontal cursor-band input from a CursorBandCond and relays text edits
 * as a ChangeTextEvent. The designer wires the TextChange of both inputs to OnTextChange, so one
 * event covers either field.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand
{
    public partial class CtlCursorBandCond : UserControl
    {
        #region イベント

        /// <summary>
        /// テキスト変更時のイベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeTextEvent;

        #endregion

        #region コンストラクタ

        public CtlCursorBandCond
            ()
        {
            InitializeComponent();
        }

        #endregion

        #region インターフェース

        public void InitData
            (
                CursorBandCond obj
            )
        {
            this.ctlCheckDoubleVerticalCursor.InitData(obj.CheckVerticalCursor);
            this.ctlCheckDoubleHorizontalCursor.InitData(obj.CheckHorizontalCursor);
        }

        #endregion

        #region private メソッド

        /// <summary>
        /// テキスト変更時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextChange
            (
                object sender,
                EventArgs e
            )
        {
            //イベント発火
            if (ChangeTextEvent != null)
            {
                // Subscribers get this control as sender and EventArgs.Empty, so they cannot tell
                // which input changed; the null check above skips raising when nobody has
                // subscribed.
                ChangeTextEvent(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}

/*
 * Base for condition editing panels. Derived controls call OnUpdateCondition after a setting
 * changes, which raises UpdateConditionEvent to any subscribers. The IEventCancellation members
 * and ChangeControlEnabled are empty virtual hooks that derived panels may override.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    /// <summary>
    /// CtlConditionviewの基本クラス
    /// </summary>
    public partial class CtlConditionview : UserControl, IEventCancellation
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CtlConditionview()
        {
            // The constructor is protected, so only derived panels can be created.
            InitializeComponent();
        }

        #region 条件設定変更イベント
        /// <summary>
        /// 条件設定変更イベント
        /// </summary>
        public event EventHandler<EventArgs> UpdateConditionEvent;

        /// <summary>
        /// 条件設定変更イベントを発生させます
        /// </summary>
        protected void OnUpdateCondition()
        {
            // With no subscribers the event field is null, and raising is skipped.
            if (this.UpdateConditionEvent != null)
            {
                UpdateConditionEvent(this, EventArgs.Empty);
            }
        }
        #endregion
        #region IEventCancellationのメンバ

        public virtual void EventRegist()
        {
        }

        public virtual void EventCancel()
        {
        }

        public virtual void SetCalcPointInputProcess(CalcPointInputType oCalcPointInput)
        {
        }

        #endregion
        internal virtual void ChangeControlEnabled(FrameContAna oFrame)
        {
        }

    }
}

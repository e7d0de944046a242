/*
 * Hosts three sub-controls (form data number, partial composition pattern, cursor band) that edit
 * one partial composition condition. InitData hands each part of a FormPartialCompositionCond to
 * its matching sub-control. InitializeComponent routes their change events (selected index,
 * pattern selection, text) to one handler, which raises the base class's update notification. The
 * constructor must run InitializeComponent before InitData, because InitializeComponent creates
 * the sub-controls.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition
{
    /// <summary>
    /// フォーム合成条件ビュー
    /// </summary>
    public partial class CtlFormPartialCompositionCondview : CtlConditionview
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlFormPartialCompositionCondview()
        {
            // Creates the sub-controls and attaches their change events, which InitData depends
            // on.
            InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(FormPartialCompositionCond obj)
        {
            ctlFormDataNumber.InitData(obj.FormDataNumberCond);
            // Passes only the pattern's CheckPatternType, not the whole pattern condition.
            ctlPatternType.InitData(obj.PartialCompositionPatternCond.CheckPatternType);
            ctlCursorBandCond.InitData(obj.CursorBandCond);
        }

        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 編集更新時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnUpdateCondition(object sender, System.EventArgs e)
        {
            // 編集更新通知
            OnUpdateCondition();
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// IDisposeインターフェイスの実装
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}

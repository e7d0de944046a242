/*
 * A user control with two labeled decimal inputs, cut level above pitch, filled from a
 * CutLevelPitchCond and watched for edits. InitData gives each input its own member of the
 * condition object. Both inputs are wired to the same OnTextChange handler, so an edit in either
 * one raises the single ChangeTextEvent.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitch
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// カットレベルピッチ条件コントロール
    /// </summary>
    public partial class CtlCutLevelPitchCond : UserControl
    {
        /// <summary>
        /// 入力変更イベントです
        /// </summary>
        public event EventHandler<EventArgs> ChangeTextEvent;

        /// <summary>
        /// CtlCutLevelPitchCondオブジェクトを初期化します
        /// </summary>
        public CtlCutLevelPitchCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">カットレベル条件</param>
        public void InitData(CutLevelPitchCond obj)
        {
            // obj must not be null, since both lines read its members.
            ctlCheckDoubleCutLevel.InitData(obj.CheckCutLevel);
            ctlCheckDoublePitch.InitData(obj.CheckPitch);
        }

        /// <summary>
        /// 画面入力変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void OnTextChange(object sender, EventArgs e)
        {
            if (this.ChangeTextEvent != null)
            {
                // This control is passed as sender and the inner event args are replaced with
                // EventArgs.Empty, so listeners cannot tell which of the two inputs changed.
                this.ChangeTextEvent(this, EventArgs.Empty);
            }
        }
    }
}

/*
 * A WinForms user control that holds one pattern-type radio-button control, loads its selection
 * from a FormPackageCompositionCond through InitData, and forwards its SelectedChanged event to
 * the parameterless OnUpdateCondition. The constructor creates and wires the child, so InitData
 * can be called on any constructed instance.
 */
#pragma warning disable CS1591 //コメント化されていない警告を無視

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPackageComposition
{
    using System;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

    /// <summary>
    /// 梱包組合条件ビュークラス。
    /// </summary>
    public class CtlFormPackageCompositionCondview : CtlConditionview
    {
        /// <summary>
        /// 必要なデザイナー変数。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 梱包組合ビュー。
        /// </summary>
        private CtlFormPackageCompositionPatternRadioButton ctlPatternType;

        /// <summary>
        /// Form型コンテナを初期化して、新しいインスタンスを初期化
        /// </summary>
        public CtlFormPackageCompositionCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 梱包組合条件ビューを初期化します。
        /// </summary>
        /// <param name="obj">各梱包組合条件ビュー</param>
        public void InitData(FormPackageCompositionCond obj)
        {
            // Only CheckPatternType of the nested pattern condition is passed on; a null obj or
            // null FormPackageCompositionPatternCond throws NullReferenceException.
            this.ctlPatternType.InitData(obj.FormPackageCompositionPatternCond.CheckPatternType);
        }

        /// <summary>
        /// 各梱包組合ビューの選択完了のイベントメソッド。
        /// </summary>
        /// <param name="sender">呼出し来源</param>
        /// <param name="e">呼出し来源の引数</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Drops sender and arguments and calls the parameterless overload, so every selection
            // change reaches it the same way.
            this.OnUpdateCondition();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Runs in both cases; the child radio-button control is disposed here as a member of
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlPatternType = new CtlFormPackageCompositionPatternRadioButton();
            this.SuspendLayout();
            //
            // ctlPatternType
            //
            this.ctlPatternType.Location = new System.Drawing.Point(3, 3);
            this.ctlPatternType.Name = "ctlPatternType";
            this.ctlPatternType.Size = new System.Drawing.Size(146, 92);
            this.ctlPatternType.TabIndex = 1;
            this.ctlPatternType.SelectedChanged += new EventHandler(this.OnUpdateCondition);
            //
            // CtlFormPackageCompositionCondview
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPatternType);
            this.Name = "CtlFormPackageCompositionCondview";
            this.Size = new System.Drawing.Size(155, 103);
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore CS1591 //コメント化されていない警告を再度強調して表示

/*
 * Options panel with one button that, after a yes/no prompt, resets the saved screen positions of
 * three information-panel forms to 0,0 in the shared ContAnaSystemCond instance. The static
 * MakeCondTreeNode builds a tree node whose MakePanel delegate creates this panel and, at that
 * moment, sets the calling option form's MapId to Conditionview. CondTreeNode adds such a node to
 * a list. InitializeComponent builds the layout and wires the button to its click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    /// <summary>
    /// ContAna 条件設定_情報パネルの表示移動が承認された場合にされる処理
    /// </summary> 
    internal class CtlConditionviewReset : CondPanelBase
    {
        private System.ComponentModel.IContainer components;
        private MLangGroupBox grpConditionview;
        private MLangButton btnReset;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlConditionviewReset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 条件点検画面用ツリーノードの登録
        /// </summary>
        /// <param name="list">ツリーノード</param>
        /// <param name="oFrm">条件設定画面を呼び出した画面</param>
        internal static void CondTreeNode(CondTreeNodeList list, FrmContAnaOption oFrm)
        {
            list.Add(MakeCondTreeNode(oFrm));
        }

        /// <summary>
        /// 条件点検画面用ツリーの作成
        /// </summary>
        /// <param name="oFrm">条件設定画面を呼び出した画面</param>
        /// <returns>ツリーノード</returns>
        internal static CondAsyncTreeNode MakeCondTreeNode(FrmContAnaOption oFrm)
        {
            // MakePanel is stored here, not invoked, so MapId changes only when the node's owner
            // calls it.
            var node = new CondAsyncTreeNode
            {
                MakePanel = () =>
                {
                    var o = new CtlConditionviewReset();

                    // The delegate captures oFrm from the enclosing call, so the MapId update
                    // happens each time a panel is built.
                    oFrm.MapId = FrmContAnaOption.Map.Conditionview;

                    return o;
                },
                ResKey = "Res_DisplaySet"
            };

            return node;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes to message Q0601300.
            if (TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0601300"))
            {
                // Only the stored X/Y values are zeroed; no open form is moved here.
                ContAnaSystemCond.GetInstance.FrmConditionviewCond.XPosition = 0;
                ContAnaSystemCond.GetInstance.FrmConditionviewCond.YPosition = 0;
                ContAnaSystemCond.GetInstance.FrmAISelectProcessCond.XPosition = 0;
                ContAnaSystemCond.GetInstance.FrmAISelectProcessCond.YPosition = 0;
                ContAnaSystemCond.GetInstance.FrmDataOverviewCond.XPosition = 0;
                ContAnaSystemCond.GetInstance.FrmDataOverviewCond.YPosition = 0;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Release designer components before the base control disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box is anchored top, left and right, so it stretches horizontally;
        /// AutoScaleMode None keeps the pixel sizes fixed.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpConditionview = new MLangGroupBox();
            this.btnReset = new MLangButton();
            this.grpConditionview.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpConditionview
            // 
            this.grpConditionview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpConditionview.Controls.Add(this.btnReset);
            this.grpConditionview.Location = new Point(3, 3);
            this.grpConditionview.Name = "grpConditionview";
            this.grpConditionview.ResKey = "Res_InfoPanelView";
            this.grpConditionview.Size = new Size(364, 68);
            this.grpConditionview.TabIndex = 8;
            this.grpConditionview.TabStop = false;
            this.grpConditionview.Text = "情報パネルの表示";
            // 
            // btnReset
            // 
            this.btnReset.Location = new Point(6, 30);
            this.btnReset.Name = "btnReset";
            this.btnReset.ResKey = "Res_ConditionviewReset";
            this.btnReset.Size = new Size(214, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "初期位置に戻す";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // CtlConditionviewReset
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grpConditionview);
            this.Name = "CtlConditionviewReset";
            this.grpConditionview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

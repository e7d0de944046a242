/*
 * Provides a three-button panel that turns button actions into its own events for the host. The
 * two TimingButtons' DoAction events are relayed as MoveBackward and MoveForward. The middle
 * button's Click is logged and relayed as ChangeCursorDirection, and each event is raised with
 * this panel as sender and null event data. The host drives the panel back through three members:
 * MoveEnabled enables or disables only the two move buttons, ChangeImage swaps the icons between
 * horizontal and vertical movement, and LoadResource sets localized tooltips.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.IconManager;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;


namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl
{
    /// <summary>
    /// 入力位置移動制御パネル
    /// </summary>
    public class InputPointControlPanel : UserControl, IMLangComponent
    {
        /// <summary>	
        /// ログ出力クラスの取得
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger
            (System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// All three events are raised with null EventArgs, so handlers must not read e; each is
        /// raised only when it has a subscriber.
        /// </summary>
        public event System.EventHandler MoveForward;

        public event System.EventHandler MoveBackward;

        public event System.EventHandler ChangeCursorDirection;

        /// <summary>
        /// Mirrors the Enabled state of the two move buttons; false matches the designer, which
        /// creates both move buttons disabled.
        /// </summary>
        private bool mtMoveEnabled = false;
        private System.ComponentModel.IContainer components;
        private TimingButton btnMoveBackward;
        private Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnCursorChange;
        private TimingButton btnMoveForward;
        private System.Windows.Forms.ImageList imageMoveList;
        private System.Windows.Forms.ToolTip InputPointControlToolTip;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputPointControlPanel()
        {
            // After the designer code, the constructor sets the cursor button's image so the panel
            // starts in the state that ChangeImage(true) gives. That state also matches the
            // designer's MoveBack and MoveBefore keys.
            this.InitializeComponent();

            // カーソル切替ボタンイメージ
            this.btnCursorChange.Image = CursorVerticalHorizontalIconManager.CursorVertical.ToBitmap();
        }


        /// <summary>
        /// 移動位置を手前方向に移動しようとしたときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveBackward_DoAction(object sender, EventArgs e)
        {
            if (this.MoveBackward != null)
            {
                this.MoveBackward(this, null);
            }
        }


        /// <summary>
        /// 移動位置を奥方向に移動しようとしたときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveForward_DoAction(object sender, EventArgs e)
        {
            if (this.MoveForward != null)
            {
                this.MoveForward(this, null);
            }
        }


        /// <summary>
        /// 移動方向を切り替えようとしたときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCursorChange_Click(object sender, EventArgs e)
        {
            // ログを出力
            moTimsLog.Info("I0121013");

            // The log line is written before this check, so every click is logged even when nobody
            // listens.
            if (this.ChangeCursorDirection != null)
            {
                this.ChangeCursorDirection(this, null);
            }
        }


        /// <summary>
        /// ボタンイメージを変更する
        /// </summary>
        /// <param name="tHorizontal">水平の場合true、鉛直の場合false</param>
        public void ChangeImage(bool tHorizontal)
        {
            if (tHorizontal)
            {
                // These keys must match the names given to imageMoveList with SetKeyName in
                // InitializeComponent.
                this.btnCursorChange.Image = CursorVerticalHorizontalIconManager.CursorVertical.ToBitmap();
                this.btnMoveBackward.ImageKey = "MoveBack.ico";
                this.btnMoveForward.ImageKey = "MoveBefore.ico";
            }
            else
            {
                // In the vertical case the cursor button shows the horizontal icon, and the move
                // buttons switch to the down and up images.
                this.btnCursorChange.Image = CursorVerticalHorizontalIconManager.CursorHorizontal.ToBitmap();
                this.btnMoveBackward.ImageKey = "MoveDown.ico";
                this.btnMoveForward.ImageKey = "MoveUp.ico";
            }
        }


        /// <summary>
        /// リソースの読み込み
        /// </summary>
        public void LoadResource()
        {
            // Replaces the designer tooltips, which hold the resource keys themselves as text,
            // with the strings that ResManager returns for those keys.
            InputPointControlToolTip.SetToolTip(btnCursorChange, ResManager.GetString("Res_VerticalHorizontal"));
            InputPointControlToolTip.SetToolTip(btnMoveBackward, ResManager.GetString("Res_BackMove"));
            InputPointControlToolTip.SetToolTip(btnMoveForward, ResManager.GetString("Res_FrontMove"));
        }


        /// <summary>
        /// 移動許可プロパティ
        /// </summary>
        public bool MoveEnabled
        {
            get { return this.mtMoveEnabled; }
            set 
            { 
                this.mtMoveEnabled = value;
                // The cursor direction button is left alone, so it stays usable while movement is
                // disabled.
                this.btnMoveBackward.Enabled = value; 
                this.btnMoveForward.Enabled = value;
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を
        /// 指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputPointControlPanel));
            this.btnCursorChange = new Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.btnMoveForward = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.TimingButton();
            this.imageMoveList = new System.Windows.Forms.ImageList(this.components);
            this.btnMoveBackward = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.TimingButton();
            this.InputPointControlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnCursorChange
            // 
            this.btnCursorChange.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCursorChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCursorChange.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCursorChange.ImageIndex = 0;
            this.btnCursorChange.Location = new System.Drawing.Point(39, 3);
            this.btnCursorChange.Name = "btnCursorChange";
            this.btnCursorChange.Size = new System.Drawing.Size(32, 32);
            this.btnCursorChange.TabIndex = 1;
            this.InputPointControlToolTip.SetToolTip(this.btnCursorChange, "Res_VerticalHorizontal");
            this.btnCursorChange.UseVisualStyleBackColor = true;
            this.btnCursorChange.Click += new System.EventHandler(this.btnCursorChange_Click);
            // 
            // btnMoveForward
            // 
            this.btnMoveForward.ActionInterval = 30;
            this.btnMoveForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMoveForward.Enabled = false;
            this.btnMoveForward.FirstDelay = 800;
            this.btnMoveForward.ImageKey = "MoveBefore.ico";
            this.btnMoveForward.ImageList = this.imageMoveList;
            this.btnMoveForward.Location = new System.Drawing.Point(75, 3);
            this.btnMoveForward.Name = "btnMoveForward";
            this.btnMoveForward.Size = new System.Drawing.Size(32, 32);
            this.btnMoveForward.TabIndex = 2;
            this.InputPointControlToolTip.SetToolTip(this.btnMoveForward, "Res_FrontMove");
            this.btnMoveForward.UseVisualStyleBackColor = true;
            this.btnMoveForward.DoAction += new System.EventHandler(this.btnMoveForward_DoAction);
            // 
            // imageMoveList
            // 
            this.imageMoveList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMoveList.ImageStream")));
            this.imageMoveList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageMoveList.Images.SetKeyName(0, "MoveBack.ico");
            this.imageMoveList.Images.SetKeyName(1, "MoveBefore.ico");
            this.imageMoveList.Images.SetKeyName(2, "MoveDown.ico");
            this.imageMoveList.Images.SetKeyName(3, "MoveUp.ico");
            // 
            // btnMoveBackward
            // 
            this.btnMoveBackward.ActionInterval = 30;
            this.btnMoveBackward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveBackward.Enabled = false;
            this.btnMoveBackward.FirstDelay = 800;
            this.btnMoveBackward.ImageKey = "MoveBack.ico";
            this.btnMoveBackward.ImageList = this.imageMoveList;
            this.btnMoveBackward.Location = new System.Drawing.Point(3, 3);
            this.btnMoveBackward.Name = "btnMoveBackward";
            this.btnMoveBackward.Size = new System.Drawing.Size(32, 32);
            this.btnMoveBackward.TabIndex = 0;
            this.InputPointControlToolTip.SetToolTip(this.btnMoveBackward, "Res_BackMove");
            this.btnMoveBackward.UseVisualStyleBackColor = true;
            this.btnMoveBackward.DoAction += new System.EventHandler(this.btnMoveBackward_DoAction);
            // 
            // InputPointControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnMoveForward);
            this.Controls.Add(this.btnCursorChange);
            this.Controls.Add(this.btnMoveBackward);
            this.Name = "InputPointControlPanel";
            this.Size = new System.Drawing.Size(110, 38);
            this.ResumeLayout(false);

        }
    }
}

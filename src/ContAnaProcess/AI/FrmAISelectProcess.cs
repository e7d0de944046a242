/*
 * A small tool window that lists the processes offered for the real-time CalcAI display and lets
 * the user pick one, handing each choice to an AbstractCalcAIProcess. InitProcess must run before
 * InitData, because the selection handler and the Execute button call into the process it stores.
 * InitData fills the list and can preselect an entry. Each row is drawn by hand as an icon plus a
 * localized name. The window's position is kept in ContAnaSystemCond while it is hidden and
 * restored when it is shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI
{
    /// <summary>
    /// CalcAIのリアル表示で動く処理を選択するフォームクラス。
    /// </summary>
    public class FrmAISelectProcess : Form, IMLangComponent
    {
        /// <summary>
        /// Static, so every instance shares one format object; each constructor writes the same
        /// settings into it again.
        /// </summary>
        private static readonly StringFormat moFormat = new StringFormat();

        /// <summary>
        /// Brushes built once from system colors and shared by all instances for drawing rows.
        /// </summary>
        private static readonly Brush oSelectBackColor = new SolidBrush(SystemColors.Highlight);
        private static readonly Brush oSelectForeColor = new SolidBrush(SystemColors.HighlightText);
        private static readonly Brush oUnSelectBackColor = new SolidBrush(SystemColors.Window);
        private static readonly Brush oUnSelectForeColor = new SolidBrush(SystemColors.WindowText);

        private AbstractCalcAIProcess moProcess;
        /// <summary>
        /// Value passed to SelectTarget as its second argument: false only for the selection made
        /// by InitData's preselection, true for every later selection.
        /// </summary>
        private bool                  mtPreCalc;
        /// <summary>
        /// Side length of the row icon and the list's item height; 24 matches the designer's
        /// ItemHeight.
        /// </summary>
        private int                   miIconSize = 24;

        private IContainer   components;
        private ListBox      lstProcess;
        private Panel        pnlBottom;
        private MLangButton  btnExecute;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmAISelectProcess()
        {
            InitializeComponent();

            moFormat.Trimming = StringTrimming.EllipsisCharacter;
            moFormat.FormatFlags = StringFormatFlags.NoWrap;
            //横方向は中央ぞろえになってしまう（Alignmentプロパティ）ので
            //文字列の高さ方向の中央ぞろえになるように設定（LineAlignmentプロパティ）
            moFormat.LineAlignment = StringAlignment.Center;
        }

        #region *** override ***

        /// <summary>
        /// コントロールが必要とする作成パラメータを取得します
        /// </summary>
        /// <returns>作成パラメータ。</returns>
        protected override CreateParams CreateParams
        {
            // 閉じるボタンを無効に。
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Setting this class style removes Close from the window; with ControlBox off, the
                // user cannot close the form directly.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00000200; // CS_NOCLOSE
                return cp;
            }
        }


        /// <summary>
        /// Visibleプロパティ（可視状態）が変更された時に発生するイベント。
        /// </summary>
        /// <param name="e">EventArgs: イベントデータ。</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Hiding saves the location and showing restores it; StartPosition is Manual, so the
            // restored point is used as given.
            if (!this.Visible)
            {
                ContAnaSystemCond.GetInstance.FrmAISelectProcessCond.XPosition = this.Location.X;
                ContAnaSystemCond.GetInstance.FrmAISelectProcessCond.YPosition = this.Location.Y;
            }
            else
            {
                this.Location = 
                    new Point(ContAnaSystemCond.GetInstance.FrmAISelectProcessCond.XPosition,
                              ContAnaSystemCond.GetInstance.FrmAISelectProcessCond.YPosition);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //*** override ***

        /// <summary>
        /// 登録された処理の初期化。
        /// </summary>
        /// <param name="oProcess">フォーム表示処理に登録する処理。</param>
        public void InitProcess(
            AbstractCalcAIProcess oProcess)
        {
            // Stored before anything else, since selection and execute events call into this
            // process.
            this.moProcess = oProcess;
            lstProcess.Items.Clear();

            // The list was just cleared, so this disables Execute until InitData adds items.
            this.EnabledExecute();

            // When the process runs as soon as something is selected, the Execute panel is hidden;
            // double-click still reaches btnExecute_Click.
            if (this.moProcess.IsExecuteWhenSelect)
            {
                this.pnlBottom.Visible = false;
            }
            else
            {
                this.pnlBottom.Visible = true;
            }

            // Reloads localized text for the form's components.
            MultiLangTool.CallLoadResource(this);
        }

        /// <summary>
        /// 処理情報を、listboxに登録する。
        /// </summary>
        /// <param name="oAvailableProcess">
        /// リストに表示するオブジェクトのリストと、
        /// 事前に選択されているオブジェクト が含まれたオブジェクト</param>
        public void InitData(CalcAIAvailableProcess oAvailableProcess)
        {
            //転送時間短縮のため、一括。
            this.SuspendLayout();

            this.lstProcess.Items.Clear();

            // Applies any size set by ChangeIconSize, so rows are tall enough for the icon.
            this.lstProcess.ItemHeight = this.miIconSize;
            //表示データの作成。
            foreach (object oProcess in oAvailableProcess.AvailableList)
            {
                this.lstProcess.Items.Add(oProcess);
            }

            // Reset to true so a list with no preselection leaves the flag unchanged.
            this.mtPreCalc = true;
            //事前選択が設定されていた場合、その処理を選択する。
            if (oAvailableProcess.SelectObject != null)
            {
                // Cleared just before setting SelectedItem, so the SelectedIndexChanged it raises
                // passes false, and the handler then sets the flag back to true.
                this.mtPreCalc = false;

                this.lstProcess.SelectedItem = oAvailableProcess.SelectObject;
            }

            this.EnabledExecute();

            this.ResumeLayout(true);
        }

        /// <summary>
        /// 処理を実行可能かのチェック。
        /// </summary>
        private void EnabledExecute()
        {
            if (this.lstProcess.Items.Count == 0)
            {
                this.btnExecute.Enabled = false;
            }
            else
            {
                this.btnExecute.Enabled = true;
            }
        }

        /// <summary>
        /// 選択された対象の処理を選択する。
        /// </summary>
        /// <param name="sender">ListBox。</param>
        /// <param name="e">未使用</param>
        private void lstProcess_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is null when it is cleared (for example by Items.Clear), so
            // SelectTarget is not called.
            if (this.lstProcess.SelectedItem == null)
            {
                return;
            }

            // Every list item must implement IContAnaProcessExecute; any other item makes this
            // cast throw.
            this.moProcess.SelectTarget((IContAnaProcessExecute)this.lstProcess.SelectedItem, this.mtPreCalc);

            this.mtPreCalc = true;
        }

        /// <summary>
        /// 処理情報を描画する。
        /// </summary>
        /// <param name="sender">ListBox。</param>
        /// <param name="e">描画情報。</param>
        private void lstProcess_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush oForeColor = FrmAISelectProcess.oUnSelectForeColor;
            Brush oBackColor = FrmAISelectProcess.oUnSelectBackColor;

            // Index is -1 when the list draws with no item, for example when it is empty.
            if (e.Index == -1)
            {
                return;
            }
            BaseContAnaProcess oProcess = this.lstProcess.Items[e.Index] as BaseContAnaProcess;

            //想定外の処理は描画しない。
            if (oProcess == null)
            {
                return;
            }

            //選択時は処理を色つきで描画する。
            if ((e.State & DrawItemState.Selected) != DrawItemState.None)
            {
                oForeColor = FrmAISelectProcess.oSelectForeColor;
                oBackColor = FrmAISelectProcess.oSelectBackColor;
            }

            //アイコンは指定の矩形内に描画する。
            Rectangle oFirstBounds = e.Bounds;

            Icon oImage = oProcess.Icon;

            //アイコンを表示幅に描画
            Rectangle oIconBounds = new Rectangle(oFirstBounds.X, oFirstBounds.Y, this.miIconSize, this.miIconSize);

            e.Graphics.DrawIcon(oImage, oIconBounds);

            //アイコンと文字列は交わらないように描画する。
            Rectangle oStrBounds = oFirstBounds;
            // Example: with bounds X=0, Width=212 and an icon size of 24, the text area starts at
            // X=24 with Width 188, so it ends at the row's right edge.
            oStrBounds.X = oFirstBounds.X + this.miIconSize;
            oStrBounds.Width = oFirstBounds.Width - oStrBounds.X;

            e.Graphics.FillRectangle(oBackColor, oStrBounds);
            // The name is looked up by resource key, so it follows the current UI language.
            string strDisplayText = ResManager.GetString(oProcess.ResKeyContAnaProcessName);
            e.Graphics.DrawString(strDisplayText, this.Font, oForeColor, oStrBounds, FrmAISelectProcess.moFormat);
        }

        /// <summary>
        /// 処理の実行を行う。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Reached from the button and also from double-clicking the list.
            this.moProcess.ExecuteCalc();
        }

        #region *** IMLangComponent Members ***

        public void LoadResource()
        {
            // Replaces the designer's default caption with the localized title.
            this.Text = ResManager.GetString("Res_FrmAISelectProcess");
        }
        #endregion

        /// <summary>
        /// アイコンサイズ幅変更
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ。</param>
        public void ChangeIconSize(int iIconSize)
        {
            // Only stores the size; ItemHeight changes on the next InitData, while DrawItem uses
            // the new size at once.
            this.miIconSize = iIconSize;
        }

        #region *** Windows フォーム デザイナで生成されたコード ***

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAISelectProcess));
            this.lstProcess = new ListBox();
            this.pnlBottom = new Panel();
            this.btnExecute = new MLangButton();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstProcess
            // 
            this.lstProcess.Dock = DockStyle.Fill;
            this.lstProcess.DrawMode = DrawMode.OwnerDrawFixed;
            this.lstProcess.FormattingEnabled = true;
            this.lstProcess.ItemHeight = 24;
            this.lstProcess.Location = new Point(0, 0);
            this.lstProcess.Name = "lstProcess";
            this.lstProcess.Size = new Size(212, 172);
            this.lstProcess.TabIndex = 0;
            this.lstProcess.DrawItem += new DrawItemEventHandler(this.lstProcess_DrawItem);
            this.lstProcess.SelectedIndexChanged += new EventHandler(this.lstProcess_SelectedIndexChanged);
            this.lstProcess.DoubleClick += new EventHandler(this.btnExecute_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnExecute);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 181);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(212, 35);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnExecute
            // 
            this.btnExecute.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExecute.Image = (Image)resources.GetObject("btnExecute.Image");
            this.btnExecute.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExecute.Location = new Point(57, 1);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.ResKey = "Res_Execute";
            this.btnExecute.Size = new Size(99, 31);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "実行";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new EventHandler(this.btnExecute_Click);
            // 
            // FrmAISelectProcess
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(212, 216);
            this.ControlBox = false;
            this.Controls.Add(this.lstProcess);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAISelectProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "実行処理選択";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

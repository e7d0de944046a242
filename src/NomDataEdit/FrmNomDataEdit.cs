/*
 * This dialog is for editing nominal drawing data. InitializeComponent lays out a toolbar panel, a
 * drawing panel, a segment grid, a coordinate display, an input point panel and an overview panel.
 * InitData hands all of them, together with the data, to a NomDataDrawControl. InitData must run
 * before EventCancel, ApplyNominalData or closing, because those reach the controller without a
 * null check; only ClearZoomInOut tolerates a missing controller. The OK and Cancel overrides each
 * show a yes/no message box and return the answer. On closing, the controller's handlers are
 * detached and the toolbar's child controls are removed.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using makeDInterface = Brasanor.Selrazo.CadConvert.Interface;

using DrawControl = Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl;


using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.CadConvert;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl;

using GridViewElements = Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements;


namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit
{
    /// <summary>
    /// 描画データ編集画面
    /// </summary>
    public class FrmNomDataEdit : ContAnaFormCondSetButtonBase, IEventCancellation
    {
        /// <summary>
        /// 描画データ編集コントローラー
        /// </summary>
        private DrawControl.NomDataDrawControl moControl;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The grid's six columns, in the order they are added, are identified by their resource
        /// keys as segment, continuity, collation direction, upper, lower and effect range.
        /// </summary>
        private GridViewElements.Common.DataGridViewMLang dgvSegment;
        private GridViewElements.Common.DataGridViewColumnMLang Column1;
        private GridViewElements.DataGridViewEnumComboBoxColumn Column2;
        private GridViewElements.DataGridViewEnumComboBoxColumn Column3;
        private GridViewElements.DataGridViewInput2DoublesColumn Column4;
        private GridViewElements.DataGridViewInput2DoublesColumn Column5;
        private GridViewElements.DataGridViewInputDoubleColumn Column6;
        private Panel pnlOverView;
        private Panel panel1;
        private Drawing.CtlDrawPanel ctlDrawPanel1;
        private Panel panel2;
        private Panel pnlToolBar;
        private MoveControl.CtlCoordinateDisplay ctlCoordinateDisplay1;
        private MoveControl.InputPointControlPanel inputPointControlPanel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private GridViewElements.DataGridViewEnumComboBoxColumn dataGridViewEnumComboBoxColumn1;


        public FrmNomDataEdit()
        {
            InitializeComponent();

            this.MapId = 1611070000;
        }

        #region データ設定
        /// <summary>
        /// 外部から描画データを設定する
        /// </summary>
        /// <param name="oData"></param>
        public void InitData(ContAnaFormData.NominalFormData.NominalData oData)
        {
            // The controller receives the form's panels, grid and displays plus the data; the form
            // keeps only this reference and forwards its calls to it.
            moControl = new DrawControl.NomDataDrawControl(
                this.pnlToolBar,
                this.ctlDrawPanel1,
                this.dgvSegment,
                this.ctlCoordinateDisplay1,
                this.inputPointControlPanel1,
                this.pnlOverView,
                oData);
        }

        public void ApplyNominalData(ContAnaFormData.NominalFormData.NominalData oData)
        {
            // Passes oData to the controller's GetData; what GetData reads or writes is decided
            // there.
            moControl.GetData(oData);
        }
        #endregion

        #region OK・キャンセル

        /// <summary>
        /// OKボタン押下
        /// </summary>
        protected override bool ApplyData()
        {
            // 「全体の設定を反映しますか？」
            if (TimsMessageBox.ShowYesNoDialog("Res_NomDataEdit", "Q0121001") == true)
            {
                // The yes/no answer is returned unchanged, true for yes.
                return true;
            }
            return false;
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        protected override bool CancelData()
        {
            // 「変更された設定をキャンセルしますか？」
            if (TimsMessageBox.ShowYesNoDialog("Res_NomDataEdit", "Q0121000") == true)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// ズームイン・アウトクリア
        /// </summary>
        public void ClearZoomInOut()
        {
            // Unlike EventCancel, this can be called before InitData.
            if (moControl != null)
            {
                moControl.ClearZoomInOut();
            }
        }

        /// <summary>
        /// 閉じる前
        /// </summary>
        private void FrmNomDataEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the controller's handlers first and then empties the toolbar panel.
            this.EventCancel();
            this.pnlToolBar.Controls.Clear();
        }

        /// <summary>
        /// イベントキャンセル
        /// </summary>
        public void EventCancel()
        {
            this.moControl.EventCancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The controller is disposed only on explicit disposal and only if InitData created
            // it.
            if (disposing && moControl != null)
            {
                moControl.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// The toolbar and the coordinate panels sit across the top, and the drawing panel is
        /// anchored on all sides so that it takes any extra space. The segment grid and the
        /// docked-right overview panel run along the bottom. The form's size is limited to between
        /// 850×600 and 1024×768.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlOverView = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvSegment = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common.DataGridViewMLang();
            this.Column1 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common.DataGridViewColumnMLang();
            this.Column2 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.DataGridViewEnumComboBoxColumn();
            this.Column3 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.DataGridViewEnumComboBoxColumn();
            this.Column4 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.DataGridViewInput2DoublesColumn();
            this.Column5 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.DataGridViewInput2DoublesColumn();
            this.Column6 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.DataGridViewInputDoubleColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.inputPointControlPanel1 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.InputPointControlPanel();
            this.ctlCoordinateDisplay1 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.CtlCoordinateDisplay();
            this.pnlToolBar = new System.Windows.Forms.Panel();
            this.ctlDrawPanel1 = new Brasanor.Selrazo.Tims.ContAna.Drawing.CtlDrawPanel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEnumComboBoxColumn1 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.DataGridViewEnumComboBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSegment)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOverView
            // 
            this.pnlOverView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOverView.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOverView.Location = new System.Drawing.Point(634, 0);
            this.pnlOverView.Name = "pnlOverView";
            this.pnlOverView.Size = new System.Drawing.Size(208, 140);
            this.pnlOverView.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dgvSegment);
            this.panel1.Controls.Add(this.pnlOverView);
            this.panel1.Location = new System.Drawing.Point(0, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(842, 140);
            this.panel1.TabIndex = 20;
            // 
            // dgvSegment
            // 
            this.dgvSegment.AllowUserToAddRows = false;
            this.dgvSegment.AllowUserToDeleteRows = false;
            this.dgvSegment.AllowUserToResizeRows = false;
            this.dgvSegment.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSegment.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSegment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSegment.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvSegment.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvSegment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSegment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dgvSegment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSegment.EditCellAdditionalData = null;
            this.dgvSegment.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSegment.GridColor = System.Drawing.SystemColors.Window;
            this.dgvSegment.Location = new System.Drawing.Point(0, 0);
            this.dgvSegment.MultiSelect = false;
            this.dgvSegment.Name = "dgvSegment";
            this.dgvSegment.RowHeadersVisible = false;
            this.dgvSegment.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSegment.RowTemplate.Height = 21;
            this.dgvSegment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSegment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSegment.Size = new System.Drawing.Size(634, 140);
            this.dgvSegment.TabIndex = 0;
            this.dgvSegment.TabStop = false;
            this.dgvSegment.VirtualMode = true;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 50F;
            this.Column1.MinimumWidth = 60;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.ResKey = "Res_Segment";
            // 
            // Column2
            // 
            this.Column2.FillWeight = 49.94924F;
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.ResKey = "Res_Continuous";
            // 
            // Column3
            // 
            this.Column3.FillWeight = 49.94924F;
            this.Column3.Name = "Column3";
            this.Column3.ResKey = "Res_CollationDir";
            // 
            // Column4
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle34;
            this.Column4.FillWeight = 49.94924F;
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.ResKey = "Res_Upper";
            // 
            // Column5
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle35;
            this.Column5.FillWeight = 49.94924F;
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.ResKey = "Res_Lower";
            // 
            // Column6
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle36;
            this.Column6.FillWeight = 49.94924F;
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.ResKey = "Res_EffectRange";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.inputPointControlPanel1);
            this.panel2.Controls.Add(this.ctlCoordinateDisplay1);
            this.panel2.Location = new System.Drawing.Point(581, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(261, 55);
            this.panel2.TabIndex = 2;
            // 
            // inputPointControlPanel1
            // 
            this.inputPointControlPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inputPointControlPanel1.Location = new System.Drawing.Point(144, 3);
            this.inputPointControlPanel1.MoveEnabled = false;
            this.inputPointControlPanel1.Name = "inputPointControlPanel1";
            this.inputPointControlPanel1.Size = new System.Drawing.Size(110, 38);
            this.inputPointControlPanel1.TabIndex = 1;
            // 
            // ctlCoordinateDisplay1
            // 
            this.ctlCoordinateDisplay1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlCoordinateDisplay1.DisplayData = null;
            this.ctlCoordinateDisplay1.Location = new System.Drawing.Point(4, 3);
            this.ctlCoordinateDisplay1.Name = "ctlCoordinateDisplay1";
            this.ctlCoordinateDisplay1.Size = new System.Drawing.Size(134, 49);
            this.ctlCoordinateDisplay1.TabIndex = 0;
            this.ctlCoordinateDisplay1.TabStop = false;
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlToolBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlToolBar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Size = new System.Drawing.Size(578, 55);
            this.pnlToolBar.TabIndex = 1;
            // 
            // ctlDrawPanel1
            // 
            this.ctlDrawPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlDrawPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDrawPanel1.Location = new System.Drawing.Point(0, 61);
            this.ctlDrawPanel1.MinimumSize = new System.Drawing.Size(60, 60);
            this.ctlDrawPanel1.Name = "ctlDrawPanel1";
            this.ctlDrawPanel1.Size = new System.Drawing.Size(842, 306);
            this.ctlDrawPanel1.TabIndex = 0;
            this.ctlDrawPanel1.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewEnumComboBoxColumn1
            // 
            this.dataGridViewEnumComboBoxColumn1.HeaderText = "Column3";
            this.dataGridViewEnumComboBoxColumn1.Name = "dataGridViewEnumComboBoxColumn1";
            this.dataGridViewEnumComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEnumComboBoxColumn1.ResKey = null;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column4";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Column5";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Column6";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // FrmNomDataEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(844, 592);
            this.Controls.Add(this.pnlToolBar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ctlDrawPanel1);
            this.Controls.Add(this.panel1);
            this.HelpButtonVisible = true;
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.MinimumSize = new System.Drawing.Size(850, 600);
            this.Name = "FrmNomDataEdit";
            this.ResKey = "Res_EditNomData";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FrmNomDataEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNomDataEdit_FormClosing);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ctlDrawPanel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.pnlToolBar, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSegment)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}

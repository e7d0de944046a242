/*
 * Edits a label-naming condition in a single bordered table row that holds a caption, a string
 * editor for the label name and an integer editor for the counter. InitData binds the two editors
 * to CheckLabelName and CheckCounter of a LabelNameCond object. The caption starts with an empty
 * resource key and the placeholder text "LabelResKey", so the hosting form sets LabelResKey to
 * give it real text. The three fixed column widths, 200, 426 and 110, add up to 736, which matches
 * the control's width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LabelName
{
    /// <summary>
    /// ラベル命名条件用ユーザーコントロール
    /// </summary>
    public class CtlLabelNameCond : UserControl
    {
        #region フィールド

        /// <summary>コンテナ</summary>
        private IContainer components;

        /// <summary>連番ラベル名レイアウト</summary>
        private TableLayoutPanel tlpShapeDataStyleSingle;

        /// <summary>ラベル名ラベル</summary>
        private MLangLabel lblLabelName;

        /// <summary>連番文字列編集ボックス</summary>
        private MLangInputInt txtCounter;

        /// <summary>連番ラベル名編集ボックス</summary>
        private MLangInputString txtLabelName;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLabelNameCond()
        {
            // コンポーネントの初期化
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ラベルリソースキー
        /// </summary>
        [Category("MultiLanguage")]
        [Description("ラベルのリソースキーを指定します")]
        public string LabelResKey
        {
            // This property stores nothing itself. It reads and writes the inner caption label's
            // key, so the caption shown depends on that label's resource lookup.
            get { return this.lblLabelName.ResKey; }
            set { this.lblLabelName.ResKey = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">対象データオブジェクト</param>
        public void InitData(LabelNameCond obj)
        {
            // ラベル名編集ボックス初期化処理
            this.txtLabelName.InitData(obj.CheckLabelName);

            // 連番編集ボックス初期化処理
            this.txtCounter.InitData(obj.CheckCounter);
        }
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // Dispose runs.
            if (disposing && this.components != null)
            {
                // コンポーネントの解放
                this.components.Dispose();
            }
            // ベースクラス終了イベント呼び出し
            base.Dispose(disposing);
        }

        #endregion

        #region デザイナ生成コード

        /// <summary>
        /// デザイナで使用する初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpShapeDataStyleSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblLabelName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtCounter = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtLabelName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.tlpShapeDataStyleSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpShapeDataStyleSingle
            // 
            this.tlpShapeDataStyleSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpShapeDataStyleSingle.ColumnCount = 3;
            this.tlpShapeDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpShapeDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 426F));
            this.tlpShapeDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpShapeDataStyleSingle.Controls.Add(this.lblLabelName, 0, 0);
            this.tlpShapeDataStyleSingle.Controls.Add(this.txtCounter, 2, 0);
            this.tlpShapeDataStyleSingle.Controls.Add(this.txtLabelName, 1, 0);
            this.tlpShapeDataStyleSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpShapeDataStyleSingle.Name = "tlpShapeDataStyleSingle";
            this.tlpShapeDataStyleSingle.RowCount = 1;
            this.tlpShapeDataStyleSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpShapeDataStyleSingle.Size = new System.Drawing.Size(736, 28);
            this.tlpShapeDataStyleSingle.TabIndex = 0;
            // 
            // lblLabelName
            // 
            this.lblLabelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabelName.Location = new System.Drawing.Point(4, 1);
            this.lblLabelName.Name = "lblLabelName";
            this.lblLabelName.ResKey = "";
            this.lblLabelName.Size = new System.Drawing.Size(194, 26);
            this.lblLabelName.TabIndex = 0;
            this.lblLabelName.Text = "LabelResKey";
            this.lblLabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCounter
            // 
            this.txtCounter.CalculatorResKey = "Res_Number";
            this.txtCounter.Location = new System.Drawing.Point(632, 4);
            this.txtCounter.Name = "txtCounter";
            this.txtCounter.Size = new System.Drawing.Size(100, 19);
            this.txtCounter.TabIndex = 2;
            this.txtCounter.TabStop = false;
            // 
            // txtLabelName
            // 
            this.txtLabelName.Location = new System.Drawing.Point(205, 4);
            this.txtLabelName.Name = "txtLabelName";
            this.txtLabelName.Size = new System.Drawing.Size(420, 19);
            this.txtLabelName.TabIndex = 1;
            // 
            // CtlLabelNameCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpShapeDataStyleSingle);
            this.Name = "CtlLabelNameCond";
            this.Size = new System.Drawing.Size(736, 28);
            this.tlpShapeDataStyleSingle.ResumeLayout(false);
            this.tlpShapeDataStyleSingle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

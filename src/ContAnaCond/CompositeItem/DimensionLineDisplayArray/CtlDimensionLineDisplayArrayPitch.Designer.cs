using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray
{
    //=====================================================================================================
    // ファイル   ： CtlDimensionLineDisplayArrayPitch
    // ＜概  要＞ ：寸法線条件UIクラスファイル
    //          ：寸法線条件UIの実装処理を定義しています。
    //=====================================================================================================

    /// <summary>
    /// 寸法線条件UIクラス
    /// </summary>
    public partial class CtlDimensionLineDisplayArrayPitch : CondPanelBase
    {
        #region - Fields -

        /// <summary>
        /// 画面初期化用コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion - Fields -

        #region - Constructor -

        /// <summary>
        /// 寸法線条件UIのクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CtlDimensionLineDisplayArrayPitch()
        {
            InitializeComponent();
        }
        #endregion - Constructor -

        #region - Public Method -

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sPitchCalcNameResKey">ピッチ計算名グループボックスのテキスト</param>
        /// <param name="oPitchParameter">ピッチ計算パラメータクラス</param>
        /// <param name="oPitchElement">ピッチ計算要素クラス</param>
        public void InitData(string sPitchCalcNameResKey, IDimensionLineParam oPitchParameter, CalcParameterElement oPitchElement)
        {
            //ビジブルFalse開始
            this.Visible = false;

            this.lblCalcPitch.ResKey = sPitchCalcNameResKey;

            //敷き詰め計算アレイ.Pitch 分クリア
            this.pnlDimensionLineCondArrayPitch.Controls.Clear();

            //寸法線条件UI生成
            CtlDimensionLineDisplay oCtlDimensionLineDisplayBase = new CtlDimensionLineDisplay();
            oCtlDimensionLineDisplayBase.Top = 0;
            oCtlDimensionLineDisplayBase.InitData(oPitchParameter);
            this.pnlDimensionLineCondArrayPitch.Controls.Add(oCtlDimensionLineDisplayBase);


            //要素タイトル全リストクリア
            this.pnlDimensionLineCondArrayPitchElement.Controls.Clear();
            int cntYpoint = 0;

            //要素マスタ.要素正式名称でループ
            this.lblPitchElement.ResKey = oPitchElement.ResKeyContAnaProcessName;
            //要素.パラメータ全リストでループ
            foreach (var item in oPitchElement.ParameterList)
            {
                //寸法線表示形式表示グループ有りの場合
                if (item.Value.DimensionLineCond != null)
                {
                    //寸法線条件UI生成
                    CtlDimensionLineDisplay oCtlDimensionLineDisplay = new CtlDimensionLineDisplay();

                    //生成数分Y座標を下げる
                    oCtlDimensionLineDisplay.Top = cntYpoint;
                    cntYpoint += oCtlDimensionLineDisplay.Height;

                    oCtlDimensionLineDisplay.InitData(item.Value);
                    this.pnlDimensionLineCondArrayPitchElement.Controls.Add(oCtlDimensionLineDisplay);
                }
            }

            //ビジブルTrue終了
            this.Visible = true;
        }

        #endregion - Public Method -

        #region - Protected Override Method -

        /// <summary>
        /// 画面破棄
        /// </summary>
        /// <param name="disposing">Boolean</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion - Protected Override Method -

        #region - Component Designer generated code -

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpDimensionLineCondTitleElement = new System.Windows.Forms.TableLayoutPanel();
            this.lblDimensionLineDisplayElement = new MLangLabel();
            this.lblSymbolElement = new MLangLabel();
            this.lblAdditionMarkFrontElement = new MLangLabel();
            this.lblAdditionMarkBackElement = new MLangLabel();
            this.pnlDimensionLineCondArrayPitch = new System.Windows.Forms.Panel();
            this.lblCalcPitch = new MLangLabel();
            this.tlpDimensionLineCondTitlePitch = new System.Windows.Forms.TableLayoutPanel();
            this.lblDimensionLineDisplayPitch = new MLangLabel();
            this.lblSymbolPitch = new MLangLabel();
            this.lblAdditionMarkFrontPitch = new MLangLabel();
            this.lblAdditionMarkBackPitch = new MLangLabel();
            this.pnlDimensionLineCondArrayPitchElement = new System.Windows.Forms.Panel();
            this.lblPitchElement = new MLangLabel();
            this.tlpDimensionLineCondTitleElement.SuspendLayout();
            this.tlpDimensionLineCondTitlePitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDimensionLineCondTitleElement
            // 
            this.tlpDimensionLineCondTitleElement.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDimensionLineCondTitleElement.ColumnCount = 4;
            this.tlpDimensionLineCondTitleElement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tlpDimensionLineCondTitleElement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpDimensionLineCondTitleElement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondTitleElement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondTitleElement.Controls.Add(this.lblDimensionLineDisplayElement, 1, 0);
            this.tlpDimensionLineCondTitleElement.Controls.Add(this.lblSymbolElement, 0, 0);
            this.tlpDimensionLineCondTitleElement.Controls.Add(this.lblAdditionMarkFrontElement, 2, 0);
            this.tlpDimensionLineCondTitleElement.Controls.Add(this.lblAdditionMarkBackElement, 3, 0);
            this.tlpDimensionLineCondTitleElement.Location = new System.Drawing.Point(0, 146);
            this.tlpDimensionLineCondTitleElement.Name = "tlpDimensionLineCondTitleElement";
            this.tlpDimensionLineCondTitleElement.RowCount = 1;
            this.tlpDimensionLineCondTitleElement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDimensionLineCondTitleElement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDimensionLineCondTitleElement.Size = new System.Drawing.Size(678, 28);
            this.tlpDimensionLineCondTitleElement.TabIndex = 0;
            // 
            // lblDimensionLineDisplayElement
            // 
            this.lblDimensionLineDisplayElement.AutoSize = true;
            this.lblDimensionLineDisplayElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDimensionLineDisplayElement.Location = new System.Drawing.Point(230, 1);
            this.lblDimensionLineDisplayElement.Name = "lblDimensionLineDisplayElement";
            this.lblDimensionLineDisplayElement.ResKey = "Res_DimensionLineDisplay";
            this.lblDimensionLineDisplayElement.Size = new System.Drawing.Size(102, 26);
            this.lblDimensionLineDisplayElement.TabIndex = 5;
            this.lblDimensionLineDisplayElement.Text = "寸法線表示";
            this.lblDimensionLineDisplayElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbolElement
            // 
            this.lblSymbolElement.AutoSize = true;
            this.lblSymbolElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbolElement.Location = new System.Drawing.Point(4, 1);
            this.lblSymbolElement.Name = "lblSymbolElement";
            this.lblSymbolElement.ResKey = "Res_Symbol";
            this.lblSymbolElement.Size = new System.Drawing.Size(219, 26);
            this.lblSymbolElement.TabIndex = 0;
            this.lblSymbolElement.Text = "シンボル";
            this.lblSymbolElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionMarkFrontElement
            // 
            this.lblAdditionMarkFrontElement.AutoSize = true;
            this.lblAdditionMarkFrontElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionMarkFrontElement.Location = new System.Drawing.Point(339, 1);
            this.lblAdditionMarkFrontElement.Name = "lblAdditionMarkFrontElement";
            this.lblAdditionMarkFrontElement.ResKey = "Res_AdditionMarkFront";
            this.lblAdditionMarkFrontElement.Size = new System.Drawing.Size(164, 26);
            this.lblAdditionMarkFrontElement.TabIndex = 1;
            this.lblAdditionMarkFrontElement.Text = "付加記号(前)";
            this.lblAdditionMarkFrontElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionMarkBackElement
            // 
            this.lblAdditionMarkBackElement.AutoSize = true;
            this.lblAdditionMarkBackElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionMarkBackElement.Location = new System.Drawing.Point(510, 1);
            this.lblAdditionMarkBackElement.Name = "lblAdditionMarkBackElement";
            this.lblAdditionMarkBackElement.ResKey = "Res_AdditionMarkBack";
            this.lblAdditionMarkBackElement.Size = new System.Drawing.Size(164, 26);
            this.lblAdditionMarkBackElement.TabIndex = 2;
            this.lblAdditionMarkBackElement.Text = "付加記号(後)";
            this.lblAdditionMarkBackElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDimensionLineCondArrayPitch
            // 
            this.pnlDimensionLineCondArrayPitch.AutoScroll = true;
            this.pnlDimensionLineCondArrayPitch.Location = new System.Drawing.Point(0, 43);
            this.pnlDimensionLineCondArrayPitch.Name = "pnlDimensionLineCondArrayPitch";
            this.pnlDimensionLineCondArrayPitch.Size = new System.Drawing.Size(678, 88);
            this.pnlDimensionLineCondArrayPitch.TabIndex = 2;
            // 
            // lblCalcPitch
            // 
            this.lblCalcPitch.AutoSize = true;
            this.lblCalcPitch.Location = new System.Drawing.Point(0, 3);
            this.lblCalcPitch.Name = "lblCalcPitch";
            this.lblCalcPitch.ResKey = "";
            this.lblCalcPitch.Size = new System.Drawing.Size(66, 12);
            this.lblCalcPitch.TabIndex = 0;
            this.lblCalcPitch.Text = "ピッチ計算名";
            // 
            // tlpDimensionLineCondTitlePitch
            // 
            this.tlpDimensionLineCondTitlePitch.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDimensionLineCondTitlePitch.ColumnCount = 4;
            this.tlpDimensionLineCondTitlePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tlpDimensionLineCondTitlePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpDimensionLineCondTitlePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondTitlePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondTitlePitch.Controls.Add(this.lblDimensionLineDisplayPitch, 1, 0);
            this.tlpDimensionLineCondTitlePitch.Controls.Add(this.lblSymbolPitch, 0, 0);
            this.tlpDimensionLineCondTitlePitch.Controls.Add(this.lblAdditionMarkFrontPitch, 2, 0);
            this.tlpDimensionLineCondTitlePitch.Controls.Add(this.lblAdditionMarkBackPitch, 3, 0);
            this.tlpDimensionLineCondTitlePitch.Location = new System.Drawing.Point(0, 15);
            this.tlpDimensionLineCondTitlePitch.Name = "tlpDimensionLineCondTitlePitch";
            this.tlpDimensionLineCondTitlePitch.RowCount = 1;
            this.tlpDimensionLineCondTitlePitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDimensionLineCondTitlePitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDimensionLineCondTitlePitch.Size = new System.Drawing.Size(678, 28);
            this.tlpDimensionLineCondTitlePitch.TabIndex = 6;
            // 
            // lblDimensionLineDisplayPitch
            // 
            this.lblDimensionLineDisplayPitch.AutoSize = true;
            this.lblDimensionLineDisplayPitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDimensionLineDisplayPitch.Location = new System.Drawing.Point(230, 1);
            this.lblDimensionLineDisplayPitch.Name = "lblDimensionLineDisplayPitch";
            this.lblDimensionLineDisplayPitch.ResKey = "Res_DimensionLineDisplay";
            this.lblDimensionLineDisplayPitch.Size = new System.Drawing.Size(102, 26);
            this.lblDimensionLineDisplayPitch.TabIndex = 5;
            this.lblDimensionLineDisplayPitch.Text = "寸法線表示";
            this.lblDimensionLineDisplayPitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbolPitch
            // 
            this.lblSymbolPitch.AutoSize = true;
            this.lblSymbolPitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbolPitch.Location = new System.Drawing.Point(4, 1);
            this.lblSymbolPitch.Name = "lblSymbolPitch";
            this.lblSymbolPitch.ResKey = "Res_Symbol";
            this.lblSymbolPitch.Size = new System.Drawing.Size(219, 26);
            this.lblSymbolPitch.TabIndex = 0;
            this.lblSymbolPitch.Text = "シンボル";
            this.lblSymbolPitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionMarkFrontPitch
            // 
            this.lblAdditionMarkFrontPitch.AutoSize = true;
            this.lblAdditionMarkFrontPitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionMarkFrontPitch.Location = new System.Drawing.Point(339, 1);
            this.lblAdditionMarkFrontPitch.Name = "lblAdditionMarkFrontPitch";
            this.lblAdditionMarkFrontPitch.ResKey = "Res_AdditionMarkFront";
            this.lblAdditionMarkFrontPitch.Size = new System.Drawing.Size(164, 26);
            this.lblAdditionMarkFrontPitch.TabIndex = 1;
            this.lblAdditionMarkFrontPitch.Text = "付加記号(前)";
            this.lblAdditionMarkFrontPitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionMarkBackPitch
            // 
            this.lblAdditionMarkBackPitch.AutoSize = true;
            this.lblAdditionMarkBackPitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionMarkBackPitch.Location = new System.Drawing.Point(510, 1);
            this.lblAdditionMarkBackPitch.Name = "lblAdditionMarkBackPitch";
            this.lblAdditionMarkBackPitch.ResKey = "Res_AdditionMarkBack";
            this.lblAdditionMarkBackPitch.Size = new System.Drawing.Size(164, 26);
            this.lblAdditionMarkBackPitch.TabIndex = 2;
            this.lblAdditionMarkBackPitch.Text = "付加記号(後)";
            this.lblAdditionMarkBackPitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDimensionLineCondArrayPitchElement
            // 
            this.pnlDimensionLineCondArrayPitchElement.AutoScroll = true;
            this.pnlDimensionLineCondArrayPitchElement.Location = new System.Drawing.Point(0, 174);
            this.pnlDimensionLineCondArrayPitchElement.Name = "pnlDimensionLineCondArrayPitchElement";
            this.pnlDimensionLineCondArrayPitchElement.Size = new System.Drawing.Size(678, 202);
            this.pnlDimensionLineCondArrayPitchElement.TabIndex = 3;
            // 
            // lblPitchElement
            // 
            this.lblPitchElement.AutoSize = true;
            this.lblPitchElement.Location = new System.Drawing.Point(0, 134);
            this.lblPitchElement.Name = "lblPitchElement";
            this.lblPitchElement.ResKey = "";
            this.lblPitchElement.Size = new System.Drawing.Size(54, 12);
            this.lblPitchElement.TabIndex = 7;
            this.lblPitchElement.Text = "ピッチ要素";
            // 
            // CtlDimensionLineDisplayArrayPitch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDimensionLineCondArrayPitchElement);
            this.Controls.Add(this.tlpDimensionLineCondTitleElement);
            this.Controls.Add(this.lblPitchElement);
            this.Controls.Add(this.pnlDimensionLineCondArrayPitch);
            this.Controls.Add(this.tlpDimensionLineCondTitlePitch);
            this.Controls.Add(this.lblCalcPitch);
            this.Name = "CtlDimensionLineDisplayArrayPitch";
            this.Size = new System.Drawing.Size(678, 420);
            this.tlpDimensionLineCondTitleElement.ResumeLayout(false);
            this.tlpDimensionLineCondTitleElement.PerformLayout();
            this.tlpDimensionLineCondTitlePitch.ResumeLayout(false);
            this.tlpDimensionLineCondTitlePitch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion - Component Designer generated code -

        private TableLayoutPanel tlpDimensionLineCondTitleElement;
        private Panel pnlDimensionLineCondArrayPitch;
        private MLangLabel lblSymbolElement;
        private MLangLabel lblAdditionMarkFrontElement;
        private MLangLabel lblAdditionMarkBackElement;
        private MLangLabel lblDimensionLineDisplayElement;
        private MLangLabel lblCalcPitch;
        private TableLayoutPanel tlpDimensionLineCondTitlePitch;
        private MLangLabel lblDimensionLineDisplayPitch;
        private MLangLabel lblSymbolPitch;
        private MLangLabel lblAdditionMarkFrontPitch;
        private MLangLabel lblAdditionMarkBackPitch;
        private Panel pnlDimensionLineCondArrayPitchElement;
        private MLangLabel lblPitchElement;
    }
}

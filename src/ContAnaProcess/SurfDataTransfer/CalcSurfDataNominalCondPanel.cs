/*
 * Shows a nominal-profile condition's effective judgement range in one numeric label field.
 * InitData keeps the condition object in moCond and binds its CheckEffectRange value to the field.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
    /// <summary>
    /// 判定プロファイル用条件パネル
    /// </summary>
    public class CalcSurfDataNominalCondPanel : SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        /// <summary>
        /// 判定プロファイル用条件クラス
        /// </summary>
        CalcSurfDataNominalCond moCond;

        private System.ComponentModel.IContainer components;
        private SysCond.MultiLanguage.Component.MLangInputDoubleLabel lblEffectRange;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcSurfDataNominalCondPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">判定プロファイル用条件クラス</param>
        public void InitData(CalcSurfDataNominalCond obj)
        {
            // 条件データの格納
            moCond = obj;
            // テキストボックスの初期化
            lblEffectRange.InitData(moCond.CheckEffectRange);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the single field at (15,13), 117 by 34 with a 34-pixel minimum height, inside a
        /// 147 by 57 panel.
        /// </summary>
        private void InitializeComponent()
        {
            lblEffectRange = new SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            SuspendLayout();
            // 
            // lblEffectRange
            // 
            lblEffectRange.CalculatorResKey = "Res_EffectRange";
            lblEffectRange.Cursor = System.Windows.Forms.Cursors.Default;
            lblEffectRange.LabelResKey = "Res_EffectRange";
            lblEffectRange.LabelText = "有効判定幅";
            lblEffectRange.Location = new System.Drawing.Point(15, 13);
            lblEffectRange.MinimumSize = new System.Drawing.Size(0, 34);
            lblEffectRange.Name = "lblEffectRange";
            lblEffectRange.Size = new System.Drawing.Size(117, 34);
            lblEffectRange.TabIndex = 0;
            // 
            // CalcSurfDataNominalCondPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(lblEffectRange);
            Name = "CalcSurfDataNominalCondPanel";
            Size = new System.Drawing.Size(147, 57);
            ResumeLayout(false);
        }
    }
}

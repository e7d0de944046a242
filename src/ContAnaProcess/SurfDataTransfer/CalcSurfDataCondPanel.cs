/*
 * Shows a surface-data calculation condition as two checkboxes above a nested condition control.
 * Callers pass the condition object to InitData in normal mode or to InitDataArc in arc mode. Both
 * bind the two flags, let the nested control set up its scope display, then apply the option-based
 * enable rule. Only InitData resizes the panel afterward.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
    /// <summary>
    /// 表面粗さ演算パネル（一般）
    /// </summary>
    public class CalcSurfDataCondPanel : SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        private System.ComponentModel.IContainer components;
        private SysCond.MultiLanguage.Component.MLangInputBool chkUseCorrectedData;
        private CtlCalcSurfDataCond ctlCalcSurfDataCond;
        private SysCond.MultiLanguage.Component.MLangInputBool chkMeasDirection;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcSurfDataCondPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 条件データ表示
        /// </summary>
        /// <param name="obj">条件データ</param>
        public void InitData(CalcSurfDataCond obj)
        {
            // チェックボックス
            chkUseCorrectedData.InitData(obj.CheckUseCorrectedData);
            ctlCalcSurfDataCond.InitDataCalcScopeVisible(obj);
            chkMeasDirection.InitData(obj.CheckMeasDirection);

            SetEnabled();
            // Resizes the panel to the bottom of the condition control, which
            // InitDataCalcScopeVisible has just sized to its range field.
            Height = ctlCalcSurfDataCond.Bottom;
        }

        /// <summary>
        /// 条件データ表示
        /// </summary>
        /// <param name="obj">条件データ</param>
        public void InitDataArc(CalcSurfDataCond obj)
        {
            //円弧モードの場合
            // チェックボックス
            chkUseCorrectedData.InitData(obj.CheckUseCorrectedData);
            // Unlike InitData, nothing resizes the panel after this, so it keeps its current
            // height.
            ctlCalcSurfDataCond.InitDataArcCalcScopeVisible(obj);
            chkMeasDirection.InitData(obj.CheckMeasDirection);

            SetEnabled();
        }

        /// <summary>
        /// コントロール使用可能状態の設定
        /// </summary>
        private void SetEnabled()
        {
            // When the compare-vector-data measure option is on, the direction checkbox is locked,
            // but the value InitData bound to it stays as set.
            if (SysCond.OptionManage.OptionManager.IsMeasure(SysCond.OptionManage.E_Option_Measure.compare_vector_data))
            {
                chkMeasDirection.Enabled = false;
                return;
            }
            chkMeasDirection.Enabled = true;
        }

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkboxes sit at y 16 and 54, and the nested control starts at y 92 with height
        /// 127. Its first bottom is therefore 219 inside the 263-high panel.
        /// </summary>
        private void InitializeComponent()
        {
            chkUseCorrectedData = new SysCond.MultiLanguage.Component.MLangInputBool();
            ctlCalcSurfDataCond = new CtlCalcSurfDataCond();
            chkMeasDirection = new SysCond.MultiLanguage.Component.MLangInputBool();
            SuspendLayout();
            // 
            // chkUseCorrectedData
            // 
            chkUseCorrectedData.Location = new System.Drawing.Point(17, 16);
            chkUseCorrectedData.Name = "chkUseCorrectedData";
            chkUseCorrectedData.ResKey = "Res_UseCorrectData";
            chkUseCorrectedData.Size = new System.Drawing.Size(317, 21);
            chkUseCorrectedData.TabIndex = 0;
            chkUseCorrectedData.Text = "触針先端半径補正のデータを使用する";
            chkUseCorrectedData.UseVisualStyleBackColor = true;
            // 
            // ctlCalcSurfDataCond
            // 
            ctlCalcSurfDataCond.Location = new System.Drawing.Point(13, 92);
            ctlCalcSurfDataCond.Name = "ctlCalcSurfDataCond";
            ctlCalcSurfDataCond.Size = new System.Drawing.Size(321, 127);
            ctlCalcSurfDataCond.TabIndex = 2;
            // 
            // chkMeasDirection
            // 
            chkMeasDirection.Location = new System.Drawing.Point(17, 54);
            chkMeasDirection.Name = "chkMeasDirection";
            chkMeasDirection.ResKey = "Res_MeasDirection";
            chkMeasDirection.Size = new System.Drawing.Size(317, 21);
            chkMeasDirection.TabIndex = 1;
            chkMeasDirection.Text = "測定方向に転送する";
            chkMeasDirection.UseVisualStyleBackColor = true;
            // 
            // CalcSurfDataCondPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(chkMeasDirection);
            Controls.Add(ctlCalcSurfDataCond);
            Controls.Add(chkUseCorrectedData);
            Name = "CalcSurfDataCondPanel";
            Size = new System.Drawing.Size(351, 263);
            ResumeLayout(false);
        }
    }
}

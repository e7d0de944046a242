/*
 * A WinForms panel that edits a polar file-creation condition by placing an interpolation-output
 * control and a file-output-selection control side by side. InitData hands each child its part of
 * the condition object and keeps the object, and ApplyData later writes the file-output selection
 * back into that same object. InitData must therefore run before ApplyData.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    using System.Windows.Forms;

    /// <summary>
    /// Formデータファイル作成条件コントロールクラス
    /// </summary>
    internal class CtlCreateFileFormDataPolarCond : CtlCreateFileCondPolarBase
    {
        /// <summary>
        /// ファイル作成条件
        /// </summary>
        private CreateFileCondPolar moCreateFileCond;

        /// <summary>
        /// components
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 補間ファイル出力条件コントロール
        /// </summary>
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.CtlInterpolationFileOutputPolarCond ctlInterpolationFileOutputPolarCond;

        /// <summary>
        /// ファイル出力選択コントロール
        /// </summary>
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect ctlFileOutputSelect;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateFileFormDataPolarCond()
        {
            // Creates and positions both child controls, which show no condition values until
            // InitData is called.
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">ファイル作成条件</param>
        public override void InitData(CreateFileCondPolar obj)
        {
            ctlFileOutputSelect.InitData(obj.FileOutputSelectCond);
            ctlInterpolationFileOutputPolarCond.InitData(obj.InterpolationFileOutputPolarCond);
            // The object is kept so ApplyData writes into it in place; calling ApplyData before
            // InitData would dereference null.
            moCreateFileCond = obj;
        }

        /// <summary>
        /// データ反映
        /// </summary>
        public override void ApplyData()
        {
            // The child control writes its current settings into the held condition object rather
            // than returning a new one.
            ctlFileOutputSelect.GetData(moCreateFileCond.FileOutputSelectCond);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on the finalizer
            // path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlInterpolationFileOutputPolarCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.CtlInterpolationFileOutputPolarCond();
            this.ctlFileOutputSelect = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect();
            this.SuspendLayout();

            // 
            // ctlInterpolationFileOutputPolarCond
            // 
            this.ctlInterpolationFileOutputPolarCond.Location = new System.Drawing.Point(4, 4);
            this.ctlInterpolationFileOutputPolarCond.Name = "ctlInterpolationFileOutputPolarCond";
            this.ctlInterpolationFileOutputPolarCond.Size = new System.Drawing.Size(180, 204);
            this.ctlInterpolationFileOutputPolarCond.TabIndex = 0;

            // 
            // ctlFileOutputSelect
            // 
            this.ctlFileOutputSelect.Location = new System.Drawing.Point(206, 4);
            this.ctlFileOutputSelect.Name = "ctlFileOutputSelect";
            this.ctlFileOutputSelect.Size = new System.Drawing.Size(402, 120);
            this.ctlFileOutputSelect.TabIndex = 1;

            // 
            // CtlCreateFileFormDataPolarCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlFileOutputSelect);
            this.Controls.Add(this.ctlInterpolationFileOutputPolarCond);
            this.Name = "CtlCreateFileFormDataPolarCond";
            this.ResumeLayout(false);
        }
    }
}

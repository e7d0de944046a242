namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 補間ファイル出力条件コントロールクラスです
    /// </summary>
    public partial class CtlInterpolationFileOutputCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlInterpolationFileOutputCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 補間ファイル出力条件
        /// </summary>
        private InterpolationFileOutputCond moInterpolationFileOutputCond;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">補間ファイル出力条件</param>
        public void InitData(InterpolationFileOutputCond obj)
        {
            this.moInterpolationFileOutputCond = obj;
            this.ctlType.InitData(obj.CheckType);
            this.ctlX.InitData(obj.CheckX);
            this.ctlZ.InitData(obj.CheckZ);
            this.ctlType_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// X一定の時はX間隔、Z一定の時はZ間隔を操作可能にします。
        /// </summary>
        private void ctlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.moInterpolationFileOutputCond == null)
            {
                return;
            }
            InterpolationFileOutputCond.E_InterpolationFileOutputType eType = this.moInterpolationFileOutputCond.Type;
            this.ctlX.Enabled = eType == InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed;
            this.ctlZ.Enabled = eType == InterpolationFileOutputCond.E_InterpolationFileOutputType.Zfixed;
        }
    }
}

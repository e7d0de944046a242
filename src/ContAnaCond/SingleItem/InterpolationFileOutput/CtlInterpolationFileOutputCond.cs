namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 補間方法（出力用）条件コントロール
    /// </summary>
    public partial class CtlInterpolationFileOutputCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInterpolationFileOutputCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 内容初期化
        /// </summary>
        /// <param name="obj">補間方法（出力用）情報</param>
        public void InitData(InterpolationFileOutputCond obj)
        {
            this.ctlCheckDoubleX.InitData(obj.CheckX);
            this.ctlCheckDoubleZ.InitData(obj.CheckZ);
            // The X and Z inputs start hidden; the SelectedChanged handler shows the ones the
            // selected method uses.
            this.ctlInterpolationFileOutputRadioButton.InitData(obj.CheckType);
        }

        /// <summary>
        /// 選択変更イベント：X一定はX、Z一定はZ、X/Z自動切換えは両方のピッチを表示する
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント</param>
        private void ctlInterpolationFileOutputRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            InterpolationFileOutputCond.E_InterpolationFileOutputType eType = this.ctlInterpolationFileOutputRadioButton.SelectValue;
            this.ctlCheckDoubleX.Visible = eType == InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed
                || eType == InterpolationFileOutputCond.E_InterpolationFileOutputType.XZauto;
            this.ctlCheckDoubleZ.Visible = eType == InterpolationFileOutputCond.E_InterpolationFileOutputType.Zfixed
                || eType == InterpolationFileOutputCond.E_InterpolationFileOutputType.XZauto;
            this.ctlCheckDoubleX.DisplayValue();
            this.ctlCheckDoubleZ.DisplayValue();
        }
    }
}

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{

    /// <summary>
    /// 算出済みの要素から求める線の条件画面（パラメータ絶対値表示のみ）
    /// </summary>
    public partial class CtlAbsolutenessLineCalcCond : CtlLineCalcCondBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlAbsolutenessLineCalcCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public override void InitData(LineCalcCond obj)
        {
            this.ctlAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
        }
    }
}

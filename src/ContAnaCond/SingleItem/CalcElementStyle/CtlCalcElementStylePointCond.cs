/*
 * Provides one row of point style settings: a caption label, a colour input and a point size combo
 * box. InitData passes the display colour and the point size of a ContAnaPointStyle to those
 * controls.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.ContAna.DrawItem;

    /// <summary>
    /// 図形設定（ポイントプロパティ）【共通要素】の入力項目GroupBoxの部品クラス
    /// </summary>
    public partial class CtlCalcElementStylePointCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcElementStylePointCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ラベルのリソースキー使用用プロパティ。
        /// </summary>
        [Description("ラベルのリソースキーを指定します"), Category("MultiLanguage")]
        public string LabelResKey
        { 
            // Passes the caption's resource key straight through to lblShapeName.
            get { return this.lblShapeName.ResKey; }
            set { this.lblShapeName.ResKey = value; }
        }

        /// <summary>
        /// データを各コントロールにセットする
        /// </summary>
        /// <param name="obj">ContAnaPointStyle</param>
        public void InitData(ContAnaPointStyle obj)
        {
            // Line Style Color.
            this.txtLineStyleColor.InitData(obj.CheckDisplayColor);
            // The point size control receives E_PointSize.FiveToFifteen along with the checked
            // size.
            this.ctlPointSizeComboBox.InitData(obj.CheckPointSize, E_PointSize.FiveToFifteen);
        }
    }
}

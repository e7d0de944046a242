/*
 * Shows one range style as a single row: a localized label, a color input and a point-size combo
 * box in a fixed-width table. The owner sets LabelResKey to choose the label, then calls InitData
 * to bind both inputs to a ContAnaRangeStyle.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    public partial class CtlCalcElementStyleRangeCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcElementStyleRangeCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ラベルのリソースキー
        /// </summary>
        [Description("ラベルのリソースキーを指定します")]
        [Category("MultiLanguage")]
        public string LabelResKey
        {
            // Passes straight through to the inner label's ResKey, so the designer's MultiLanguage
            // setting edits that label.
            get { return lblShapeName.ResKey; }
            set { lblShapeName.ResKey = value; }
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj"></param>
        internal void InitData(ContAnaRangeStyle obj)
        {
            txtLineStyleColor.InitData(obj.CheckDisplayColor);
            // The point-size item is bound together with the E_PointSize.OneToTen choice.
            ctlPointSizeComboBox.InitData(obj.CheckRangePointSize, E_PointSize.OneToTen);
        }
    }
}

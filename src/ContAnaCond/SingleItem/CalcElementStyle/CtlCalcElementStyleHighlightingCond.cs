/*
 * Shows a highlighting style's display colour beside a resource-keyed label. InitData binds the
 * colour input to the style's CheckDisplayColor and disables the whole row when
 * OptionManager.IsContour returns false for HighlightingDisplay.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    /// <summary>
    /// ハイライト輪郭表示設定　コントロールクラス
    /// </summary>
    public partial class CtlCalcElementStyleHighlightingCond : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtlCalcElementStyleHighlightingCond"/> class.
        /// </summary>
        public CtlCalcElementStyleHighlightingCond()
        {
            this.InitializeComponent();
        }

        /// <summary> ラベルのリソースキー </summary>
        [Category("MultiLanguage")]
        [Description("ラベルのリソースキーを指定します")]
        public string LabelResKey
        {
            get
            {
                return this.lblShapeName.ResKey;
            }
            set
            {
                this.lblShapeName.ResKey = value;
            }
        }

        /// <summary>データ初期化</summary>
        /// <param name="obj">パラメータクラス</param>
        internal void InitData(ContAnaHighlightingStyle obj)
        {
            this.txtLineStyleColor.InitData(obj.CheckDisplayColor);
            // Only disables: nothing here sets Enabled back to true, so a later call with the
            // option present leaves the row disabled.
            if(!OptionManager.IsContour(E_Option_ContAna.HighlightingDisplay))
            {
                this.Enabled = false;
            }
        }
    }
}

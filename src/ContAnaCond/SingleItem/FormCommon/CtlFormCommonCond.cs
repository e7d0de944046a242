/*
 * Shows two shape-color inputs: one for the shapes under calculation and one for all other shapes.
 * InitData binds both inputs to a form-common analysis condition.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCommon
{
    /// <summary>
    /// ユーザーコントロールクラスです。
    /// </summary>
    public partial class CtlFormCommonCond : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlFormCommonCond()
        {
            InitializeComponent();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 解析条件を設定します。
        /// </summary>
        /// <param name="obj">
        /// 解析条件クラス
        /// </param>
        public void InitData(FormCommonCond obj)
        {
            // Each input takes its own check-value from obj. A null obj throws here, before either
            // input is bound.
            txtCalcProfileColor.InitData(obj.CheckCalcProfileColor);
            txtOthersColor.InitData(obj.CheckOthersColor);
        }

        #endregion

    }
}

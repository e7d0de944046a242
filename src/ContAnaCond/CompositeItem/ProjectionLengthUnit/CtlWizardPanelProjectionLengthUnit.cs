/*
 * Wizard panel that shows a ProjectionLengthUnitCond. InitData passes the CheckType of its
 * projection method and length unit sub-conditions to the two radio button controls, without
 * keeping obj itself.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit
{
    /// <summary>
    /// 投影基準条件入力欄
    /// </summary>
    public partial class CtlWizardPanelProjectionLengthUnit : CondPanelBase
    {
        #region パブリック関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlWizardPanelProjectionLengthUnit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 条件画面表示初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(ProjectionLengthUnitCond obj)
        {
            // obj and both of its sub-conditions must be non-null here.
            ctlProjectionMethodRadioButton.InitData(obj.ProjectionMethodCond.CheckType);
            ctlLengthUnitRadioButton.InitData(obj.LengthUnitCond.CheckType);
        }
        #endregion
    }
}

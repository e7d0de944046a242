/*
 * Shows one collation dimension-line condition as a single table row holding a symbol label, a
 * visibility check box, a line-type combo box and front and back addition text inputs. The
 * constructor builds these controls, and InitData then binds each one to its matching check value
 * on a ParameterCollationValue.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLine
{
    /// <summary>
    /// 照合寸法線条件単一項目ユーザコントロールクラス
    /// </summary>
    public partial class CtlCollationDimensionLineCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCollationDimensionLineCond()
        {
            // Creates the child fields, which stay null until this runs, so InitData must come
            // after it.
            InitializeComponent();
        }

        /// <summary>
        /// 照合パラメータからコントロールへの初期化処理
        /// </summary>
        /// <param name="oParameter">照合パラメータ</param>
        public void InitData(ParameterCollationValue oParameter)
        {
            lblSymbol.ResKey = oParameter.DimensionLineResKey;
            chkDimensionLineVisibled.InitData(oParameter.CheckDimensionLineVisibled);
            cboDimensionLineType.InitData(oParameter.CheckDimensionLineType);
            // Both addition values come from the nested DimensionLineCond, so a null there throws
            // after the first three controls are already set.
            txtAdditionFront.InitData(oParameter.DimensionLineCond.CheckAdditionFront);
            txtAdditionBack.InitData(oParameter.DimensionLineCond.CheckAdditionBack);
        }
    }
}

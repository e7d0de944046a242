/*
 * A column for enum combo box cells. It is created with a DataGridViewEnumComboBoxCell template
 * and inherits the resource-key header and mouse-only flag of DataGridViewColumnMLang.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// ｼｽﾃﾑのEnum型をｺﾝﾎﾞﾎﾞｯｸｽに表示する為のｶﾗﾑ
    /// </summary>
    public class DataGridViewEnumComboBoxColumn : DataGridViewColumnMLang
    {
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public DataGridViewEnumComboBoxColumn()
            : base(new DataGridViewEnumComboBoxCell())
        {
        }

        /// <summary>
        /// UIで参照するｾﾙのﾌﾟﾛﾊﾟﾃｨ
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A null template is accepted. Any other value must pass an IsAssignableFrom test
                // against DataGridViewEnumComboBoxCell, or InvalidCastException is thrown before
                // the base template changes.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewEnumComboBoxCell)))
                {
                    throw new System.InvalidCastException("Cell Must be a Enum Cell");
                }
                base.CellTemplate = value;
            }
        }
    }

}

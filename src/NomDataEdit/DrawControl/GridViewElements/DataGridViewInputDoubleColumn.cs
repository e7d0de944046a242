/*
 * Column type for DataGridViewInputDoubleCell cells. The parameterless constructor supplies that
 * cell as the template, and the other constructor lets a subclass pass its own cell. The
 * CellTemplate setter throws InvalidCastException for any template that is not a
 * DataGridViewInputDoubleCell or a subclass.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// DataGridViewInputDoubleColumnには、DataGridViewInputDoubleCellのインスタンスが入る
    /// 入力画面決定時にDataGridViewInputDoubleCell.ParseFormattedValueで値が算出される
    /// </summary>
    public class DataGridViewInputDoubleColumn : Common.DataGridViewColumnMLang
    {

        public DataGridViewInputDoubleColumn()
            : this(new DataGridViewInputDoubleCell())
        {
        }

        public DataGridViewInputDoubleColumn(DataGridViewCell oTemplate)
            : base(oTemplate)
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a DataGridViewInputDoubleCell.
                if (value != null &&
                    !typeof(DataGridViewInputDoubleCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException("Cell Must be a Enum Cell");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// 「マウスだけ対応」ON
        /// </summary>
        public override bool MouseAccessOnly
        {
            // Fixed at true for this column type and for subclasses that do not override it.
            get { return true; }
        }

    }
}

/*
 * Column that passes a DataGridViewInput2DoublesCell to the base constructor as its template and
 * keeps its base's template check.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// DataGridViewInput2DoublesColumn
    /// </summary>
    public class DataGridViewInput2DoublesColumn : DataGridViewInputDoubleColumn
    {

        public DataGridViewInput2DoublesColumn()
            : base(new DataGridViewInput2DoublesCell())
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

    }
}

/*
 * Cell type whose editor is GV2DoublesInput. After the base cell has set up editing, it hands the
 * grid's EditCellAdditionalData to that editor as an InputDoubleCalcCond.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// RowIndexに対応する要素を取り出して一つ入力
    /// </summary>
    internal class DataGridViewInput2DoublesCell : DataGridViewInputDoubleCell
    {

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var dgv = this.DataGridView as DataGridViewMLang;
            if (null != dgv)
            {
                var oInput = dgv.EditingControl as GV2DoublesInput;
                if (null != oInput)
                {
                    // A hard cast: a non-null object of any other type in EditCellAdditionalData
                    // throws InvalidCastException, while null is passed on.
                    var oCalc = (InputDoubleCalcCond)dgv.EditCellAdditionalData;
                    oInput.InitAdditionalData(oCalc);
                }
            }
        }
        public override Type EditType
        {
            get { return typeof(GV2DoublesInput); }
        }
    } 
}

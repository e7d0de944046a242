/*
 * Grid cell that holds an ICheckDouble and shows it as text in the unit that UnitManager picks for
 * its value type, with the unit string appended. InitializeEditingControl sizes a GVDoubleInput
 * editor to the row, feeds it the cell's value and the column's resource key, and remembers the
 * row and its height. ParseFormattedValue later reads that remembered row, writes the converted
 * number back into the same ICheckDouble and returns it. DetachEditingControl restores the row
 * height, and GetFormattedValue turns a value back into display text.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// DataGridViewInputDoubleCell(ユニット付き用)
    /// 入力画面表示時にInitializeEditingControlが呼ばれ、引数でセルの値を渡されるのでドキュメントに持つ値をそのまま使える
    /// DataGridViewInputDoubleColumnにこの値が入ってGetFormattedValueで文字列を返せばOK
    /// </summary>
    internal class DataGridViewInputDoubleCell : Common.DataGridViewBaseCustomCell
    {
        #region Method

        public override bool DeactivateOnCommit
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 入力画面表示時にValue(=ICheckDouble)が渡される
       
        /// </summary>
        //! 編集コントロールが最後に作成されるのはこのメソッド内で、最後に操作するDataGridView.GetCellで保持されている
        //! データグリッドが作成される流れの中でInitializeEditingControlが作成→InitializeCell→GetFormattedValueの順で呼ばれるので注意
        private int miRowOriginalHeight;
        /// <summary>
        /// Row of the cell being edited; ParseFormattedValue reads its value from this row rather
        /// than from an argument.
        /// </summary>
        private int iRow;
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            var oInput = this.DataGridView.EditingControl as GVDoubleInput;

            // The height is captured before the editor is sized to it, so DetachEditingControl can
            // put the row back to this height if it changed during editing.
            miRowOriginalHeight = this.DataGridView.Rows[rowIndex].Height;
            oInput.Height = this.DataGridView.Rows[rowIndex].Height;
            iRow = rowIndex;
            var oData = this.GetValue(rowIndex) as ICheckDouble;
            var oColumn = this.DataGridView.Columns[this.ColumnIndex] as DataGridViewColumnMLang;

            if (null != oColumn)
            {
                oInput.CalculatorResKey = oColumn.ResKey;
            }

            if (null != oData)
            {
                oInput.InitData(oData);
            }
        }

        public override void DetachEditingControl()
        {
            // Zero means no editing session has recorded a height, so the row is left unchanged.
            if(miRowOriginalHeight > 0)
                this.DataGridView.Rows[iRow].Height = miRowOriginalHeight;  

            base.DetachEditingControl();
        }



        /// <summary>
        /// VauleTypeは常にICheckDoubleで入ってきます
        /// </summary>
        public override Type ValueType
        {
            get { return typeof(ICheckDouble); }
        }

        /// <summary>
        /// 使用するコントロール
        /// </summary>
        public override Type EditType
        {
            get { return typeof(GVDoubleInput); }
        }

        /// <summary>
        /// 整形のタイプです
        /// </summary>
        public override Type FormattedValueType
        {
            get { return typeof(object); }
        }

        
        /// <summary>
        /// NULLを返す
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return null;
            }
        }

        /// <summary>

        /// 戻り値はICheckDouble
        /// </summary>
        public override object ParseFormattedValue(object formattedValue,
            System.Windows.Forms.DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter formattedValueTypeConverter,
            System.ComponentModel.TypeConverter valueTypeConverter)
        {
            var oData = this.GetValue(this.iRow) as ICheckDouble;
            if (null == oData)
            {
                return null;
            }
            // The digit count passes through the unit converter, the same way GetFormattedValue
            // derives it for display.
            var oUnit = UnitManager.UnitChange(oData.ValueType);
            var iDigit = oUnit.CalcDigit(oData.Digit);



            var sText = formattedValue as String;

            //メモ 単位文字列は一番後ろに付いているので末尾からTrimする
            //　旧値を直接参照すると　ユニット変換が出来なくなるので　直接参照には要注意
            var sCurr = sText.TrimEnd(oUnit.UnitString.ToCharArray());
            // The converted number is written into the cell's existing object, which is also the
            // return value, so the cell value is changed in place.
            oData.Data = oUnit.FromSystem(sCurr, iDigit);

            return oData;
        }

        /// <summary>
        /// セルの値を文字列化して返す
        /// </summary>
        protected override object GetFormattedValue(object value,
            int rowIndex, ref System.Windows.Forms.DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter,
            System.ComponentModel.TypeConverter formattedValueTypeConverter,
            System.Windows.Forms.DataGridViewDataErrorContexts context)
        {
            var oData = value as ICheckDouble;
            if (null == oData)
            {
                // A null value, such as the null from DefaultNewRowValue, is shown as an empty
                // cell.
                return "";
            }

            var oUnit = UnitManager.UnitChange(oData.ValueType);
            var iDigit = oUnit.CalcDigit(oData.Digit);
            return oUnit.ToSystemString(oData.Data, iDigit) + oUnit.UnitString;
        }
        #endregion

    } 
}

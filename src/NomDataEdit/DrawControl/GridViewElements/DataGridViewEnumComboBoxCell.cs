/*
 * A grid cell that stores an ICheckEnum and edits it through a GVEnumComboBox.
 * InitializeEditingControl stretches the row to the combo box's minimum height and fills the combo
 * from the cell value; DetachEditingControl restores the saved height on the same row.
 * GetFormattedValue shows the resource string named by the EnumResKeyAttribute of the wrapped enum
 * value, and ParseFormattedValue returns the edited value unchanged. DataGridViewMLang commits
 * each change at once because of the inherited commit flags.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// ｼｽﾃﾑのEnum型をｺﾝﾎﾞﾎﾞｯｸｽに表示するための独自ｾﾙｸﾗｽ
    /// </summary>
    class DataGridViewEnumComboBoxCell : DataGridViewBaseCustomCell
    {
        /// <summary>
        /// Holds the row height from before editing began. It is 0 until the first edit, which
        /// keeps DetachEditingControl from resizing a row it never changed.
        /// </summary>
        private int miOriginalRowHeight;
        /// <summary>
        /// Row index recorded when editing starts, used to find the row whose height is restored.
        /// </summary>
        private int iRow;

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public DataGridViewEnumComboBoxCell()
            : base()
        {
        }

        /// <summary>
        /// 編集するため、ﾀﾞｲｱﾛｸﾞ・ﾎﾞｯｸｽ・延焼といったｺﾝﾄﾛｰﾙを初期化する
        /// </summary>
        /// <param name="rowIndex">この時にｾﾙの行ｲﾝﾃﾞｯｸｽ</param>
        /// <param name="initialFormattedValue">ｺﾝﾄﾛｰﾙに設定された書式装飾後の値</param>
        /// <param name="dataGridViewCellStyle">使用するためのｾﾙｽﾀｲﾙ</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // 下のInitializeEditingControl関数を呼ばないと
            // EditingControlが取得できない
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            GVEnumComboBox oEnumComboBox = this.DataGridView.EditingControl as GVEnumComboBox;
            // コンボボックスビューの高さを変更する
            miOriginalRowHeight = this.DataGridView.Rows[rowIndex].Height;
            // Example: a 22-pixel row edited with a combo box whose MinimumSize.Height is 28
            // becomes 28 pixels tall and returns to 22 on detach.
            this.DataGridView.Rows[rowIndex].Height = oEnumComboBox.MinimumSize.Height;
            // 行番号を取得する
            iRow = rowIndex;

            // このセルの値でコンボボックスを初期化する
            ICheckEnum oCheckEnum = this.GetValue(rowIndex) as ICheckEnum;
            // A value that is not an ICheckEnum, such as the empty string of a new row, reaches
            // InitData as null.
            oEnumComboBox.InitData(oCheckEnum);
        }
        /// <summary>
        /// ｺﾝﾄﾛｰﾙを破棄する
        /// </summary>
        public override void DetachEditingControl()
        {
            // comboboxの高さを変更して戻る
            if (miOriginalRowHeight > 0)
            {
                this.DataGridView.Rows[iRow].Height = miOriginalRowHeight;
            }

            base.DetachEditingControl();
        }

        /// <summary>
        /// 緩衝ﾒﾓﾘｾﾙ値の型を取得
        /// </summary>
        /// <value></value>
        /// <returns>ｾﾙの緩衝ﾒﾓﾘに格納する値を表す Type。</returns>
        public override Type ValueType
        {
            get
            {
                // Value and formatted value are both typed ICheckEnum, and ParseFormattedValue
                // passes the edited object through untouched.
                return typeof(ICheckEnum);
            }
        }

        /// <summary>
        /// ｾﾙを編集するときに使用する編集用ｺﾝﾄﾛｰﾙの型を取得
        /// </summary>
        /// <value></value>
        /// <returns>DataGridViewCell で使用される編集用コントロールの型を表す、Type。</returns>
        public override Type EditType
        {
            get
            {
                return typeof(GVEnumComboBox);
            }
        }

        /// <summary>
        /// 書式装飾されたｾﾙ値の型
        /// </summary>
        /// <value></value>
        /// <returns>書式装飾済みセルの値の型を表す System.Type。</returns>
        public override Type FormattedValueType
        {
            get
            {
                return typeof(ICheckEnum);
            }
        }

        /// <summary>
        /// 新規行のｾﾙにある値を取得する
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // A new row starts with an empty string, which is not an ICheckEnum, so it
                // displays as empty text.
                return string.Empty;
            }
        }

        /// <summary>
        /// ﾊﾟｰｽ(解析)された値をｾﾙに格納する
        /// </summary>
        /// <param name="formattedValue">書式付きのｾﾙ値</param>
        /// <param name="cellStyle">書式付きのｾﾙに使用されるｾﾙのｽﾀｲﾙ</param>
        /// <param name="formattedValueTypeConverter">formattedValueを変換するためのﾀｲﾌﾟ・ｺﾝﾊﾞｰﾀ</param>
        /// <param name="valueTypeConverter">解析した値を変換するためのﾀｲﾌﾟ・ｺﾝﾊﾞｰﾀ</param>
        /// <returns>編集可能ｱｲﾃﾑのﾊﾟｰｽした書式付きの値</returns>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The edited object becomes the cell value without any parsing.
            return formattedValue;
        }

        /// <summary>
        /// 値を書式付きのｾﾙに書式装飾する
        /// </summary>
        /// <param name="value">書式付きのｾﾙ値</param>
        /// <param name="rowIndex">値を格納するｾﾙの行番号</param>
        /// <param name="cellStyle">書式付きのｾﾙに使用されるｾﾙのｽﾀｲﾙ</param>
        /// <param name="valueTypeConverter">解析した値を変換するためのﾀｲﾌﾟ・ｺﾝﾊﾞｰﾀ</param>
        /// <param name="formattedValueTypeConverter">formattedValueを変換するためのﾀｲﾌﾟ・ｺﾝﾊﾞｰﾀ</param>
        /// <param name="context">書式装飾が必要な操作はｾﾙに発生する可能性として当たり、そのｺﾝﾃｷｽﾄ</param>
        /// <returns>書式付きのｾﾙ値</returns>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            ICheckEnum oEnum = value as ICheckEnum;
            if (oEnum == null)
            {
                return string.Empty;
            }
            else
            {
                // Display text is looked up through the resource key attribute of the enum value
                // in DataObject; a value without that attribute shows empty text.
                EnumResKeyAttribute oResKeyAttr = EnumResKeyAttribute.GetResKeyAttribute(oEnum.DataObject);
                if (oResKeyAttr != null)
                {
                    return ResManager.GetString(oResKeyAttr.ResKey);
                }
            }
            return string.Empty;
        }
    }

}

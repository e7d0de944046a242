/*
 * A column header cell whose text comes from the resource strings. DataGridViewMLang installs it
 * on each DataGridViewColumnMLang it receives and calls LoadResource on every header, which looks
 * up the owning column's ResKey.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common
{
    /// <summary>
    /// 多言語対応のカラムヘッダークラス
    /// </summary>
    /// <remarks>
    /// 使う時は、カラムのHeaderCellフィールドにこのクラスのインスタンスを指定
    /// </remarks>
    public class DataGridViewHeaderCellMLang : DataGridViewColumnHeaderCell, IMLangComponent
    {
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public DataGridViewHeaderCellMLang() 
            : base()
        {
        }

        /// <summary>
        /// 対象列の見出しテキストによる値のロード
        /// </summary>
        public void LoadResource()
        {
            DataGridViewColumnMLang oColumn = this.OwningColumn as DataGridViewColumnMLang;
            // Headers of other column types, or headers not attached to a column, keep their
            // current Value.
            if (oColumn != null)
            {
                this.Value = ResManager.GetString(oColumn.ResKey);
            }
        }

        /// <summary>
        /// 列見出しに表示するオブジェクトのデータ型を取得
        /// </summary>
        /// <value></value>
        /// <returns>列見出し表示オブジェクトのデータ型を示す Type。</returns>
        public override Type ValueType
        {
            get
            {
                // Header values are the strings returned by ResManager.GetString.
                return typeof(string);
            }
        }
    }
}

/*
 * A text box cell base that tells DataGridViewMLang how to commit edits. By default each change is
 * committed as soon as the cell becomes dirty, and editing continues. Subclasses override the two
 * virtual flags to change this.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common
{
    /// <summary>
    /// TIMSで共通の基本カスタムセルクラス
    /// </summary>
    public class DataGridViewBaseCustomCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataGridViewBaseCustomCell()
            : base()
        {
        }
        /// <summary>
        /// あるセルに対する編集が変更を適用される際、セルで値の更新を即時に行うか否か
        /// </summary>
        /// <value></value>
        public virtual bool CommitImmediatlyOnCellDurty
        {
            get { return true; }
        }
        /// <summary>
        /// CommitImmediatlyOnCellDurtyのプロパティがTrueである時、変更が適用された際にフォーカスを奪うか否か
        /// </summary>
        /// <value></value>
        public virtual bool DeactivateOnCommit
        {
            get
            {
                // When true, DataGridViewMLang ends the edit after committing and posts a click on
                // the first cell of the current row.
                return false;
            }
        }
    }
}

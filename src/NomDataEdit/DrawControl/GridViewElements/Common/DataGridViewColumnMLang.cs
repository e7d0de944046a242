/*
 * A grid column that carries a resource key for its header text and a keyboard access flag.
 * DataGridViewMLang gives such columns a multilingual header cell that reads ResKey. Its
 * navigation skips columns whose MouseAccessOnly is true when a move does not come from a mouse
 * click.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common
{
    /// <summary>
    /// 多言語対応デフォルトカラムクラス
    /// </summary>
    /// <remarks>
    /// 多言語対応デフォルトカラムクラス
    /// </remarks>
    public class DataGridViewColumnMLang : DataGridViewColumn
    {
        private string msResKey;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataGridViewColumnMLang()
            : base(new DataGridViewTextBoxCell())
        {
        } 
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oCellTemplate">UIから参照する時の各行の初期状態</param>
        public DataGridViewColumnMLang(DataGridViewCell oCellTemplate)
            : base(oCellTemplate)
        {
        }

        /// <summary>
        /// カラムをコピーする
        /// </summary>
        /// <returns>DataGridViewColumnMLangのインスタンス</returns>
        public override object Clone()
        {
            DataGridViewColumnMLang oRet = base.Clone() as DataGridViewColumnMLang;
            // ResKey is a field of this class that base.Clone does not copy, so it is copied here;
            // otherwise clones would lose their header text.
            oRet.ResKey = this.ResKey;
            return oRet;
        }

        /// <summary>
        /// カラムのﾘｿｰｽｷｰ
        /// </summary>
        public string ResKey
        {
            get { return this.msResKey; }
            set { this.msResKey = value; }
        }

        /// <summary>
        /// マウス操作のみ可能な設定
        /// </summary>
        /// <remarks>
        /// 1.グリッドビューにｴﾃﾞｨｯﾄﾓｰﾄﾞで内に入る時、ﾀｰｹﾞｯﾄ行に「Tab」ｷｰで移動不可
        /// 2.グリッドビューにｴﾃﾞｨｯﾄﾓｰﾄﾞで内に入る時、刷新を行わない
        /// 2.グリッドビューにｴﾃﾞｨｯﾄﾓｰﾄﾞで内に入る時、設定ﾀｲﾌﾟに対して、特性的なｺﾝﾄﾛｰﾙ
        /// ごとﾃﾞﾌｫﾙﾄの設定を行う
        /// </remarks>
        public virtual bool MouseAccessOnly
        {
            // Defaults to false; subclasses return true to keep Tab and arrow-key moves from
            // landing in this column.
            get { return false; }
        }
    }
}

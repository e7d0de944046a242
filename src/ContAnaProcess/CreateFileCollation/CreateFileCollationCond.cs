/*
 * Holds the single output-file choice used when collation LST files are written, and exposes it as
 * a property so XML serialization and the UI bind to the same object. The filter setup, data check
 * and copy calls each pass straight through to that FileOutputSelectCond, so this class adds no
 * rules of its own.
 */
using System;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation
{
    /// <summary>
    /// 照合ファイル出力条件
    /// </summary>
    [Serializable]
    public class CreateFileCollationCond
    {
        #region フィールド

        /// <summary>
        /// LSTファイル作成するかの条件
        /// </summary>
        private FileOutputSelectCond moFileOutputSelectCond = new FileOutputSelectCond(); 

        #endregion

        #region プロパティ

        /// <summary>
        /// LSTファイル作成条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="FileOutputSelectCond")]
        public FileOutputSelectCond FileOutputSelectCond
        {
            get
            {
                return moFileOutputSelectCond;
            }
            set
            {
                // The setter replaces the whole object, which the XML serializer relies on; Copy
                // below instead fills the existing instance.
                moFileOutputSelectCond = value;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateFileCollationCond()
        { }

        #endregion
        #region オーバーライドメソッド

        /// <summary>
        /// ファイルフィルタの設定
        /// </summary>
        /// <param name="moIDialogFilter">ユーザー向けファイルフィルタ</param>
        /// <param name="eFileType">ファイル種別</param>
        public void InitFileFileter(Tims.SysCond.CommonDialog.IDialogFilter moIDialogFilter, E_CreateFileType eFileType)
        {
            // Sets which file filter and file type the output selection offers. Collation elements
            // call this from their constructors, for example with E_CreateFileType.ExtNglst for NG
            // points.
            FileOutputSelectCond.InitFilter(moIDialogFilter, eFileType);
        }
        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
                FileOutputSelectCond.CheckData();
        }
        /// <summary>
        /// 条件クラスのコピー
        /// フィールド値を別の条件クラスにコピー
        /// </summary>
        /// <param name="obj">コピー元の条件</param>
        public void Copy(CreateFileCollationCond obj)
        {
                // Copies values into the existing FileOutputSelectCond instead of sharing the
                // source's object, so later edits to either condition stay separate.
                FileOutputSelectCond.Copy(obj.FileOutputSelectCond);
            }
        #endregion
    }
}

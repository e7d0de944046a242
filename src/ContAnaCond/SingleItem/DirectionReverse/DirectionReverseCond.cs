/*
 * Holds two axis-flip flags in their own CheckBool checkers, X starting true and Z starting false,
 * saved as XAxisFlag and ZAxisFlag elements. Copy moves both flags and RecalcCondCheck compares
 * them with another instance. A static Default shared by the whole process backs NewDefault and
 * SaveDefault, so a saved setting becomes the start of every later NewDefault.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse
{
    /// <summary>
    /// 方位（逆）条件クラス
    /// </summary>
    [Serializable]
    public class DirectionReverseCond
    {
        /// <summary>X軸反転のチェッククラス</summary>
        public CheckBool CheckXAxisFlag
        {
            get { return moXAxisFlag; }
        }
        /// <summary>X軸反転</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "XAxisFlag")]
        public bool XAxisFlag
        {
            get { return moXAxisFlag.Data; }
            set { moXAxisFlag.Data = value; }
        }
        /// <summary>Z軸反転のチェッククラス</summary>
        public CheckBool CheckZAxisFlag
        {
            get { return moZAxisFlag; }
        }
        /// <summary>Z軸反転</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ZAxisFlag")]
        public bool ZAxisFlag
        {
            get { return moZAxisFlag.Data; }
            set { moZAxisFlag.Data = value; }
        }

        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckBool moXAxisFlag
            = new CheckBool(true);
        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckBool moZAxisFlag
            = new CheckBool(false);

        /// <summary>コンストラクタ</summary>
        public DirectionReverseCond()
        {
        }

        /// <summary>値のチェック</summary>
        public void CheckData()
        {
        }

        /// <summary>引数で参照される条件をこのインスタンスにコピーする。</summary>
        /// <param name="obj">コピー元の条件クラスインスタンス</param>
        public void Copy(DirectionReverseCond obj)
        {
            XAxisFlag = obj.XAxisFlag;
            ZAxisFlag = obj.ZAxisFlag;
        }

        /// <summary>再計算が必要な条件チェック</summary>
        /// <param name="obj">比較対象クラス</param>
        /// <returns>true:再計算必要 false:不要</returns>
        public bool RecalcCondCheck(DirectionReverseCond obj)
        {
            // A difference in either flag is enough. For example, this X true, Z false against obj
            // X true, Z true passes the X test and returns true on the Z test.
            if (XAxisFlag != obj.XAxisFlag) return true;
            if (ZAxisFlag != obj.ZAxisFlag) return true;

            // Reached only when both flags match, so no recalculation is reported.
            return false;
        }

        #region //　デフォルト値保持クラス

        /// <summary>
        /// 条件クラスの複製を作成する。
        /// </summary>
        /// <returns>複製した条件クラス</returns>
        public DirectionReverseCond Clone()
        {
            // The new instance starts with the constructor values true and false, which Copy then
            // overwrites. The clone therefore matches this instance but shares no checker object
            // with it.
            DirectionReverseCond objDefaultCond = new DirectionReverseCond();
            objDefaultCond.Copy(this);
            return objDefaultCond;
        }

        /// <summary>
        /// デフォルト値のコンストラクタ
        /// </summary>
        static readonly DirectionReverseCond Default = new DirectionReverseCond();

        /// <summary>
        /// デフォルト値の複製を作成する。
        /// </summary>
        /// <returns>デフォルト条件クラス</returns>
        public static DirectionReverseCond NewDefault()
        {
            // Callers get an independent copy, so changing it does not alter Default unless
            // SaveDefault is called.
            return Default.Clone();
        }

        /// <summary>
        /// 現在の値を保存する。
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared Default, so every later NewDefault in the process returns
            // these flag values instead of true and false.
            Default.Copy(this);
        }
        #endregion

    }
}

/*
 * Groups the display array and the collation file condition into one default set for collation
 * output. One static instance is kept as the default. SaveDefault writes the current values into
 * it, and NewDefault hands out a clone of it. Copy and CheckData run the base class step first and
 * then the two owned conditions.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation
{
    /// <summary>
    /// 作成したい条件クラスを一つに集めたクラス
    /// </summary>
    [Serializable]
    public class CreateFileCollationDefaultCond : ContAnaProcessDefaultCond
    { 
        #region フィールド
        /// <summary>
        /// 表示配列条件
        /// </summary>
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 作成ファイル選択条件
        /// </summary>
        private CreateFileCollationCond moCreateFileCollationCond = new CreateFileCollationCond();

        /// <summary>
        /// デフォルト値
        /// </summary>
        private static readonly CreateFileCollationDefaultCond Default = new CreateFileCollationDefaultCond();
        #endregion

        #region プロパティ

        /// <summary>
        /// 表示配列条件
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get
            {
                return moDisplayCondArray;
            }
            set
            {
                moDisplayCondArray = value;
            }
        }

        /// <summary>
        /// 作成ファイル選択条件
        /// </summary>
        /// <value>
        /// 作成ファイル選択条件
        /// </value>
        [XmlElement(ElementName = "CreateFileCollationCond")]
        public CreateFileCollationCond CreateFileCollationCond
        {
            get
            {
                return moCreateFileCollationCond;
            }
            set
            {
                moCreateFileCollationCond = value;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateFileCollationDefaultCond()
        { }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// 条件クラスのコピー
        /// フィールド値を別の条件クラスにコピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピー元の条件</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // The base part is copied first, so the conditions it holds are filled before the
            // collation-specific ones.
            base.Copy(oContAnaProcessDefaultCond);
            // The cast throws InvalidCastException if the source is a different
            // ContAnaProcessDefaultCond subclass, so Copy only accepts another
            // CreateFileCollationDefaultCond.
            CreateFileCollationDefaultCond oDefaultCond =
                (CreateFileCollationDefaultCond)oContAnaProcessDefaultCond;
            // Both owned conditions are copied in place, so objects already bound to this instance
            // keep their references.
            CreateFileCollationCond.Copy(oDefaultCond.CreateFileCollationCond);

            DisplayCondArray.Copy(oDefaultCond.DisplayCondArray);
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            // The base conditions are checked first, then the display array, then the file
            // selection. Each step corrects its own values.
            base.CheckData();
            DisplayCondArray.CheckData();
            CreateFileCollationCond.CheckData();
        }
        #endregion

        #region 基底クラス偽装メソッド

        /// <summary>
        /// デフォルト値として持っていた値をセットして返す
        /// </summary>
        public static CreateFileCollationDefaultCond NewDefault()
        {
            // Callers get a clone rather than the shared Default instance. If Clone returns
            // another type, the cast throws.
            return (CreateFileCollationDefaultCond)Default.Clone();
        }

        /// <summary>
        /// クラスが持っている値をデフォルト値として保存
        /// </summary>
        public override void SaveDefault()
        {
            // This overwrites the shared default with this instance's values, so every later
            // NewDefault call starts from them.
            Default.Copy(this);
        }
        #endregion
    }
}

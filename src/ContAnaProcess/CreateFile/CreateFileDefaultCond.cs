/*
 * Holds the saved default conditions for file-output processes in one static Default instance.
 * NewDefault hands out Default.Clone() cast to this type, and SaveDefault copies an instance back
 * into Default. Because of this, the constructor and SaveDefault of CreateCadFileElement read and
 * write the same shared defaults. Copy and CheckData extend the base class with DisplayCondArray
 * and CreateFileCond.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// ファイル作成で使用するデフォルト条件
    /// </summary>
    [Serializable]
    public class CreateFileDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// デフォルト値管理オブジェクト
        /// </summary>
        private static readonly CreateFileDefaultCond Default = new CreateFileDefaultCond();

        #region 計算ノードの要素ツリー表示条件

        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 条件ツリー（定形データ代入あり「ツリー表示条件」）
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }

        #endregion

        private CreateFileCond moCreateFileCond = new CreateFileCond();

        /// <summary>
        /// ファイル作成条件
        /// </summary>
        [XmlElement(ElementName = "CreateFileCond")]
        public CreateFileCond CreateFileCond
        {
            get { return moCreateFileCond; }
            set { moCreateFileCond = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateFileDefaultCond()
            : base()
        {
        }

        #region Method

        /// <summary>
        /// ファイル作成で使用するデフォルト条件をコピーします。
        /// </summary>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            // The argument must be a CreateFileDefaultCond; any other ContAnaProcessDefaultCond
            // type makes this cast throw.
            CreateFileDefaultCond oEdgeDefCond = (CreateFileDefaultCond)oContAnaProcessDefaultCond;

            // These are copied into the existing objects after the base class has copied its own
            // conditions.
            this.CreateFileCond.Copy(oEdgeDefCond.CreateFileCond);
            this.DisplayCondArray.Copy(oEdgeDefCond.DisplayCondArray);
        }

        /// <summary>
        /// ファイル作成で使用するデフォルト条件の内容をチェックする。
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            
            DisplayCondArray.CheckData();
            // The display array is checked before the file-creation conditions, and an exception
            // from either one ends the check.
            CreateFileCond.CheckData();
        }

        /// <summary>
        /// ファイル作成で使用するデフォルト条件をデフォルトに設定する。
        /// </summary>
        public static CreateFileDefaultCond NewDefault()
        {
            // Callers get a clone and not the static instance itself. The clone must be a
            // CreateFileDefaultCond for this cast to succeed.
            return (CreateFileDefaultCond)Default.Clone();
        }

        /// <summary>
        /// ファイル作成で使用するデフォルト条件を保存する。
        /// </summary>
        public override void SaveDefault()
        {
            // This overwrites the shared defaults with this instance's values, and every later
            // NewDefault call starts from them.
            Default.Copy(this);
        }

        #endregion
    }
}

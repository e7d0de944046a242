/*
 * Holds the user-adjustable default display settings for the drawing overlay process. One static
 * Default instance acts as a shared template. NewDefault hands out clones of it, and SaveDefault
 * copies the current instance's values back into it, so later NewDefault calls start from the
 * saved settings. Copy and CheckData extend the base versions with the display condition array.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw
{
    /// <summary>
    /// 図面重ね合わせデフォルト条件クラス
	/// 作用：図面重ね合わせデフォルト条件クラス
    /// </summary>
	[Serializable]
    public class FormCollationDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// デフォルト値
        /// </summary>
        private static readonly FormCollationDefaultCond Default = new FormCollationDefaultCond();

        /// <summary>
        /// 表示可否条件
        /// </summary>
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray(false, false, false, false, true);

        /// <summary>
        /// 表示可否条件
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            // The getter returns the live array, so callers that change it change this instance.
            get { return moDisplayCondArray; }
            // The setter replaces the reference, whereas Copy fills the existing array in place.
            set { moDisplayCondArray = value; }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormCollationDefaultCond() : base() { }

        #region Copy

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピー元</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // The base fields are copied first. The cast then requires the argument to be a
            // FormCollationDefaultCond, or it throws InvalidCastException.
            base.Copy(oContAnaProcessDefaultCond);
            FormCollationDefaultCond oFormCollationDefaultCond = (FormCollationDefaultCond)oContAnaProcessDefaultCond;
            // Values are copied into this instance's existing array instead of sharing the
            // source's array.
            this.DisplayCondArray.Copy(oFormCollationDefaultCond.DisplayCondArray);
        }
        #endregion Copy

        #region CheckData

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            // The base fields are checked first, then the display array.
            base.CheckData();
            this.DisplayCondArray.CheckData();
        }
        #endregion CheckData

        #region NewDefault

        /// <summary>
        /// デフォルト値新規作成
        /// </summary>
        /// <returns></returns>
        public static FormCollationDefaultCond NewDefault()
        {
            // Callers get a clone, so changing the returned object does not alter the shared
            // Default.
            return (FormCollationDefaultCond)Default.Clone();
        }
        #endregion NewDefault

        #region SaveDefault

        /// <summary>
        /// デフォルト値保存
        /// </summary>
        public override void SaveDefault()
        {
            // Overwrites the shared template with this instance's values, which affects every
            // later NewDefault call.
            Default.Copy(this);
        }
        #endregion SaveDefault
    }
}

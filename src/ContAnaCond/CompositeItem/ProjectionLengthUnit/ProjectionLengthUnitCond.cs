/*
 * Bundles a projection-method condition and a length-unit condition into one serialisable setting,
 * with CheckData, Copy and Clone delegating to both sub-objects in turn. It also keeps one static
 * Default instance shared by the whole process. SaveDefault copies the current settings into that
 * instance, and NewDefault hands out a clone of it. Callers therefore receive independent copies,
 * and the template itself changes only through SaveDefault.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod;
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit
{
    ///------------------------------------------------------------------
    /// @brief 投影方法と指定単位設定
    /// @file ProjectionLengthUnitCond.cs
    /// @date 2013/09/09 新規作成
    ///------------------------------------------------------------------
    [Serializable]
    public class ProjectionLengthUnitCond
    {
        #region プロパティ
        ///--------------------------------------------------------------------
        /// @brief 投影方法条件
        /// @return ProjectionMethodCond
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "ProjectionMethodCond")]
        public ProjectionMethodCond ProjectionMethodCond
        {
            // The explicit ElementName fixes the XML element name independently of the property
            // name. A null value here makes CheckData and Copy throw.
            set { moProjectionMethodCond = value; }
            get { return moProjectionMethodCond; }
        }

        ///--------------------------------------------------------------------
        /// @brief 指定単位条件
        /// @return LengthUnitCond
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "LengthUnitCond")]
        public LengthUnitCond LengthUnitCond
        {
            set { moLengthUnitCond = value; }
            get { return moLengthUnitCond; }
        }
        #endregion

        #region 内部フィールド
        private ProjectionMethodCond moProjectionMethodCond = new ProjectionMethodCond();
        private LengthUnitCond moLengthUnitCond = new LengthUnitCond();
        #endregion

        #region メソッド
        ///--------------------------------------------------------------------
        /// @brief コンストラクタ
        /// @date 2013/09/10 新規作成
        ///--------------------------------------------------------------------
        public ProjectionLengthUnitCond()
        {
        }

        ///--------------------------------------------------------------------
        /// @brief チェックデータ
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        public void CheckData()
        {
            moProjectionMethodCond.CheckData();
            moLengthUnitCond.CheckData();
        }

        ///--------------------------------------------------------------------
        /// @brief コピー
        /// @param [in] 条件
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        public void Copy(ProjectionLengthUnitCond obj)
        {
            // Copies into the existing field objects instead of swapping references, so this
            // instance keeps owning its own sub-objects.
            moProjectionMethodCond.Copy(obj.ProjectionMethodCond);
            moLengthUnitCond.Copy(obj.LengthUnitCond);
        }

        ///--------------------------------------------------------------------
        /// @brief クローン
        /// @return クローンオブジェクト
        /// @date 2012/09/12 新規作成
        ///--------------------------------------------------------------------
        public ProjectionLengthUnitCond Clone()
        {
            // The fresh instance already has default sub-objects from its field initialisers, and
            // Copy fills them from this instance.
            var oClone = new ProjectionLengthUnitCond();
            oClone.Copy(this);

            return oClone;
        }

        /// <summary>
        /// デフォルト状態を保存
        /// </summary>
        public void SaveDefault()
        {
            // Copies into the shared Default object instead of replacing it, which the readonly
            // field requires. Every later NewDefault call in the process then reflects these
            // settings.
            Default.Copy(this);
        }

        /// <summary>
        /// コピーして初期値を返す
        /// </summary>
        public static ProjectionLengthUnitCond NewDefault()
        {
            // Cloning keeps callers from changing the shared template. Until SaveDefault has run,
            // the result equals a freshly constructed instance.
            return Default.Clone();
        }
        #endregion

        #region デフォルト値
        /// <summary>
        /// Created once during static initialisation. Readonly fixes only the reference, and its
        /// contents still change through SaveDefault.
        /// </summary>
        private static readonly ProjectionLengthUnitCond Default = new ProjectionLengthUnitCond();
        #endregion
    }
}

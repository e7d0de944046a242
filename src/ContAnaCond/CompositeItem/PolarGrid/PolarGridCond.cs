/*
 * Holds the settings for a polar grid as two sub-conditions, a polar-type grid condition and a
 * grid standard condition, and exposes both as XML-serialisable properties. CheckData, Copy and
 * Clone each delegate to the matching method of both sub-objects in a fixed order, polar-type
 * first. Clone builds a fresh instance, whose fields already hold their own default sub-objects,
 * and then copies the source into them.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid
{
    ///------------------------------------------------------------------
    /// @brief 極座標格子設定
    /// @file PolarGridCond.cs
    /// @date 2013/09/11 新規作成
    ///------------------------------------------------------------------
    [Serializable]
    public class PolarGridCond
    {
        #region プロパティ
        ///--------------------------------------------------------------------
        /// @brief 極座標格子条件
        /// @return PolarTypeGridCond
        /// @date 2013/09/11
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "PolarTypeGridCond")]
        public PolarTypeGridCond PolarTypeGridCond
        {
            // Replaces the reference outright, so assigning null leaves CheckData and Copy to
            // throw NullReferenceException when they call through this field.
            set { moPolarTypeGridCond = value; }
            get { return moPolarTypeGridCond; }
        }

        ///--------------------------------------------------------------------
        /// @brief グリッド標準条件
        /// @return GridStandardCond
        /// @date 2013/09/11
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "GridStandardCond")]
        public GridStandardCond GridStandardCond
        {
            set { moGridStandardCond = value; }
            get { return moGridStandardCond; }
        }
        #endregion

        #region 内部フィールド
        /// <summary>
        /// Built with false here, while the rectangular grid composite builds the same type with
        /// true, so the two composites start from different polar-type defaults.
        /// </summary>
        private PolarTypeGridCond moPolarTypeGridCond = new PolarTypeGridCond(false);
        private GridStandardCond moGridStandardCond = new GridStandardCond();
        #endregion

        #region メソッド
        ///--------------------------------------------------------------------
        /// @brief コンストラクタ
        /// @date 2013/09/11 新規作成
        ///--------------------------------------------------------------------
        public PolarGridCond()
        {
        }

        ///--------------------------------------------------------------------
        /// @brief チェックデータ
        /// @date 2013/09/11 新規作成
        ///--------------------------------------------------------------------
        public void CheckData()
        {
            // Validation is delegated entirely, and this class adds no cross-check between the two
            // sub-conditions.
            moPolarTypeGridCond.CheckData();
            moGridStandardCond.CheckData();
        }

        ///--------------------------------------------------------------------
        /// @brief コピー
        /// @param [in] 条件
        /// @date 2013/09/11 新規作成
        ///--------------------------------------------------------------------
        public void Copy(PolarGridCond obj)
        {
            // Copies into the existing field objects instead of replacing the references, so this
            // instance still owns its own sub-objects afterwards. A null obj throws
            // NullReferenceException before anything changes.
            moPolarTypeGridCond.Copy(obj.PolarTypeGridCond);
            moGridStandardCond.Copy(obj.GridStandardCond);
        }

        ///--------------------------------------------------------------------
        /// @brief クローン
        /// @return クローンオブジェクト
        /// @date 2012/09/12 新規作成
        ///--------------------------------------------------------------------
        public PolarGridCond Clone()
        {
            // The new instance starts with its field-initialiser defaults, and Copy then
            // overwrites them from this instance.
            var oClone = new PolarGridCond();
            oClone.Copy(this);

            return oClone;
        }
        #endregion
    }
}

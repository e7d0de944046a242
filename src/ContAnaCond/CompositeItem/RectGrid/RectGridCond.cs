/*
 * Holds the settings for a rectangular grid as three sub-conditions: a rectangular-type grid
 * condition, a polar-type grid condition and a grid standard condition. CheckData and Copy
 * delegate to all three in a fixed order: rectangular, then polar, then grid standard. Clone
 * builds a new instance and copies this one into it. Unlike the polar grid composite, the
 * constructor sets the grid standard type to DisplayStandard, and the polar-type part is built
 * with true rather than false.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid
{
    ///------------------------------------------------------------------
    /// @brief 直交格子設定
    /// @file RectGridCond.cs
    /// @date 2013/09/09 新規作成
    ///------------------------------------------------------------------
    [Serializable]
    public class RectGridCond
    {
        #region プロパティ
        ///--------------------------------------------------------------------
        /// @brief 直交格子条件
        /// @return RectTypeGridCond
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "RectTypeGridCond")]
        public RectTypeGridCond RectTypeGridCond
        {
            // Assigning null replaces the field itself, after which CheckData and Copy throw
            // NullReferenceException when they reach this sub-object.
            set { moRectTypeGridCond = value; }
            get { return moRectTypeGridCond; }
        }

        ///--------------------------------------------------------------------
        /// @brief 極座標格子条件
        /// @return PolarTypeGridCond
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "PolarTypeGridCond")]
        public PolarTypeGridCond PolarTypeGridCond
        {
            set { moPolarTypeGridCond = value; }
            get { return moPolarTypeGridCond; }
        }

        ///--------------------------------------------------------------------
        /// @brief グリッド標準条件
        /// @return GridStandardCond
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        [System.Xml.Serialization.XmlElement(ElementName = "GridStandardCond")]
        public GridStandardCond GridStandardCond
        {
            set { moGridStandardCond = value; }
            get { return moGridStandardCond; }
        }
        #endregion

        #region 内部フィールド
        private RectTypeGridCond moRectTypeGridCond = new RectTypeGridCond();
        /// <summary>
        /// Built with true, the opposite of the polar grid composite, so a rectangular grid starts
        /// from a different polar-type default.
        /// </summary>
        private PolarTypeGridCond moPolarTypeGridCond = new PolarTypeGridCond(true);
        private GridStandardCond moGridStandardCond = new GridStandardCond();
        #endregion

        #region メソッド
        ///--------------------------------------------------------------------
        /// @brief コンストラクタ
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        public RectGridCond()
        {
            // Runs after the field initialisers, so it overrides whatever Type the freshly built
            // GridStandardCond had. Every new instance, including each clone before Copy runs,
            // starts from DisplayStandard.
            moGridStandardCond.Type = GridStandardCond.E_GridType.DisplayStandard;
        }

        ///--------------------------------------------------------------------
        /// @brief チェックデータ
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        public void CheckData()
        {
            // Only delegates, and no rule here links the rectangular and polar parts.
            moRectTypeGridCond.CheckData();
            moPolarTypeGridCond.CheckData();
            moGridStandardCond.CheckData();
        }

        ///--------------------------------------------------------------------
        /// @brief コピー
        /// @param [in] 条件
        /// @date 2013/09/09 新規作成
        ///--------------------------------------------------------------------
        public void Copy(RectGridCond obj)
        {
            // A null obj throws NullReferenceException here before any field changes. If a later
            // sub-copy throws, this instance is left partly copied.
            moRectTypeGridCond.Copy(obj.RectTypeGridCond);
            moPolarTypeGridCond.Copy(obj.PolarTypeGridCond);
            moGridStandardCond.Copy(obj.GridStandardCond);
        }

        ///--------------------------------------------------------------------
        /// @brief クローン
        /// @return クローンオブジェクト
        /// @date 2012/09/12 新規作成
        ///--------------------------------------------------------------------
        public RectGridCond Clone()
        {
            // The constructor's DisplayStandard setting applies first, and then Copy fills all
            // three sub-objects from this instance.
            var oClone = new RectGridCond();
            oClone.Copy(this);

            return oClone;
        }
        #endregion
    }
}

/*
 * Holds two coefficients for a robust spline, BendCoef and RobustCoef, each kept in a CheckDouble
 * wrapper that the constructor creates. The plain double properties are the XML elements and
 * forward to the wrappers' Data. The Check* getters hand out the wrappers themselves, and Copy
 * moves both values from another instance through the setters.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RobustSpline
{
    /// <summary>
    /// ロバストスプライン条件クラス
    /// </summary>
    [Serializable()]
    public class RobustSplineCond
    {
        #region メンバ変数

        /// <summary>
        /// フタワミ[-]
        /// </summary>
        [NonSerialized()]
        private readonly CheckDouble moCheckBendCoef;

        /// <summary>
        /// 抵抗力[-]
        /// </summary>
        [NonSerialized()]
        private readonly CheckDouble moCheckRobustCoef;

        #endregion

        #region プロパティ

        /// <summary>
        /// フタワミの初期値を取得
        /// </summary>
        public double BendCoef_Init
        {
            get
            {
                // Returns the constant 0 on every call. The constructor passes it as the first
                // argument of the BendCoef wrapper.
                return 0d;
            }
        }

        /// <summary>
        /// フタワミ情報を取得
        /// </summary>
        public CheckDouble CheckBendCoef
        {
            get
            {
                return this.moCheckBendCoef;
            }
        }

        /// <summary>
        /// フタワミ条件の取得および設定
        /// </summary>
        [XmlElement(ElementName = "BendCoef")]
        public double BendCoef
        {
            get
            {
                // Forwards to the wrapper's Data. The wrapper is NonSerialized, so XML carries
                // only this double.
                return this.moCheckBendCoef.Data;
            }
            set
            {
                this.moCheckBendCoef.Data = value;
            }
        }

        /// <summary>
        /// 抵抗力の初期値を取得
        /// </summary>
        public double RobustCoef_Init
        {
            get
            {
                // Returns this fixed constant on every call. The constructor passes it as the
                // first argument of the RobustCoef wrapper.
                return 4.447806654d;
            }
        }

        /// <summary>
        /// 抵抗力情報を取得
        /// </summary>
        public CheckDouble CheckRobustCoef
        {
            get
            {
                return this.moCheckRobustCoef;
            }
        }
        
        /// <summary>
        /// 抵抗力条件の取得および設定
        /// </summary>
        [XmlElement(ElementName = "RobustCoef")]
        public double RobustCoef
        {
            get
            {
                return this.moCheckRobustCoef.Data;
            }
            set
            {
                this.moCheckRobustCoef.Data = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RobustSplineCond()
        {
            // The wrapper fields are readonly and assigned only here, so each object keeps the
            // same two wrappers for its whole life, and setters change only their Data. The two
            // calls take different bounds, digit counts and unit types.
            this.moCheckBendCoef = new CheckDouble(BendCoef_Init, 0d, 1d, 6, UnitManager.E_ValueType.U_PARA);
            this.moCheckRobustCoef = new CheckDouble(RobustCoef_Init, 0.000000001d, 99999.999999999d, 9, UnitManager.E_ValueType.U_SECONDARY_MODULUS);
        }

        #endregion
        
        #region 公開メソッド

        /// <summary>
        /// データの修正
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// ロバストスプライン条件のコピー
        /// </summary>
        /// <param name="obj">コピー対象オブジェクト</param>
        public void Copy(RobustSplineCond obj)
        {
            // Values go into this object's own wrappers through the setters. A null obj throws
            // before either value is assigned.
            this.BendCoef = obj.BendCoef;
            this.RobustCoef = obj.RobustCoef;
        }

        #endregion
    }
}

/*
 * Holds the stylus geometry and correction values: arm length and height, the Z correction factor
 * and its on/off switch, two average widths, corner radii R1 to R11, the LV2 and LH2 arm factors,
 * and the arc correction data. Each checked value lives in its own CheckDoubleMeasConverter. A
 * double property reads and writes that checker's Data, while a get-only property hands out the
 * checker itself. Copy transfers every value from another instance, Clone builds a new instance
 * and fills it through Copy, and Init resets only the arm and Z-factor values.
 */
using System;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using Brasanor.Selrazo.Calc2d.Calc.Correct;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// 半径情報
    /// </summary>
    [Serializable]
    public class MeasStylusRadiusInfo
    {
        #region メンバ変数宣言

        /// <summary>
        /// チェッククラス(スタイラス腕長[μm])
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckArmLength = new CheckDoubleMeasConverter(0, double.MinValue, double.MaxValue, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス(スタイラス腕高さ[μm])
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckArmHeigh = new CheckDoubleMeasConverter(0, double.MinValue, double.MaxValue, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// Z補正係数の有効無効
        /// </summary>
        private bool mtZCoefficientAvailable;

        /// <summary>
        /// チェッククラス(Z補正係数)
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckZCoefficient = new CheckDoubleMeasConverter(0, double.MinValue, double.MaxValue, 8, UnitManager.E_ValueType.Disp_RATIO_VALUE);

        /// <summary>
        /// チェッククラス(平均幅[μm])
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckAvgWidth = new CheckDoubleMeasConverter(50, 0, 9999, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス(ファイル解析用平均幅[μm])
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckAvgWidthSurf = new CheckDoubleMeasConverter(0, 0, 1000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径１[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR1 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径２[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR2 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径３[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR3 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径４[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR4 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径５[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR5 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径６[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR6 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径７[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR7 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径８[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR8 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径９[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR9 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径１０[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR10 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// チェッククラス角部R半径１１[μm]
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckDoubleMeasConverter moCheckStylusRadiusR11 = new CheckDoubleMeasConverter(0, 0, 10000, 1, UnitManager.E_ValueType.Disp_STYLUS_ARM_LENGTH);

        /// <summary>
        /// 腕補正係数LV２
        /// </summary>
        private double mdLV2;

        /// <summary>
        /// 腕補正係数LH２
        /// </summary>
        private double mdLH2;

        /// <summary>
        /// 円弧補正データ
        /// </summary>
        private CircleArmInfo moCircleArmInfo;

        #endregion メンバ変数宣言

        #region プロパティ

        /// <summary>
        /// チェッククラス(スタイラス腕長[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckArmLength
        {
            get
            {
                // Returns the live checker, so anything done through it acts on the same value
                // that ArmLength reads and writes.
                return this.moCheckArmLength;
            }
        }

        /// <summary>
        /// スタイラス腕長[μm]
        /// </summary>
        [XmlElement(ElementName = "ArmLength")]
        public double ArmLength
        {
            get
            {
                // ImportData's upgrade step reads this value. For pre-1.9.0 CDT files it must be
                // above zero, together with AvgWidth, for IsChangeStylusParameter to be turned on.
                return this.moCheckArmLength.Data;
            }
            set
            {
                // The value is written into the checker's Data. Init sets it to 0.0, and Copy
                // transfers it through CopyCheckDouble rather than through this property.
                this.moCheckArmLength.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(スタイラス腕高さ[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckArmHeigh
        {
            get
            {
                // The arm-height checker is built with the same UnitManager value type,
                // Disp_STYLUS_ARM_LENGTH, as the arm-length checker.
                return this.moCheckArmHeigh;
            }
        }

        /// <summary>
        /// スタイラス腕高さ[μm]
        /// </summary>
        [XmlElement(ElementName = "ArmHeigh")]
        public double ArmHeigh
        {
            get
            {
                // Init resets the arm height to 0.0 together with the arm length.
                return this.moCheckArmHeigh.Data;
            }
            set
            {
                this.moCheckArmHeigh.Data = value;
            }
        }

        /// <summary>
        /// Z補正係数の有効無効
        /// </summary>
        [XmlElement(ElementName = "ZCoefficientAvailable")]
        public bool IsZCoefficientAvailable
        {
            get
            {
                // This is a plain bool, not a checker. Init sets it to true, and Copy copies it
                // directly.
                return this.mtZCoefficientAvailable;
            }
            set
            {
                this.mtZCoefficientAvailable = value;
            }
        }

        /// <summary>
        /// チェッククラス(Z補正係数)
        /// </summary>
        public CheckDoubleMeasConverter CheckZCoefficient
        {
            get
            {
                // This is the only checker here that uses Disp_RATIO_VALUE. Every other checker in
                // this class uses Disp_STYLUS_ARM_LENGTH.
                return this.moCheckZCoefficient;
            }
        }

        /// <summary>
        /// Z補正係数
        /// </summary>
        [XmlElement(ElementName = "ZCoefficient")]
        public double ZCoefficient
        {
            get
            {
                // Init sets the factor to 1.0. The on/off switch is stored separately, so the
                // factor is kept unchanged while the switch is off.
                return this.moCheckZCoefficient.Data;
            }
            set
            {
                this.moCheckZCoefficient.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(平均幅[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckAvgWidth
        {
            get
            {
                // Init never resets this checker. A fresh instance holds whatever the checker was
                // constructed with, until a setter, XML loading or Copy changes it.
                return this.moCheckAvgWidth;
            }
        }

        /// <summary>
        /// 平均幅[μm]
        /// </summary>
        [XmlElement(ElementName = "AvgWidth")]
        public double AvgWidth
        {
            get
            {
                // ImportData reads this value when upgrading documents older than 1.9.0 and copies
                // it into AvgWidthSurf.
                return this.moCheckAvgWidth.Data;
            }
            set
            {
                // Writing goes into the checker's Data. The surface width is not updated with it;
                // only ImportData's upgrade step copies one into the other.
                this.moCheckAvgWidth.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(ファイル解析用平均幅[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckAvgWidthSurf
        {
            get
            {
                // Like the plain average width, this checker is left alone by Init and is changed
                // only by its setter, XML loading or Copy.
                return this.moCheckAvgWidthSurf;
            }
        }

        /// <summary>
        /// ファイル解析用平均幅
        /// </summary>
        [XmlElement(ElementName = "AvgWidthSurf")]
        public double AvgWidthSurf
        {
            get
            {
                // ImportData sets this from AvgWidth for documents older than 1.9.0. Newer
                // documents keep the value that was stored.
                return this.moCheckAvgWidthSurf.Data;
            }
            set
            {
                this.moCheckAvgWidthSurf.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径1[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR1
        {
            get
            {
                // R1 to R11 follow one pattern. Each has its own checker built with the same
                // constructor arguments, a get-only checker property, and a double property that
                // passes through to that checker's Data.
                return this.moCheckStylusRadiusR1;
            }
        }

        /// <summary>
        /// 角部R半径1[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR1")]
        public double StylusRadiusR1
        {
            get
            {
                // Init does not touch any of the eleven radii. After construction they change only
                // through these setters, their checkers, XML loading or Copy.
                return this.moCheckStylusRadiusR1.Data;
            }
            set
            {
                // Setting a radius changes only that radius's checker; the other radii are
                // independent of it.
                this.moCheckStylusRadiusR1.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径2[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR2
        {
            get
            {
                return this.moCheckStylusRadiusR2;
            }
        }

        /// <summary>
        /// 角部R半径2[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR2")]
        public double StylusRadiusR2
        {
            get
            {
                return this.moCheckStylusRadiusR2.Data;
            }
            set
            {
                this.moCheckStylusRadiusR2.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径3[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR3
        {
            get
            {
                return this.moCheckStylusRadiusR3;
            }
        }

        /// <summary>
        /// 角部R半径3[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR3")]
        public double StylusRadiusR3
        {
            get
            {
                return this.moCheckStylusRadiusR3.Data;
            }
            set
            {
                this.moCheckStylusRadiusR3.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径4[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR4
        {
            get
            {
                return this.moCheckStylusRadiusR4;
            }
        }

        /// <summary>
        /// 角部R半径4[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR4")]
        public double StylusRadiusR4
        {
            get
            {
                return this.moCheckStylusRadiusR4.Data;
            }
            set
            {
                this.moCheckStylusRadiusR4.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径5[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR5
        {
            get
            {
                return this.moCheckStylusRadiusR5;
            }
        }

        /// <summary>
        /// 角部R半径5[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR5")]
        public double StylusRadiusR5
        {
            get
            {
                return this.moCheckStylusRadiusR5.Data;
            }
            set
            {
                this.moCheckStylusRadiusR5.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径6[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR6
        {
            get
            {
                return this.moCheckStylusRadiusR6;
            }
        }

        /// <summary>
        /// 角部R半径6[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR6")]
        public double StylusRadiusR6
        {
            get
            {
                return this.moCheckStylusRadiusR6.Data;
            }
            set
            {
                this.moCheckStylusRadiusR6.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径7[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR7
        {
            get
            {
                return this.moCheckStylusRadiusR7;
            }
        }

        /// <summary>
        /// 角部R半径7[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR7")]
        public double StylusRadiusR7
        {
            get
            {
                return this.moCheckStylusRadiusR7.Data;
            }
            set
            {
                this.moCheckStylusRadiusR7.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径8[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR8
        {
            get
            {
                return this.moCheckStylusRadiusR8;
            }
        }

        /// <summary>
        /// 角部R半径8[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR8")]
        public double StylusRadiusR8
        {
            get
            {
                return this.moCheckStylusRadiusR8.Data;
            }
            set
            {
                this.moCheckStylusRadiusR8.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径9[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR9
        {
            get
            {
                return this.moCheckStylusRadiusR9;
            }
        }

        /// <summary>
        /// 角部R半径9[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR9")]
        public double StylusRadiusR9
        {
            get
            {
                return this.moCheckStylusRadiusR9.Data;
            }
            set
            {
                this.moCheckStylusRadiusR9.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径10[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR10
        {
            get
            {
                // R10 and R11 use the same checker settings as R1, so every radius is handled
                // alike by anything that works through the checkers.
                return this.moCheckStylusRadiusR10;
            }
        }

        /// <summary>
        /// 角部R半径10[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR10")]
        public double StylusRadiusR10
        {
            get
            {
                return this.moCheckStylusRadiusR10.Data;
            }
            set
            {
                this.moCheckStylusRadiusR10.Data = value;
            }
        }

        /// <summary>
        /// チェッククラス(角部R半径11[μm])
        /// </summary>
        public CheckDoubleMeasConverter CheckStylusRadiusR11
        {
            get
            {
                return this.moCheckStylusRadiusR11;
            }
        }

        /// <summary>
        /// 角部R半径11[μm]
        /// </summary>
        [XmlElement(ElementName = "StylusRadiusR11")]
        public double StylusRadiusR11
        {
            get
            {
                return this.moCheckStylusRadiusR11.Data;
            }
            set
            {
                this.moCheckStylusRadiusR11.Data = value;
            }
        }

        /// <summary>
        /// 腕補正係数LV２
        /// </summary>
        [XmlElement(ElementName = "LV2")]
        public double LV2
        {
            get
            {
                // LV2 and LH2 are plain doubles with no checker, so nothing in this class
                // constrains them. They start at 0, Init leaves them as they are, and Copy copies
                // them directly.
                return this.mdLV2;
            }
            set
            {
                this.mdLV2 = value;
            }
        }

        /// <summary>
        /// 腕補正係数LH２
        /// </summary>
        [XmlElement(ElementName = "LH2")]
        public double LH2
        {
            get
            {
                return this.mdLH2;
            }
            set
            {
                this.mdLH2 = value;
            }
        }

        /// <summary>
        /// 円弧補正データ
        /// </summary>
        [XmlElement(ElementName = "CircleArmInfo")]
        public CircleArmInfo CircleArmInfo
        {
            get
            {
                // The getter returns the live arc-correction object, so changes made through it
                // stay inside this instance.
                return this.moCircleArmInfo;
            }
            set
            {
                // Accepts any value, including null. Copy calls CircleArmInfo.Copy on both this
                // object and the source, so a null on either side makes Copy and Clone throw.
                this.moCircleArmInfo = value;
            }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeasStylusRadiusInfo()
        {
            // Field initializers have already created every checker before this runs. Creating the
            // arc data here means a new instance always has an object for Copy to write into.
            this.moCircleArmInfo = new CircleArmInfo();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Only arm length, arm height and the Z settings are reset. The average widths, the
            // radii, LV2, LH2 and the arc data keep their values, so a full reset needs those to
            // be set separately.
            this.ArmLength = 0.0;
            this.ArmHeigh = 0.0;
            // MeasureData.Init reaches this method, so a reset document ends with Z correction on
            // and a factor of 1.0.
            this.IsZCoefficientAvailable = true;
            this.ZCoefficient = 1.0;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj">コピー元オブジェクト</param>
        public void Copy( MeasStylusRadiusInfo obj )
        {
            // obj must not be null. Every value of this class is taken from it, and this object
            // keeps its own checker instances and its own CircleArmInfo reference.
            this.IsZCoefficientAvailable = obj.IsZCoefficientAvailable;

            // Checked values are copied pair by pair through each checker's CopyCheckDouble rather
            // than through the double properties.
            this.CheckZCoefficient.CopyCheckDouble( obj.CheckZCoefficient );

            this.CheckArmLength.CopyCheckDouble( obj.CheckArmLength );
            this.CheckArmHeigh.CopyCheckDouble( obj.CheckArmHeigh );
           
            this.CheckAvgWidth.CopyCheckDouble( obj.CheckAvgWidth );
            this.CheckAvgWidthSurf.CopyCheckDouble( obj.CheckAvgWidthSurf );

            // All eleven radii are copied here. A new radius checker needs a matching line, or
            // Clone will leave that radius at its initial value.
            this.CheckStylusRadiusR1.CopyCheckDouble( obj.CheckStylusRadiusR1 );
            this.CheckStylusRadiusR2.CopyCheckDouble( obj.CheckStylusRadiusR2 );
            this.CheckStylusRadiusR3.CopyCheckDouble( obj.CheckStylusRadiusR3 );
            this.CheckStylusRadiusR4.CopyCheckDouble( obj.CheckStylusRadiusR4 );
            this.CheckStylusRadiusR5.CopyCheckDouble( obj.CheckStylusRadiusR5 );
            this.CheckStylusRadiusR6.CopyCheckDouble( obj.CheckStylusRadiusR6 );
            this.CheckStylusRadiusR7.CopyCheckDouble( obj.CheckStylusRadiusR7 );
            this.CheckStylusRadiusR8.CopyCheckDouble( obj.CheckStylusRadiusR8 );
            this.CheckStylusRadiusR9.CopyCheckDouble( obj.CheckStylusRadiusR9 );
            this.CheckStylusRadiusR10.CopyCheckDouble( obj.CheckStylusRadiusR10 );
            this.CheckStylusRadiusR11.CopyCheckDouble( obj.CheckStylusRadiusR11 );

            // LH2 and LV2 are copied by value because they are plain doubles.
            this.LH2 = obj.LH2;
            this.LV2 = obj.LV2;

            // This copies into this object's existing CircleArmInfo instead of assigning the
            // reference, so the two objects do not share arc data.
            this.CircleArmInfo.Copy(obj.CircleArmInfo);
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>クローン情報</returns>
        public MeasStylusRadiusInfo Clone()
        {
            // The new instance gets fresh checkers and arc data from its initializers and
            // constructor, and Copy then overwrites them with this object's values. As a result,
            // the clone shares no checker or CircleArmInfo reference with the original.
            MeasStylusRadiusInfo tclone = new MeasStylusRadiusInfo();

            tclone.Copy(this);

            return tclone;
        }
        #endregion メソッド
    }
}

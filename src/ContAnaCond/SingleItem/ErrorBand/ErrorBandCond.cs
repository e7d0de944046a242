/*
 * Holds the settings for an error band: a mode and ten double values, each kept inside its own
 * checking wrapper object. Every value has a pair of properties: a Check* getter that returns the
 * wrapper, and a plain property marked for XML that reads and writes the wrapper's Data. Copy
 * moves all eleven settings from another instance through those setters. RecalcCondCheck reports
 * whether any setting differs from another instance. CursorInputBand picks one height/width pair,
 * chosen by the mode and by a vertical or horizontal direction, and wraps it in a CursorInputBand
 * object.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;

using Brasanor.Selrazo.Calc2d.Element;

using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand
{
    /// <summary>
    /// 誤差帯の条件クラス
    /// </summary>
    [Serializable()]
    public class ErrorBandCond
    {
        #region メンバ変数

        /// <summary>
        /// 誤差帯モード
        /// </summary>
        [NonSerialized()]
        private CheckEnum<E_ErrorBandMode> moCheckErrorBandMode = new CheckEnum<E_ErrorBandMode>(E_ErrorBandMode.None);

        /// <summary>
        /// XY 絶対誤差下限幅
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckRectVerticalWidth = new CheckDoubleXGreater0ToPlusLimit(1000);

        /// <summary>
        /// XY 絶対誤差下限高さ
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckRectVerticalHeight = new CheckDoubleZGreater0ToPlusLimit(1000);

        /// <summary>
        /// XY 絶対誤差上限幅
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckRectHorizontalWidth = new CheckDoubleXGreater0ToPlusLimit(1000);

        /// <summary>
        /// XY 絶対誤差上限高さ
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckRectHorizontalHeight = new CheckDoubleZGreater0ToPlusLimit(1000);

        /// <summary>
        /// 極座標 半径誤差下限幅
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckAngleRadius = new CheckDoubleDimensionGreater0ToPlusLimit(1000);

        /// <summary>
        /// 極座標 角度方向誤差上限幅
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckAngleTheta = new CheckDoubleAngleGreater0To90(UnitChangeFunction.DegreeToRadian(10));

        /// <summary>
        /// 極座標 法線誤差幅(上限下限同じ)
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckPolarVerticalWidth = new CheckDoubleAngle0ToPlus180(UnitChangeFunction.DegreeToRadian(1));

        /// <summary>
        /// 極座標 法線誤差下限高さ
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckPolarVerticalHeight = new CheckDoubleDimensionGreater0ToPlusLimit(1000);

        /// <summary>
        /// 極座標 角度方向誤差幅(上限下限同じ)
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckPolarHorizontalWidth = new CheckDoubleAngle0ToPlus180(UnitChangeFunction.DegreeToRadian(1));

        /// <summary>
        /// 極座標 角度方向誤差上限高さ
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckPolarHorizontalHeight = new CheckDoubleDimensionGreater0ToPlusLimit(1000);

        #endregion

        #region プロパティ

        /// <summary>
        /// 誤差帯モードの取得
        /// </summary>
        public CheckEnum<E_ErrorBandMode> CheckErrorBandMode
        {
            // Returns the wrapper instance itself rather than its value, so callers reach the same
            // object that ErrorBandMode reads and writes.
            get
            {
                return this.moCheckErrorBandMode;
            }
        }

        /// <summary>
        /// 誤差帯モードの取得および設定
        /// </summary>
        [XmlElement(Namespace = "ErrorBand", ElementName = "ErrorBandMode")]
        public E_ErrorBandMode ErrorBandMode
        {
            get
            {
                // The wrapper field is NonSerialized, so this enum value is the one form of the
                // mode that XmlSerializer writes. It appears as element ErrorBandMode in namespace
                // ErrorBand, unlike the other elements, which set no namespace.
                return this.CheckErrorBandMode.Data;
            }
            set
            {
                // Assigning to Data means any handling the wrapper applies on assignment also
                // covers values that arrive from XML or from Copy.
                this.CheckErrorBandMode.Data = value;
            }
        }

        /// <summary>
        /// XY 絶対誤差下限幅を取得
        /// </summary>
        public CheckDoubleContAna CheckRectVerticalWidth
        {
            // The same pattern repeats for all ten doubles: the Check* getter exposes the wrapper,
            // and the plain property next to it forwards to that wrapper's Data.
            get
            {
                return this.moCheckRectVerticalWidth;
            }
        }

        /// <summary>
        /// XY 絶対誤差下限幅の取得および設定
        /// </summary>
        [XmlElement(ElementName = "RectVerticalWidth")]
        public Double RectVerticalWidth
        {
            get
            {
                return CheckRectVerticalWidth.Data;
            }
            set
            {
                // XmlSerializer builds the object through its parameterless constructor, so the
                // field initializers have already created every wrapper before setters like this
                // one run.
                CheckRectVerticalWidth.Data = value;
            }
        }
        
        /// <summary>
        /// XY 絶対誤差下限高さを取得
        /// </summary>
        public CheckDoubleContAna CheckRectVerticalHeight
        {
            get
            {
                return this.moCheckRectVerticalHeight;
            }
        }
               
        /// <summary>
        /// XY 絶対誤差下限高さの取得および設定
        /// </summary>
        [XmlElement(ElementName = "RectVerticalHeight")]
        public Double RectVerticalHeight
        {
            get
            {
                return CheckRectVerticalHeight.Data;
            }
            set
            {
                CheckRectVerticalHeight.Data = value;
            }
        }

        /// <summary>
        /// XY 絶対誤差上限幅を取得
        /// </summary>
        public CheckDoubleContAna CheckRectHorizontalWidth
        {
            get
            {
                return this.moCheckRectHorizontalWidth;
            }
        }

        /// <summary>
        /// XY 絶対誤差上限幅の取得および設定
        /// </summary>
        [XmlElement(ElementName = "RectHorizontalWidth")]
        public Double RectHorizontalWidth
        {
            get
            {
                return CheckRectHorizontalWidth.Data;
            }
            set
            {
                CheckRectHorizontalWidth.Data = value;
            }
        }

        /// <summary>
        /// XY 絶対誤差上限高さを取得
        /// </summary>
        public CheckDoubleContAna CheckRectHorizontalHeight
        {
            get
            {
                return this.moCheckRectHorizontalHeight;
            }
        }

        /// <summary>
        /// XY 絶対誤差上限高さの取得および設定
        /// </summary>
        [XmlElement(ElementName = "RectHorizontalHeight")]
        public Double RectHorizontalHeight
        {
            get
            {
                return CheckRectHorizontalHeight.Data;
            }
            set
            {
                CheckRectHorizontalHeight.Data = value;
            }
        }

        /// <summary>
        /// 極座標 半径誤差下限幅を取得
        /// </summary>
        public CheckDoubleContAna CheckAngleRadius
        {
            get
            {
                return this.moCheckAngleRadius;
            }
        }

        /// <summary>
        /// 極座標 半径誤差下限幅の取得および設定
        /// </summary>
        [XmlElement(ElementName = "AngleRadius")]
        public Double AngleRadius
        {
            get
            {
                // AngleRadius and AngleTheta are not read by CursorInputBand; in this class they
                // take part only in Copy and RecalcCondCheck.
                return CheckAngleRadius.Data;
            }
            set
            {
                CheckAngleRadius.Data = value;
            }
        }

        /// <summary>
        /// 極座標 角度方向誤差上限幅を取得
        /// </summary>
        public CheckDoubleContAna CheckAngleTheta
        {
            get
            {
                return this.moCheckAngleTheta;
            }
        }

        /// <summary>
        /// 極座標 角度方向誤差上限幅の取得および設定
        /// </summary>
        [XmlElement(ElementName = "AngleTheta")]
        public Double AngleTheta
        {
            get
            {
                // This wrapper, like both PolarWidth wrappers, was constructed with an argument
                // passed through UnitChangeFunction.DegreeToRadian, 10 here and 1 for the
                // PolarWidth pair, so that figure is handed over in converted form.
                return CheckAngleTheta.Data;
            }
            set
            {
                CheckAngleTheta.Data = value;
            }
        }

        /// <summary>
        /// 極座標 法線誤差幅(上限下限同じ)を取得
        /// </summary>
        public CheckDoubleContAna CheckPolarVerticalWidth
        {
            get
            {
                return this.moCheckPolarVerticalWidth;
            }
        }

        /// <summary>
        /// 極座標 法線誤差幅(上限下限同じ)の取得および設定
        /// </summary>
        [XmlElement(ElementName = "PolarVerticalWidth")]
        public Double PolarVerticalWidth
        {
            get
            {
                return CheckPolarVerticalWidth.Data;
            }
            set
            {
                CheckPolarVerticalWidth.Data = value;
            }
        }

        /// <summary>
        /// 極座標 法線誤差下限高さを取得
        /// </summary>
        public CheckDoubleContAna CheckPolarVerticalHeight
        {
            get
            {
                return this.moCheckPolarVerticalHeight;
            }
        }

        /// <summary>
        /// 極座標 法線誤差下限高さの取得および設定
        /// </summary>
        [XmlElement(ElementName = "PolarVerticalHeight")]
        public Double PolarVerticalHeight
        {
            get
            {
                return CheckPolarVerticalHeight.Data;
            }
            set
            {
                CheckPolarVerticalHeight.Data = value;
            }
        }

        /// <summary>
        /// 極座標 角度方向誤差幅(上限下限同じ)を取得
        /// </summary>
        public CheckDoubleContAna CheckPolarHorizontalWidth
        {
            get
            {
                return this.moCheckPolarHorizontalWidth;
            }
        }

        /// <summary>
        /// 極座標 角度方向誤差幅(上限下限同じ)の取得および設定
        /// </summary>
        [XmlElement(ElementName = "PolarHorizontalWidth")]
        public Double PolarHorizontalWidth
        {
            get
            {
                return CheckPolarHorizontalWidth.Data;
            }
            set
            {
                CheckPolarHorizontalWidth.Data = value;
            }
        }
       
        /// <summary>
        /// 極座標 角度方向誤差上限高さを取得
        /// </summary>
        public CheckDoubleContAna CheckPolarHorizontalHeight
        {
            get
            {
                return this.moCheckPolarHorizontalHeight;
            }
        }
        
        /// <summary>
        /// 極座標 角度方向誤差上限高さの取得および設定
        /// </summary>
        [XmlElement(ElementName = "PolarHorizontalHeight")]
        public Double PolarHorizontalHeight
        {
            get
            {
                return CheckPolarHorizontalHeight.Data;
            }
            set
            {
                CheckPolarHorizontalHeight.Data = value;
            }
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
        /// 誤差帯の条件コピー
        /// </summary>
        /// <param name="obj">コピー対象オブジェクト</param>
        public void Copy(ErrorBandCond obj)
        {
            // The mode is copied first; RecalcCondCheck compares it as well, so a mode change
            // alone asks for a new calculation.
            this.ErrorBandMode = obj.ErrorBandMode;
            // Each value goes through this object's own setter into its own wrapper; obj's
            // wrappers are only read. A null obj throws on the first line, before anything is
            // assigned.
            this.RectVerticalWidth = obj.RectVerticalWidth;
            this.RectVerticalHeight = obj.RectVerticalHeight;
            this.RectHorizontalWidth = obj.RectHorizontalWidth;
            this.RectHorizontalHeight = obj.RectHorizontalHeight;
            this.AngleRadius = obj.AngleRadius;
            this.AngleTheta = obj.AngleTheta;
            this.PolarVerticalWidth = obj.PolarVerticalWidth;
            this.PolarVerticalHeight = obj.PolarVerticalHeight;
            this.PolarHorizontalWidth = obj.PolarHorizontalWidth;
            this.PolarHorizontalHeight = obj.PolarHorizontalHeight;
        }
        
        /// <summary>
        /// バンドオブジェクトの取得
        /// </summary>
        /// <param name="eCursorVerticalHorizontal">ベクトル</param>
        /// <returns>干渉判定用のバンドオブジェクト</returns>
        public CursorInputBand CursorInputBand(E_CursorVerticalHorizontal eCursorVerticalHorizontal)
        {
            #region 初期化

            // Stays null when the direction matches neither case, because neither switch has a
            // default branch; callers can then receive null.
            CursorInputBand oCursorInputBand = null;

            #endregion

            #region XY絶対誤差 / 拡張交差モードならば

            // Rect and Collation share the XY values; every other mode, None included, falls
            // through to the polar branch below.
            if (this.ErrorBandMode == E_ErrorBandMode.Rect ||
                this.ErrorBandMode == E_ErrorBandMode.Collation)
            {
                // Vertical uses the RectVertical pair and Horizontal uses the RectHorizontal pair.
                switch (eCursorVerticalHorizontal)
                {
                    case E_CursorVerticalHorizontal.Vertical:
                        {
                            // The constructor takes height first and then width. In Rect mode with
                            // RectVerticalHeight 2 and RectVerticalWidth 5, the result is new
                            // CursorInputBand(2, 5).
                            oCursorInputBand = new CursorInputBand(this.RectVerticalHeight, this.RectVerticalWidth);
                            break;
                        }
                    case E_CursorVerticalHorizontal.Horizontal:
                        {
                            oCursorInputBand = new CursorInputBand(this.RectHorizontalHeight, this.RectHorizontalWidth);
                            break;
                        }
                }
            }

            #endregion

            #region 極座標ならば

            else
            {
                // In polar mode, PolarVerticalWidth and PolarHorizontalWidth hold values whose
                // wrappers were built from an angle, while the heights come from dimension
                // wrappers. Both are passed in the same height-then-width order.
                switch (eCursorVerticalHorizontal)
                {
                    case E_CursorVerticalHorizontal.Vertical:
                        {
                            oCursorInputBand = new CursorInputBand(this.PolarVerticalHeight, this.PolarVerticalWidth);
                            break;
                        }
                    case E_CursorVerticalHorizontal.Horizontal:
                        {
                            oCursorInputBand = new CursorInputBand(this.PolarHorizontalHeight, this.PolarHorizontalWidth);
                            break;
                        }
                }
            }

            #endregion

            // Holds a new object on each call, or null when the direction matched no case.
            return oCursorInputBand;
        }

        /// <summary>
        /// 再計算チェック
        /// </summary>
        /// <param name="obj">誤差帯の条件</param>
        /// <returns>再計算するならば真を返す</returns>
        public bool RecalcCondCheck(ErrorBandCond obj)
        {
            // A mode change alone is enough to return true, so the doubles are only compared when
            // both modes are equal.
            if (this.ErrorBandMode != obj.ErrorBandMode)
            {
                return true;
            }

            #region データの確認 - Double型

            // Every double is compared whatever the mode. In Rect mode, a change to a polar value
            // still returns true. Each pair goes through JudgeConstant.IsEqual, and the first pair
            // it reports as unequal ends the method.
            if (!JudgeConstant.IsEqual(this.RectVerticalWidth, obj.RectVerticalWidth))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.RectVerticalHeight, obj.RectVerticalHeight))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.RectHorizontalWidth, obj.RectHorizontalWidth))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.RectHorizontalHeight, obj.RectHorizontalHeight))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.AngleRadius, obj.AngleRadius))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.AngleTheta, obj.AngleTheta))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.PolarVerticalWidth, obj.PolarVerticalWidth))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.PolarVerticalHeight, obj.PolarVerticalHeight))
            {
                return true;
            }
            if (!JudgeConstant.IsEqual(this.PolarHorizontalWidth, obj.PolarHorizontalWidth))
            {
                return true;
            }
            // If both instances have equal modes and RectVerticalWidth 1000 against 500, the
            // method already returned true at the first double check, so this last comparison is
            // reached only when the earlier nine matched.
            if (!JudgeConstant.IsEqual(this.PolarHorizontalHeight, obj.PolarHorizontalHeight))
            {
                return true;
            }

            #endregion

            // Reaching this line means ErrorBandMode and all ten doubles matched.
            return false;
        }

        #endregion
    }
}

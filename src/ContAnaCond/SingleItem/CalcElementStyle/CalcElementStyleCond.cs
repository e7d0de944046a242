/*
 * Groups the display styles for calculated elements: a point style, a geometric-figure line style,
 * an area style, dimension-line label settings, a range style and a highlighting style, plus the
 * colour of calculation points. The colour is held in a CheckColor wrapper that starts at blue.
 * That wrapper is kept out of binary serialization. XML does not store the colour as a Color; it
 * stores it as an integer ARGB through CalcPointArgb, and both properties read and write the same
 * wrapper. CheckData and Copy pass the call on to every style object in turn. Copy also moves the
 * colour value across.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    /// <summary>
    /// 計算要素のスタイルに関する解析条件が保存されるクラスです。
    /// </summary>
    [Serializable]
    public class CalcElementStyleCond
    {
        #region プロパティ

        /// <summary>
        /// 計測点のスタイルに関する解析条件が保存されるクラスを取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "ElementPointStyle")]
        public ContAnaPointStyle ElementPointStyle
        {
            // The setter replaces the whole style object. Later CheckData and Copy calls act on
            // the new object, and a null value would make them throw.
            set { this.moElementPointStyle = value; }
            get { return this.moElementPointStyle; }
        }
        private ContAnaPointStyle moElementPointStyle = new ContAnaPointStyle();

        /// <summary>
        /// 図形要素のスタイルを取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "GeometricFigureStyle")]
        public ContAnaLineStyle GeometricFigureStyle
        {
            set { this.moGeometricFigureStyle = value; }
            get { return this.moGeometricFigureStyle; }
        }
        private ContAnaLineStyle moGeometricFigureStyle = new ContAnaLineStyle();

        /// <summary>
        /// 計算点の色を取得又は設定します。
        /// </summary>
        /// <remarks>設定を保存する時は整数に変換して保存されます。</remarks>
        public CheckColor CheckCalcPointColor { get { return this.moCheckCalcPointColor; } }
        /// <summary>
        /// The field is readonly, so the wrapper object never changes and only its colour does.
        /// CalcPointColor and CalcPointArgb therefore always see the same value.
        /// </summary>
        [NonSerialized()]
        readonly CheckColor moCheckCalcPointColor = new CheckColor(Color.Blue);
        /// <summary>
        /// 計算点の色を取得又は設定します。
        /// </summary>
        /// <remarks>設定を保存する時は整数に変換して保存されます。</remarks>
        [XmlIgnore]
        public Color CalcPointColor
        {
            get
            {
                return this.CheckCalcPointColor.Color;
            }
            set
            {
                this.CheckCalcPointColor.Color = value;
            }
        }
        /// <summary>
        /// (XML保存用)計算点の色を取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "CalcPointArgb")]
        public int CalcPointArgb
        {
            // This integer is what the XML holds for the point colour. It is the packed ARGB of
            // the same wrapper, so setting it also changes CalcPointColor. For example, Color.Blue
            // is 0xFF0000FF, which is -16776961 as an int.
            set { this.CheckCalcPointColor.Argb = value; }
            get { return this.CheckCalcPointColor.Argb; }
        }

        /// <summary>
        /// 面スタイルに関する解析条件が保存されるクラスを取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "AreaStyle")]
        public ContAnaAreaStyle AreaStyle
        {
            set { this.moAreaStyle = value; }
            get { return this.moAreaStyle; }
        }
        private ContAnaAreaStyle moAreaStyle = new ContAnaAreaStyle();


        /// <summary>
        /// 寸法線要素の表示に関する解析条件を取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "DimensionLineElementLabelCond")]
        public DimensionLineElementLabelCond DimensionLineElementLabelCond
        {
            set { this.moDimensionLineElementLabelCond = value; }
            get { return this.moDimensionLineElementLabelCond; }
        }
        private DimensionLineElementLabelCond moDimensionLineElementLabelCond = new DimensionLineElementLabelCond();

        /// <summary>
        /// 範囲のスタイルを取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "RangeStyle")]
        public ContAnaRangeStyle RangeStyle
        {
            set { this.moRangeStyle = value; }
            get { return this.moRangeStyle; }
        }

        private ContAnaRangeStyle moRangeStyle = new ContAnaRangeStyle();

        /// <summary>
        /// ハイライトスタイルを取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "HighlightingStyle")]
        public ContAnaHighlightingStyle HighlightingStyle
        {
            set { this.moHighlightingStyle = value; }
            get { return this.moHighlightingStyle; }
        }
        private ContAnaHighlightingStyle moHighlightingStyle = new ContAnaHighlightingStyle();

        #endregion
        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CalcElementStyleCond(){}

        #endregion

        #region メソッド

        /// <summary>
        /// 各値の設定をチェックして、問題がある場合は自動的に修正します。
        /// </summary>
        public void CheckData()
        {
            // Each style object checks and corrects itself. The calc-point colour is not handled
            // here.
            this.moElementPointStyle.CheckData();
            this.moGeometricFigureStyle.CheckData();
            this.moAreaStyle.CheckData();
            this.moDimensionLineElementLabelCond.CheckData();
            this.moRangeStyle.CheckData();
            this.moHighlightingStyle.CheckData();
        }

        /// <summary>
        /// 指定した解析条件をこの解析解析条件に複製します。
        /// </summary>
        public void Copy( CalcElementStyleCond obj)
        {
            // Each sub-object is filled in place from obj, so references held elsewhere to this
            // instance's style objects stay valid.
            this.moElementPointStyle.Copy(obj.ElementPointStyle);
            this.moGeometricFigureStyle.Copy(obj.GeometricFigureStyle);
            // Color is a struct, so this assignment copies the value into this instance's own
            // wrapper and does not link it to obj.
            this.CalcPointColor = obj.CalcPointColor;
            this.moAreaStyle.Copy(obj.AreaStyle);
            this.moDimensionLineElementLabelCond.Copy(obj.DimensionLineElementLabelCond);
            this.moRangeStyle.Copy(obj.RangeStyle);
            this.moHighlightingStyle.Copy(obj.HighlightingStyle);
        }

        #endregion
    }
}

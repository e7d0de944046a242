using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;


namespace Brasanor.Selrazo.Tims.ContAna.DrawItem
{
    /// <summary>
    /// hatch style of area drawing step
    /// </summary>
    [Serializable]
    public class ContAnaAreaStyle
    {
        /// <summary>encapsulation of hatch style( added range check )</summary>
        public CheckEnum<HatchStyle> CheckStyle
        {
            get
            {
                return moCheckStyle;
            }
        }
        /// <summary>
        /// Marked non-serialized so binary serialization skips the checker object; the hatch style
        /// is persisted through the Style property instead.
        /// </summary>
        [NonSerialized]
        CheckEnum<HatchStyle> moCheckStyle = new CheckEnum<HatchStyle>(HatchStyle.Horizontal);

        /// <summary>hatch style</summary>
        [XmlElement(Namespace = "ContAnaAreaStyle", ElementName = "Style")]
        public HatchStyle Style { get { return moCheckStyle.Data; } set { moCheckStyle.Data = value; } }

        /// <summary>encapsulation of display color ( added range check )</summary>
        public CheckColor CheckDisplayColor
        {
            get
            {
                return moCheckDisplayColor;
            }
        }
        /// <summary>
        /// The checker is not serialized; the color travels as an ARGB integer through DisplayArgb,
        /// because Color itself is ignored by the XML serializer here.
        /// </summary>
        [NonSerialized]
        CheckColor moCheckDisplayColor = new CheckColor(Color.Blue);

        /// <summary>display color</summary>
        [XmlIgnore]
        public Color DisplayColor { get { return moCheckDisplayColor.Color; } set { moCheckDisplayColor.Color = value; } }

        /// <summary>(*)XMLSerialize</summary>
        /// <remarks>color transition property of XML</remarks>
        [XmlElement(ElementName = "DisplayArgb")]
        public int DisplayArgb { get { return moCheckDisplayColor.Argb; } set { moCheckDisplayColor.Argb = value; } }
        
        /// <summary>After deserialization the checkers get their initial defaults.</summary>
        [OnDeserialized]
        private void OnDeserializedStyle(StreamingContext context)
        {
            moCheckStyle = new CheckEnum<HatchStyle>(HatchStyle.Horizontal);
            moCheckDisplayColor = new CheckColor(Color.Blue);
        }

        #region Function(Method)

        /// <summary>Range recheck</summary>
        public virtual void CheckData() { }

        /// <summary>copy</summary>
        public void Copy(ContAnaAreaStyle obj)
        {
            // Copying goes through the properties, so the target keeps its own checker objects and
            // each value passes through the target's range checks.
            Style = obj.Style;
            // Only style and color are copied; the source's checker objects are never shared with
            // this instance.
            DisplayColor = obj.DisplayColor;
        }

        #endregion
    }

    /// <summary>
    /// Line style of line drawing step
    /// </summary>
    [Serializable]
    public class ContAnaLineStyle
    {
        /// <summary>encapsulation of line style ( added range check )</summary>
        public CheckEnumLineType CheckLineType
        {
            get
            {
                return moCheckLineType;
            }
        }
        /// <summary>
        /// Not serialized; the dash style is persisted through LineType, which writes through this
        /// checker.
        /// </summary>
        [NonSerialized]
        CheckEnumLineType moCheckLineType = new CheckEnumLineType(DashStyle.Solid);

        /// <summary>line style</summary>
        [XmlElement(Namespace = "ContAnaLineStyle", ElementName = "LineType")]
        public DashStyle LineType { get { return moCheckLineType.Data; } set { moCheckLineType.Data = value; } }

        /// <summary>encapsulation of line width ( added range check )</summary>
        public CheckEnumLineWidth CheckLineWidth
        {
            get
            {
                return moCheckLineWidth;
            }
        }
        /// <summary>
        /// Checker built with Width_Middle and Width_Thick; the width itself is saved through
        /// LineWidth, not by serializing this object.
        /// </summary>
        [NonSerialized]
        CheckEnumLineWidth moCheckLineWidth = new CheckEnumLineWidth(PenWidth.Width_Middle, PenWidth.Width_Thick);

        /// <summary>Line width</summary>
        [XmlElement(ElementName = "LineWidth")]
        public PenWidth LineWidth { get { return moCheckLineWidth.Data; } set { moCheckLineWidth.Data = value; } }

        /// <summary>encapsulation of line color ( added range check )</summary>
        public CheckColor CheckLineColor
        {
            get
            {
                return moCheckLineColor;
            }
        }
        /// <summary>
        /// Not serialized; the color is saved as an ARGB integer through LineArgb because LineColor
        /// carries XmlIgnore.
        /// </summary>
        [NonSerialized]
        CheckColor moCheckLineColor = new CheckColor(Color.Black);

        /// <summary>line color</summary>
        [XmlIgnore]
        public Color LineColor { get { return moCheckLineColor.Color; } set { moCheckLineColor.Color = value; } }

        /// <summary>(*)XMLSerialize</summary>
        /// <remarks>color transition property of XML</remarks>
        [XmlElement(ElementName = "LineArgb")]
        public int LineArgb { get { return moCheckLineColor.Argb; } set { moCheckLineColor.Argb = value; } }

        /// <summary>After deserialization the checkers get their initial defaults.</summary>
        [OnDeserialized]
        private void OnDeserializedStyle(StreamingContext context)
        {
            moCheckLineType = new CheckEnumLineType(DashStyle.Solid);
            moCheckLineWidth = new CheckEnumLineWidth(PenWidth.Width_Middle, PenWidth.Width_Thick);
            moCheckLineColor = new CheckColor(Color.Black);
        }


        /// <summary>constructor</summary>
        public ContAnaLineStyle() { }

        /// <summary>constructor</summary>
        public ContAnaLineStyle(DashStyle oLineType, PenWidth oLineWidth, Color oLineColor)
        {
            // Values are set through the properties so the range checks of the checkers apply from
            // construction on.
            LineType = oLineType;
            LineWidth = oLineWidth;
            LineColor = oLineColor;
        }

        #region Function(Method)


        /// <summary>Range recheck</summary>
        public virtual void CheckData() { }

        /// <summary>copy</summary>
        public virtual void Copy(ContAnaLineStyle obj)
        {
            // Virtual so a derived style can copy further fields; overrides should still copy
            // these three values.
            LineType = obj.LineType;
            LineWidth = obj.LineWidth;
            LineColor = obj.LineColor;
        }

        #endregion
    }
    
    /// <summary>
    /// Point style of point drawing step
    /// </summary>
    [Serializable]
    public class ContAnaPointStyle
    {
        /// <summary>encapsulation of point size ( added range check )</summary>
        public CheckDoubleContAna CheckPointSize
        {
            get
            {
                return moCheckPointSize;
            }
        }
        /// <summary>
        /// Point size checker starting at 5.0 with bounds 5.0 and 15.0; the saved value goes
        /// through PointSize, so a loaded size passes the same checks.
        /// </summary>
        [NonSerialized]
        CheckDoubleContAna moCheckPointSize = new CheckDoubleContAna(5.0, 5.0, 15.0, 0, UnitManager.E_ValueType.E_500);

        /// <summary>point size</summary>
        [XmlElement(ElementName = "PointSize")]
        public double PointSize { get { return moCheckPointSize.Data; } set { moCheckPointSize.Data = value; } }

        /// <summary>encapsulation of displat color ( added range check )</summary>
        public CheckColor CheckDisplayColor
        {
            get
            {
                return moCheckDisplayColor;
            }
        }
        /// <summary>
        /// Not serialized; the color is saved as an ARGB integer through DisplayArgb.
        /// </summary>
        [NonSerialized]
        CheckColor moCheckDisplayColor = new CheckColor(Color.Blue);

        /// <summary>display color</summary>
        [XmlIgnore]
        public Color DisplayColor { get { return moCheckDisplayColor.Color; } set { moCheckDisplayColor.Color = value; } }

        /// <summary>(*)XMLSerialize</summary>
        /// <remarks>color transition property of XML</remarks>
        [XmlElement(ElementName = "DisplayArgb")]
        public int DisplayArgb { get { return moCheckDisplayColor.Argb; } set { moCheckDisplayColor.Argb = value; } }

        /// <summary>After deserialization the checkers get their initial defaults.</summary>
        [OnDeserialized]
        private void OnDeserializedStyle(StreamingContext context)
        {
            moCheckPointSize = new CheckDoubleContAna(5.0, 5.0, 15.0, 0, UnitManager.E_ValueType.E_500);
            moCheckDisplayColor = new CheckColor(Color.Blue);
        }


        #region Function(Method)


        /// <summary>Range recheck</summary>
        public virtual void CheckData() { }

        /// <summary>copy</summary>
        public void Copy(ContAnaPointStyle obj)
        {
            // Assigning through PointSize runs the target's range check on the copied size.
            PointSize = obj.PointSize;
            DisplayColor = obj.DisplayColor;
        }

        #endregion        
    }
}

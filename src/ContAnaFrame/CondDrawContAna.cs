/*
 * Holds the condition-drawing style for the contour analysis frame as a single
 * CondReferenceInfoStyle, serialized under the XML element name CondParamStyle, and can take its
 * values from another instance.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    [Serializable]
    public class CondDrawContAna : IContFrameCondDraw
    {
        [XmlElement(ElementName = "CondParamStyle")]
        public CondReferenceInfoStyle CondReferenceInfoStyle
        {
            get
            {
                return moCondReferenceInfoStyle;
            }
            set
            {
                moCondReferenceInfoStyle = value;
            }
        }

        [NonSerialized]
        private CondReferenceInfoStyle moCondReferenceInfoStyle = new CondReferenceInfoStyle();


        #region IContFrameCondDraw メンバー

        public void Copy(IContFrameCondDraw oSrc)
        {
            // The source must be a CondDrawContAna. Any other IContFrameCondDraw type throws
            // InvalidCastException, and a null source throws NullReferenceException on the next
            // line.
            CondDrawContAna oCondDrawContAna = (CondDrawContAna)oSrc;
            this.CondReferenceInfoStyle.Copy(oCondDrawContAna.CondReferenceInfoStyle);
        }

        #endregion
    }
}

/*
 * Holds a line style for form data, serialized under the XML element name ContAnaLineStyle. Its
 * checking and copying are handed on to that style, and a fresh instance starts with a new default
 * ContAnaLineStyle.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle
{
    [Serializable]
    public class FormDataStyleCond
    {
        private ContAnaLineStyle moContAnaLineStyle = new ContAnaLineStyle();

        public FormDataStyleCond()
        {
        }

        [System.Xml.Serialization.XmlElement(ElementName = "ContAnaLineStyle")]
        public ContAnaLineStyle ContAnaLineStyle
        {
            get { return moContAnaLineStyle; }
            set { moContAnaLineStyle = value; }
        }

        public void CheckData()
        {
            ContAnaLineStyle.CheckData();
        }

        public void Copy(FormDataStyleCond obj)
        {
            // Copies the other object's style values into the style this object already holds, so
            // the reference stays the same; a null obj throws a NullReferenceException.
            ContAnaLineStyle.Copy(obj.ContAnaLineStyle);
        }
    }
}

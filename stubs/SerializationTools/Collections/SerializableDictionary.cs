// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.SerializationTools.Collections
{
    /// <summary>
    /// A dictionary that XmlSerializer can write and read, each value by its own type: &lt;item&gt;&lt;key&gt;…&lt;/key&gt;&lt;value Type="…"&gt;…&lt;/value&gt;&lt;/item&gt;.
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region Constructor
        /// <summary>An empty dictionary.</summary>
        public SerializableDictionary()
        {
        }

        /// <summary>For binary deserialisation.</summary>
        protected SerializableDictionary(SerializationInfo oInfo, StreamingContext oContext)
            : base(oInfo, oContext)
        {
        }
        #endregion

        #region IXmlSerializable
        /// <summary>No schema.</summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads the items written by WriteXml.</summary>
        public void ReadXml(XmlReader oReader)
        {
            XmlSerializer oKeySerializer = new XmlSerializer(typeof(TKey));
            bool bEmpty = oReader.IsEmptyElement;
            oReader.Read();
            if (bEmpty)
            {
                return;
            }
            while (oReader.MoveToContent() == XmlNodeType.Element)
            {
                oReader.ReadStartElement("item");
                oReader.ReadStartElement("key");
                TKey oKey = (TKey)oKeySerializer.Deserialize(oReader);
                oReader.ReadEndElement();
                string lsType = oReader.GetAttribute("Type");
                bool tValueEmpty = oReader.IsEmptyElement;
                oReader.ReadStartElement("value");
                TValue oValue = default(TValue);
                if (!tValueEmpty)
                {
                    oValue = (TValue)SerializableCollectionSerializers.Get(lsType == null ? typeof(TValue) : Type.GetType(lsType, true)).Deserialize(oReader);
                    oReader.ReadEndElement();
                }
                oReader.ReadEndElement();
                this[oKey] = oValue;
            }
            oReader.ReadEndElement();
        }

        /// <summary>Writes every item with its key and value.</summary>
        public void WriteXml(XmlWriter oWriter)
        {
            XmlSerializer oKeySerializer = new XmlSerializer(typeof(TKey));
            foreach (KeyValuePair<TKey, TValue> oPair in this)
            {
                oWriter.WriteStartElement("item");
                oWriter.WriteStartElement("key");
                oKeySerializer.Serialize(oWriter, oPair.Key);
                oWriter.WriteEndElement();
                oWriter.WriteStartElement("value");
                if (oPair.Value != null)
                {
                    oWriter.WriteAttributeString("Type", oPair.Value.GetType().AssemblyQualifiedName);
                    SerializableCollectionSerializers.Get(oPair.Value.GetType()).Serialize(oWriter, oPair.Value);
                }
                oWriter.WriteEndElement();
                oWriter.WriteEndElement();
            }
        }
        #endregion
    }
}

// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.SerializationTools.Collections
{
    /// <summary>
    /// A list that XmlSerializer writes as a sequence of its items, each with its own type (so items of derived types
    /// come back as they were). As its own XML form, a get-only property of it is not written twice.
    /// </summary>
    [Serializable]
    public class SerializableCollection<T> : List<T>, IXmlSerializable
    {
        /// <summary>No schema</summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads the items written by WriteXml</summary>
        public void ReadXml(XmlReader oReader)
        {
            Clear();
            bool tEmpty = oReader.IsEmptyElement;
            oReader.ReadStartElement();
            if (tEmpty) return;
            while (oReader.MoveToContent() == XmlNodeType.Element)
            {
                string lsType = oReader.GetAttribute("Type");
                bool tItemEmpty = oReader.IsEmptyElement;
                oReader.ReadStartElement();
                if (tItemEmpty)
                {
                    Add(default(T));
                    continue;
                }
                Add((T)SerializableCollectionSerializers.Get(Type.GetType(lsType, true)).Deserialize(oReader));
                oReader.ReadEndElement();
            }
            oReader.ReadEndElement();
        }

        /// <summary>Writes each item as an Item element naming its type</summary>
        public void WriteXml(XmlWriter oWriter)
        {
            foreach (T oItem in this)
            {
                oWriter.WriteStartElement("Item");
                if (oItem != null)
                {
                    Type loType = oItem.GetType();
                    oWriter.WriteAttributeString("Type", loType.AssemblyQualifiedName);
                    SerializableCollectionSerializers.Get(loType).Serialize(oWriter, oItem);
                }
                oWriter.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// One XmlSerializer per item type, made once.
    /// </summary>
    internal static class SerializableCollectionSerializers
    {
        private static readonly Dictionary<Type, XmlSerializer> moSerializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>The serializer of the type oType</summary>
        internal static XmlSerializer Get(Type oType)
        {
            lock (moSerializers)
            {
                XmlSerializer loSerializer;
                if (!moSerializers.TryGetValue(oType, out loSerializer))
                {
                    loSerializer = new XmlSerializer(oType);
                    moSerializers.Add(oType, loSerializer);
                }
                return loSerializer;
            }
        }
    }
}

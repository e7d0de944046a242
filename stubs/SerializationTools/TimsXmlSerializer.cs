// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
using System;
using System.IO;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.SerializationTools
{
    /// <summary>
    /// Writes and reads objects as XML with XmlSerializer; failures become TimsXmlSerializerException.
    /// </summary>
    public static class TimsXmlSerializer
    {
        /// <summary>Writes oData to oStream as XML of its own type.</summary>
        public static void SerializeObject(Stream oStream, object oData)
        {
            try
            {
                new XmlSerializer(oData.GetType()).Serialize(oStream, oData);
            }
            catch (Exception e) when (e is InvalidOperationException || e is IOException)
            {
                throw new TimsXmlSerializerException("Serialize " + oData.GetType().FullName, e);
            }
        }

        /// <summary>Reads an object of oType from the XML in oStream.</summary>
        public static object DeserializeObject(Stream oStream, Type oType)
        {
            try
            {
                return new XmlSerializer(oType).Deserialize(oStream);
            }
            catch (Exception e) when (e is InvalidOperationException || e is IOException)
            {
                throw new TimsXmlSerializerException("Deserialize " + oType.FullName, e);
            }
        }
    }
}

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

        /// <summary>Writes oData to the file sFileName (replaced) as XML of its own type.</summary>
        public static void SerializeObject(string sFileName, object oData)
        {
            using (Stream oStream = Open(() => File.Create(sFileName), sFileName))
            {
                SerializeObject(oStream, oData);
            }
        }

        /// <summary>Reads an object of oType from the XML file sFileName.</summary>
        public static object DeserializeObject(string sFileName, Type oType)
        {
            using (Stream oStream = Open(() => File.OpenRead(sFileName), sFileName))
            {
                return DeserializeObject(oStream, oType);
            }
        }

        private static Stream Open(Func<Stream> oOpen, string sFileName)
        {
            try
            {
                return oOpen();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new TimsXmlSerializerException("Open " + sFileName, e);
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

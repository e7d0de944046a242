// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.IO;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.SysCond.IniFileVersion
{
    /// <summary>
    /// Reads and writes settings files as XML (XmlSerializer); beside each file, "name.ver" holds its IniFileVersionCond.
    /// </summary>
    public static class IniFileVersionManager
    {
        /// <summary>Reads an object of oType from sFileName; a missing file throws IniFileLoadSaveException, bad XML TimsXmlSerializerException.</summary>
        public static object LoadIniFile(string sFileName, Type oType)
        {
            if (!File.Exists(sFileName))
            {
                throw new IniFileLoadSaveException("No settings file " + sFileName);
            }
            object oData = TimsXmlSerializer.DeserializeObject(sFileName, oType);
            IIniFileData oIniData = oData as IIniFileData;
            if (oIniData != null)
            {
                oIniData.UpdateVersion(File.Exists(sFileName + ".ver") ? (IniFileVersionCond)TimsXmlSerializer.DeserializeObject(sFileName + ".ver", typeof(IniFileVersionCond)) : new IniFileVersionCond());
            }
            return oData;
        }

        /// <summary>Writes oData to sFileName (folder created, file replaced whole); a write failure throws TimsXmlSerializerException, a folder or replace failure IniFileLoadSaveException.</summary>
        public static void DelaySaveIniFile(string sFileName, object oData)
        {
            try
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(sFileName)));
                Write(sFileName, oData);
                Write(sFileName + ".ver", IniFileVersionCond.Current());
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new IniFileLoadSaveException("Cannot write " + sFileName, e);
            }
        }

        private static void Write(string sFileName, object oData)
        {
            string sTemporary = sFileName + ".tmp";
            try
            {
                TimsXmlSerializer.SerializeObject(sTemporary, oData);
                File.Copy(sTemporary, sFileName, true);
            }
            finally
            {
                File.Delete(sTemporary);
            }
        }

        /// <summary>Shows the error of a settings file to the user.</summary>
        public static void ShowMessage(TimsException oException)
        {
            oException.ShowMessage();
        }
    }
}

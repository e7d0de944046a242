/*
 * Holds a single threshold value for the pitch calculation's scope search in a lazily created
 * static instance. The value is loaded from and saved to a system ini file through
 * IniFileVersionManager. Load replaces the instance with the file's contents. Any load failure
 * leaves the instance null, so the next GetInstance call builds a fresh one with constructor
 * defaults. Save writes only when an instance exists.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;

namespace Brasanor.Selrazo.Tims.ContAna.Element.ArrayElement.Pitch
{
    /// <summary>
    /// 間隔計算スコープ検索しきい値
    /// </summary>
    [Serializable]
    public sealed class PitchCalcScopeSearchThreshold : IIniFileData
    {
        /// <summary>
        /// Set by GetInstance or LoadData, and reset to null when a load fails.
        /// </summary>
        private static PitchCalcScopeSearchThreshold moInstance;
        [Obsolete("PitchCalcScopeSearchThreshold型のインスタンスはnullになる場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。", false)]
        internal static PitchCalcScopeSearchThreshold GetInstance
        {
            get
            {
                // Creates the instance on first use or after a failed load, so the getter itself
                // never returns null.
                if (moInstance == null) { moInstance = new PitchCalcScopeSearchThreshold(); }
                return moInstance;
            }
        }

        /// <summary>
        /// The threshold is stored inside this checker object, constructed with 0.5; the Threshold
        /// property reads and writes its Data.
        /// </summary>
        [NonSerialized]
        private CheckDoubleContAna moCheckThreshold = new CheckDoubleDimensionGreater0ToPlusLimit(0.5);
        /// <summary>
        /// しきい値
        /// </summary>
        [XmlElement(ElementName = "Threshold")]
        public double Threshold
        {
            get
            {
                return moCheckThreshold.Data;
            }
            set
            {
                moCheckThreshold.Data = value;
            }
        }

        /// <summary>
        /// Private, so code outside this class cannot create instances directly.
        /// </summary>
        private PitchCalcScopeSearchThreshold() { }

        /// <summary>
        /// ファイルから読み込み
        /// </summary>
        /// <remarks>屋内作業より</remarks>
        internal static void Load()
        {
            // Errors raised as TimsException are shown to the user rather than passed to the
            // caller.
            string sFileName = SystemFileName.ContAnaPitchCalcScopeSearchThreshold(); ;
            try
            {
                LoadData(sFileName);
            }
            catch (TimsException oErr)
            {
                IniFileVersionManager.ShowMessage(oErr);
            }
        }

        [Obsolete("PitchCalcScopeSearchThreshold型のインスタンスが作成される場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。", false)]
        private static void LoadData(string sFileName)
        {
            // Stays false on every exception path, so the finally block can clear the instance.
            bool bSuccess = false;
            try
            {
                moInstance = (PitchCalcScopeSearchThreshold)IniFileVersionManager.LoadIniFile(sFileName
                    , typeof(PitchCalcScopeSearchThreshold));
                moInstance.CheckData();
                bSuccess = true;
            }
            catch (TimsXmlSerializerException oErr)
            {
                // A file that cannot be deserialized is deleted before the error is raised, so the
                // next load does not hit the same bad file.
                System.IO.File.Delete(sFileName);
                throw new TimsErrorException("E0101007", oErr);
            }
            catch (IniFileLoadSaveException) { }
            finally
            {
                // Runs on every failed path, including the swallowed IniFileLoadSaveException, so
                // a partly loaded or unchecked instance is never kept.
                if (!bSuccess) { moInstance = null; }
            }
        }

        /// <summary>
        /// ファイルにセーブ
        /// </summary>
        /// <remarks>屋内作業より</remarks>
        internal static void Save()
        {
            string sFileName = SystemFileName.ContAnaPitchCalcScopeSearchThreshold(); ;
            try
            {
                SaveData(sFileName);
            }
            catch (TimsException oErr)
            {
                IniFileVersionManager.ShowMessage(oErr);
            }
        }

        private static void SaveData(string sFileName)
        {
            try
            {
                // With no instance, nothing is written. Otherwise the write goes through the
                // manager's delayed save.
                if (moInstance != null) { IniFileVersionManager.DelaySaveIniFile(sFileName, moInstance); }
            }
            catch (IniFileLoadSaveException) { }
            catch (TimsXmlSerializerException oErr)
            {
                throw new TimsErrorException("E0101008", oErr);
            }
        }

        /// <summary>
        /// Currently empty, so a successful load needs no further validation.
        /// </summary>
        private void CheckData()
        {
        }

        /// <summary>
        /// Currently empty; there is no per-version migration for this data.
        /// </summary>
        public void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
        }
    }
}

/*
 * Keeps a single threshold setting that is loaded from and saved to a settings file through
 * IniFileVersionManager. The static instance is created on first GetInstance access unless Load
 * has already placed one there. A failed load sets the instance back to null, so the next
 * GetInstance access builds a fresh default one. Threshold is stored in a check object rather than
 * a plain field, and XML serialization reaches it only through the Threshold property.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 連続測定システム条件
    /// 測定値最小値～最大値のチェックを行う
    /// </summary>
    [Serializable]
    public sealed class ContAnaInputSearchThreshold : IIniFileData
    {
        #region フィールドメンバ
        /// <summary>測定値最小値～最大値のチェックを行うインスタンス</summary>
        private static ContAnaInputSearchThreshold moInstance;
        #endregion

        #region プロパティメンバ

        /// <summary>インスタンスを取得する</summary>
        [Obsolete("ContAnaInputSearchThreshold型のインスタンスはnullになる場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。")]
        internal static ContAnaInputSearchThreshold GetInstance
        {
            get
            {
                // A null instance, whether never loaded or cleared by a failed LoadData, is
                // replaced with a default-constructed one here.
                if (moInstance == null)
                {
                    moInstance = new ContAnaInputSearchThreshold();
                }
                return moInstance;
            }
        }

        /// <summary>ASTの測定値最小値～最大値の絶対推奨値を指定（単位mm）</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Threshold")]
        public double Threshold
        {
            // Reads and writes go through the check object, so whatever handling that object
            // applies to Data also applies to Threshold.
            get { return moCheckThreshold.Data; }
            set { moCheckThreshold.Data = value; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// しきい値のチェックを行うインスタンス
        /// </summary>
        [NonSerialized]
        private CheckDoubleContAna moCheckThreshold = new CheckDoubleDimensionGreater0ToPlusLimit(100);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ContAnaInputSearchThreshold()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 設定情報読込み
        /// </summary>
        internal static void Load()
        {
            // The file name comes from SystemFileName, so Load and Save always use the same file.
            string fileName = SystemFileName.ContAnaInputSearchThreshold();

            try
            {
                LoadData(fileName);
            }
            catch (Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsException ex)
            {
                // A TimsException from loading is shown to the user instead of being passed to the
                // caller.
                Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IniFileVersionManager.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 設定情報読み込み
        /// </summary>
        [Obsolete("ContAnaInputSearchThreshold型のインスタンスが作成される場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。")]
        private static void LoadData(string sFileName)
        {
            bool blResult = false;

            try
            {
                // A successful load replaces the static instance with the deserialized one.
                moInstance = (ContAnaInputSearchThreshold)Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IniFileVersionManager.LoadIniFile(sFileName, typeof(ContAnaInputSearchThreshold));

                moInstance.CheckData();

                blResult = true;
            }
            catch (TimsXmlSerializerException ex)
            {
                // When the XML cannot be deserialized, the file is deleted so it is not parsed
                // again, and the error is rethrown as E0101005.
                File.Delete(sFileName);
                throw new TimsErrorException("E0101005", ex);
            }
            catch (IniFileLoadSaveException)
            {
                // ログはすでに出力されているので何もしない
            }
            finally
            {
                // Any failure, including the swallowed IniFileLoadSaveException, leaves the
                // instance null rather than partly loaded.
                if (!blResult)
                {
                    moInstance = null;
                }
            }
        }

        /// <summary>
        /// 設定情報書込み
        /// </summary>
        internal static void Save()
        {
            string fileName = SystemFileName.ContAnaInputSearchThreshold();

            try
            {
                SaveData(fileName);
            }
            catch (Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsException ex)
            {
                Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IniFileVersionManager.ShowMessage(ex);
            }
        }
        /// <summary>
        /// 設定情報書き込み
        /// </summary>
        private static void SaveData(string sFileName)
        {
            try
            {
                // Nothing is written when no instance exists, for example after a failed load with
                // no later GetInstance access.
                if (moInstance != null)
                {
                    IniFileVersionManager.DelaySaveIniFile(sFileName, moInstance);
                }
            }
            catch (TimsXmlSerializerException ex)
            {
                // Serializer failures during saving are rethrown as E0101006, which Save then
                // shows to the user.
                throw new TimsErrorException("E0101006", ex);
            }
            catch (IniFileLoadSaveException)
            {
                // ログはすでに出力されているので何もしない
            }
        }

        /// <summary>
        /// データの整合性チェックを行う
        /// </summary>
        private void CheckData()
        {
        }
        #endregion

        #region IIniFileData メンバ
        /// <summary>
        /// バージョン情報の更新
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public void UpdateVersion(Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IniFileVersionCond oVersionInfo)
        {
        }
        #endregion
    }
}

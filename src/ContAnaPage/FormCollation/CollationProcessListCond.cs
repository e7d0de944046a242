/*
 * Keeps one process-wide CollationProcessList that is read from and written to the file named by
 * SystemFileName.ContAnaCollationProcessListCond through IniFileVersionManager. GetInstance
 * creates a default instance on first use. Load replaces the static instance with the file's
 * contents and resets it to null when loading does not finish, so the next GetInstance falls back
 * to a fresh default. Save writes the current instance only when one exists.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation
{
    using System;
    using System.IO;
    using Brasanor.Selrazo.Tims.DisposeTool;
    using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
    using Brasanor.Selrazo.Tims.SysCond.FileName;
    using Brasanor.Selrazo.Tims.SerializationTools.Collections;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
    using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;

    /// <summary>
    /// 照合・偏差出力処理機能のリスト条件
    /// </summary>
    public class CollationProcessListCond
        : DisposableType, IIniFileData
    {
        #region 照合・偏差出力処理機能のリスト

        /// <summary>
        /// 照合・偏差出力処理機能のリスト
        /// </summary>
        private CollationProcessList moCollationProcessList = new CollationProcessList();

        /// <summary>
        /// 照合・偏差出力処理機能のリスト
        /// </summary>
        public CollationProcessList CollationProcessList
        {
            get { return this.moCollationProcessList; }
            set { this.moCollationProcessList = value; }
        }
        #endregion

        #region インスタンスの生成

        #region メンバ

        /// <summary>
        /// インスタンス
        /// </summary>
        private static CollationProcessListCond moInstance = null;

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        [Obsolete("CollationProcessListCond型のインスタンスはnullになる場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。")]
        static internal CollationProcessListCond GetInstance
        {
            get
            {
                // The instance is created lazily and LoadOptionSettings is called on it, the same
                // step LoadData runs after a load, so both paths leave the instance in the same
                // state.
                if (moInstance is null)
                {
                    moInstance = new CollationProcessListCond();
                    moInstance.LoadOptionSettings();
                }
                return moInstance;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CollationProcessListCond()
        {
            // The constructor is private so outside code cannot create instances; new ones come
            // from GetInstance or from the file load.
            return;
        }
        #endregion
        #endregion

        #region 上位レベルアクセス

        #region ロード

        /// <summary>
        /// ロード
        /// </summary>
        static internal void Load()
        {
            // Load and Save take the file name from the same source, so a saved file is what the
            // next Load reads.
            String sFileName = SystemFileName.ContAnaCollationProcessListCond();

            // Any TimsException raised while loading is shown through
            // IniFileVersionManager.ShowMessage and is not rethrown.
            try
            {
                LoadData(sFileName);
            }
            catch (TimsException ex)
            {
                IniFileVersionManager.ShowMessage(ex);
            }
        }

        /// <summary>
        /// ロード処理実行
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        [Obsolete("CollationProcessListCond型のインスタンスが作成される場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。")]
        private static void LoadData(String sFileName)
        {
            // tOK is set only after the load, the check and the option step all succeed; the
            // finally block uses it to drop a partly set instance.
            Boolean tOK = false;
            try
            {
                // ロード
                moInstance = (CollationProcessListCond)IniFileVersionManager.LoadIniFile(sFileName, typeof(CollationProcessListCond));

                // チェックデータ
                moInstance.CheckData();

                // オプション設定のロードを行う
                moInstance.LoadOptionSettings();

                tOK = true;
            }
            catch (SerializationTools.TimsXmlSerializerException ex)
            {
                // A file that fails XML deserialization is deleted before the error is raised, so
                // the next load does not meet the same file.
                File.Delete(sFileName);
                throw new TimsErrorException("E0101013", ex);
            }
            catch (IniFileLoadSaveException)
            {
                // This failure is swallowed, but the finally block still runs and sets moInstance
                // to null.
                return;
            }
            finally
            {
                // Exceptions from CheckData or LoadOptionSettings are not caught here; they still
                // pass through this reset before propagating.
                if (tOK != true)
                {
                    moInstance = null;
                }
            }
        }

        /// <summary>
        /// オプション設定のロードを行う
        /// </summary>
        private void LoadOptionSettings()
        {
        }
        #endregion

        #region セーブ

        /// <summary>
        /// セーブ
        /// </summary>
        static internal void Save()
        {
            String sFileName = SystemFileName.ContAnaCollationProcessListCond();

            try
            {
                SaveData(sFileName);
            }
            catch (TimsException ex)
            {
                IniFileVersionManager.ShowMessage(ex);
            }
        }

        /// <summary>
        /// セーブ処理実行
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        private static void SaveData(String sFileName)
        {
            try
            {
                // With no instance, for example after a failed load, nothing is written.
                if (moInstance is not null)
                {
                    IniFileVersionManager.DelaySaveIniFile(sFileName, moInstance);
                }
            }
            catch (SerializationTools.TimsXmlSerializerException ex)
            {
                // Unlike LoadData, a serializer failure during saving leaves the file in place.
                throw new TimsErrorException("E0101014", ex);
            }
            catch (IniFileLoadSaveException)
            {
                return;
            }
        }
        #endregion

        #region チェックデータ

        /// <summary>
        /// チェックデータ
        /// </summary>
        private void CheckData()
        {
            // 照合・偏差出力処理機能のリストのチェックデータ
            CollationProcessList.CheckData();
        }
        #endregion
        #endregion

        #region バージョンアップ
        #region IIniFileData メンバ

        /// <summary>
        /// バージョンアップを行う
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
        }
        #endregion
        #endregion
    }
}

/*
 * Builds the polar analysis process list from four pages and keeps one shared PolarProcessListCond
 * that holds that list between runs. The list constructor registers the point, difference,
 * operation and file-creation pages, each keyed by its own FunctionProcessType.
 * PolarProcessListCond keeps one static instance. GetInstance creates a default instance on first
 * use, Load replaces it with the file's contents or sets it to null when the load does not finish,
 * and Save writes it only while it is non-null. Both the default path and the load path apply
 * option settings after the list is in place.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord.CreateFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord.Difference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord.Point;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System;
using System.IO;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord {

    /// <summary>
    /// 処理リストページ（極座標解析）
    /// </summary>
    /// <remarks>
    /// </remarks>
    [Serializable]
    public class PolarProcessList : ContAnaProcessPageList {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PolarProcessList() : base(E_FunctionProcessType.Point) {
            // Each page reports its own category, and that category becomes its key. The four
            // pages are registered in this order.
            ProcessPage polarPointPage = new PolarPointProcessList();
            List.Add(polarPointPage.FunctionProcessType, polarPointPage);

            ProcessPage polarDifferencePage = new PolarDifferenceProcessList();
            List.Add(polarDifferencePage.FunctionProcessType, polarDifferencePage);

            ProcessPage oOperationPage = new OperationProcessList();
            List.Add(oOperationPage.FunctionProcessType, oOperationPage);

            ProcessPage oCreateFilePage = new PolarCreateFileProcessList();
            List.Add(oCreateFilePage.FunctionProcessType, oCreateFilePage);
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData() {
            // This only runs the base check. PolarProcessListCond.CheckData reaches it after a
            // file load.
            base.CheckData();
        }

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="obj">指定オブジェクト</param>
        public override void Copy(ContAnaProcessPageList obj) {
            // The copy runs entirely through the base list logic; this class adds no state of its
            // own.
            base.Copy(obj);
        }
    }

    /// <summary>
    /// 極座標解析データ条件
    /// </summary>
    /// <remarks>
    /// </remarks>
    public sealed class PolarProcessListCond : DisposableType, IIniFileData {
        #region スタティックフィールド
        /// <summary>
        /// GetInstance, LoadData and SaveData all share this field. After a failed load it stays
        /// null until GetInstance is read again.
        /// </summary>
        static PolarProcessListCond moInstance;        // PolarProcessListCondのインスタンス
        #endregion

        /// <summary>
        /// 極座標解析の処理リストを取得
        /// </summary>
        [Obsolete("PolarProcessListCond型のインスタンスが作成される場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。", false)]
        internal static PolarProcessListCond GetInstance {
            get {
                // A default instance is created with a fresh four-page list. It never passes
                // through LoadData, so option settings must be applied here too.
                if (moInstance == null) {
                    moInstance = new PolarProcessListCond();
                    moInstance.LoadOptionSettings();
                }

                return moInstance;
            }
        }

        #region インスタンスフィールド
        /// <summary>
        /// Each new instance starts with the default list built by the PolarProcessList
        /// constructor.
        /// </summary>
        PolarProcessList moPolarProcessList = new PolarProcessList();  // 処理リスト
        #endregion

        #region プロパティ定義
        /// <summary>
        /// データファイルより読み込んだ処理リストを取得・設定
        /// </summary>
        /// <returns>処理リスト</returns>
        public PolarProcessList PolarProcessList {
            get { return moPolarProcessList; }
            set { moPolarProcessList = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        PolarProcessListCond() {
        }

        #region loadメソッド
        /// <summary>
        /// 極座標解析データ条件を読み込む
        /// </summary>
        internal static void Load() {
            // Any TimsException thrown during the load goes to IniFileVersionManager.ShowMessage
            // and is not rethrown.
            string sFileName = SystemFileName.ContAnaPolarProcessListCond();
            try {
                LoadData(sFileName);
            }
            catch (TimsException oEx) {
                IniFileVersionManager.ShowMessage(oEx);
            }
        }

        /// <summary>
        /// PolarProcessListCondが存在すれば読み込む
        /// </summary>
        /// <param name="sFileName">フルパスのファイル名</param>
        [Obsolete("PolarProcessListCond型のインスタンスはnullになる場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。", false)]
        static void LoadData(string sFileName) {
            // bLoaded turns true only after the read, the check and the option step all succeed.
            // Any earlier exit leaves it false, and the finally block then clears the shared
            // instance.
            bool bLoaded = false;
            try {
                // The read result replaces the shared instance before it is checked. If the check
                // then throws, the finally block resets the instance to null.
                moInstance = (PolarProcessListCond)IniFileVersionManager.LoadIniFile(sFileName, typeof(PolarProcessListCond));
                moInstance.CheckData();
                moInstance.LoadOptionSettings();
                bLoaded = true;
            }
            catch (TimsXmlSerializerException oEx) {
                // A file that cannot be deserialized is deleted before error E0101011 is raised,
                // so the next load does not read the same contents again.
                File.Delete(sFileName);
                throw new TimsErrorException("E0101011", oEx);
            }
            catch (IniFileLoadSaveException) {
            }
            finally {
                // This runs when the load did not complete, including when an
                // IniFileLoadSaveException was swallowed. moInstance becomes null, so a later read
                // of GetInstance builds a fresh default.
                if (!bLoaded) {
                    moInstance = null;
                }
            }
        }

        /// <summary>
        /// オプション設定を読み込む
        /// </summary>
        void LoadOptionSettings() {
            // When OptionManager reports this contour option as off, the CadFormData process on
            // the FileOutput page is hidden. When the option is on, nothing is set, and visibility
            // stays as loaded or defaulted.
            if (!OptionManager.IsContour(E_Option_ContAna.鏡筒誤差輪描き解析)) {
                PolarProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FileOutput, ContAnaProcess.E_ContAnaProcessType.CadFormData, false);
            }
        }
        #endregion

        /// <summary>
        /// 極座標解析データ条件を保存
        /// </summary>
        internal static void Save() {
            // Errors are handled the same way as in Load: any TimsException goes to ShowMessage
            // instead of propagating.
            string sFileName = SystemFileName.ContAnaPolarProcessListCond();
            try {
                SaveData(sFileName);
            }
            catch (TimsException oEx) {
                IniFileVersionManager.ShowMessage(oEx);
            }
        }

        /// <summary>
        /// PolarProcessListCondを保存
        /// </summary>
        /// <param name="sFileName">フルパスのファイル名</param>
        static void SaveData(string sFileName) {
            try {
                // Nothing is written while no instance exists, for example after a failed load and
                // before GetInstance has built a new one.
                if (moInstance != null) {
                    IniFileVersionManager.DelaySaveIniFile(sFileName, moInstance);
                }
            }
            catch (TimsXmlSerializerException oEx) {
                // Serializer failures become error E0101012. An IniFileLoadSaveException is
                // swallowed silently.
                throw new TimsErrorException("E0101012", oEx);
            }
            catch (IniFileLoadSaveException) {
            }
        }

        /// <summary>
        /// データチェック
        /// </summary>
        void CheckData() {
            // Runs the list's own check, which PolarProcessList passes straight on to its base
            // page list.
            moPolarProcessList.CheckData();
        }

        #region IIniFileDataメンバ
        /// <summary>
        /// ファイルバージョン情報更新メソッド
        /// </summary>
        /// <param name="oVersionInfo">ファイルバージョン情報</param>
        public void UpdateVersion(IniFileVersionCond oVersionInfo) {
        }
        #endregion
    }
}

/*
 * Keeps the single rectangular-coordinate process list setting, reads it from and writes it to the
 * settings file, and hides processes whose options or analysis system are not available.
 * GetInstance creates the instance lazily when none exists. Load replaces it with the one read
 * from the file, checks it and applies option visibility; on a load failure it leaves the instance
 * null, so the next GetInstance builds a default list. Save writes the current instance through a
 * delayed save and does nothing when no instance exists. LoadOptionSettings runs on both the
 * create and load paths.
 */
using System;
using System.IO;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Sys = Brasanor.Selrazo.Tims.SysCond;
using ContAnaProcess = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using ContAnaPage = Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.Dtp;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord
{
    /// <summary>
    /// リスト条件クラスのコレクションクラス
    /// </summary>
    public sealed class RectProcessListCond : DisposableType, Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IIniFileData
    {
        #region ジェネリック

        /// <summary>
        /// インスタンス
        /// </summary>
        private static RectProcessListCond moInstance;
        #endregion

        #region 公開プロパティ

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        //RectProcessList​Cond型のインスタンスがnullの場合があるので
        [Obsolete("RectProcessListCond型のインスタンスはnullになる場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。", false)]
        internal static RectProcessListCond GetInstance
        {
            get
            {
                // A null instance means either nothing has been loaded yet or LoadData failed and
                // reset it. Both cases fall back to a new default list with option visibility
                // applied.
                if (moInstance == null)
                {
                    moInstance = new RectProcessListCond();
                    moInstance.LoadOptionSettings();
                }
                return moInstance;
            }
        }

        /// <summary>
        /// Initialised here so a condition created with new starts with a fresh list rather than
        /// null. The setter lets a loaded instance carry its own list.
        /// </summary>
        private RectProcessList moRectProcessList = new RectProcessList();
        public RectProcessList RectProcessList
        {
            get { return this.moRectProcessList; }
            set { this.moRectProcessList = value; }
        }
        #endregion

        /// <summary>
        /// Private so outside callers go through GetInstance or Load instead of creating their own
        /// copy.
        /// </summary>
        private RectProcessListCond()
        {
        }

        #region 公開メソッド

        #region ファイル

        #region ファイル
        /// <summary>
        /// ファイルからデータを読み込みます。
        /// </summary>
        internal static void Load()
        {
            // A TimsException is reported through IniFileVersionManager.ShowMessage instead of
            // being thrown further. A failed load therefore leaves the caller running with the
            // instance that LoadData reset.
            string csFullPath = SystemFileName.ContAnaRectProcessListCond();

            try
            {
                LoadData(csFullPath);
            }
            catch (TimsException te)
            {
                //エラー情報を保存先ストラクチャへ
                IniFileVersionManager.ShowMessage(te);
            }
        }

        /// <summary>設定ファイルからデータを読み込みます。</summary>
        /// <param name="sFileName">ファイル名(フルパス)</param>
        //RectProcessListCond型のインスタンスが作成される場合がある
        [Obsolete("RectProcessListCond型のインスタンスが作成される場合があります。処理の流れ、使用方法が問題ないことを確認し、プログラム管理者へ報告して警告を無効にしてください。", false)]
        private static void LoadData(string sFileName)
        {
            // Stays false until every step succeeds; the finally block uses it to discard a partly
            // loaded instance.
            bool loIsSucceeded = false;

            try
            {
                // moInstance is replaced before CheckData and LoadOptionSettings run, so if either
                // of them throws, the finally block must null it again.
                moInstance = (RectProcessListCond)IniFileVersionManager.LoadIniFile(sFileName, typeof(RectProcessListCond));

                //データのクラッシュチェック
                moInstance.CheckData();
                // Options are applied after the file is read, so a process the current options
                // forbid is hidden even if the file had it visible.
                moInstance.LoadOptionSettings();

                loIsSucceeded = true;
                //1.5 導入 シリアライズエラー対応 
            }
            catch (TimsXmlSerializerException ex)
            {
                // The unreadable file is deleted before the error is raised, so it is not read
                // again on the next load. The error surfaces as E0101009 with the serializer
                // exception inside.
                System.IO.File.Delete(sFileName);
                throw new TimsErrorException("E0101009", ex);
            }
            catch (IniFileLoadSaveException)
            {
                //後処理は無駄があるのでやめます
            }
            finally
            {
                // Covers the swallowed IniFileLoadSaveException, the rethrown serializer error and
                // anything else thrown above. In each case the static instance is cleared, and
                // GetInstance will rebuild a default one.
                if (loIsSucceeded == false)
                {
                    moInstance = null;
                }
            }
        }

        /// <summary>OptionManagerの設定状態に応じて表示状態の設定を行います。</summary>
        private void LoadOptionSettings()
        {
            //解析システム

            if (Brasanor.Selrazo.Tims.SystemController.SystemControl.AnalysisSystemTable.IsAnalysisSystem(E_AnalysisSystemType.BasicOptionSpecification) == false)
            {
                // Without the basic option specification analysis system, four roughness surface
                // data transfers are hidden. Every call in this method passes false, so it only
                // hides processes and never makes one visible again.
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Roughness, E_ContAnaProcessType.NormalSurfDataTransfer, false);
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Roughness, E_ContAnaProcessType.LineSurfDataTransfer, false);
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Roughness, E_ContAnaProcessType.CircleSurfDataTransfer, false);
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Roughness, E_ContAnaProcessType.NominalSurfDataTransfer, false);
            }

            //演算オプション
            if (OptionManager.IsLogical(E_Option_Logical.Basic) == false)
            {
                // Without the basic logical option, the three dual roughness surface transfers are
                // hidden as well.
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.RoughnessDual, E_ContAnaProcessType.DualSurfDataTransfer, false);
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.RoughnessDual, E_ContAnaProcessType.LineDualSurfDataTransfer, false);
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.RoughnessDual, E_ContAnaProcessType.CircleDualSurfDataTransfer, false);
            }

            //拡張演算オプション
            if (OptionManager.IsContour(E_Option_ContAna.Cad) == false)
            {
                //CADフォーマットデータ出力
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FileOutput, E_ContAnaProcessType.CadFormData, false);

            }
            //ベストフィットオプション
            if (OptionManager.IsContour(E_Option_ContAna.BestfitAsphere) == false)
            {
                //非球面ベストフィット
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormCollation, E_ContAnaProcessType.AsphereBestFit, false);

            }
            //測定データ設計データ照合オプション
            if (OptionManager.IsContour(E_Option_ContAna.DataCheckWithDesignData) == false)
            {
                //ベストフィット
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormCollation, E_ContAnaProcessType.BestFit, false);
                //照合図示
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormCollation, E_ContAnaProcessType.CollationDraw, false);
                //照合公差
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormCollation, E_ContAnaProcessType.CollationScope, false);
                //測定データの目標データ変換
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormCollation, E_ContAnaProcessType.MeasDataToNomData, false);

            }


            //形状解析オプション
            if (OptionManager.IsContour(E_Option_ContAna.ShapeAnalysis) == false)
            {
                //BS円計算
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Special, E_ContAnaProcessType.BSCircle, false);
                //BS一定円計算
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Special, E_ContAnaProcessType.BSConstCircle, false);
                //フォーム計算
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Special, E_ContAnaProcessType.BSForm, false);
                //正弦線アングル変換（Screw）
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormProcess, E_ContAnaProcessType.LeadAngleProjectionScrew, false);
                //正弦線アングル変換（Nut）
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.FormProcess, E_ContAnaProcessType.LeadAngleProjectionNut, false);
            }

            // Each remaining check hides its listed processes when its contour option is off. The
            // checks are independent, so several can apply in one call.
            if (OptionManager.IsContour(E_Option_ContAna.MeasDataPitchCalc) == false)
            {
                //X軸ピッチ間誤差
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Pitch, E_ContAnaProcessType.XAxisPitch, false);
            }

            if (OptionManager.IsContour(E_Option_ContAna.TransformScrewToPlane) == false)
            {
                //ねじ径
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.Special, E_ContAnaProcessType.ScrewDiameter, false);
            }

            if (OptionManager.IsContour(E_Option_ContAna.PolarRect) == false)
            {
                //極座標探触子リスケール
                RectProcessList.SetContAnaVisibleOption(E_FunctionProcessType.CreatePolar, E_ContAnaProcessType.TransferPolar, false);
            }

        }



        /// <summary>設定ファイルにデータを保存します。</summary>
        internal static void Save()
        {
            string csFullPath = SystemFileName.ContAnaRectProcessListCond();

            try
            {
                SaveData(csFullPath);
            }
            catch (TimsException te)
            {
                //エラー情報を保存先ストラクチャへ
                IniFileVersionManager.ShowMessage(te);
            }
        }

        /// <summary>設定ファイルにデータを保存します。</summary>
        /// <param name="sFileName">ファイル名(フルパス)</param>
        private static void SaveData(string sFileName)
        {
            try
            {
                // When no instance exists, for example after a failed load with no later
                // GetInstance, nothing is written.
                if (moInstance != null) //データがあるときのみ
                {
                    IniFileVersionManager.DelaySaveIniFile(sFileName, moInstance);
                }
            }
            catch (TimsXmlSerializerException ex)
            {
                // A serializer failure during save surfaces as E0101010, which Save catches and
                // shows. An IniFileLoadSaveException is dropped without a message.
                throw new TimsErrorException("E0101010", ex);
            }
            catch (IniFileLoadSaveException)
            {
                //後処理は無駄があるのでやめます
            }
        }


        #endregion //ファイル

        #endregion //ファイル
        #region 操作
        /// <summary>
        /// データのクラッシュチェック
        /// </summary>
        private void CheckData()
        {
            // Validation is delegated entirely to the list. LoadData calls this before applying
            // option visibility.
            this.RectProcessList.CheckData();
        }


        #endregion //操作

        #endregion //公開メソッド

        #region バージョン管理

        /// <summary>
        /// 後続バージョンへの情報更新処理
        /// </summary>
        /// <param name="oVersionInfo">後続バージョン情報</param>
        public void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
        }

        #endregion バージョン管理
    }
}

/*
 * Acts as the contour-analysis plug-in that the document system calls through IAnalysisSystem and
 * IAnalysisResultDataSystem, with one instance created by MakeSystem. LoadSystem loads the
 * condition files and registers two delegates bound to this instance, and StopSystem saves the
 * same files again in basic mode. The rest of the class hands out file readers, process-data
 * objects and menu items on request, and builds the general-settings tree from cloned conditions
 * that GeneralApplyData later copies back. Many interface members return null or a constant, or
 * throw ArgumentException, because this system has no use for them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal;
using Brasanor.Selrazo.Tims.ContAna.AsphereNominal;
using Brasanor.Selrazo.Tims.ContAna.CadNominalConverter;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItemDual;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CompositeData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CompositeData.QDasOutputSetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord;
using Brasanor.Selrazo.Tims.ContAna.Element.ArrayElement.Pitch;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.LayoutReflection.TargetSelect;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Page.LayoutReflection;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// プログラムシステム管理用クラス
    /// </summary>
    /// <remarks>
    /// 周回 解析統合システムクラス
    /// </remarks>
    public class ContAnaSystem : IAnalysisSystem, IAnalysisResultDataSystem
    {
        /// <summary>
        /// Static logger keyed to the declaring type, which is found by reflection on the current
        /// method, so every instance and static member logs under ContAnaSystem.
        /// </summary>
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the only instance; MakeSystem sets it and nothing in this class ever clears it
        /// again.
        /// </summary>
        static ContAnaSystem moInstance = null;
        /// <summary>
        /// Working copies that the general-settings panels edit; each stays null until
        /// MakeGeneralCondTreeNode clones it, and the live conditions change only when
        /// GeneralApplyData copies it back.
        /// </summary>
        private DisplayItemsInfo moGeneralSettingCond;
        private GeneralSettingLayoutInfo moGeneralSettingLayoutCond;
        private AnaResultDispInfo moGeneralSettingAnaResultDispCond;
        /// <summary>
        /// Converted dual display-item info, set by SetGeneralInfo and read by GeneralApplyData, so
        /// SetGeneralInfo must run first.
        /// </summary>
        private DisplayItemsGeneralInfo moGeneralSettingDisplayItemsInfo;
        /// <summary>
        /// Fixed at construction from the MakeSystem argument; nothing can change it afterwards.
        /// </summary>
        readonly private bool mtCanAnalysis;
        /// <summary>
        /// Backing field of TransferData; it starts false and this class only stores and returns
        /// it.
        /// </summary>
        private bool mtTransferData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tCanAnalysis">解析許可フラグ</param>
        ContAnaSystem(bool tCanAnalysis)
        {
            // Only MakeSystem calls this private constructor, which keeps the one-instance rule.
            mtCanAnalysis = tCanAnalysis;
        }

        /// <summary>
        /// システムを作成。
        /// </summary>
        /// <param name="tCanAnalysis"></param>
        /// <returns></returns>
        public static ContAnaSystem MakeSystem(bool tCanAnalysis)
        {
            // A second call throws ArgumentException instead of returning the existing instance,
            // so startup code must call this exactly once and keep the result.
            if (moInstance != null)
            {
                throw new ArgumentException("You can call MakeSystem one time. It's program Error.");
            }
            // The instance is stored before it is returned, so later calls see it and fail.
            moInstance = new ContAnaSystem(tCanAnalysis);
            return moInstance;
        }

        /// <summary>
        /// 解析可能か
        /// </summary>
        public bool CanAnalysis
        {
            get
            {
                // Returns the flag given to MakeSystem unchanged.
                return mtCanAnalysis;
            }
        }

        /// <summary>
        /// iniファイルにエラーはないか。
        /// </summary>
        public int CheckIniLoading
        {
            get
            {
                // The count starts at zero and nothing adds to it, so this property always reports
                // 0.
                int lnCount = 0;
                return lnCount;
            }
        }

        #region 起動・終了処理

        /// <summary>
        /// システム起動
        /// </summary>
        /// <remarks>
        /// システム起動時に１回コールされる
        /// </remarks>
        public void LoadSystem()
        {
            // The log call passes a message identifier, not readable text.
            moTimsLog.Info("I0101000");

            //基本解析以外の場合
            if (!OptionManager.IsBasic(E_Option_Basic.IncludeBasic))
            {
                //INIフォルダを削除する
                //INIフォルダの削除よる起動時間延長への対応は帳票作成に時間がかかるので無視
                try
                {
                    // Outside basic mode the ini folder is deleted recursively on every start.
                    // IOException, which also covers a folder that does not exist, and
                    // UnauthorizedAccessException are both ignored, so startup goes on even when
                    // the delete fails.
                    System.IO.Directory.Delete(SystemFileName.ContAnaIniPath(), true);
                }
                catch (System.IO.IOException )
                {
                }
                catch (System.UnauthorizedAccessException )
                {
                }
            }

            // ContAnaSystemCond has to be loaded before the option condition is taken from its
            // instance below, or stale or empty conditions would be registered.
            ContAnaSystemCond.Load();
            ContAnaInputSearchThreshold.Load();

            //ピッチ演算用
            PitchCalcScopeSearchThreshold.Load();

            //処理順設定画面用のデフォルトファイル読み込み
            RectProcessListCond.Load();
            // The polar and collation process-list defaults are loaded next to the rectangular
            // one; StopSystem saves all three again.
            PolarProcessListCond.Load();
            // After the defaults are loaded, the option condition is published to DocumentSystem
            // and two delegates bound to this instance are registered. ContAnaAnalysisJudge and
            // ContAnaDoubleClickMode are reached only through these registrations, so they stay
            // inactive until LoadSystem runs.
            CollationProcessListCond.Load();
            //解析共通データにコントエラー解析のオプション条件を登録。
            DocumentSystem.ContAnaOptionCond = ContAnaSystemCond.GetInstance.ContAnaOptionCond;
            //画層リフレクション
            LayoutFileAnalysisJudgeManager.ContourAnalysisJudge = new LayoutFileAnalysisJudge(this.ContAnaAnalysisJudge);
            //Doubleクリック時の解析可否（コントエラー解析）
            MenuItemLayoutReflectionAuto.ContAnaDoubleClickMode = new ContAnaDoubleClickMode(this.ContAnaDoubleClickMode);
        }

        /// <summary>
        /// 解析データを書き出すシステムに読んでもらうための、条件パラメータを返します。
        /// </summary>
        /// <returns></returns>
        public List<IFormDataReader> FormDataReader()
        {
            // The CRD reader is always in the list; the NOM reader is added only with the
            // ContourAnalysis option, so the caller gets one or two readers.
            var loReaders = new List<IFormDataReader>();
            //CRDファイルリーダーを追加します。
            loReaders.Add(new CrdReader());

            //輪郭解析(NOM無しでの輪郭解析)の場合は、NOMファイルリーダーを追加します。
            if (OptionManager.IsContour(E_Option_ContAna.ContourAnalysis))
            {
                // A new NomReader is built on each call, so no reader state carries over between
                // calls.
                loReaders.Add(new NomReader());
            }
            return loReaders;
        }

        /// <summary>
        /// 以下の解析対象ファイルリーダーのリストを返す
        /// </summary>
        /// <returns>解析対象ファイルリーダーのリスト</returns>
        public List<IFormDataReader> FormDataImportReader()
        {
            // The six measured-data readers are created fresh on each call and added in a fixed
            // order, with no option check.
            var loReaders = new List<IFormDataReader>();

            //CDTファイルリーダー
            loReaders.Add(new CdtReader());
            //NCファイルリーダー
            loReaders.Add(new NCMeasureDataFileRead());
            //非球面リーダー
            loReaders.Add(new CalypsoMeasureDataFileRead());
            //Spaceファイルリーダー
            loReaders.Add(new SpaceMeasureDataFileRead());
            //Tabファイルリーダー
            loReaders.Add(new TabMeasureDataFileRead());
            //Commaファイルリーダー
            loReaders.Add(new CommaMeasureDataFileRead());

            return loReaders;
        }

        /// <summary>
        /// NOM解析データを書き出すシステムに読んでもらうための、条件パラメータを返します。
        /// </summary>
        /// <returns></returns>
        public List<IFormDataReader> FormDataImportNomReader()
        {
            //輪郭解析＋ＮＯＭ解析の解析の場合はNOMのファイルリーダーを追加します。（NCモードはＮＯＭモードの基本解析要素もあります）
            if (OptionManager.IsContour(E_Option_ContAna.NCAnalysis) == false || OptionManager.IsContour(E_Option_ContAna.ContourAnalysis) == false)
            {
                //NC＋コントモードではない。
                return null;
            }

            // This point is reached only when both the NCAnalysis and ContourAnalysis options are
            // set; in any other case the method returns null, not an empty list, so callers must
            // check for null.
            var loReaders = new List<IFormDataReader>();

            //NCノミナルデータファイルリーダー
            loReaders.Add(new NCNominalDataFileRead());

            //非球面ノミナルリーダー。
            loReaders.Add(new CalypsoNominalDataFileRead());

            //Spaceファイルリーダー
            loReaders.Add(new SpaceNominalDataFileRead());

            //Tabファイルリーダー
            loReaders.Add(new TabNominalDataFileRead());

            //Commaファイルリーダー
            loReaders.Add(new CommaNominalDataFileRead());

            //CADファイルリーダー（DXF形式）
            loReaders.Add(new CadDxfNominalDataFileRead());

            //CADファイルリーダー（IGS形式）
            loReaders.Add(new CadIgsNominalDataFileRead());

            // Holds seven nominal readers: NC, aspheric, space, tab, comma, and the two CAD
            // formats DXF and IGS.
            return loReaders;
        }

        /// <summary>
        /// システム停止
        /// </summary>
        /// <remarks>
        /// システム停止時に１回コールされる
        /// </remarks>
        public void StopSystem()
        {
            //基本解析モードのみで有効
            if (OptionManager.IsBasic(E_Option_Basic.IncludeBasic))
            {
                // Outside basic mode nothing is saved, which matches LoadSystem deleting the ini
                // folder in that same mode. The saves run in the reverse order of the loads.
                moTimsLog.Info("I0101001");

                //終了処理
                CollationProcessListCond.Save();
                PolarProcessListCond.Save();
                RectProcessListCond.Save();
                PitchCalcScopeSearchThreshold.Save();
                ContAnaInputSearchThreshold.Save();
                ContAnaSystemCond.Save();
            }
        }

        /// <summary>
        /// Doubleクリック
        /// </summary>
        public void DoubleClick()
        {
            // Managerを取得
            IFormData lpFormData = DocumentManager.ActiveDocument.SelectFormData;
            // The selection is tested with as, so any selection that is not a contour manager,
            // including no selection, returns without doing anything.
            var loManager = lpFormData as ContAnaManager;
            if (loManager == null)
            {
                return;
            }

            //親データの解析種類取得
            IFormData lpParentForm = loManager.ParentData(0);
            // The parent at index 0 decides which auto-run switch applies: a MeasureDataContAna
            // parent checks IsAutoContAna, and a MeasureDataContAnaChild (dual) parent checks the
            // dual IsAutoRunContAnalysis. Any other parent type returns.
            var loChildForm = lpParentForm as MeasureDataContAnaChild;
            var loNormalForm = lpParentForm as MeasureDataContAna;
            // The normal parent type is tested first, so an object that matched both casts would
            // be gated by the contour setting.
            if (loNormalForm != null)
            {
                if (ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna == false)
                {
                    return;
                }
            }
            else  if (loChildForm != null)
            {
                // 二重化帳票の場合は二重化の自動実行設定を確認する
                if (GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunContAnalysis == false)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            //コマンド実行
            FrameContAna loFrame = loManager.CalcTopFrame();
            // CalcTopFrame can return null, for example when the manager has no frame, and then no
            // command runs.
            if (loFrame == null)
            {
                return;
            }
            // The command is built on the frame chosen by the manager and is run through DblClick,
            // not Execute.
            CommandActiveDblClickFrame loCommand = new CommandActiveDblClickFrame(loFrame, true);
            loCommand.DblClick();
        }
        #endregion

        #region ファイル作成メニューの作成

        /// <summary>
        /// コンテキストメニューの作成
        /// </summary>
        /// <remarks>
        /// コンテキストメニュー作成時にコールされる
        /// </remarks>
        /// <returns>コンテキストメニュー</returns>
        public List<IMenuItemCmdDocument> MakeFrameMenuItem()
        {
            // The list always holds one item, the file-creation menu built with false; the dual
            // variant below passes true.
            var loItemList = new List<IMenuItemCmdDocument>();

            IMenuItemCmdDocument loItem;

            //輪郭系 ファイル作成
            loItem = new MenuItemCreateFileContAna(false);
            loItemList.Add(loItem);

            return loItemList;
        }

        /// <summary>
        /// コンテキストメニューの作成。（二重化専用）
        /// </summary>
        /// <remarks>
        /// コンテキストメニュー作成時にコールされる
        /// </remarks>
        /// <returns>コンテキストメニュー</returns>
        public List<Brasanor.Selrazo.Tims.Document.Menu.IMenuItemCmdDocument> MakeFrameMenuItemDual()
        {
            //帳票作成を行わないのであれば、何も返さない。
            if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateContData == false)
            {
                // When dual contour-data creation is switched off, the method returns null, not an
                // empty list.
                return null;
            }

            var loItemList = new List<IMenuItemCmdDocument>();

            IMenuItemCmdDocument loItem;

            //二重化専用解析のために、ファイル作成
            loItem = new MenuItemCreateFileContAna(true);
            // The true flag is the only difference from the item built by MakeFrameMenuItem.
            loItemList.Add(loItem);

            return loItemList;
        }

        /// <summary>
        /// 真円系の判断が必要メニュー追加
        /// </summary>
        /// <remarks>
        /// 真円度・真直度のみ使用
        /// </remarks>
        /// <returns>コンテキストメニュー</returns>
        public List<IMenuItemCmdDocument> MakeFrameMenuItemRondSurf()
        {
            // This system adds no roundness or straightness menu items, so it always returns null.
            return null;
        }

        #endregion

        #region 全般設定

        /// <summary>
        /// 全般設定用情報作成
        /// </summary>
        public void SetGeneralInfo()
        {
            //splitメソッドを汎用化すべく、解析側で作っているランタイム条件インスタンスを廃棄することにしていたためここに作ることに決めた。
            var loDualDisplayItemCond = new DisplayItemsDualContInfo();

            //解析側のランタイム条件をコピー
                loDualDisplayItemCond = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.Clone();

            //変換した情報を記録し、全般設定に渡す。
            moGeneralSettingDisplayItemsInfo = loDualDisplayItemCond.ConvertDisplayItemsGeneralInfo();
            // The dual display condition is cloned and then converted, so edits in the settings
            // screen do not reach the live condition. The converted info is kept in a field and
            // handed to the general-settings manager, and GeneralApplyData writes the same object
            // back.
            GeneralSettingManager.SetDualContDisplayCond(moGeneralSettingDisplayItemsInfo);
        }

        /// <summary>
        /// 全般設定Treeノードを生成し、リストに作成する
        /// </summary>
        /// <param name="list">Treeノードリスト</param>
        /// <param name="oFrm">全般設定Form</param>
        public void MakeGeneralCondTreeNode(CondTreeNodeList list, FormTreeViewBase oFrm)
        {
            // まずパネルコントロールに表示するデータを作成する。（データは最後にApplyで通すことにする）
            // DisplayItemTreeNode用パネルコントロールデータ作成
            var loFrmGeneral = (FrmGeneralSettings)oFrm;

            // Each condition is cloned so that Cancel in the settings form leaves the live
            // conditions as they were; GeneralApplyData copies these clones back.
            moGeneralSettingCond = ContAnaSystemCond.GetInstance.GeneralSettingCond.Clone();

            // 帳票レイアウト設定TreeNode(コネクト固有の情報)
            moGeneralSettingLayoutCond = ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond.Clone();

            // 解析結果表示設定をその他項目TreeNodeに表示
            moGeneralSettingAnaResultDispCond = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond.Clone();

            // 0階層目
            var loMeasDataContNode = new CondTreeNode();
            // The root "Res_Contour" node gets a panel initialised only with the form; ResKey is a
            // resource key that is looked up for the node's text.
            var lpCtlMeasDataCont = new CtlContAnaSettings();
            lpCtlMeasDataCont.InitData(loFrmGeneral);
            loMeasDataContNode.PartnerCondTreeViewPanelControl = lpCtlMeasDataCont;
            loMeasDataContNode.ResKey = "Res_Contour";
            // 1階層目
            var loDisplyItemNode = new CondTreeNode();
            var lpCtlDisplItemSettings = new CtlDispItemSettingsPanel();
            // The display-item panel and the ContAna data panel below both receive the same
            // moGeneralSettingCond clone, so edits in either panel land in one object.
            lpCtlDisplItemSettings.InitData(moGeneralSettingCond, loFrmGeneral);
            loDisplyItemNode.PartnerCondTreeViewPanelControl = lpCtlDisplItemSettings;
            loDisplyItemNode.ResKey = "Res_DisplayItem";
            loMeasDataContNode.Nodes.Add(loDisplyItemNode);

            // 2階層目
            var loContAnaDataSettingNode = new CondTreeNode();
            var lpCtlContAnaDataSettings = new CtlDispItemListContAnaPanel();
            lpCtlContAnaDataSettings.InitData(moGeneralSettingCond, loFrmGeneral);
            // The ContAna data panel is initialised twice through two overloads: first with the
            // display-item clone and the form, then with the layout clone.
            lpCtlContAnaDataSettings.InitData(moGeneralSettingLayoutCond);
            loContAnaDataSettingNode.PartnerCondTreeViewPanelControl = lpCtlContAnaDataSettings;
            loContAnaDataSettingNode.ResKey = "Res_ContAnaData";
            loDisplyItemNode.Nodes.Add(loContAnaDataSettingNode);

            // 1階層目
            var loAnaResultDispNode = new CondTreeNode();
            var lpCtlAnaResultSettings = new CtlResultDispSettingsPanel();
            lpCtlAnaResultSettings.InitData(moGeneralSettingAnaResultDispCond, loFrmGeneral);
            loAnaResultDispNode.PartnerCondTreeViewPanelControl = lpCtlAnaResultSettings;
            loAnaResultDispNode.ResKey = "Res_DisplaySet";
            // The tree ends up as Contour → DisplayItem → ContAnaData, with DisplaySet as a second
            // child of Contour.
            loMeasDataContNode.Nodes.Add(loAnaResultDispNode);

            // Only the root is added to the caller's list; the children come with it through
            // Nodes.
            list.Add(loMeasDataContNode);
        }

        /// <summary>
        /// 解析側で解析を行うフラグ
        /// </summary>
        public bool TransferData { get { return mtTransferData; } set { mtTransferData = value; } }

        /// <summary>
        /// 全般設定作成情報適応
        /// </summary>
        public void GeneralApplyData()
        {
            // The working clones are copied into the live conditions. This relies on
            // MakeGeneralCondTreeNode having filled the three fields in this session.
            ContAnaSystemCond.GetInstance.GeneralSettingCond.Copy(moGeneralSettingCond);
            ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond.Copy(moGeneralSettingLayoutCond);
            ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond.Copy(moGeneralSettingAnaResultDispCond);
            //二重化表示項目条件に反映する。
            var loDualDisplayItemCond = ContAnaSystemCond.GetInstance.GeneralSettingDualCond;
            // Reads the live dual condition itself, not a clone, and updates it from the info made
            // by SetGeneralInfo, so SetGeneralInfo must run before this.
            loDualDisplayItemCond.SetDisplayItemsGeneralInfo(moGeneralSettingDisplayItemsInfo);
        }

        #endregion

        #region 解析データ Dataの生成メソッド

        /// <summary>
        /// 帳票生成リーダーの作成。
        /// </summary>
        /// <remarks>
        /// 二重化システム解析のRSファイル解析用
        /// </remarks>
        public Brasanor.Selrazo.Tims.Document.File.FormDataReader.IFormDataRSReader FormDataImportRSReader()
        {
            //二重化対象ではないので、ないのが正しい
            throw new System.ArgumentException("Programing Error.");
        }

        /// <summary>
        /// IAnalysisCalcの解析補助プログラム関数発行。
        /// </summary>
        public void StartAnaAssistantProgram()
        {
            // A new converter is built with true and executed at once; the instance is not kept
            // after Execute returns.
            var lo = new StartCadNominalConverter(true);
            lo.Execute();
        }

        #endregion

        #region 解析データタイプ FormDataの生成メソッド

        /// <summary>
        /// 通常データの新規作成
        /// </summary>
        /// <returns>通常データ</returns>
        public IFormDataTranslate NewFormDataTranslate()
        {
            // A new ProcessDataSurf is returned on each call as the ordinary translate data.
            var oData = new ProcessDataSurf();
            return oData;
        }

        /// <summary>
        /// カットサーフェイスデータの新規作成
        /// </summary>
        /// <returns>カットサーフェイスデータ</returns>
        /// <remarks>
        /// 面取り幅解析用
        /// </remarks>
        public IFormDataTranslate NewFormDataCutSurface3df()
        {
            // A new chamfer-width process-data object is returned on each call.
            var oData = new ProcessDataCutSurface3df();
            return oData;
        }

        /// <summary>
        /// カットサーフェイスデータの新規作成
        /// </summary>
        /// <returns>カットサーフェイスデータ</returns>
        /// <remarks>
        /// 真円度３Ｄ解析のためにある。
        /// </remarks>
        public IConnectCutSurface3dfData NewConnectCutSurface3dfData()
        {

            // プログラムにミスがないかのチェック
            throw new ArgumentException("Programing Error.");

        }
        

        /// <summary>
        /// 真円系関連解析データの新規作成
        /// </summary>
        /// <returns>真円系関連解析データ</returns>
        public IFormDataTranslate NewFormDataTranslateRondAna(E_TranslateRondProcess eProcessType)
        {
            // Each of the six listed process kinds maps to a new process-data object of its own
            // class; any other enum value throws ArgumentException.
            E_TranslateRondProcess loProcessType = eProcessType;
            switch (loProcessType)
            {
                //真円度
                case E_TranslateRondProcess.RoundnessX:

                    return new ProcessDataRoundness();
                //平面度・2D平面度
                case E_TranslateRondProcess.Flatness:

                    return new ProcessDataFlatness();
                //Z真直度
                case E_TranslateRondProcess.StraightnessZ:

                    return new ProcessDataStraightnessZ();
                //R・Y真直度
                case E_TranslateRondProcess.StraightnessR:

                    return new ProcessDataStraightnessR();
                //線輪郭度
                case E_TranslateRondProcess.RoundnessSurf:

                    return new ProcessDataRoundnessSurf();
                //線平面度
                case E_TranslateRondProcess.FlatnessSurf:

                    return new ProcessDataFlatnessSurf();
                default:
                    // The default case catches enum values that this system has no process data
                    // for.
                    throw new ArgumentException("this is programing error.");
            }
        }

        /// <summary>
        /// 表裏を使った処理データの新規作成
        /// </summary>
        /// <returns>表裏を使った処理データ</returns>
        public IFormDataTranslate NewFormDataTranslateDual()
        {

            // プログラムにミスがないかのチェック
            throw new ArgumentException("Programing Error.");

        }

        /// <summary>
        /// 表裏を使った処理データの新規作成
        /// </summary>
        /// <returns>表裏を使った処理データ</returns>
        public IFormDataTranslate NewFormDataTranslateDualLine()
        {

            // プログラムにミスがないかのチェック
            throw new ArgumentException("Programing Error.");

        }

        /// <summary>
        /// 表裏 真円度解析のインスタンスを作る。
        /// </summary>
        /// <returns></returns>
        public IFormDataTranslate NewFormDataTranslateDualCircle()
        {

            // プログラムにミスがないかのチェック
            throw new ArgumentException("Programing Error.");

        }
        #endregion

        #region 共通インタフェース

        /// <summary>
        /// 解析が開始可能かどうか判断
        /// </summary>
        /// <returns>
        /// True：解析開始可能
        /// False：解析開始不可能
        /// </returns>
        public bool CheckStart()
        {
            // No start condition is checked here; analysis may always start.
            return true;
        }
                
        /// <summary>
        /// 非球面非球面ノミナルデータの作成
        /// </summary>
        public void MakeFormDataImportNom()
        {
            //ノミナルデータを作成する。
            var loNomData = new NominalData();
            //Import非球面の条件
            var loAsphereNomCond = ContAnaSystemCond.GetInstance.AsphereNominalCond.Clone();

            //条件の設定
            using (var loFrm = new FrmAsphereNominal())
            {

                // The dialog edits a clone of the aspheric nominal condition and fills loNomData,
                // so the live condition in ContAnaSystemCond is not changed by it.
                loFrm.InitData(loAsphereNomCond, loNomData);

                // OKボタンが押された時
                if (loFrm.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the form values are copied into the clone. The nominal data is
                    // then calculated before it is used to create the form data and the nominal
                    // file.
                    loFrm.GetData(loAsphereNomCond);

                    //ノミナルデータを計算する。
                    loNomData.UpdateCalc(false);

                    //帳票データを作成する。

                    CommandCreateFormData loCommand = new CommandCreateFormData(
                        DocumentManager.ActiveDocument,
                        loNomData);
                    // The form data is created in the active document from the calculated nominal
                    // data before the nominal file command runs.
                    loCommand.Execute();

                    //Calypsoノミナルファイル作成
                    CommandAsphereNominal loNominalFile =
                        new CommandAsphereNominal(loAsphereNomCond);
                    // The nominal file is written from the same edited clone that the dialog
                    // filled.
                    loNominalFile.Execute();

                    // GCコレクトコール
                    GC.Collect();
                }
                else
                {
                    // Cancel ends the method with TimsNoMessageException, so the caller's flow
                    // stops; nothing has been created at that point.
                    throw new Tims.SysCond.TimsExceptions.TimsNoMessageException();
                }
            }
        }

        /// <summary>
        /// Inportメニュー非球面ノミナルリーダー。
        /// </summary>
        /// <returns></returns>
        public IFormDataReader MakeFormDataImportNomReader()
        {
            // 非球面ノミナルファイルリーダー
            return new NomReader();
        }

        /// <summary>
        /// ドキュメントを開く直前に実行します。
        /// </summary>
        public void BeforeDocumentOpen()
        {
            //特になし
        }

        /// <summary>
        /// ドキュメントを閉じる直前に実行します。
        /// </summary>
        public void BeforeDocumentClose()
        {
            //特になし。
        }
        #region 拡張DSDVのインタフェース
        /// <summary>
        /// 連携用置き換えファイルリーダー作成
        /// </summary>
        /// <returns>IChildReplaceReader</returns>
        public IChildReplaceReader ChildReplaceReader()
        {
            // A new DSD contour reader is returned on each call.
            return new DsdContReader();
        }
        #endregion
        #region ML解析
        /// <summary>
        /// 解析側で行うMLの演算を呼び出します。
        /// </summary>
        /// <param name="eAnalysisMethod"></param>
        public void CallAnalysisMethod(E_AnalysisMethods eAnalysisMethod)
        {
            // Throws ArgumentException every time, so callers must not invoke ML analysis on this
            // system.
            throw new ArgumentException("program miss.");
        }
        #endregion
        #region 接続用の管理
        /// <summary>
        /// 外部プログラム接続用インタフェース
        /// </summary>
        /// <returns></returns>
        public IAnalysisExternal AnalysisExternal()
        {
            // Provides no external-program interface.
            return null;
        }
        #endregion
        #endregion
        #region 合成データ用IF
        /// <summary>
        /// 合成データが作成できるかを返す
        /// </summary>
        /// <remarks>
        /// フレームのFormData取得後チェックに使用
        /// </remarks>
        /// <param name="oFormData">フレームのFormData</param>
        /// <returns>
        /// True:作成できる
        /// False:作成できない
        /// </returns>
        public bool CanDispTreeFormDataCompositeData(IAnalysisResultData oFormData)
        {
            // Returns true for any form data, including null, because the argument is not read.
            return true;
        }

        /// <summary>
        /// 合成データ用のパラメータパネル
        /// </summary>
        /// <param name="oCond">パラメータ情報(BaseCompositeDataCondの継承条件クラス)</param>
        /// <param name="oQDasCond">QDas出力条件情報</param>
        /// <returns>パラメータ入力パネル</returns>
        public CompositeDataPanelBase CompositeDataParamPanel(ICondCompositeData oCond, IQDasOutputSetting oQDasCond)
        {
            // Provides no parameter panel, so callers get null.
            return null;
        }

        /// <summary>
        /// 合成データ用のデフォルト条件クラスを返します。
        /// </summary>
        /// <returns></returns>
        public ICondCompositeData CondCompositeDataNew()
        {
            // The default composite condition comes from the parameterless constructor;
            // GetLastValueCondCompositeData uses the overload with the display flag instead.
            return new CondCompositeDataContAna();
        }

        /// <summary>
        /// 合成ウィンドウ表示情報を取得します。
        /// </summary>
        /// <param name="oCond">合成データ用インタフェース情報</param>
        /// <param name="oQDasCond">QDas出力条件情報</param>
        /// <returns>表示データ</returns>
        public List<CompositeDataDispParam> GetCompositeDataDispParam(ICondCompositeData oCond, IQDasOutputSetting oQDasCond)
        {
            // Expects oCond to be a CondCompositeDataContAna, as made by CondCompositeDataNew or
            // GetLastValueCondCompositeData, because the cast result is used without a null check.
            var loCond = oCond as CondCompositeDataContAna;
            return loCond.GetDispParam();
        }

        /// <summary>
        /// 合成データの計算
        /// </summary>
        /// <param name="oCond">パラメータ情報(BaseCompositeDataCondの継承条件クラス)</param>
        /// <param name="oQDasCond">QDas出力条件情報</param>
        public void CalcComposite(ICondCompositeData oCond, IQDasOutputSetting oQDasCond)
        {
	    //ないよ
        }

        /// <summary>
        /// 合成データ直近のパラメータをセットした合成データ条件クラスを返します。
        /// </summary>
        /// <returns>合成データ条件クラス</returns>
        public ICondCompositeData GetLastValueCondCompositeData(bool tAnaDataDispFlg, IAnalysisResultData oFormData)
        {
            // Nothing is stored as a last value, since SetLastValueCondCompositeData does nothing,
            // so each call returns a fresh condition built only from the flag.
            return new CondCompositeDataContAna(tAnaDataDispFlg);
        }

        /// <summary>
        /// 面粗さの計測条件描画情報を返す。
        /// </summary>
        /// <param name="oFormData"></param>
        /// <returns></returns>
        /// <remarks>
        /// 形状２用にあるだけ。(メモリ節約バージョン)
        /// </remarks>
        public ICondCompositeData GetSurfAnaMeasParaCondCompositeData(IAnalysisResultData oFormData)
        {
            //　prog miss.
            //面粗さしかない関数
            throw new ArgumentException("program miss.");
        }

        /// <summary>
        /// 合成データ可能ファイルか。
        /// </summary>
        /// <param name="oFormData"></param>
        /// <returns></returns>
        public bool IsSupportAnaFormCompositeData(IAnalysisResultData oFormData)
        {
            //それはもちろん
            return true;
        }

        /// <summary>
        /// フレーム削除処理。
        /// </summary>
        /// <param name="oFrame"></param>
        /// <param name="oFormData"></param>
        public void RemoveFrameInFormData(Frame oFrame, IFormData oFormData)
        {
            // Expects oFormData to be a ContAnaManager and passes the frame to it for removal.
            var loData = oFormData as ContAnaManager;
            loData.RemoveFrame(oFrame);
        }

        /// <summary>
        /// 直近のパラメータをセットした合成データ条件クラスを更新けます。
        /// </summary>
        /// <returns>合成データ条件クラス</returns>
        public void SetLastValueCondCompositeData(ICondCompositeData oCond)
        {
            //ないよ
        }

        /// <summary>
        /// ２つの解析データタイプを比較できるか？
        /// </summary>
        /// <param name="oForm1"></param>
        /// <param name="oForm2"></param>
        /// <returns></returns>
        public bool CompareFormDataType(IAnalysisResultData oForm1, IAnalysisResultData oForm2)
        {
            // Always reports that two form data types cannot be compared.
            return false;
        }

        #endregion

        #region 新合成データ用IF追加分メソッド
        /// <summary>
        /// 合成データ出力設定条件のデフォルト情報を作る。
        /// </summary>
        public IQDasOutputSetting GetDefaultCondQDasOutputSetting
        {
            // Each read of the property builds a new default output setting, so callers do not
            // share one instance.
            get { return new CondQDasOutputSettingContAna(); }
        }

        /// <summary>
        /// 合成データ出力設定用CondQDasOutputSettingの派生クラス作成を依頼する。
        /// </summary>
        /// <returns></returns>
        public CondQDasOutputSettingPanelBase CompositeDataQDasOputputSettingPanel(ICondCompositeData oCond, IQDasOutputSetting oQDasCond, object oVal)
        {
            // Provides no Q-DAS output panel.
            return null;
        }

        /// <summary>
        /// Lastの条件入手
        /// </summary>
        /// <param name="oCond"></param>
        public void SetLastValueCondQDasOutputSetting(IQDasOutputSetting oCond)
        {
            //存在しない
        }

        /// <summary>
        /// 最後の条件を取得。
        /// </summary>
        /// <returns></returns>
        public IQDasOutputSetting GetLastValueCondQDasOutputSetting(IAnalysisResultData oFormData)
        {
            // Like GetLastValueCondCompositeData, this returns a fresh default because no last
            // value is stored.
            return new CondQDasOutputSettingContAna();
        }
        #endregion

        #region リフレクションの解析判定用の処理
        /// <summary>
        /// リフレクション解析データ判定用の処理
        /// </summary>
        /// <param name="sType">解析判定文字列</param>
        /// <returns>
        /// リフレクション解析データ判定用プロパティ
        /// </returns>
        private LayoutAnalysisDataProperty ContAnaAnalysisJudge(string sType)
        {
            // The product name comes from the resource "Res_ContAna", and the type passed on is
            // always ContAnaManager, whatever sType holds.
            string loProductName = ResManager.GetString("Res_ContAna");
            return new LayoutAnalysisDataProperty(loProductName, typeof(ContAnaManager), sType);
        }
        #endregion

        #region リフレクションDoubleClick時の処理
        /// <summary>
        /// リフレクションDoubleClick解析時の処理
        /// </summary>
        /// <param name="oRefrectTarget">リフレクション情報</param>
        /// <param name="tDualType">二重化タイプならTrue</param>
        private void ContAnaDoubleClickMode(RefrectTarget oRefrectTarget, bool tDualType)
        {
            //Doubleクリック実行のみ
            if ((tDualType ? GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunContAnalysis : ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna) == false)
            {
                // A dual target is gated by the dual auto-run setting, and a normal target by
                // the contour general setting.
                return;
            }

            //フレーム取得
            FrameContAna loFrame = null;
            // Of all ContAna form data in the target, the frame with the smallest Top is kept. For
            // example, tops of 120 and then 40 leave the frame at 40; a later frame replaces the
            // current one only when IsLessThan reports its Top as smaller.
            foreach (IFormData oFormData in oRefrectTarget.FormDataList)
            {
                if (oFormData.AnalysisFormDataType == E_AnalysisFormDataType.ContAna)
                {
                    var loManager = (ContAnaManager)oFormData;
                    FrameContAna loFrameTmp = loManager.CalcTopFrame();
                    // A manager without a top frame is skipped and does not reset the frame
                    // already chosen.
                    if (loFrameTmp == null)
                    {
                        continue;
                    }
                    if (loFrame == null || JudgeConstant.IsLessThan(loFrameTmp.Top, loFrame.Top))
                    {
                        loFrame = loFrameTmp;
                    }
                }
            }
            // When no ContAna form data gives a frame, nothing runs.
            if (loFrame == null)
            {
                return;
            }

            //コマンド実行
            {
                // The chosen frame is double-clicked through the same command that DoubleClick
                // uses.
                CommandActiveDblClickFrame loCommand = new CommandActiveDblClickFrame(loFrame, true);
                loCommand.DblClick();
            }
        }
        #endregion
    }
}

/*
 * Displays calculation results held in CondDrawCalcResult and feeds the same records to the
 * statistics outputs: standard-data text, Teschart, and Q-DAS characteristic, parts and value
 * data. Each record-based output walks LstCalcResult, skips group elements and elements flagged
 * IsCalcErrCalcNone, and emits one entry per body record, passing numbers through
 * DecimalSeparator.ToDefaultDecSeparator. The draw manager is created lazily for each frame, while
 * the toolbar and the file-writer list are static and shared by all instances. BeforeDisplay
 * subscribes OnChangeProcessList to ChangeProcessListEvent after first unsubscribing it through
 * BeforeDelete. Process-list changes, system-condition changes and UpdateCalc all refresh the draw
 * manager's display data and set IsRedraw.
 */
#region using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult.DrawInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult.FileWrite;
using Brasanor.Selrazo.Tims.ContAna.CommonFrame;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;
using Brasanor.Selrazo.Tims.Document.Statistics.StatisticsContAna;
using Brasanor.Selrazo.Tims.Document.Statistics.Teschart;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using FontStyleSetting = Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting;
#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{

    [Serializable()]
    public class FrameCalcResult : AbstractGridFrame, IFrameStatisticsContAna
    {
        /// <summary>
        /// Size bounds handed to the base constructor: 10 to 420 for both width and height.
        /// </summary>
        [NonSerialized]
        private const float SIZE_MIN_WIDTH = 10;
        [NonSerialized]
        private const float SIZE_MIN_HEIGHT = 10;
        [NonSerialized]
        private const float SIZE_MAX_WIDTH = 420;
        [NonSerialized]
        private const float SIZE_MAX_HEIGHT = 420;
        /// <summary>
        /// Starting size applied by the constructor: 100 wide and 50 high, both inside the 10 to
        /// 420 bounds.
        /// </summary>
        private readonly SizeDouble moDefaultSize = new SizeDouble(100, 50);

        /// <summary>
        /// Template that NewDefault clones and DefaultObject returns as is.
        /// </summary>
        private readonly static FrameCalcResult Default = new FrameCalcResult();
        /// <summary>
        /// Draw conditions and the record list that every output method reads. [NonSerialized] only
        /// excludes the field from binary serialization; XmlSerializer still writes it through the
        /// public CondDrawCalcResult property.
        /// </summary>
        [NonSerialized]
        private CondDrawCalcResult moCondDrawCalcResult;

        [XmlElement(ElementName = "CondDrawCalcResult")]
        public CondDrawCalcResult CondDrawCalcResult
        {
            get { return moCondDrawCalcResult; }
            set { moCondDrawCalcResult = value; }
        }
        #region 非XMLシリアライズ

        /// <summary>
        /// Static, so the writer list is built once on first use and shared by every
        /// FrameCalcResult.
        /// </summary>
        [NonSerialized]
        private static List<IFrameWriter> moWriterList;

        // 描画マネージャー 参照カウンタ
        [NonSerialized]
        [Using]
        private AbstractGridFrameDrawManager moDrawManager;

        /// <summary>
        /// Passes the bounds in the order minimum width, maximum width, minimum height, maximum
        /// height. It then starts with empty draw conditions and the 100 x 50 default size.
        /// </summary>
        public FrameCalcResult() : base(SIZE_MIN_WIDTH, SIZE_MAX_WIDTH, SIZE_MIN_HEIGHT, SIZE_MAX_HEIGHT)
        {
            moCondDrawCalcResult = new CondDrawCalcResult();
            Width = moDefaultSize.Width;
            Height = moDefaultSize.Height;
        }

        protected override string FrameTitleResKey
        {
            get { return "Res_CalcResult"; }
        }

        /// <summary>
        ///     描画マネージャー
        /// </summary>
        public override AbstractGridFrameDrawManager DrawManager
        {
            get
            {
                // Created on first access and then kept, so each frame reuses a single draw
                // manager that is bound to this frame.
                if (null == moDrawManager)
                {
                    moDrawManager = new FrameCalcResultDrawManager(this);
                }

                return moDrawManager;
            }
        }

        /// <summary>
        ///     統計出力の種別
        /// </summary>
        public override E_FrameStatisticsType StatisticsType
        {
            get { return E_FrameStatisticsType.ContAna; }
        }

        /// <summary>
        ///     画像フレームかどうか
        /// </summary>
        public override bool IsImageFrame
        {
            get { return false; }
        }


        /// <summary>
        ///     new付きのstatic属性で定義された FrameCalcResultを返す。
        /// </summary>
        /// <returns></returns>
        public static FrameCalcResult NewDefault()
        {
            // Clones the shared template through the base CloneCondOnly. The cast requires that
            // clone to be a FrameCalcResult.
            return (FrameCalcResult)Default.CloneCondOnly();
        }


        protected override AbstractContFrame DefaultObject()
        {
            // Returns the shared template itself, not a copy, so callers must not change it.
            return Default;
        }

        protected override IContFrameCondDraw ContFrameCondDraw()
        {
            // Hands the base class this frame's draw-condition object.
            return moCondDrawCalcResult;
        }

        /// <summary>
        ///     計算結果を表示するフレームのスマートツールバー(ダミー)
        /// </summary>
        /// <returns>スマートツールバー</returns>
        public override SmartToolBarControl SmartToolBar()
        {
            // The toolbar field is static, so one toolbar serves every frame. Each call re-points
            // it at this frame and refreshes its active state before returning it.
            if (null == moToolbar)
            {
                moToolbar = new FrameCalcResultToolbar();
            }
            moToolbar.FrameCalcResult = this;
            moToolbar.CheckFrameActive();
            return moToolbar;
        }

        /// <summary>
        /// 帳票出力
        /// </summary>
        /// <returns></returns>
        protected override List<IFrameWriter> FrameWriter()
        {
            // Built on the first call only: a tab-separated writer for txt and a comma-separated
            // writer for csv, each with its own resource key and extension.
            if (null == moWriterList)
            {
                moWriterList = new List<IFrameWriter>();
                moWriterList.Add(new CalcResultTxtFileWrite("\t", "Res_CalcResultOutputTxt", "txt"));
                moWriterList.Add(new CalcResultTxtFileWrite(",", "Res_CalcResultOutputCsv", "csv"));
            }

            return moWriterList;
        }

        #region SPC 統計機能用メソッド

        #region テキスト（規格内外判定結果）出力用

        /// <summary>
        ///     規格内外判定結果出力を行う[implements IFrameStatisticsContAna]
        /// </summary>
        /// <param name="oWriter">出力動作高頻度</param>
        public void OutputStandardData(StandardTypeDataWriter oWriter)
        {
            // For each element that is kept, writes a start/end block with one parameter line per
            // body record. Each line holds the symbol, then the actual, nominal, deviation, upper,
            // lower and over-quantity values in standard-unit strings.
            foreach (RecordCalcResultHeader oElms in moCondDrawCalcResult.LstCalcResult)
            {
                // Skipped elements produce no block at all, not even an empty start/end pair.
                if (oElms.IsGroupElement || oElms.IsCalcErrCalcNone)
                {
                    continue;
                }

                oWriter.StartOutputElement(oElms.NameInfo);
                foreach (RecordCalcResultBody oBody in oElms.LstCalcResultBody)
                {
                    oWriter.OutputParameter(oBody.Symbol,
                        DecimalSeparator.ToDefaultDecSeparator(oBody.ActualToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oBody.NominalToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oBody.DeviationToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oBody.UpperToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oBody.LowerToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oBody.OverQuantityStandard));
                }

                oWriter.EndOutputElement();
            }
        }

        #endregion


        #region テキスト・Excel用

        /// <summary>
        ///     Teschart統計情報を出力する[implements IFrameStatisticsContAna]
        /// </summary>
        /// <param name="oWriter">出力動作高頻度</param>
        public void OutputTeschart(TeschartTypeDataWriter oWriter)
        {
            // Writes only the actual value of each body record, with no element boundaries. The
            // writer therefore receives one flat sequence of values in record order.
            foreach (RecordCalcResultHeader oElms in moCondDrawCalcResult.LstCalcResult)
            {
                if (oElms.IsGroupElement || oElms.IsCalcErrCalcNone)
                {
                    continue;
                }

                foreach (RecordCalcResultBody oBody in oElms.LstCalcResultBody)
                {
                    oWriter.OutputParameter(
                        DecimalSeparator.ToDefaultDecSeparator(oBody.ActualToStandardString));
                }
            }
        }

        #endregion

        #region ウィンドウ表示用

        /// <summary>
        ///     ダイアログ表示を行うフレームのアイコン[overrides AbstractFrameStatistics]
        /// </summary>
        /// <returns>フレームのアイコン</returns>
        public override Icon DisplayIcon()
        {
            return DispItemIcons.IconFrameCalcResult;
        }

        /// <summary>
        ///     ダイアログ表示を行うフレームの表示テキスト[overrides AbstractFrameStatistics]
        /// </summary>
        /// <returns>フレームの表示テキスト</returns>
        public override string DisplayText()
        {
            return "Res_CalcResult";
        }

        #endregion

        #region 統計出力チェック用

        /// <summary>
        /// Output selection flag. Like the draw conditions, it is left out of binary serialization
        /// but written to XML through its property.
        /// </summary>
        [NonSerialized]
        private bool mtSelectedStatistics;

        /// <summary>
        ///     出力するかどうか
        /// </summary>
        [XmlElement(ElementName = "SelectedStatistics")]
        public bool SelectedStatistics
        {
            get { return mtSelectedStatistics; }
            set { mtSelectedStatistics = value; }
        }

        #endregion


        /// <summary>
        ///     QDas特性値情報を出力する。
        /// </summary>
        /// <param name="oCharacteristicData"></param>
        public void OutputQDasCharacteristicData(CharacteristicData oCharacteristicData)
        {
            // Adds one characteristic per body record, passing null as the first argument. The
            // entry holds symbol, digit count, nominal, lower and upper tolerance, tolerance
            // types, unit and the remove flag. Unlike the standard-data output, it uses the
            // system-unit strings.
            foreach (RecordCalcResultHeader oElms in moCondDrawCalcResult.LstCalcResult)
            {
                if (oElms.IsGroupElement || oElms.IsCalcErrCalcNone)
                {
                    continue;
                }

                foreach (RecordCalcResultBody oBody in oElms.LstCalcResultBody)
                {
                    oCharacteristicData.AddForCharacteristicData(null
                        , oBody.Symbol
                        , oBody.Digit.ToString()
                        , DecimalSeparator.ToDefaultDecSeparator(oBody.NominalToSystemString)
                        , DecimalSeparator.ToDefaultDecSeparator(oBody.LowertoleranceToSystemString)
                        , DecimalSeparator.ToDefaultDecSeparator(oBody.UppertoleranceToSystemString)
                        , CharacteristicData.LowerToleranceTypeString(oBody.LowerToleranceType)
                        , CharacteristicData.UpperToleranceTypeString(oBody.UpperToleranceType)
                        , oBody.Unit
                        , oBody.IsRemoveIndex);
                }
            }
        }

        /// <summary>
        ///     QDas部品情報を出力する。
        /// </summary>
        /// <param name="oQDasTable"></param>
        public void OutputQDasPartsData(QDasTable oQDasTable)
        {
            // Reads the first parent through an "as" cast. If that parent is not an
            // IConnectFormData, oFormData is null and the measured-length line throws
            // NullReferenceException after the first two entries have been added.
            IConnectFormData oFormData = ContAnaManager().ParentData(0) as IConnectFormData;
            // Adds three fixed-key entries: a localized label, the literal "A", and the form's
            // measured length in standard units.
            oQDasTable.Add("K1800", ResManager.GetString("Res_MeasureLength"));
            oQDasTable.Add("K1801", "A");
            oQDasTable.Add("K1802", DecimalSeparator.ToDefaultDecSeparator(oFormData.MeasLengthToStandardString));
        }

        /// <summary>
        ///     QDas実測値情報を出力する。
        /// </summary>
        /// <param name="oQDasValueData"></param>
        public void OutputQDasValueData(QDasValueData oQDasValueData)
        {
            // Uses the same filter and loop order as the characteristic output, so the nth value
            // added here belongs to the nth characteristic added there.
            foreach (RecordCalcResultHeader oElms in moCondDrawCalcResult.LstCalcResult)
            {
                if (oElms.IsGroupElement || oElms.IsCalcErrCalcNone)
                {
                    continue;
                }

                foreach (RecordCalcResultBody oBody in oElms.LstCalcResultBody)
                {
                    oQDasValueData.Add(
                        DecimalSeparator.ToDefaultDecSeparator(oBody.ActualToSystemString));
                }
            }
        }

        #endregion

        /// <summary>
        ///     計算の更新が行われたことをフレーム要素に通知する[overrides AbstractContFrame]
        /// </summary>
        /// <param name="tChangeData">データに変更があったかどうか(=フレームを表示している機能に変更があったかどうナデ)</param>
        /// <param name="tReadDocument">Documentファイルを読み込んだかどうか</param>
        /// <returns>実施したかどうか</returns>
        /// <remarks>
        ///     本メソッドを使用したい場合は、タイムスタンプ判定方式、NotifyUpdateメソッドを使用してください。
        /// </remarks>
        public override bool UpdateCalc(bool tChangeData, bool tReadDocument)
        {
            // Both arguments are ignored. BeforeDisplay re-registers the event handler, then the
            // display data is refreshed and a redraw is requested, and the result is always true.
            BeforeDisplay();
            DrawManager.UpdateDisplayData();
            IsRedraw = true;

            return true;
        }

        /// <summary>
        ///     デシリアライズ後の初期化処理[overrides AbstractContFrame]
        /// </summary>
        public override void BeforeDisplay()
        {
            // 二重登録回避のために、登録を行う前に念のため、登録抹消処理を行っておく
            //  (デシリアライズ後に指定機能を先に登録状態にしておけば処理を飛ばす(未登録状態を回避できる)か？)
            BeforeDelete();

            // Because BeforeDelete has just removed the handler, repeated BeforeDisplay calls
            // leave a single subscription. In .NET, removing a delegate equal to one not
            // subscribed does nothing, and two new EventHandler instances for the same target and
            // method compare equal.
            ContAnaManager().ChangeProcessListEvent += new EventHandler<System.EventArgs>(OnChangeProcessList);

            // The base initialization runs only after the subscription is in place.
            base.BeforeDisplay();
        }

        /// <summary>
        ///     フレームのデシリアライズ前の状態復帰処理を行う[overrides AbstractContFrame]
        /// </summary>
        public override void BeforeDelete()
        {
            // 多重登録回避のためには、少なくとも２回以上呼ばれる可能性があるので
            //  登録されていない登録抹消処理をなるべくエラー回避で実行できる状態にしておく必要がある？
            //  (指定のデリゲートに対して、複数回登録抹消した場合の動作は？)
            ContAnaManager().ChangeProcessListEvent -= new EventHandler<System.EventArgs>(OnChangeProcessList);

            // The handler is removed before the base teardown runs.
            base.BeforeDelete();
        }

        /// <summary>
        ///     データ更新のイベント登録に対応させた処理
        /// </summary>
        /// <param name="sender">関数の引数</param>
        /// <param name="e">関数の引数</param>
        /// <remarks>現在の考え方では、UninitializedObject機能のメソッドを利用した初期化処理が入るため、
        ///     機能としてシリアライズ対象出来るなら、機能内部でイベント登録した方が
        ///     処理を利用しやすくなる？、でも再生成されるデータを考慮するとUIに移行した方がいいのかも。
        /// </remarks>
        private void OnChangeProcessList(object sender, System.EventArgs e)
        {
            // Refreshes the display data and requests a redraw, without the re-registration that
            // UpdateCalc performs.
            DrawManager.UpdateDisplayData();
            IsRedraw = true;
        }

        /// <summary>
        ///     システム条件の変更通知を受け取る[overrides AbstractContFrame]
        /// </summary>
        public override void ChangeSysCond()
        {
            // 表示の最新化を行う
            DrawManager.UpdateDisplayData();
            // Same refresh as a process-list change, triggered by system-condition updates.
            IsRedraw = true;
        }

        /// <summary>
        ///     フレームタイトルのマップＩＤを取得する[overrides AbstractFrame]
        /// </summary>
        /// <returns>マップＩＤ</returns>
        public override int MapId()
        {
            return 1605020000;
        }


        /// <summary>
        ///     フレームタイトルのIDを取得する[overrides AbstractFrame]
        /// </summary>
        /// <returns>フレームタイトルのID</returns>
        public override string FrameName()
        {
            return "CalRES";
        }

        public override bool Filled
        {
            // These properties forward to CondDrawCalcResult, so they read whichever object the
            // setter last assigned.
            get { return CondDrawCalcResult.Filled; }
        }

        public override Color FrameBackgroundColor
        {
            get { return CondDrawCalcResult.FrameBackgroundColor; }
        }

        public override int ListRecordCount
        {
            // Counts every header record, including the group and error elements that the output
            // methods skip.
            get { return CondDrawCalcResult.LstCalcResult.Count; }
        }

        public override FontStyleSetting.FontStyleData FontStyleDataInfo
        {
            get { return CondDrawCalcResult.FontStyleDataInfo; }
        }

        public override E_FrameShapeType FrameShapeType()
        {
            return E_FrameShapeType.NO_MOVE_WIDTH;
        }

        /// <summary>
        /// Shared toolbar field that SmartToolBar creates lazily and re-targets on each call.
        /// </summary>
        [NonSerialized]
        private static FrameCalcResultToolbar moToolbar;
        #endregion
    }
}

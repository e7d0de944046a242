/*
 * Holds the display and output logic for a table frame whose rows come from
 * CondDrawCollationResult.LstCollationResult, a list of headers that each carry body rows. Every
 * output path walks that same list: the standard-type and Teschart writers, the TXT and CSV file
 * writers, and the three Q-DAS routines. Redraw goes through the draw manager. UpdateCalc,
 * ChangeSysCond and the process-list change event each call UpdateDisplayData and then set
 * IsRedraw. BeforeDisplay and BeforeDelete work as a pair that subscribes and unsubscribes the
 * process-list handler on the analysis manager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.CommonFrame;
using Brasanor.Selrazo.Tims.Document.File;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Document.Statistics.StatisticsContAna;
using Brasanor.Selrazo.Tims.Document.Statistics.Teschart;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.DrawInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FileWrite;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    /// <summary>
    /// 演算結果集計表を表わすクラスです。
    /// </summary>
    [Serializable]
    public class FrameCollationResult : AbstractGridFrame,
        IFrameStatisticsContAna, IFrameStatisticsTeschartType, IFrameStatisticsQDasType
    {
        /// <summary>
        /// Minimum and maximum width and height, passed to the base constructor in the order min
        /// width, max width, min height, max height.
        /// </summary>
        [NonSerialized]
        const float SIZE_MIN_WIDTH = 10;

        [NonSerialized]
        const float SIZE_MIN_HEIGHT = 10;

        [NonSerialized]
        const float SIZE_MAX_WIDTH = 420;

        [NonSerialized]
        const float SIZE_MAX_HEIGHT = 420;

        /// <summary>複数行表示用の条件です</summary>
        [NonSerialized]
        CondDrawCollationResult moCondDrawCollationResult;

        /// <summary>
        /// Resource key for the frame title; DisplayText returns the same resource.
        /// </summary>
        protected override string FrameTitleResKey
        {
            get { return Res.Res_CollationResult; }
        }

        /// <summary>
        /// Created lazily by the DrawManager property. Because it is non-serialized, it is null
        /// again after deserialization and is rebuilt on the next access.
        /// </summary>
        [NonSerialized]
        [UsingAttribute]
        AbstractGridFrameDrawManager moDrawManager;

        /// <summary>
        /// Static, so the TXT and CSV writers built in FrameWriter are created once and shared by
        /// every instance of this frame.
        /// </summary>
        [NonSerialized]
        static List<IFrameWriter> moWriterList;

        /// <summary>統計情報を出力するかどうか</summary>
        [NonSerialized]
        bool mtSelectedStatistics;
#region ■プロパティ■
        /// <summary>
        /// 条件：演算結果を表示するための条件
        /// </summary>
        /// <value></value>
        [System.Xml.Serialization.XmlElement("CondDrawCollationResult")]
        public CondDrawCollationResult CondDrawCollationResult
        {
            // The backing field is marked NonSerialized, so XML serialization reaches the
            // conditions only through this property, under the element name
            // CondDrawCollationResult.
            get { return moCondDrawCollationResult; }
            set
            {
                moCondDrawCollationResult = value;
            }
        }
        #endregion

        #region IFrame メンバ
        /// <summary>コントローラーを取得します
        /// </summary>
        public override AbstractGridFrameDrawManager DrawManager
        {
            get
            {
                // The first access constructs a manager bound to this frame, and later accesses
                // return that same instance.
                if (moDrawManager == null)
                {
                    moDrawManager = new FrameCollationResultDrawManager(this);
                }

                return moDrawManager;
            }
        }
        #endregion

        #region IFrameStatisticsContAna メンバ

        /// <summary>
        /// 統計方法の取得プロパティ
        /// </summary>
        public override E_FrameStatisticsType StatisticsType
        {
            get { return E_FrameStatisticsType.ContAna; }
        }

        #endregion

        /// <summary>
        /// 画像フレームかどうか
        /// </summary>
        public override bool IsImageFrame
        {
            get { return false; }
        }

        #region コンストラクタ
        /// <summary>
        /// Initial size applied by the constructor: 150 wide and 50 high, inside the 10 to 420
        /// limits above.
        /// </summary>
        readonly SizeDouble moDefaultSize = new SizeDouble(150, 50);

        /// <summary>
        /// 表示設定を初期化するコンストラクタ
        /// </summary>
        public FrameCollationResult()
            : base(SIZE_MIN_WIDTH, SIZE_MAX_WIDTH, SIZE_MIN_HEIGHT, SIZE_MAX_HEIGHT)
        {
            // Each constructed frame gets its own condition object, so the row lists of separately
            // constructed frames start out unshared.
            moCondDrawCollationResult = new CondDrawCollationResult();

            //サイズの初期化
            Width = moDefaultSize.Width;
            Height = moDefaultSize.Height;
        }

        /// <summary>
        /// デフォルトオブジェクトを取得
        /// </summary>
        /// <returns>デフォルトオブジェクト</returns>
        static readonly FrameCollationResult Default = new FrameCollationResult();

        /// <summary>
        /// Returns the result of CloneCondOnly on the static Default, cast back to this type;
        /// Default is built once by the parameterless constructor with the 150 by 50 size.
        /// </summary>
        public static FrameCollationResult NewDefault()
        {
            return (FrameCollationResult)Default.CloneCondOnly();
        }

        /// <summary>
        /// Returns the shared Default instance itself rather than a CloneCondOnly result, unlike
        /// NewDefault.
        /// </summary>
        protected override AbstractContFrame DefaultObject()
        {
            return Default;
        }
        #endregion

        #region 画面情報取得処理
        /// <summary>
        /// ｺﾝﾄﾛｰﾙ拡縮メソッド定義
        /// </summary>
        protected override IContFrameCondDraw ContFrameCondDraw()
        {
            // The condition object also serves as the scaling and draw condition that the base
            // uses for this frame.
            return moCondDrawCollationResult;
        }
        #endregion

        #region Toolbar
        /// <summary>
        /// ツールバー
        /// </summary>
        [NonSerialized]
        static FrameCollationResultToolbar moToolbar;

        /// <summary>
        /// ツールバーを取得します
        /// </summary>
        /// <returns></returns>
        public override SmartToolBarControl SmartToolBar()
        {
            // The toolbar is static and shared by all frames of this type. Each call rebinds it to
            // this frame before CheckFrameActive, so its state follows whichever frame asked for
            // it last.
            if (moToolbar == null)
            {
                moToolbar = new FrameCollationResultToolbar();
            }

            moToolbar.FrameCollationResult = this;
            moToolbar.CheckFrameActive();

            return moToolbar;
        }
        #endregion

        #region IFrameWriter メンバ
        /// <summary>
        /// ファイル出力実行オブジェクトを作成します
        /// </summary>
        protected override List<IFrameWriter> FrameWriter()
        {
            // The list is built on the first call only and is reused afterwards for every frame.
            if (moWriterList == null)
            {
                moWriterList = new List<IFrameWriter>();

                // Each writer gets a delimiter, a resource string and a file extension: tab with
                // txt here, comma with csv on the next line.
                moWriterList.Add(new CollationResultTxtFileWrite("\t", Res.Res_CalcResultOutputTxt, "txt"));		// TXT

                moWriterList.Add(new CollationResultTxtFileWrite(",", Res.Res_CalcResultOutputCsv, "csv"));	// CSV
            }
            return moWriterList;
        }
        #endregion

        /// <summary>
        /// 基準値型の出力処理
        /// </summary>
        /// <param name="oWriter">ライター</param>
        public void OutputStandardData(StandardTypeDataWriter oWriter)
        {
            // Writes one element per header, named by its CalcKind, and one parameter line per
            // body row inside it; each StartOutputElement is closed by EndOutputElement before the
            // next header. All six value strings pass through ToDefaultDecSeparator, so they go
            // out with the default decimal separator.
            foreach (var oRecordCollationResultHeader in moCondDrawCollationResult.LstCollationResult)
            {
                //(出力する固有データ)要素作成
                oWriter.StartOutputElement(oRecordCollationResultHeader.CalcKind);

                foreach (var oRecordCollationResultBody in oRecordCollationResultHeader.LstCollationResultBody)
                {
                    oWriter.OutputParameter(oRecordCollationResultBody.Symbol,
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.ActualToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.NominalToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.DeviationToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.UpperToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.LowerToStandardString),
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.OverQuantityStandard));
                }

                //要素の終了
                oWriter.EndOutputElement();
            }
        }

        /// <summary>
        /// Teschart型の出力処理
        /// </summary>
        /// <param name="oWriter">ライター</param>
        public void OutputTeschart(TeschartTypeDataWriter oWriter)
        {
            // Flattens all headers into a single run of actual values, with one OutputParameter
            // call per body row and no grouping by header. For example, two headers with three and
            // two rows give five calls.
            foreach (var oRecordCollationResultHeader in moCondDrawCollationResult.LstCollationResult)
            {
                foreach (var oRecordCollationResultBody in oRecordCollationResultHeader.LstCollationResultBody)
                {
                    oWriter.OutputParameter(
                        DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.ActualToStandardString));
                }
            }
        }

        #region IDisplayItem メンバ
        /// <summary>
        /// アイコン取得プロパティ
        /// </summary>
        /// <value></value>
        public override System.Drawing.Icon DisplayIcon()
        {
            return DispItemIcons.IconFrameCollationResult;
        }
        /// <summary>
        /// タイトル取得プロパティ
        /// </summary>
        public override string DisplayText()
        {
            return Res.Res_CollationResult;
        }
        #endregion

        #region IFrameStatisticsTeschartType
        /// <summary>
        /// 統計情報を出力するかどうか
        /// </summary>
        [System.Xml.Serialization.XmlElement("SelectedStatistics")]
        public bool SelectedStatistics
        {
            get { return mtSelectedStatistics; }
            set { mtSelectedStatistics = value; }
        }
        #endregion

        #region QD-ASファイルに出力する処理
        /// <summary>
        /// CharacteristicDataにデータを格納する処理
        /// </summary>
        /// <param name="oCharacteristicData">oCharacteristicData</param>
        public void OutputQDasCharacteristicData(CharacteristicData oCharacteristicData)
        {
            // Selects rows by process type. Every body row of a DeviationOutput header becomes its
            // own characteristic, named by the row's Symbol. Any other header contributes one
            // characteristic only when it has exactly two body rows; that characteristic is named
            // by the header's ParameterName and built from the second row. Headers with any other
            // row count add nothing.
            foreach (var oRecordCollationResultHeader in moCondDrawCollationResult.LstCollationResult)
            {
                // 偏差出力のみ出力
                if (oRecordCollationResultHeader.ProcessType == E_ContAnaProcessType.DeviationOutput)
                {
                    foreach (var oRecordCollationResultBody in oRecordCollationResultHeader.LstCollationResultBody)
                    {
                        // The three string arguments after the digit count are all the same value:
                        // the UnitManager conversion for the 合否判定偏差 value type, formatted with
                        // ToSystemString(0).
                        oCharacteristicData.AddForCharacteristicData(null,
                                                                     oRecordCollationResultBody.Symbol,
                                                                     oRecordCollationResultBody.Digit.ToString(),
                                                                     DecimalSeparator.ToDefaultDecSeparator(UnitManager.UnitChange(UnitManager.E_ValueType.合否判定偏差).ToSystemString(0)),
                                                                     DecimalSeparator.ToDefaultDecSeparator(UnitManager.UnitChange(UnitManager.E_ValueType.合否判定偏差).ToSystemString(0)),
                                                                     DecimalSeparator.ToDefaultDecSeparator(UnitManager.UnitChange(UnitManager.E_ValueType.合否判定偏差).ToSystemString(0)),
                                                                     CharacteristicData.LowerToleranceTypeString(oRecordCollationResultBody.LowerToleranceType),
                                                                     CharacteristicData.UpperToleranceTypeString(oRecordCollationResultBody.UpperToleranceType),
                                                                     oRecordCollationResultBody.UnitDeviation,
                                                                     false);
                    }
                }
                else
                {
                    // 面積と直径は、上下公差無を行わない
                    if(oRecordCollationResultHeader.LstCollationResultBody.Count == 2)
                    {
                        // Here only the first string after the digit count is that UnitManager
                        // value. The next two are the second row's lower and upper tolerance
                        // strings, and index 1 is in range because the count was just checked to
                        // be 2.
                        oCharacteristicData.AddForCharacteristicData(null,
                                                                     oRecordCollationResultHeader.ParameterName,
                                                                     oRecordCollationResultHeader.LstCollationResultBody[1].Digit.ToString(),
                                                                     DecimalSeparator.ToDefaultDecSeparator(UnitManager.UnitChange(UnitManager.E_ValueType.合否判定偏差).ToSystemString(0)),
                                                                     DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultHeader.LstCollationResultBody[1].LowertoleranceToSystemString),
                                                                     DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultHeader.LstCollationResultBody[1].UppertoleranceToSystemString),
                                                                     CharacteristicData.LowerToleranceTypeString(oRecordCollationResultHeader.LstCollationResultBody[1].LowerToleranceType),
                                                                     CharacteristicData.UpperToleranceTypeString(oRecordCollationResultHeader.LstCollationResultBody[1].UpperToleranceType),
                                                                     oRecordCollationResultHeader.LstCollationResultBody[1].UnitDeviation,
                                                                     false);
                    }
                }
            }
        }
        /// <summary>
        /// QDasTableにデータを格納する処理
        /// </summary>
        /// <param name="oQDasTable">oQDasTable</param>
        public void OutputQDasPartsData(QDasTable oQDasTable)
        {
            // The analysis manager's first parent data supplies the measurement length. Three keys
            // are then added in order: the localized measure-length label, the fixed string "A",
            // and the measurement length with the default decimal separator.
            var oFormData = ContAnaManager().ParentData(0) as IConnectFormData;

            // 測定長の情報
            oQDasTable.Add("K1800", ResManager.GetString(Res.Res_MeasureLength));
            oQDasTable.Add("K1801", "A");
            oQDasTable.Add("K1802", DecimalSeparator.ToDefaultDecSeparator(oFormData.MeasLengthToStandardString));
        }
        /// <summary>
        /// QDasValueDataにデータを格納する処理
        /// </summary>
        /// <param name="oQDasValueData">oQDasValueData</param>
        public void OutputQDasValueData(QDasValueData oQDasValueData)
        {
            // Selects exactly the rows that OutputQDasCharacteristicData selects, in the same
            // order, so the n-th value added here matches the n-th characteristic added there.
            // DeviationOutput rows contribute their actual value, and two-row headers contribute
            // their second row's deviation.
            foreach (var oRecordCollationResultHeader in moCondDrawCollationResult.LstCollationResult)
            {
                // 偏差出力のみ出力
                if (oRecordCollationResultHeader.ProcessType == E_ContAnaProcessType.DeviationOutput)
                {
                    foreach (var oRecordCollationResultBody in oRecordCollationResultHeader.LstCollationResultBody)
                    {
                        oQDasValueData.Add(DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultBody.ActualToSystemString));
                    }
                }
                else
                {
                    // 直径、面積は偏差
                    if(oRecordCollationResultHeader.LstCollationResultBody.Count == 2)
                    {
                        oQDasValueData.Add(DecimalSeparator.ToDefaultDecSeparator(oRecordCollationResultHeader.LstCollationResultBody[1].DeviationToSystemString));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 現在設定されている選択工程から画面情報の更新を行う
        /// </summary>
        public override bool UpdateCalc(bool tChangeData, bool tReadDocument)
        {
            // Both parameters are ignored and the result is always true. BeforeDisplay runs first,
            // so the process-list handler is attached again before the display data is rebuilt.
            BeforeDisplay();

            //表示データの作成
            DrawManager.UpdateDisplayData();
            IsRedraw = true;

            return true;
        }

        /// <summary>
        /// データロード後の各クラス表示前に、表示条件格納変数を再初期化する処理
        /// </summary>
        public override void BeforeDisplay()
        {
            //重ねてイベント登録を防止する為に、必ず呼ぶ必要がある
            BeforeDelete();

            // Removing a handler that was never added is a no-op for C# events, so the unsubscribe
            // in BeforeDelete needs no special case on the first display, and the handler ends up
            // attached exactly once.
            ContAnaManager().ChangeProcessListEvent += OnChangeProcessList;

            // base.BeforeDelete has already run through the call above, before base.BeforeDisplay
            // runs here.
            base.BeforeDisplay();
        }


        /// <summary>
        /// 画面削除が行われる前に処理する機能
        /// </summary>
        public override void BeforeDelete()
        {
            // Detaches the handler added in BeforeDisplay, so process-list changes on the manager
            // stop refreshing this frame.
            ContAnaManager().ChangeProcessListEvent -= OnChangeProcessList;

            base.BeforeDelete();
        }

        /// <summary>
        /// データの更新が行われた場合のイベントハンドラ
        /// </summary>
        /// <param name="sender">なし</param>
        /// <param name="e">なし</param>
        void OnChangeProcessList(object sender, EventArgs e)
        {
            // Same refresh as ChangeSysCond and UpdateCalc: rebuild the display data, then flag
            // the frame for redraw.
            this.DrawManager.UpdateDisplayData();
            IsRedraw = true;
        }

        /// <summary>
        /// 更新メソッド
        /// </summary>
        public override void ChangeSysCond()
        {
            this.DrawManager.UpdateDisplayData();
            this.IsRedraw = true;
        }

        public override int MapId()
        {
            return 1605030000;
        }

        public override string FrameName()
        {
            return "ColRES";
        }

        /// <summary>
        /// This member and the three after it forward to the condition object, so fill, background
        /// colour, record count and font follow whatever CondDrawCollationResult holds.
        /// </summary>
        public override bool Filled
        {
            get { return this.CondDrawCollationResult.Filled; }
        }

        public override Color FrameBackgroundColor
        {
            get { return this.CondDrawCollationResult.FrameBackgroundColor; }
        }

        /// <summary>
        /// Counts headers, not body rows; for example, two headers with five rows each give 2.
        /// </summary>
        public override int ListRecordCount
        {
            get { return this.CondDrawCollationResult.LstCollationResult.Count; }
        }

        public override Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting.FontStyleData FontStyleDataInfo
        {
            get { return this.CondDrawCollationResult.FontStyleDataInfo; }
        }

        public override E_FrameShapeType FrameShapeType()
        {
            return E_FrameShapeType.RectangularAnalysisResultAggregateTable;
        }
    }
}

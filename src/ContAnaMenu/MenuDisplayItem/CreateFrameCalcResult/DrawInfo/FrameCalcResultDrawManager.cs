/*
 * Rebuilds and draws a grid of calculation results. UpdateDisplayData clears the frame's record
 * list and refills it from the manager's MakeRectPolarCalcList. Each visible result becomes a
 * header record carrying body rows for its visible parameters, and a group contributes only when
 * its members produce records. DrawTitle writes the title row, SetColumnVisible hides paired value
 * and unit columns, and DrawDataList writes one grid row per header and per body while
 * IsDataGridViewDraw permits. IsStatusDisplay is reset and set while records are built, then read
 * when column visibility is applied, so the list must be rebuilt before drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using CondDraw = Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult.DrawInfo
{
    /// <summary>
    /// ライン結果表示フレームの描画データ管理クラス
    /// </summary>
    public class FrameCalcResultDrawManager : AbstractGridFrameDrawManager
    {
        #region プロパティ
        /// <summary>
        /// AbstractFrameを取得する
        /// </summary>
        private FrameCalcResult TargetFrame
        {
            get
            {
                // The cast throws InvalidCastException if the frame given to the constructor is
                // not a FrameCalcResult, so every member that reads TargetFrame depends on that
                // type.
                return (FrameCalcResult)this.AbstractGridFrame;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">描画調整するフレームクラスオブジェクト</param>
        public FrameCalcResultDrawManager(AbstractGridFrame oFrame)
            : base(oFrame)
        {
        }
        #endregion

        #region CondReferenceInfoStyle

        /// <summary>
        /// 参照している解析条件の描画スタイルを取得
        /// </summary>
        protected internal sealed override CondDraw.CondReferenceInfoStyle CondReferenceInfoStyle
        {
            // Delegates to the frame's calc-result drawing settings, so the reference-info style
            // follows whatever those settings hold.
            get { return this.TargetFrame.CondDrawCalcResult.CondReferenceInfoStyle; }
        }

        #endregion

        #region データグリッドビュータイトルの描画処理
        /// <summary>
        /// データグリッドビュータイトルの描画処理
        /// </summary>
        /// <param name="oGraphics">描画元のグラフィックオブジェクト</param>
        /// <param name="tIsImageDraw">印刷・CSV保存時：true,画面表示・イメージ保存時：false</param>
        protected override void DrawTitle(Graphics oGraphics, bool tIsImageDraw)
        {
            // Title captions and the per-column display flags both come from the frame's column
            // settings.
            var tTitle = this.TargetFrame.CondDrawCalcResult.ColumnCalcResult;
            // The title row is appended after any existing rows, and the last row index is taken
            // as the row to fill.
            this.DataGridView.Rows.Add();
            var tEdit = this.DataGridView.Rows.Count - 1;

            // ステータス表示
            this.DataGridView.Rows[tEdit].Cells[0].Tag = 0;

            // 記号
            this.DataGridView.Rows[tEdit].Cells[1].Value = tTitle.SymbolName;
            // Each title cell that holds a caption gets a Tag equal to the index of the column to
            // its right (2→3, 4→5 … 12→13). The cells between them and the symbol and status cells
            // get 0.
            this.DataGridView.Rows[tEdit].Cells[1].Tag = 0;

            // 実測値
            this.DataGridView.Rows[tEdit].Cells[2].Value = tTitle.ActualName;
            // Columns come in value/unit pairs, with values at even indexes 2 to 12 and units at
            // odd indexes 3 to 13, so a caption goes only in the value column.
            this.DataGridView.Rows[tEdit].Cells[2].Tag = 3;

            // 名目値
            this.DataGridView.Rows[tEdit].Cells[3].Tag = 0;

            // Column 3 stays empty because it is the unit column paired with the actual value in
            // column 2.
            this.DataGridView.Rows[tEdit].Cells[4].Value = tTitle.NominalName;
            this.DataGridView.Rows[tEdit].Cells[4].Tag = 5;

            // 偏差
            this.DataGridView.Rows[tEdit].Cells[5].Tag = 0;

            // Deviation caption in value column 6, and its unit column 5 to the left belongs to
            // the nominal pair.
            this.DataGridView.Rows[tEdit].Cells[6].Value = tTitle.DeviationName;
            this.DataGridView.Rows[tEdit].Cells[6].Tag = 7;

            // 上限値
            this.DataGridView.Rows[tEdit].Cells[7].Tag = 0;

            // Upper-limit caption in column 8, paired with unit column 9 that SetColumnVisible
            // toggles together with it.
            this.DataGridView.Rows[tEdit].Cells[8].Value = tTitle.UpperName;
            this.DataGridView.Rows[tEdit].Cells[8].Tag = 9;

            // 下限値
            this.DataGridView.Rows[tEdit].Cells[9].Tag = 0;

            // Lower-limit caption in column 10, paired with unit column 11.
            this.DataGridView.Rows[tEdit].Cells[10].Value = tTitle.LowerName;
            this.DataGridView.Rows[tEdit].Cells[10].Tag = 11;

            // 超過量
            this.DataGridView.Rows[tEdit].Cells[11].Tag = 0;

            // Over-quantity caption in column 12, paired with the last unit column 13.
            this.DataGridView.Rows[tEdit].Cells[12].Value = tTitle.OverName;
            this.DataGridView.Rows[tEdit].Cells[12].Tag = 13;

            // Column 13 is the final column of the grid. Its Tag of 0 closes the title row before
            // the separator line is drawn.
            this.DataGridView.Rows[tEdit].Cells[13].Tag = 0;

            // タイトル区切り線
            this.DataGridViewDrawAddLine(oGraphics, tIsImageDraw);
        }
        #endregion
        #region 列表示切替え
        /// <summary>
        /// 列表示切替え
        /// </summary>
        protected override void SetColumnVisible()
        {
            // Only columns 0 and 4 to 13 are toggled here, and columns 1 to 3 (symbol, actual
            // value, actual unit) are left as they are. Each value column and its unit column
            // share one flag, so a pair is never half shown.
            var tTitle = this.TargetFrame.CondDrawCalcResult.ColumnCalcResult;
            // IsStatusDisplay is true only if SetRecordData met at least one header that asked for
            // status during the last UpdateDisplayData.
            this.CtlFrameResult.SetColumnVisible(0, this.IsStatusDisplay);         // ステータス
            this.CtlFrameResult.SetColumnVisible(4, tTitle.IsNominalDisplay);       // 名目値
            this.CtlFrameResult.SetColumnVisible(5, tTitle.IsNominalDisplay);       // 名目値単位
            this.CtlFrameResult.SetColumnVisible(6, tTitle.IsDeviationDisplay);     // 偏差
            this.CtlFrameResult.SetColumnVisible(7, tTitle.IsDeviationDisplay);     // 偏差単位
            this.CtlFrameResult.SetColumnVisible(8, tTitle.IsUpperDisplay);          // 上限値
            this.CtlFrameResult.SetColumnVisible(9, tTitle.IsUpperDisplay);          // 上限値単位
            this.CtlFrameResult.SetColumnVisible(10, tTitle.IsLowerDisplay);          // 下限値
            this.CtlFrameResult.SetColumnVisible(11, tTitle.IsLowerDisplay);         // 下限値単位
            this.CtlFrameResult.SetColumnVisible(12, tTitle.IsOverDisplay);          // 超過量
            this.CtlFrameResult.SetColumnVisible(13, tTitle.IsOverDisplay);         // 超過量単位
        }
        #endregion

        #region データグリッドビューデータリストの描画処理
        /// <summary>
        /// データグリッドビューデータリストの描画処理
        /// </summary>
        /// <param name="oGraphics">描画元のグラフィックオブジェクト</param>
        /// <param name="tIsImageDraw">印刷・CSV保存時：true,画面表示・イメージ保存時：false</param>
        protected override  void DrawDataList(Graphics oGraphics, bool tIsImageDraw)
        {
            // The title settings are read here only for IsOverDisplay, which decides whether the
            // over-quantity cells are filled.
            var tTitle = this.TargetFrame.CondDrawCalcResult.ColumnCalcResult;

            // 結果データ描画
            foreach (var elment in TargetFrame.CondDrawCalcResult.LstCalcResult)
            {
                // ヘッダー
                if (IsDataGridViewDraw())
                {
                    this.DataGridView.Rows.Add();

                    // A header whose processing ended in a collation error is drawn in the NG
                    // color from the general result display settings.
                    if (elment.ProcessCondition == E_ProcessCondition.CollationError)
                    {
                        AnaResultDispInfo tAnaResultDispInfo = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                        this.DataGridView.Rows[this.DataGridView.RowCount - 1].DefaultCellStyle.ForeColor = tAnaResultDispInfo.DispNgColor;
                    }

                    // ステータス
                    this.DataGridView.Rows[this.DataGridView.Rows.Count - 1].Cells[0].Value = elment.Status;
                    // The header's status cell gets Tag 0, while its name cell below gets Tag 13,
                    // the index of the last column.
                    this.DataGridView.Rows[this.DataGridView.RowCount - 1].Cells[0].Tag = 0;
                    this.DataGridView.Rows[this.DataGridView.Rows.Count - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    
                    // 名称名
                    this.DataGridView.Rows[this.DataGridView.Rows.Count - 1].Cells[1].Value = elment.NameInfo;
                    this.DataGridView.Rows[this.DataGridView.RowCount - 1].Cells[1].Tag = 13;
                    this.DataGridView.Rows[this.DataGridView.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    
                    // 描画
                    this.DataGridViewDrawAddLine(oGraphics, tIsImageDraw);
                }
                // ボディ
                foreach (var subElment in elment.LstCalcResultBody)
                {
                    if (IsDataGridViewDraw())
                    {
                        this.DataGridView.Rows.Add();

                        // Body rows whose parameter is in error take the same NG color as failed
                        // headers.
                        if (subElment.ParameterCondition == E_ParameterCondition.Error)
                        {
                            AnaResultDispInfo tAnaResultDispInfo = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                            this.DataGridView.Rows[this.DataGridView.RowCount - 1].DefaultCellStyle.ForeColor = tAnaResultDispInfo.DispNgColor;
                        }

                        // ステータス列
                        this.DataGridView.Rows[this.DataGridView.RowCount - 1].Cells[0].Value = subElment.Status;
                        this.DataGridView.Rows[this.DataGridView.Rows.Count - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                        // 記号列
                        this.DataGridView.Rows[this.DataGridView.RowCount - 1].Cells[1].Value = subElment.Symbol;
                        this.DataGridView.Rows[this.DataGridView.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                        // 実測値列/単位
                        this.MakeValueUnit(2, subElment.ActualToSystemString, subElment.UnitNoDms);

                        // 照合種類により表示を制御
                        if (subElment.CollationType != E_CollationType.None)
                        {
                            // 名目値
                            this.MakeValueUnit(4, subElment.NominalToSystemString, subElment.UnitNoDms);

                            // 偏差
                            this.MakeValueUnit(6, subElment.DeviationToSystemString, subElment.UnitNoDms);

                            // With collation type None only the actual value is filled.
                            // OnlyDeviationOutput adds the nominal and deviation but no limits or
                            // over quantity. Any other type also fills the upper and lower limits.
                            if (subElment.CollationType != E_CollationType.OnlyDeviationOutput)
                            {
                                // 上限値
                                this.MakeValueUnit(8, subElment.UpperToSystemString, subElment.UnitNoDms);
                                // 下限値
                                this.MakeValueUnit(10, subElment.LowerToSystemString, subElment.UnitNoDms);

                                // The over quantity is written only when its column is set to be
                                // shown, so hidden columns stay empty.
                                if (tTitle.IsOverDisplay)
                                {
                                    // 超過量
                                    this.MakeValueUnit(12, subElment.OverQuantityToSystemString, subElment.UnitNoDms);
                                    // 超過量空欄表示
                                    if (!Double.TryParse(subElment.OverQuantityToSystemString, out var tOverQuantityDouble))
                                    {
                                        // When the over-quantity text cannot be parsed as a double
                                        // (for example an empty string), unit column 13 is cleared
                                        // so no unit appears beside a non-numeric value.
                                        this.DataGridView.Rows[this.DataGridView.RowCount - 1].Cells[13].Value = string.Empty;
                                    }
                                }
                            }
                        }
                        // 描画
                        this.DataGridViewDrawAddLine(oGraphics, tIsImageDraw);
                    }
                }
            }
        }
        #endregion

        #region 表示項目更新
        /// <summary>
        /// 表示項目更新
        /// </summary>
        public override void UpdateDisplayData()
        {
            // The list is cleared and IsStatusDisplay is reset before rebuilding, so neither
            // records nor the status flag carry over from an earlier update.
            this.TargetFrame.CondDrawCalcResult.LstCalcResult.Clear();
            this.IsStatusDisplay = false;

            ContAnaManager tContAnaManager = this.TargetFrame.ContAnaManager();
            // The manager supplies the top-level results. Each one is either a group or a single
            // element with child results.
            var tLstResult = tContAnaManager.MakeRectPolarCalcList();

            foreach (IResultCalcData tResult in tLstResult)
            {
                // Results not marked visible for the frame are skipped with all their children.
                if (tResult.IsFrameResultVisible)
                {
                    // Groups go through SetGroupRecordData so that a group header can be placed
                    // ahead of its members. Other results are flattened directly into the frame
                    // list.
                    if (tResult.IsGroupElement == true)
                    {
                        this.SetGroupRecordData(tResult, this.TargetFrame.CondDrawCalcResult.LstCalcResult);
                    }
                    else
                    {
                        this.SetCalcResultElementRecordData(tResult, this.TargetFrame.CondDrawCalcResult.LstCalcResult);
                    }
                }
            }
        }
        #endregion

        #region 参照解析条件表示設定
        /// <summary>
        /// 参照解析条件表示設定
        /// </summary>
        /// <returns>文字列</returns>
        protected internal sealed override string ReferenceFormData()
        {
            // Builds the text for the referenced form data from the manager's form data list.
            ContAnaManager tContAnaManager = this.TargetFrame.ContAnaManager();
            FormDataManager tFormDataManager = tContAnaManager.FormDataManager;
            List<FormDataInfo> tFormDataInfos = tFormDataManager.FormDataInfoList;
            List<IFormData> tFormData = new List<IFormData>();

            foreach (FormDataInfo info in tFormDataInfos)
            {
                // Only entries with a connection marked as pool data count, and a null connected
                // form is skipped.
                if (info.ConnectionFormDataInfo != null &&
                    info.ConnectionFormDataInfo.IsPoolData == true)
                {
                    IFormData tConnectFormDataInfo = info.ConnectionFormDataInfo.ConnectFormData;
                    if (tConnectFormDataInfo != null)
                    {
                        tFormData.Add(tConnectFormDataInfo);
                    }
                }
            }

            // With no qualifying connections the reference text is an empty string rather than
            // MakeDataInfoString's output for an empty list.
            if (tFormData.Count != 0)
            {
                return Frame.MakeDataInfoString(tFormData);
            }

            return string.Empty;
        }
        #endregion

        #region 解析条件表示設定
        /// <summary>
        /// 解析条件表示設定
        /// </summary>
        /// <returns>文字列</returns>
        protected internal sealed override string AnalysisFormData()
        {
            // The analysis text is built from the manager itself, which is passed as the only
            // IFormData.
            ContAnaManager tContAnaManager = this.TargetFrame.ContAnaManager();
            List<IFormData> tFormData = new List<IFormData>();

            tFormData.Add(tContAnaManager);

            return Frame.MakeDataInfoString(tFormData);
        }
        #endregion

        #region 計算結果エレメントのデータレコードを設定する
        /// <summary>
        /// 計算結果エレメントのデータレコードを設定する
        /// </summary>
        /// <param name="oResultCalcData">計算結果エレメント</param>
        /// <param name="oMakeRecordList">登録クラス</param>
        private void SetCalcResultElementRecordData(IResultCalcData oResultCalcData, List<RecordCalcResultHeader> oMakeRecordList)
        {
            // 計算結果
            this.SetRecordData(oResultCalcData, oMakeRecordList);
            
            // The element's own record is added first, then one record per child in order, all
            // into the same flat list. An element E with children C1 and C2 yields E, C1, C2,
            // minus any that SetRecordData drops.
            foreach (IResultCalcData tResultList in oResultCalcData.ResultCalcDataList)
            {
                // データレコード
                this.SetRecordData(tResultList, oMakeRecordList);

           }
        }
        #endregion

        #region グループエレメントのデータレコードを設定する
        /// <summary>
        /// グループエレメントのデータレコードを設定する
        /// </summary>
        /// <param name="oResultGroupData">グループデータ</param>
        /// <param name="oMakeRecordList">登録リスト</param>
        private void SetGroupRecordData(IResultCalcData oResultGroupData, List<RecordCalcResultHeader> oMakeRecordList)
        {
            
            // Member records are collected in a temporary list so the group can be left out
            // entirely when none of its members produce a record.
            List<RecordCalcResultHeader> tLstResult = new List<RecordCalcResultHeader>();

            foreach (IResultCalcData tResultData in oResultGroupData.ResultCalcDataList)
            {
                // Each member is flattened with its children, the same way as a top-level element.
                this.SetCalcResultElementRecordData(tResultData, tLstResult);
            }

            if (tLstResult.Count > 0)
            {
                // The group header is built from the group result itself and carries no body rows
                // of its own.
                RecordCalcResultHeader tGroupRecord = new RecordCalcResultHeader(oResultGroupData);

                // Inserting at index 0 places the group header ahead of its members. With members
                // M1 and M2 the frame list receives G, M1, M2.
                tLstResult.Insert(0, tGroupRecord);

                oMakeRecordList.AddRange(tLstResult);
            }
        }
        #endregion

        #region データレコードを設定する
        /// <summary>
        /// データレコードを設定する
        /// </summary>
        /// <param name="oResultCalcData">計算結果エレメント</param>
        /// <param name="oMakeRecordList">登録クラス</param>
        private void SetRecordData(IResultCalcData oResultCalcData, List<RecordCalcResultHeader> oMakeRecordList)
        {
            // A header is built for every result. It is added to the list only in the error case
            // below or when it ends up with at least one body row.
            RecordCalcResultHeader tHeader = new RecordCalcResultHeader(oResultCalcData);
            
            if (tHeader.IsStatusDisplay)
            {
                // The flag is only ever set to true here, so one header wanting status turns the
                // status column on for the whole frame until the next update.
                IsStatusDisplay = true;
            }

            // Results flagged by IsCalcErrCalcNone are added as a header alone, without reading
            // any parameters.
            if (tHeader.IsCalcErrCalcNone)
            {
                oMakeRecordList.Add(tHeader);
                return;
            }

            foreach (IResultParamData tParam in oResultCalcData.ResultParameterList)
            {
                // Parameters not visible in the frame produce no body row.
                if (tParam.FrameResultVisible)
                {
                    RecordCalcResultBody tResultBody = new RecordCalcResultBody();
                    tResultBody.CollationType = tParam.CollationType;
                    // The status text comes from the OK and NG resources, or is empty for None,
                    // and the condition is copied so DrawDataList can color error rows.
                    switch (tParam.Status)
                    {
                        case E_ParameterCondition.Ok:
                            tResultBody.Status = ResManager.GetString("Res_OK");
                            tResultBody.ParameterCondition = E_ParameterCondition.Ok;
                            break;
                        case E_ParameterCondition.Error:
                            tResultBody.Status = ResManager.GetString("Res_NG");
                            tResultBody.ParameterCondition = E_ParameterCondition.Error;
                            break;
                        case E_ParameterCondition.None:
                            tResultBody.Status = String.Empty;
                            tResultBody.ParameterCondition = E_ParameterCondition.None;
                            break;
                    }

                    tResultBody.Symbol = tParam.Symbol;

                    tResultBody.Actual = tParam.ActualToSystemStringUnit;
                    tResultBody.Nominal = tParam.NominalToSystemStringUnit;
                    tResultBody.Deviation = tParam.DeviationToSystemStringUnit;
                    tResultBody.DeviationToSystemString = tParam.DeviationToSystemString;
                    tResultBody.UpperToSystemString = tParam.UpperToSystemString;
                    tResultBody.LowerToSystemString = tParam.LowerToSystemString;

                    tResultBody.UpperToSystemStringUnit = tParam.UpperToSystemStringUnit;
                    tResultBody.LowerToSystemStringUnit = tParam.LowerToSystemStringUnit;
                    tResultBody.Over = tParam.OverQuantityUnit;
                    tResultBody.OverQuantityToSystemString = tParam.OverQuantitySystem;

                    // The unit converter depends on the parameter's value type and supplies both
                    // the zero fallback and the DMS check below.
                    IUnitChange tConv = UnitManager.UnitChange(tParam.ValueType);
                    // The system-formatted zero is the fallback for the nominal and tolerance
                    // strings below, so a parameter without a nominal shows zero instead of an
                    // empty cell.
                    var tEmpty = tConv.ToSystemString(0);
                    tResultBody.ActualToSystemString = tParam.ActualToSystemString;
                    tResultBody.NominalToSystemString = tEmpty;
                    tResultBody.UppertoleranceToSystemString = tEmpty;
                    tResultBody.LowertoleranceToSystemString = tEmpty;
                    // Each of the three strings replaces the zero fallback only when the
                    // parameter's own string is neither null nor empty.
                    if (!String.IsNullOrEmpty(tParam.NominalToSystemString))
                    {
                        tResultBody.NominalToSystemString = tParam.NominalToSystemString;
                    }

                    if (!String.IsNullOrEmpty(tParam.UppertoleranceToSystemString))
                    {
                        tResultBody.UppertoleranceToSystemString = tParam.UppertoleranceToSystemString;
                    }

                    if (!String.IsNullOrEmpty(tParam.LowertoleranceToSystemString))
                    {
                        tResultBody.LowertoleranceToSystemString = tParam.LowertoleranceToSystemString;
                    }

                    tResultBody.LowerToleranceType = tParam.LowerToleranceType;
                    tResultBody.UpperToleranceType = tParam.UpperToleranceType;
                    tResultBody.IsRemoveIndex = tParam.IsRemoveIndex;

                    tResultBody.ActualToStandardString = tParam.ActualToStandardString;
                    tResultBody.NominalToStandardString = tParam.NominalToStandardString;
                    tResultBody.DeviationToStandardString = tParam.DeviationToStandardString;
                    tResultBody.UpperToStandardString = tParam.UpperToStandardString;
                    tResultBody.LowerToStandardString = tParam.LowerToStandardString;
                    tResultBody.OverQuantityStandard = tParam.OverQuantityStandard;

                    // For angles shown in degree-minute-second form, the digit count is 0 and Unit
                    // gets the DMS resource text. UnitNoDms is empty, so the unit columns
                    // DrawDataList fills from UnitNoDms stay blank.
                    if (tParam.ValueType == UnitManager.E_ValueType.Angle && tConv.IsDms)
                    {
                        tResultBody.Digit = 0;
                        tResultBody.Unit = ResManager.GetString("Res_Dms");
                        tResultBody.UnitNoDms = string.Empty;
                    }
                    else
                    {
                        // In all other cases the parameter's digit count and unit are copied, and
                        // UnitNoDms equals Unit.
                        tResultBody.Digit = tParam.Digit;
                        tResultBody.Unit = tParam.Unit;
                        tResultBody.UnitNoDms = tParam.Unit;
                    }

                    tHeader.LstCalcResultBody.Add(tResultBody);
                }
            }
            // A result whose parameters are all hidden adds nothing to the list. Inside a group
            // this can leave the temporary list empty and drop the group header as well.
            if (tHeader.LstCalcResultBody.Count != 0)
            {
                oMakeRecordList.Add(tHeader);
            }
        }
        #endregion
    }
}

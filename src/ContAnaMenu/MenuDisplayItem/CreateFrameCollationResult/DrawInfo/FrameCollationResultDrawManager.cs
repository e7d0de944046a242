/*
 * Fills a result grid for a collation-result frame from a cache of header and body records kept on
 * the frame's draw condition. UpdateDisplayData rebuilds that cache from the manager's collation
 * calculation list. It keeps only calculations that have a usable status and at least one visible
 * parameter, and it also decides whether the status column carries text. DrawTitle writes a title
 * row of column names, SetColumnVisible shows or hides each value column together with its unit
 * column, and DrawDataList replays the cached records as one row per header followed by one row
 * per body. DrawDataList reads only the cache, so it shows whatever the last UpdateDisplayData
 * stored. The two form-data methods build info strings through Frame.MakeDataInfoString.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.DrawInfo
{
    /// <summary>
    /// Grid draw manager bound to a FrameCollationResult; all column settings and cached records
    /// are read through TargetFrame rather than held in fields here.
    /// </summary>
    public class FrameCollationResultDrawManager : AbstractGridFrameDrawManager
    {
        /// <summary>
        /// フレームを取得
        /// </summary>
        private FrameCollationResult TargetFrame
        {
            // Hard cast: the constructor accepts any AbstractGridFrame without checking, so
            // passing a frame of another type only fails here, with an InvalidCastException on
            // first access.
            get { return (FrameCollationResult)this.AbstractGridFrame; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public FrameCollationResultDrawManager(AbstractGridFrame oFrame)
            : base(oFrame) 
        {
        }

        /// <summary>
        /// Sealed, so any subclass reports the style stored on the frame's collation draw condition
        /// and cannot change it.
        /// </summary>
        protected internal sealed override CondReferenceInfoStyle CondReferenceInfoStyle
        {
            get { return TargetFrame.CondDrawCollationResult.CondReferenceInfoStyle; }
        }

        protected override void DrawTitle(Graphics oGraphics, bool tIsImageDraw)
        {
            // Column names come from the same ColumnCollationResult whose display flags
            // SetColumnVisible uses, so a renamed column keeps its show or hide setting.
            ColumnCollationResult tColumns = TargetFrame.CondDrawCollationResult.ColumnCollationResult;
            DataGridView.Rows.Add();
            //DataRowを取得する。
            int tRow = DataGridView.Rows.Count - 1;

            // The title row is the last row just added; cell 0 is tagged 0 before the named
            // columns are filled.
            DataGridView.Rows[tRow].Cells[0].Tag = 0;

            // Each value cell gets a name and a tag, while its neighbouring unit cell gets only
            // tag 0 and no text, so the title stands above the value column and the unit column
            // stays blank. The tags run 3, 5, 7, 9, 11, 13 and are not read in this class, so keep
            // each number with its column if the order changes.
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.SymbolName].Value = tColumns.SymbolName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.SymbolName].Tag = 0;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueActual].Value = tColumns.ActualName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueActual].Tag = 3;

            // Unit cell left without a value on purpose; only its tag is set.
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueActualUnit].Tag = 0;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueNominal].Value = tColumns.NominalName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueNominal].Tag = 5;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueNominalUnit].Tag = 0;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueDeviation].Value = tColumns.DeviationName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueDeviation].Tag = 7;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueDeviationUnit].Tag = 0;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueUper].Value = tColumns.UpperName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueUper].Tag = 9;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueUperUnit].Tag = 0;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueLower].Value = tColumns.LowerName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueLower].Tag = 11;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueLowerUnit].Tag = 0;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueOver].Value = tColumns.OverName;
            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueOver].Tag = 13;

            DataGridView.Rows[tRow].Cells[(int)E_ColumnOrder.ValueOverUnit].Tag = 0;

            // 行の間に線を引く
            DataGridViewDrawAddLine(oGraphics, tIsImageDraw);
        }

        protected override void SetColumnVisible()
        {
            ColumnCollationResult tColumns = TargetFrame.CondDrawCollationResult.ColumnCollationResult;
            // Status is always made visible here, even when UpdateDisplayData found no OK or NG
            // text. Each value column and its unit column share one flag, so they are hidden as a
            // pair. Actual and SymbolName are not touched, so their visibility is left to whatever
            // set it before.
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.Status, true);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueNominal, tColumns.IsNominalDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueNominalUnit, tColumns.IsNominalDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueDeviation, tColumns.IsDeviationDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueDeviationUnit, tColumns.IsDeviationDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueUper, tColumns.IsUpperDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueUperUnit, tColumns.IsUpperDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueLower, tColumns.IsLowerDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueLowerUnit, tColumns.IsLowerDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueOver, tColumns.IsOverDisplay);
            CtlFrameResult.SetColumnVisible((int)E_ColumnOrder.ValueOverUnit, tColumns.IsOverDisplay);
        }
         
        /// <summary>
        /// Replays the cache built by UpdateDisplayData without recomputing anything.
        /// IsDataGridViewDraw is asked again before every row, so a false answer skips only that
        /// row while the loops carry on.
        /// </summary>
        protected override void DrawDataList(Graphics oGraphics, bool tIsImageDraw)
        {
            ColumnCollationResult tColumns = TargetFrame.CondDrawCollationResult.ColumnCollationResult;
            AnaResultDispInfo tTelorence;
            AnaResultDispInfo tResult;
            double tOver;

            // Header rows come first and are followed by their body rows, in the order
            // UpdateDisplayData added them.
            foreach (RecordCollationResultHeader tHeader in TargetFrame.CondDrawCollationResult.LstCollationResult)
            {
                if (IsDataGridViewDraw())
                {
                    DataGridView.Rows.Add();
                    // The NG colour is read from the system-wide result settings each time and set
                    // as the default fore colour of the whole row.
                    if (tHeader.ProcessCondition == E_ProcessCondition.CollationError)
                    {
                        tTelorence = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                        DataGridView.Rows[DataGridView.Rows.Count - 1].DefaultCellStyle.ForeColor = tTelorence.DispNgColor;
                    }

                    // Header status text is empty for Ok, and otherwise the localized OK or NG
                    // string set in UpdateDisplayData.
                    DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[(int)E_ColumnOrder.Status].Value = tHeader.Status;
                    DataGridView.Rows[DataGridView.RowCount - 1].Cells[(int)E_ColumnOrder.Status].Tag = 0;
                    DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[(int)E_ColumnOrder.Status].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // The header row shows the calculation's name info in the symbol column,
                    // tagged 13, and leaves the value columns empty.
                    DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[(int)E_ColumnOrder.SymbolName].Value = tHeader.CalcKind;
                    DataGridView.Rows[DataGridView.RowCount - 1].Cells[(int)E_ColumnOrder.SymbolName].Tag = 13;
                    DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[(int)E_ColumnOrder.SymbolName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 一行線を引く
                    DataGridViewDrawAddLine(oGraphics, tIsImageDraw);
                }

                foreach (RecordCollationResultBody tBody in tHeader.LstCollationResultBody)
                {
                    if (IsDataGridViewDraw())
                    {
                        DataGridView.Rows.Add();
                        // The colour test uses the header's condition, not the body's own status,
                        // so every parameter row under an NG header is drawn in the NG colour,
                        // even a parameter that is itself OK.
                        if (tHeader.ProcessCondition == E_ProcessCondition.CollationError)
                        {
                            tResult = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                            DataGridView.Rows[DataGridView.Rows.Count - 1].DefaultCellStyle.ForeColor = tResult.DispNgColor;
                        }

                        DataGridView.Rows[DataGridView.RowCount - 1].Cells[(int)E_ColumnOrder.Status].Value = tBody.Status;
                        DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[(int)E_ColumnOrder.Status].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                        DataGridView.Rows[DataGridView.RowCount - 1].Cells[(int)E_ColumnOrder.SymbolName].Value = tBody.Symbol;
                        DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[(int)E_ColumnOrder.SymbolName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                        // Body rows use the system-unit strings. Actual and Nominal take
                        // UnitNoDms, and the deviation and limit columns take UnitDeviationNoDms;
                        // both are empty for DMS angles, so those rows show no separate unit.
                        MakeValueUnit(E_ColumnOrder.ValueActual, tBody.ActualToSystemString, tBody.UnitNoDms);
                        MakeValueUnit(E_ColumnOrder.ValueNominal, tBody.NominalToSystemString, tBody.UnitNoDms);
                        MakeValueUnit(E_ColumnOrder.ValueDeviation, tBody.DeviationToSystemString, tBody.UnitDeviationNoDms);
                        MakeValueUnit(E_ColumnOrder.ValueUper, tBody.UpperToSystemString, tBody.UnitDeviationNoDms);
                        MakeValueUnit(E_ColumnOrder.ValueLower, tBody.LowerToSystemString, tBody.UnitDeviationNoDms);
                        // The over column is filled only when it is displayed, which saves
                        // formatting a hidden column.
                        if (tColumns.IsOverDisplay == true)
                        {
                            MakeValueUnit(E_ColumnOrder.ValueOver, tBody.OverQuantityToSystemString, tBody.UnitDeviationNoDms);
                            // If the over string does not parse as a double in the current culture
                            // (for example an empty string), its unit cell is cleared so no unit
                            // stands beside a non-number; for "0.25" the parse succeeds and the
                            // unit set by MakeValueUnit stays.
                            if (double.TryParse(tBody.OverQuantityToSystemString, out tOver) == false)
                            {
                                DataGridView.Rows[DataGridView.RowCount - 1].Cells[(int)E_ColumnOrder.ValueOverUnit].Value = string.Empty;
                            }
                        }

                        // A separator line is drawn after every body row, as after every header
                        // row.
                        DataGridViewDrawAddLine(oGraphics, tIsImageDraw);
                    }
                }
            }
        }

        /// <summary>
        /// 結果を表示する
        /// キャッシュを作成し描画時には高速描画を行う
        /// </summary>
        public override void UpdateDisplayData()
        {
            // キャッシュ作成
            TargetFrame.CondDrawCollationResult.LstCollationResult.Clear();
            // Reset first; it becomes true only when a kept calculation has a CollationError or
            // CollationOk status, and an Ok status alone leaves it false.
            IsStatusDisplay = false;
            ContAnaManager tContAna = TargetFrame.ContAnaManager();
            // The cache was cleared just above, so a calculation that is now skipped disappears
            // from the next draw rather than lingering from an earlier update.
            foreach (IResultCalcData tCalcResult in tContAna.MakeCollationCalcList())
            {
                // ヘッダーを追加
                E_ProcessCondition tStatus = tCalcResult.Status;
                // CalcError and None produce no header and no body rows at all.
                if (tStatus == ContAnaResultPanel.E_ProcessCondition.CalcError || tStatus == ContAnaResultPanel.E_ProcessCondition.None)
                {
                    continue;
                }

                RecordCollationResultHeader tItem = new RecordCollationResultHeader();

                // A status other than the three listed leaves Status and ProcessCondition at the
                // record's defaults.
                switch (tStatus)
                {
                    case E_ProcessCondition.Ok:
                        tItem.Status = string.Empty;
                        tItem.ProcessCondition = E_ProcessCondition.Ok;
                        break;
                    case E_ProcessCondition.CollationError:
                        // NG and OK texts come from the language resources, so the displayed word
                        // follows the current language setting.
                        tItem.Status = ResManager.GetString("Res_NG");
                        tItem.ProcessCondition = E_ProcessCondition.CollationError;
                        IsStatusDisplay = true;
                        break;
                    case E_ProcessCondition.CollationOk:
                        tItem.Status = ResManager.GetString("Res_OK");
                        tItem.ProcessCondition = E_ProcessCondition.CollationOk;
                        IsStatusDisplay = true;
                        break;
                }

                tItem.ProcessType = tCalcResult.ProcessType;
                // Only the three deviation process types get a parameter name; any other type
                // leaves ParameterName unset. DrawDataList does not display this field.
                switch (tItem.ProcessType)
                {
                    case ContAnaProcess.E_ContAnaProcessType.DeviationPoint:
                        tItem.ParameterName = ResManager.GetString("Res_Deviation");
                        break;
                    case ContAnaProcess.E_ContAnaProcessType.MaxDeviationOutput:
                        tItem.ParameterName = ResManager.GetString("Res_MaxDeviation");
                        break;
                    case ContAnaProcess.E_ContAnaProcessType.MinDeviationOutput:
                        tItem.ParameterName = ResManager.GetString("Res_MinDeviation");
                        break;
                    default:
                        break;
                }

                tItem.CalcKind = tCalcResult.NameInfo;

                foreach (IResultParamData tResultParam in tCalcResult.ResultParameterList)
                {
                    // Parameters not marked for frame display are dropped here, before a body
                    // record is created, so they also do not count toward the empty-header check
                    // below.
                    if (tResultParam.FrameResultVisible != true)
                    {
                        continue;
                    }

                    RecordCollationResultBody tBody = new RecordCollationResultBody();
                    // Body status is the parameter's own OK or NG, independent of the header
                    // condition that controls row colour.
                    switch (tResultParam.Status)
                    {
                        case E_ParameterCondition.Ok:
                            tBody.Status = ResManager.GetString("Res_OK");
                            break;

                        case E_ParameterCondition.Error:
                            tBody.Status = ResManager.GetString("Res_NG");
                            break;
                        case E_ParameterCondition.None:
                            tBody.Status = string.Empty;
                            break;
                    }

                    // Both system-unit and standard strings are copied into the record, but
                    // DrawDataList reads only the system strings, the no-DMS units and the over
                    // string.
                    tBody.Symbol = tResultParam.Symbol;
                    tBody.Actual = tResultParam.ActualToSystemStringUnit;
                    tBody.Nominal = tResultParam.NominalToSystemStringUnit;
                    tBody.Deviation = tResultParam.DeviationToSystemStringUnit;
                    tBody.UpperToSystemString = tResultParam.UpperToSystemString;
                    tBody.LowerToSystemString = tResultParam.LowerToSystemString;
                    tBody.UpperToSystemStringUnit = tResultParam.UpperToSystemStringUnit;
                    tBody.LowerToSystemStringUnit = tResultParam.LowerToSystemStringUnit;
                    tBody.Over = tResultParam.OverQuantityUnit;
                    tBody.ActualToSystemString = tResultParam.ActualToSystemString;
                    tBody.NominalToSystemString = tResultParam.NominalToSystemString;
                    tBody.DeviationToSystemString = tResultParam.DeviationToSystemString;
                    tBody.UppertoleranceToSystemString = tResultParam.UppertoleranceToSystemString;
                    tBody.LowertoleranceToSystemString = tResultParam.LowertoleranceToSystemString;
                    tBody.UpperToleranceType = tResultParam.UpperToleranceType;
                    tBody.LowerToleranceType = tResultParam.LowerToleranceType;
                    tBody.OverQuantityToSystemString = tResultParam.OverQuantitySystem;
                    tBody.ActualToStandardString = tResultParam.ActualToStandardString;
                    tBody.NominalToStandardString = tResultParam.NominalToStandardString;
                    tBody.DeviationToStandardString = tResultParam.DeviationToStandardString;
                    tBody.UpperToStandardString = tResultParam.UpperToStandardString;
                    tBody.LowerToStandardString = tResultParam.LowerToStandardString;
                    tBody.OverQuantityStandard = tResultParam.OverQuantityStandard;
                    tBody.Digit = tResultParam.Digit;
                    tBody.Unit = tResultParam.Unit;
                    tBody.UnitDeviation = tResultParam.UnitDeviation;
                    // For an Angle002 value whose unit setting is DMS, both no-DMS unit fields are
                    // emptied. Every other value keeps Unit and UnitDeviation, and the grid uses
                    // these fields as its unit text.
                    if (tResultParam.ValueType == UnitManager.E_ValueType.Angle002 && UnitManager.UnitChange(tResultParam.ValueType).IsDms == true)
                    {
                        tBody.UnitNoDms = string.Empty;
                        tBody.UnitDeviationNoDms = string.Empty;
                    }
                    else
                    {
                        tBody.UnitNoDms = tResultParam.Unit;
                        tBody.UnitDeviationNoDms = tResultParam.UnitDeviation;
                    }

                    tItem.LstCollationResultBody.Add(tBody);
                }

                // A header whose parameters were all hidden is discarded, so the grid never shows
                // a header row with nothing beneath it.
                if (tItem.LstCollationResultBody.Count != 0)
                {
                    TargetFrame.CondDrawCollationResult.LstCollationResult.Add(tItem);
                }
            }
        }

        /// <summary>
        /// 参照を行ったフォームデータを取得する
        /// </summary>
        /// <returns></returns>
        protected internal sealed override string ReferenceFormData()
        {
            // Walks every form-data entry of the manager and keeps only those connected to pool
            // data with a non-null connected form.
            ContAnaManager tContAna = TargetFrame.ContAnaManager();
            FormDataManager tMgr = tContAna.FormDataManager;
            List<FormDataInfo> tConnectInfoList = tMgr.FormDataInfoList;
            
            // プール参照しているフォームデータを集める
            List<IFormData> tFormDatas = new List<IFormData>();
            foreach (FormDataInfo tInfo in tConnectInfoList)
            {
                // Entries without a connection are skipped before IsPoolData is read, which avoids
                // a null dereference.
                if (tInfo.ConnectionFormDataInfo == null)
                {
                    continue;
                }

                if (tInfo.ConnectionFormDataInfo.IsPoolData == false)
                {
                    continue;
                }

                IFormData tFormData = tInfo.ConnectionFormDataInfo.ConnectFormData;
                if (tFormData != null)
                {
                    tFormDatas.Add(tFormData);
                }
            }

            // The list keeps the order of FormDataInfoList and is not de-duplicated; with no match
            // the result is an empty string and MakeDataInfoString is not called.
            if (tFormDatas.Count != 0)
            {
                return Frame.MakeDataInfoString(tFormDatas);
            }

            return string.Empty;
        }

        /// <summary>
        /// 作成した「もの」を返す
        /// </summary>
        /// <returns></returns>
        protected internal sealed override string AnalysisFormData()
        {
            // The manager itself is passed as the single form data, so the result describes what
            // this analysis produced rather than what it referenced.
            return Frame.MakeDataInfoString(new List<IFormData>() { TargetFrame.ContAnaManager() });
        }
    }
}

/*
 * Turns an analysis manager's calculation and collation results into one flat list of
 * `CompositeDataDispParam` rows for the result report, with the calculation rows first and the
 * collation rows after them. Each half works in two passes. The first pass walks the manager's
 * result items and builds intermediate header/body records, dropping hidden parameters and headers
 * left with no rows. The second pass turns every header into a parent row followed by one child
 * row per body. Along the way it sets display state, the error colour, and the standard, QDas and
 * tool-output blocks that the report reads. All values come from the manager passed to the
 * constructor, read at the moment `GetCompositeResultList` is called.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CompositeData
{
    /// <summary>
    /// 複合データのリストを作成するクラス
    /// </summary>
    internal class MakeCompositeResultList
    {
        /// <summary>解析結果データ</summary>
        private ContAnaFormData.ContAnaData.ContAnaManager moContAnaManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oContAnaManager"></param>
        public MakeCompositeResultList(ContAnaFormData.ContAnaData.ContAnaManager oContAnaManager)
        {
            // The manager is the only input this class holds. It supplies both result lists, the
            // tree display name stamped on every row, the data condition, and `ParentData(0)`,
            // which the QDas setters read for the measurement length.
            moContAnaManager = oContAnaManager;
        }

        /// <summary>
        /// 複合データのリストを返す。
        /// </summary>
        /// <returns>複合データのリストを返す</returns>
        internal List<CompositeDataDispParam> GetCompositeResultList()
        {
            // The calculation list is built first and the collation rows are appended to it, so in
            // the report every calculation row comes before every collation row.
            List<CompositeDataDispParam> oDataList = GetCalcResultDispParam();  // 演算データリスト
            oDataList.AddRange(GetCollationResultDispParam());  // 照合データリスト

            // A new list is built on each call, so calling again picks up the manager's current
            // results instead of reusing earlier rows.
            return oDataList;
        }

        /// <summary>
        /// 演算結果の複合データのリストを作成して返す
        /// </summary>
        /// <returns>演算結果の複合データのリストを返す</returns>
        private List<CompositeDataDispParam> GetCalcResultDispParam()
        {
            // Holds every header record for the calculation side in display order: group headers
            // come directly before their members, and ungrouped items follow in the manager's
            // order.
            List<RecordCalcResultHeader> oMakeRecordList = new List<RecordCalcResultHeader>();   // レコードリスト
            // 演算データリストの分レコードデータを作成
            foreach (IResultCalcData oCalcData in moContAnaManager.MakeRectPolarCalcList())
            {
                // Items hidden from the frame result are skipped whole, together with any children
                // or group members they hold.
                if (oCalcData.IsFrameResultVisible == false)
                {
                    continue;
                }

                // A group item adds its own header only when at least one member produced a
                // record. A plain item is recorded together with its direct children.
                if (oCalcData.IsGroupElement)
                { // グループ化された演算項目
                    // Group members are passed through the same element routine, so a member's own
                    // children are recorded as well. That gives three levels: group, member,
                    // child.
                    SetGroupRecordData(oCalcData, oMakeRecordList);
                }
                else
                {   // グループ化された演算項目以外
                    SetCalcResultElementRecordData(oCalcData, oMakeRecordList);
                }
            }
            return DrawDataCalcResultList(oMakeRecordList);
        }

        /// <summary>
        /// グループ化された演算項目のレコードデータ設定
        /// </summary>
        /// <param name="oResultGroupData">演算結果グループデータ</param>
        /// <param name="oMakeRecordList">演算結果レコードデータリスト</param>
        private void SetGroupRecordData(IResultCalcData oResultGroupData, List<RecordCalcResultHeader> oMakeRecordList)
        {
            // A separate list is used so the code can tell whether any member produced a record
            // before deciding to emit the group header.
            List<RecordCalcResultHeader> oCalcRecordList = new List<RecordCalcResultHeader>();   // 演算結果レコード
            foreach (IResultCalcData oCalcData in oResultGroupData.ResultCalcDataList)
            {
                SetCalcResultElementRecordData(oCalcData, oCalcRecordList);
            }
            // If no member produced a record (for example, every member had only hidden
            // parameters), the group header is dropped too and nothing from this group reaches the
            // output.
            if (oCalcRecordList.Count > 0)
            {
                RecordCalcResultHeader oRecordHeader = new RecordCalcResultHeader(oResultGroupData);
                // Inserting at index 0 puts the group header in front of its member records.
                // DrawDataCalcResultList then shows it as a parent row above them.
                oCalcRecordList.Insert(0, oRecordHeader);
                oMakeRecordList.AddRange(oCalcRecordList);
            }
        }

        /// <summary>
        /// 演算結果マネージャのレコードデータ設定
        /// </summary>
        /// <param name="oResultCalcData">演算結果データ</param>
        /// <param name="oMakeRecordList">演算結果レコードリスト</param>
        private void SetCalcResultElementRecordData(IResultCalcData oResultCalcData, List<RecordCalcResultHeader> oMakeRecordList)
        {
            // 演算結果マネージャのレコードデータ設定
            SetCalcResultRecordData(oResultCalcData, oMakeRecordList);

            // 子供の演算結果のレコードデータ設定
            foreach (IResultCalcData oCalcData in oResultCalcData.ResultCalcDataList)
            {
                // Only direct children are visited here; grandchildren of a plain element are not
                // walked by this method.
                SetCalcResultRecordData(oCalcData, oMakeRecordList);
            }
        }

        /// <summary>
        /// 演算結果のレコードデータ設定
        /// </summary>
        /// <param name="oResultCalcData">演算結果データ</param>
        /// <param name="oMakeRecordList">演算結果レコードリスト</param>
        private void SetCalcResultRecordData(IResultCalcData oResultCalcData, List<RecordCalcResultHeader> oMakeRecordList)
        {
            // The header is built from the result item itself. Its status, process condition and
            // name are read later by DrawDataCalcResultList.
            RecordCalcResultHeader oCalcRecordHeader = new RecordCalcResultHeader(oResultCalcData);   // レコード
            // In the error path the header is added without building any body records from the
            // parameters, so the report shows the item's row with no parameter rows under it.
            // Unlike the normal path, it is added even when no bodies exist.
            if (oCalcRecordHeader.IsCalcErrCalcNone)
            {
                // 演算でエラーが出て計算しない場合
                // 異常通知と計算可能な条件が不足しているをエラーと判定し、
                // 記録情報はない形で出力する。
                oMakeRecordList.Add(oCalcRecordHeader);
                return;
            }

            // レコード本体設定
            foreach (IResultParamData oParameterData in oResultCalcData.ResultParameterList)
            {
                // 演算パラメータの記録情報出力設定
                if (oParameterData.FrameResultVisible == false)
                {
                    continue;
                }

                // One body record is made for each visible parameter. Hidden parameters add
                // nothing, so a header can end up with zero bodies and is then dropped at the end.
                RecordCalcResultBody oParameterRecord = new RecordCalcResultBody(); // 演算パラメータレコード
                oParameterRecord.CollationType = oParameterData.CollationType;

                // 記録情報本体
                oParameterRecord.ParameterCondition = oParameterData.Status;
                // Ok maps to the text looked up by key "Res_OK" and Error to "Res_NG". None maps
                // to an empty string. Any other value leaves Status at the record's default.
                switch (oParameterRecord.ParameterCondition)
                {
                    case E_ParameterCondition.Ok:
                        oParameterRecord.Status = ResManager.GetString("Res_OK");
                        break;
                    case E_ParameterCondition.Error:
                        oParameterRecord.Status = ResManager.GetString("Res_NG");
                        break;
                    case E_ParameterCondition.None:
                        oParameterRecord.Status = string.Empty;
                        break;
                }

                // These are the unit-suffixed and system-formatted strings shown in the report.
                // The matching standard strings are copied further down for the standard block.
                oParameterRecord.Symbol = oParameterData.Symbol;
                oParameterRecord.Actual = oParameterData.ActualToSystemStringUnit;
                oParameterRecord.Nominal = oParameterData.NominalToSystemStringUnit;
                oParameterRecord.Deviation = oParameterData.DeviationToSystemStringUnit;
                oParameterRecord.DeviationToSystemString = oParameterData.DeviationToSystemString;
                oParameterRecord.UpperToSystemString = oParameterData.UpperToSystemString;
                oParameterRecord.LowerToSystemString = oParameterData.LowerToSystemString;
                oParameterRecord.UpperToSystemStringUnit = oParameterData.UpperToSystemStringUnit;
                oParameterRecord.LowerToSystemStringUnit = oParameterData.LowerToSystemStringUnit;
                oParameterRecord.Over = oParameterData.OverQuantityUnit;
                oParameterRecord.OverQuantityToSystemString = oParameterData.OverQuantitySystem;

                // 公差だけを出力する場合は0を表示
                string sZeroString = UnitManager.UnitChange(oParameterData.ValueType).ToSystemString(0); 

                // 数字の文字列
                oParameterRecord.ValueType = oParameterData.ValueType;
                oParameterRecord.ActualToSystemString = oParameterData.ActualToSystemString;
                // Nominal and both tolerances start as zero, formatted for this value type's unit,
                // and are replaced only when the source string is non-empty. For example, a
                // parameter with empty nominal text but upper tolerance text ends up with the
                // formatted zero as nominal and its own text as upper tolerance.
                oParameterRecord.NominalToSystemString = sZeroString;
                oParameterRecord.UppertoleranceToSystemString = sZeroString;
                oParameterRecord.LowertoleranceToSystemString = sZeroString;

                // `IsNullOrEmpty` treats null and "" alike, so either one keeps the zero default.
                if (string.IsNullOrEmpty(oParameterData.NominalToSystemString) == false)
                {
                    oParameterRecord.NominalToSystemString = oParameterData.NominalToSystemString;
                }
                if (string.IsNullOrEmpty(oParameterData.UppertoleranceToSystemString) == false)
                {
                    oParameterRecord.UppertoleranceToSystemString = oParameterData.UppertoleranceToSystemString;
                }
                if (string.IsNullOrEmpty(oParameterData.LowertoleranceToSystemString) == false)
                {
                    oParameterRecord.LowertoleranceToSystemString = oParameterData.LowertoleranceToSystemString;
                }

                oParameterRecord.UpperToleranceType = oParameterData.UpperToleranceType;
                oParameterRecord.LowerToleranceType = oParameterData.LowerToleranceType;
                oParameterRecord.IsRemoveIndex = oParameterData.IsRemoveIndex;

                // QDas
                // 演算パラメータの場合は数値が入っているはず
                IQDasOutputSettingParam oQCalcOutput = oParameterData as IQDasOutputSettingParam;
                // Only parameters that carry QDas output settings copy them. Otherwise the record
                // keeps its own QDasParamItem unchanged, and SetCalcCompositeDataChild later
                // passes that item to SetQDasOutput.
                if (oQCalcOutput != null)
                {
                    oParameterRecord.QDasParamItem.Copy(oQCalcOutput.QDasParamItem);
                }
                // Standard-format strings feed SetCalcCompositeDataChild's standard block; the
                // system strings above feed the on-screen columns.
                oParameterRecord.ActualToStandardString = oParameterData.ActualToStandardString;
                oParameterRecord.NominalToStandardString = oParameterData.NominalToStandardString;
                oParameterRecord.DeviationToStandardString = oParameterData.DeviationToStandardString;
                oParameterRecord.UpperToStandardString = oParameterData.UpperToStandardString;
                oParameterRecord.LowerToStandardString = oParameterData.LowerToStandardString;
                oParameterRecord.OverQuantityStandard = oParameterData.OverQuantityStandard;

                // 角度DMS表示は小数点１位で固定
                if ((oParameterData.ValueType == UnitManager.E_ValueType.Degree_DMS) &&
                    UnitManager.UnitChange(oParameterData.ValueType).IsDms) // 角度DMS
                {
                    // The DMS branch applies only when the value type is Degree_DMS and the unit
                    // converter for it also reports IsDms. Then the digit count is forced to 0,
                    // the unit becomes the "Res_Dms" resource text, and UnitNoDms is empty so the
                    // report's unit columns stay blank.
                    oParameterRecord.Digit = 0;
                    oParameterRecord.Unit = ResManager.GetString("Res_Dms");
                    oParameterRecord.UnitNoDms = string.Empty;
                }
                else
                {
                    // In every other case the parameter's own digit count and unit are used, and
                    // UnitNoDms repeats that unit.
                    oParameterRecord.Digit = oParameterData.Digit;
                    oParameterRecord.Unit = oParameterData.Unit;
                    oParameterRecord.UnitNoDms = oParameterData.Unit;
                }

                // コピー対応 2013.08.05
                //自動合成用
                oParameterRecord.DeviationNum = oParameterData.Deviation;
                // These numeric values reach the display row only for collation types other than
                // None and OnlyDeviationOutput, where DrawDataCalcResultList also sets
                // JudgeEnable.
                oParameterRecord.UpperNum = oParameterData.Upper;
                oParameterRecord.LowerNum = oParameterData.Lower;

                // Bodies are attached to the header in parameter-list order, which is also the
                // order of the child rows under the parent.
                oCalcRecordHeader.LstCalcResultBody.Add(oParameterRecord);
            }

            // 演算パラメータのレコードが1行以上ある場合
            if (oCalcRecordHeader.LstCalcResultBody.Count != 0)
            {
                // A non-error header with no visible parameters is dropped, so an item whose
                // parameters are all hidden does not appear.
                oMakeRecordList.Add(oCalcRecordHeader);
            }
        }

        /// <summary>
        /// 演算結果のレコードデータリストを解析帳票用の複合データのリストに設定
        /// </summary>
        /// <param name="oCalcResultHeader">演算結果のレコードデータリスト</param>
        /// <returns>解析帳票用の複合データのリストを返す</returns>
        private List<CompositeDataDispParam> DrawDataCalcResultList(List<RecordCalcResultHeader> oCalcResultHeader)
        {
            // Output order is each header's parent row followed at once by its child rows, header
            // after header.
            List<CompositeDataDispParam> oDispData = new List<CompositeDataDispParam>();
            foreach (RecordCalcResultHeader oHeader in oCalcResultHeader)
            {
                // 演算結果用 : 演算項目
                CompositeDataDispParam oParent = new CompositeDataDispParam();
                // Every row carries the manager's tree display name, so rows from different
                // analyses can be told apart in the combined report.
                oParent.AnaData = moContAnaManager.DisplayNameForTree;

                // 演算データ統括縮小ありの場合はDTP結果を出力なしに設定する。
                if ((moContAnaManager.DataCondition == E_DataCondition.CalcResultControlReduction))
                {
                    // Under the CalcResultControlReduction condition, parent rows are marked
                    // NotOutPut whatever their process condition. Child rows below still get their
                    // status-based DtpResult.
                    oParent.DtpResult = E_DtpResult.NotOutPut;
                }
                else
                {
                    // None, Ok and CollationOk all count as Normal. CollationError becomes Error
                    // with the NG colour, and CalcError becomes Excess. Any other condition leaves
                    // DtpResult at its default.
                    switch (oHeader.ProcessCondition)
                    {
                        case E_ProcessCondition.None:
                            oParent.DtpResult = E_DtpResult.Normal;
                            break;
                        case E_ProcessCondition.Ok:
                            oParent.DtpResult = E_DtpResult.Normal;
                            break;
                        case E_ProcessCondition.CollationOk:
                            oParent.DtpResult = E_DtpResult.Normal;
                            break;
                        case E_ProcessCondition.CollationError:
                            oParent.DtpResult = E_DtpResult.Error;
                            // The row is told to use the display colour set here, which is the
                            // configured NG colour, so error and NG rows look the same.
                            oParent.CompositeDrawDataListSetting.IsReferContAnaSetting = true;
                            // 演算処理関連の色はエラーとNGを同じ色で表現
                            AnaResultDispInfo oCalcResultSetting = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                            oParent.CompositeDrawDataListSetting.ContAnaDispColor = oCalcResultSetting.DispNgColor;
                            break;
                        case E_ProcessCondition.CalcError:
                            // A calculation error is shown as Excess, not Error, and no colour
                            // override is applied.
                            oParent.DtpResult = E_DtpResult.Excess;
                            break;
                    }
                }

                // The header's judgement text and name go on the parent row.
                // SetCalcCompositeDataParent copies the same values into the standard block.
                oParent.JudgeResult = oHeader.Status;
                oParent.Symbol = oHeader.NameInfo;

                // 複合データ設定
                SetCalcCompositeDataParent(oParent, oHeader);
                // The parent row is added even when the header has no bodies. This is how
                // error-only headers and group headers appear as lone rows.
                oDispData.Add(oParent);

                // 演算結果用 : 演算記号
                foreach (RecordCalcResultBody oBody in oHeader.LstCalcResultBody)
                {
                    CompositeDataDispParam oChild = new CompositeDataDispParam();
                    oChild.AnaData = moContAnaManager.DisplayNameForTree;
                    // Only Error gets the Error state and the NG colour; None and Ok are both
                    // Normal.
                    switch (oBody.ParameterCondition)
                    {
                        case E_ParameterCondition.None:
                            oChild.DtpResult = E_DtpResult.Normal;
                            break;
                        case E_ParameterCondition.Ok:
                            oChild.DtpResult = E_DtpResult.Normal;
                            break;
                        case E_ParameterCondition.Error:
                            oChild.DtpResult = E_DtpResult.Error;
                            oChild.CompositeDrawDataListSetting.IsReferContAnaSetting = true;
                            // 演算処理関連の色はエラーとNGを同じ色で表現
                            AnaResultDispInfo oCalcResultSetting = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                            oChild.CompositeDrawDataListSetting.ContAnaDispColor = oCalcResultSetting.DispNgColor;
                            break;
                    }

                    oChild.JudgeResult = oBody.Status;
                    oChild.Symbol = oBody.Symbol;
                    oChild.Actual = oBody.ActualToSystemString;
                    // Both unit columns use UnitNoDms, so DMS angle rows show no unit text.
                    oChild.Unit = oBody.UnitNoDms; // 2013.08.01
                    oChild.UnitDeviation = oBody.UnitNoDms;

                    // 照合なしの場合は公称値と偏差値を、偏差出力のみの場合は公差を出力しない
                    if (oBody.CollationType != E_CollationType.None)
                    {
                        // With collation type None, nominal, deviation and tolerances all stay
                        // unset on the row. Every other type gets at least nominal and deviation.
                        oChild.Nominal = oBody.NominalToSystemString;
                        oChild.Deviation = oBody.DeviationToSystemString;

                        if (oBody.CollationType != E_CollationType.OnlyDeviationOutput)
                        {
                            // OnlyDeviationOutput stops before this block, so its rows have no
                            // tolerances, no over-quantity, no numeric values, and JudgeEnable
                            // keeps its default.
                            oChild.Upper = oBody.UpperToSystemString;
                            oChild.Lower = oBody.LowerToSystemString;
                            oChild.Over = oBody.OverQuantityToSystemString;
                            // コピー対応 2013.08.05
                            oChild.DeviationValue = oBody.DeviationNum; //コンツール対応
                            oChild.UpperValue = oBody.UpperNum; //コンツール対応
                            oChild.LowerValue = oBody.LowerNum; //コンツール対応
                            // JudgeEnable is turned on only together with the numeric deviation
                            // and limit values, so anything judging the row has values to compare.
                            oChild.JudgeEnable = true;//コンツール対応
                        }

                    }

                    // 複合データ設定
                    SetCalcCompositeDataChild(oChild, oHeader, oBody);
                    // The child goes in right after its parent and any earlier siblings, keeping
                    // each header's rows together.
                    oDispData.Add(oChild);
                }
            }
            return oDispData;
        }

        #region 照合結果の複合データのリストを作成して返す

        /// <summary>
        /// 照合結果の複合データのリストを作成して返す
        /// </summary>
        /// <returns>照合結果の複合データのリストを返す</returns>
        private List<CompositeDataDispParam> GetCollationResultDispParam()
        {
            // Same two-pass shape as the calculation side: build header/body records first, then
            // turn them into display rows.
            List<RecordCollationResultHeader> oCollationResultHeader = SetCollationResultRecordData(); // 照合結果ヘッダー
            return DrawDataCollationResultList(oCollationResultHeader);
        }

        /// <summary>
        /// 照合結果のレコードデータ
        /// </summary>
        /// <returns>照合結果のレコードデータ</returns>
        private List<RecordCollationResultHeader> SetCollationResultRecordData()
        {
            // 返却用
            List<RecordCollationResultHeader> oMakeRecordList = new List<RecordCollationResultHeader>();

            // プロセスデータの分レコード作成
            foreach (IResultCalcData oCalcData in moContAnaManager.MakeCollationCalcList())
            {
                // プロセス条件なし（レコード出力不要）
                E_ProcessCondition oProcessCondition = oCalcData.Status;

                // Items whose condition is CalcError or None produce no collation records at all.
                // This differs from the calculation side, where CalcError still gives a row.
                if (oProcessCondition == E_ProcessCondition.CalcError
                    || oProcessCondition == E_ProcessCondition.None)
                {
                    continue;
                }

                // 照合結果のヘッダー
                RecordCollationResultHeader oHeader = new RecordCollationResultHeader();
                oHeader.ProcessCondition = oProcessCondition;
                switch (oProcessCondition)
                {
                    case E_ProcessCondition.Ok:
                        // An Ok header gets empty judgement text. Only CollationError and
                        // CollationOk show NG or OK text.
                        oHeader.Status = string.Empty;
                        break;
                    case E_ProcessCondition.CollationError:
                        oHeader.Status = ResManager.GetString("Res_NG");
                        break;
                    case E_ProcessCondition.CollationOk:
                        oHeader.Status = ResManager.GetString("Res_OK");
                        break;
                }

                // 演算処理情報のヘッダー設定
                oHeader.ProcessType = oCalcData.ProcessType;
                // Only the three deviation process types get a parameter name, looked up from
                // resources. For other types ParameterName keeps its default;
                // SetCollationCompositeDataChildQDas later writes that name into the QDas
                // parameter name.
                switch (oHeader.ProcessType)
                {
                    case E_ContAnaProcessType.DeviationPoint:
                        oHeader.ParameterName = ResManager.GetString("Res_Deviation");
                        break;
                    case E_ContAnaProcessType.MaxDeviationOutput:
                        oHeader.ParameterName = ResManager.GetString("Res_MaxDeviation");
                        break;
                    case E_ContAnaProcessType.MinDeviationOutput:
                        oHeader.ParameterName = ResManager.GetString("Res_MinDeviation");
                        break;
                }

                // The item's name goes into CalcKind, which later becomes the parent row's symbol
                // and the standard block's element.
                oHeader.CalcKind = oCalcData.NameInfo;

                // 偏差系の出力項目の場合
                switch (oHeader.ProcessType)
                {
                    case E_ContAnaProcessType.DeviationPoint:
                    case E_ContAnaProcessType.MaxDeviationOutput:
                    case E_ContAnaProcessType.MinDeviationOutput:
                        // 偏差出力項目中にある演算パラメータから、公称値と偏差、公差を取って来て演算処理情報に設定
                        foreach (IResultParamData oParam in oCalcData.ResultParameterList)
                        {
                            // The first parameter of type `CollationZ` supplies the header's
                            // numeric deviation and limits. Parameters of other types are skipped.
                            CollationZ oCollationZData = oParam as CollationZ;
                            if (oCollationZData == null)
                            {
                                continue;
                            }

                            oHeader.DeviationNum = oCollationZData.Deviation;
                            oHeader.UpperNum = oCollationZData.Upper;
                            oHeader.LowerNum = oCollationZData.Lower;
                            // The loop stops at the first match, so later `CollationZ` parameters
                            // are ignored. If none is found, the three values keep their defaults.
                            break;
                        }
                        break;
                }

                // レコード本体
                foreach (IResultParamData oResultData in oCalcData.ResultParameterList)
                {
                    // Hidden parameters give no body. Every shown row of a header therefore comes
                    // from a visible parameter, and the two-row checks further down count only
                    // these visible rows.
                    if (oResultData.FrameResultVisible == false)
                    {
                        continue;
                    }

                    // 記録本体
                    RecordCollationResultBody oBody = new RecordCollationResultBody();

                    // 記録情報
                    oBody.ParameterCondition = oResultData.Status;
                    // Same mapping as on the calculation side: Ok gives the "Res_OK" text, Error
                    // gives "Res_NG", None gives an empty string.
                    switch (oResultData.Status)
                    {
                        case E_ParameterCondition.Ok:
                            oBody.Status = ResManager.GetString("Res_OK");
                            break;
                        case E_ParameterCondition.Error:
                            oBody.Status = ResManager.GetString("Res_NG");
                            break;
                        case E_ParameterCondition.None:
                            oBody.Status = string.Empty;
                            break;
                    }

                    oBody.ValueType = oResultData.ValueType;
                    oBody.Symbol = oResultData.Symbol;
                    oBody.Actual = oResultData.ActualToSystemStringUnit;
                    oBody.Nominal = oResultData.NominalToSystemStringUnit;
                    oBody.Deviation = oResultData.DeviationToSystemStringUnit;

                    //ToolTipだけのための数値
                    oBody.UpperToSystemString = oResultData.UpperToSystemString;
                    oBody.LowerToSystemString = oResultData.LowerToSystemString;
                    oBody.UpperToSystemStringUnit = oResultData.UpperToSystemStringUnit;
                    oBody.LowerToSystemStringUnit = oResultData.LowerToSystemStringUnit;
                    oBody.Over = oResultData.OverQuantityUnit;

                    oBody.ActualToSystemString = oResultData.ActualToSystemString;
                    oBody.NominalToSystemString = oResultData.NominalToSystemString;
                    oBody.DeviationToSystemString = oResultData.DeviationToSystemString;
                    oBody.UppertoleranceToSystemString = oResultData.UppertoleranceToSystemString;
                    oBody.LowertoleranceToSystemString = oResultData.LowertoleranceToSystemString;
                    oBody.OverQuantityToSystemString = oResultData.OverQuantitySystem;

                    oBody.UpperToleranceType = oResultData.UpperToleranceType;
                    oBody.LowerToleranceType = oResultData.LowerToleranceType;

                    //帳票の文字列設定
                    oBody.ActualToStandardString = oResultData.ActualToStandardString;
                    oBody.NominalToStandardString = oResultData.NominalToStandardString;
                    oBody.DeviationToStandardString = oResultData.DeviationToStandardString;
                    oBody.UpperToStandardString = oResultData.UpperToStandardString;
                    oBody.LowerToStandardString = oResultData.LowerToStandardString;
                    oBody.OverQuantityStandard = oResultData.OverQuantityStandard;

                    // Unlike the calculation side, the digit count and unit are not changed for
                    // DMS angles. Only the NoDms unit copies below are cleared.
                    oBody.Digit = oResultData.Digit;
                    oBody.Unit = oResultData.Unit;
                    oBody.UnitDeviation = oResultData.UnitDeviation;

                    if ((oResultData.ValueType == UnitManager.E_ValueType.Degree_DMS) &&
                        UnitManager.UnitChange(oResultData.ValueType).IsDms) // 角度DMS
                    {
                        // For DMS angles both NoDms units are blank, and these are what the
                        // display row shows. The plain Unit and UnitDeviation keep the parameter's
                        // values; UnitDeviation is what the QDas helper later uses.
                        oBody.UnitNoDms = string.Empty;
                        oBody.UnitDeviationNoDms = string.Empty;
                    }
                    else
                    {
                        oBody.UnitNoDms = oResultData.Unit;
                        oBody.UnitDeviationNoDms = oResultData.UnitDeviation;
                    }

                    // QDas settings are copied only when the parameter implements the QDas
                    // interface; otherwise the body keeps its own item.
                    if (oResultData is IQDasOutputSettingParam oQCalcOutput)
                    { // 初期値の取得
                        oBody.QDasParamItem.Copy(oQCalcOutput.QDasParamItem);
                    }

                    oHeader.LstCollationResultBody.Add(oBody);
                }

                // Headers with no visible bodies are dropped here, so every header passed to
                // DrawDataCollationResultList has at least one body.
                if (oHeader.LstCollationResultBody.Count != 0)
                {
                    oMakeRecordList.Add(oHeader);
                }
            }
            return oMakeRecordList;
        }

        /// <summary>
        /// 照合結果のレコードデータリストを解析帳票用の複合データのリストに設定
        /// </summary>
        /// <param name="oCollationResultHeader">照合結果のレコードデータリスト</param>
        /// <returns>解析帳票用の複合データのリストを返す</returns>
        private List<CompositeDataDispParam> DrawDataCollationResultList(List<RecordCollationResultHeader> oCollationResultHeader)
        {
            List<CompositeDataDispParam> oDispData = new List<CompositeDataDispParam>();
            foreach (RecordCollationResultHeader oHeader in oCollationResultHeader)
            {
                // 照合結果用 : 演算項目
                CompositeDataDispParam oParent = new CompositeDataDispParam();
                // Parent row for one collation item. The mapping below only covers the three
                // conditions that get past the filter in SetCollationResultRecordData.
                oParent.AnaData = moContAnaManager.DisplayNameForTree;

                // Only CollationError makes the parent Error and gives it the NG colour. Ok and
                // CollationOk are Normal.
                switch (oHeader.ProcessCondition)
                {
                    case E_ProcessCondition.Ok:
                        oParent.DtpResult = E_DtpResult.Normal;
                        break;
                    case E_ProcessCondition.CollationError:
                        oParent.DtpResult = E_DtpResult.Error;
                        oParent.CompositeDrawDataListSetting.IsReferContAnaSetting = true;
                        // 演算処理関連の色はエラーとNGを同じ色で表現
                        AnaResultDispInfo oCalcResultSetting = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                        oParent.CompositeDrawDataListSetting.ContAnaDispColor = oCalcResultSetting.DispNgColor;
                        break;
                    case E_ProcessCondition.CollationOk:
                        oParent.DtpResult = E_DtpResult.Normal;
                        break;
                }

                oParent.JudgeResult = oHeader.Status;
                oParent.Symbol = oHeader.CalcKind;

                // 複合データ設定
                SetCollationCompositeDataParent(oParent, oHeader);

                // 偏差系の出力 : 演算項目
                switch (oHeader.ProcessType)
                {
                    case E_ContAnaProcessType.DeviationPoint:
                    case E_ContAnaProcessType.MaxDeviationOutput:
                    case E_ContAnaProcessType.MinDeviationOutput:
                        // Deviation-type parents carry the numeric deviation and limits taken from
                        // the first `CollationZ` parameter, so the parent row itself can be
                        // judged.
                        oParent.DeviationValue = oHeader.DeviationNum;
                        oParent.UpperValue = oHeader.UpperNum;
                        oParent.LowerValue = oHeader.LowerNum;
                        oParent.JudgeEnable = true;
                        break;
                }

                // The parent is added only when it has bodies. The standard and QDas blocks were
                // already set on it above, but they have no effect if it is skipped.
                if (oHeader.LstCollationResultBody.Count > 0)
                {
                    oDispData.Add(oParent);
                }

                // 演算記号
                foreach (RecordCollationResultBody oBody in oHeader.LstCollationResultBody)
                {
                    CompositeDataDispParam oChild = new CompositeDataDispParam();
                    oChild.AnaData = moContAnaManager.DisplayNameForTree;

                    // A child's state follows its own parameter status: only Error becomes Error.
                    switch (oBody.ParameterCondition)
                    {
                        case E_ParameterCondition.Ok:
                            oChild.DtpResult = E_DtpResult.Normal;
                            break;
                        case E_ParameterCondition.Error:
                            oChild.DtpResult = E_DtpResult.Error;
                            break;
                        case E_ParameterCondition.None:
                            oChild.DtpResult = E_DtpResult.Normal;
                            break;
                    }

                    // 演算処理ヘッダー項目の比較結果が"エラー"の場合
                    if (oHeader.ProcessCondition == E_ProcessCondition.CollationError)
                    {
                        // The NG colour override on a child follows the header's CollationError,
                        // not the child's status. A child with Error status under a non-error
                        // header therefore gets the Error state but no colour override.
                        oChild.CompositeDrawDataListSetting.IsReferContAnaSetting = true;
                        // 演算処理関連の色はエラーとNGを同じ色で表現
                        AnaResultDispInfo oCalcResultSetting = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                        oChild.CompositeDrawDataListSetting.ContAnaDispColor = oCalcResultSetting.DispNgColor;
                    }

                    oChild.JudgeResult = oBody.Status;

                    oChild.Symbol = oBody.Symbol;
                    oChild.Actual = oBody.ActualToSystemString;
                    // Unlike the calculation side, collation children always show nominal,
                    // deviation, tolerances and over-quantity, whatever the collation type.
                    oChild.Nominal = oBody.NominalToSystemString;
                    oChild.Deviation = oBody.DeviationToSystemString;
                    oChild.Upper = oBody.UpperToSystemString;
                    oChild.Lower = oBody.LowerToSystemString;
                    oChild.Over = oBody.OverQuantityToSystemString;
                    // The display units are the NoDms copies, which are blank for DMS angles.
                    oChild.Unit = oBody.UnitNoDms; // 2013.08.01
                    oChild.UnitDeviation = oBody.UnitDeviationNoDms;

                    // 複合データ設定
                    SetCollationCompositeDataChild(oChild, oHeader, oBody);

                    oDispData.Add(oChild);
                }
            }
            return oDispData;
        }
        #endregion

        /// <summary>
        /// 複合データの帳票用の複合データ設定
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oHeader">演算処理ヘッダー</param>
        private void SetCalcCompositeDataParent(CompositeDataDispParam oCompositeData, RecordCalcResultHeader oHeader)
        {
            // 規格設定
            CompositeDataStandard oStandard = oCompositeData.CompositeDataStandard;
            // Parent rows output an Item-type standard entry named after the header, with the
            // header's judgement text.
            oStandard.IsOutputStandard = true;
            oStandard.StandardType = E_StandardType.Item;
            oStandard.AnaData = moContAnaManager.DisplayNameForTree;
            oStandard.Element = oHeader.NameInfo;
            oStandard.JudgeResult = oHeader.Status;

            // QDas設定
            CompositeDataQDas oQDas = oCompositeData.CompositeDataQDas;
            // Parent rows output only part data to QDas; characteristic and value data are left to
            // the child rows.
            oQDas.IsOutputPartsData = true;
            oQDas.IsOutputCharacteristicDataAndValueData = false;
            // Requires `ParentData(0)` to implement IConnectFormData: the `as` cast gives null for
            // any other type, and the next line then reads a member through it.
            IConnectFormData oConnect = moContAnaManager.ParentData(0) as IConnectFormData;
            oQDas.MeasLength = oConnect.MeasLengthToStandardString;

            //ツール連携設定
            CompositeDataTorlalor oTorlalor = oCompositeData.CompositeDataTorlalor;
            // Neither tool-output block is written for parent rows; only child rows turn them on.
            oTorlalor.IsOutput = false;

            CompositeDataFenvilinTool oFenvilin = oCompositeData.CompositeDataFenvilinTool;
            oFenvilin.IsOutput = false;
        }

        /// <summary>
        /// 複合データの帳票用の複合データ設定
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oHeader">演算処理ヘッダー</param>
        /// <param name="oBody">レコードの本体</param>
        private void SetCalcCompositeDataChild(CompositeDataDispParam oCompositeData, RecordCalcResultHeader oHeader, RecordCalcResultBody oBody)
        {
            // 規格設定
            CompositeDataStandard oStandard = oCompositeData.CompositeDataStandard;
            // Child rows output a Param-type standard entry. Its element is the header name, so
            // the entry can be matched to its item.
            oStandard.IsOutputStandard = true;
            oStandard.StandardType = E_StandardType.Param;
            oStandard.AnaData = moContAnaManager.DisplayNameForTree;
            oStandard.Element = oHeader.NameInfo;
            oStandard.JudgeResult = oBody.Status;

            oStandard.Symbol = oBody.Symbol;
            oStandard.Actual = oBody.ActualToStandardString;
            oStandard.Nominal = oBody.NominalToStandardString;
            oStandard.Deviation = oBody.DeviationToStandardString;
            oStandard.Lower = oBody.LowerToStandardString;
            oStandard.Upper = oBody.UpperToStandardString;
            oStandard.Over = oBody.OverQuantityStandard;

            // QDas設定
            CompositeDataQDas oQDas = oCompositeData.CompositeDataQDas;
            // The formatted zero for this value type is used when the body has no nominal or
            // tolerance text.
            string sZeroString = UnitManager.UnitChange(oBody.ValueType).ToSystemString(0); // 公差だけを出力する場合は0を表示

            oQDas.IsOutputPartsData = true;
            oQDas.IsOutputCharacteristicDataAndValueData = true;
            // Same `ParentData(0)` precondition as for the parent rows.
            IConnectFormData oConnect = moContAnaManager.ParentData(0) as IConnectFormData;

            oQDas.MeasLength = oConnect.MeasLengthToStandardString;
            oQDas.LowerToleranceType = oBody.LowerToleranceType;
            oQDas.UpperToleranceType = oBody.UpperToleranceType;
            oQDas.RemoveIndex = oBody.IsRemoveIndex;
            oQDas.ParamName = oBody.Symbol;
            oQDas.Digit = oBody.Digit.ToString();
            // The body's strings already fell back to zero in SetCalcResultRecordData, so the
            // fallback here only matters when a string is still empty.
            oQDas.Nominal = string.IsNullOrEmpty(oBody.NominalToSystemString) == false ? oBody.NominalToSystemString : sZeroString;
            oQDas.LowerTolerance = string.IsNullOrEmpty(oBody.LowertoleranceToSystemString) == false ? oBody.LowertoleranceToSystemString : sZeroString;
            oQDas.UpperTolerance = string.IsNullOrEmpty(oBody.UppertoleranceToSystemString) == false ? oBody.UppertoleranceToSystemString : sZeroString;

            oQDas.Unit = oBody.Unit;
            oQDas.Actual = oBody.ActualToSystemString;
            // Called after every QDas field above has been set, together with the QDas settings
            // copied into the body, so it sees the finished values.
            Document.Statistics.QDas.QDasOutputSetting.QDasOutputSettingUtility.SetQDasOutput(MeasurementType.ContAna, oQDas, oBody.QDasParamItem);

            // The default block is set before IsOutput, so setting IsOutput to true is the last
            // write to each block here.
            oCompositeData.SetDefaultCompositeDataTorlalor();
            CompositeDataTorlalor oTorlalor = oCompositeData.CompositeDataTorlalor;
            oTorlalor.IsOutput = true;

            oCompositeData.SetDefaultCompositeDataFenvilinTool();
            CompositeDataFenvilinTool oFenvilin = oCompositeData.CompositeDataFenvilinTool;
            oFenvilin.IsOutput = true;
        }

        /// <summary>
        /// 複合データの帳票用の複合データ設定
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oHeader">演算処理ヘッダー</param>
        private void SetCollationCompositeDataParent(CompositeDataDispParam oCompositeData, RecordCollationResultHeader oHeader)
        {
            // 規格設定
            CompositeDataStandard oStandard = oCompositeData.CompositeDataStandard;
            // Same Item-type standard entry as the calculation parent, but named from the
            // collation item's CalcKind.
            oStandard.IsOutputStandard = true;
            oStandard.StandardType = E_StandardType.Item;
            oStandard.AnaData = moContAnaManager.DisplayNameForTree;
            oStandard.Element = oHeader.CalcKind;
            oStandard.JudgeResult = oHeader.Status;

            // QDas設定
            CompositeDataQDas oQDas = oCompositeData.CompositeDataQDas;
            oQDas.IsOutputPartsData = true;
            // As with calculation parents, only part data is output to QDas, and the tool blocks
            // are turned off further down.
            oQDas.IsOutputCharacteristicDataAndValueData = false;

            // Requires `ParentData(0)` to implement IConnectFormData, as on the calculation side.
            IConnectFormData oConnect = moContAnaManager.ParentData(0) as IConnectFormData;
            oQDas.MeasLength = oConnect.MeasLengthToStandardString;

            //ツール切替設定
            CompositeDataTorlalor oTorlalor = oCompositeData.CompositeDataTorlalor;
            // Collation parent rows do not take part in tool output.
            oTorlalor.IsOutput = false;

            CompositeDataFenvilinTool oFenvilin = oCompositeData.CompositeDataFenvilinTool;
            oFenvilin.IsOutput = false;
        }

        /// <summary>
        /// 複合データの帳票用の複合データ設定
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oHeader">演算処理ヘッダー</param>
        /// <param name="oBody">レコードの本体</param>
        private void SetCollationCompositeDataChild(CompositeDataDispParam oCompositeData, RecordCollationResultHeader oHeader, RecordCollationResultBody oBody)
        {
            // 規格設定
            oCompositeData.CompositeDataStandard.IsOutputStandard = true;
            // 照合結果用の規格設定（演算処理を記録）
            SetCollationCompositeDataChildStandard(oCompositeData, oHeader, oBody);

            // QDas设置
            // 照合結果用のQDas設定（デフォルト値を残して該当行の出力対象状態を設定）
            SetCollationCompositeDataChildQDas(oCompositeData, oHeader, oBody);

            //ツール切替設定
            oCompositeData.SetDefaultCompositeDataTorlalor();
            // Only the Torlalor block is reset to defaults and turned on for collation child rows.
            // The Fenvilin tool block is not touched here.
            CompositeDataTorlalor oTorlalor = oCompositeData.CompositeDataTorlalor;
            oTorlalor.IsOutput = true;
        }

        /// <summary>
        /// 照合結果用の規格設定（演算処理を記録）
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oHeader">演算処理ヘッダー</param>
        /// <param name="oBody">レコードの本体</param>
        private void SetCollationCompositeDataChildStandard(CompositeDataDispParam oCompositeData, RecordCollationResultHeader oHeader, RecordCollationResultBody oBody)
        {
            // 規格設定
            CompositeDataStandard oStandard = oCompositeData.CompositeDataStandard;
            // The standard entry is Param-type. Its element is the header's CalcKind, so each row
            // can still be tied to its item once it has been output.
            oStandard.StandardType = E_StandardType.Param;

            // 出力済み対応のため、項目名を帳票用のデータに出力する必要がある。
            // そのためヘッダーに保持している項目名を渡す
            oStandard.AnaData = moContAnaManager.DisplayNameForTree;
            oStandard.Element = oHeader.CalcKind;
            // Child judgement text is blank unless the header has exactly two visible bodies and
            // this body's symbol equals the second body's. For example, with bodies [A, B] and
            // header status "NG", row B carries "NG" and row A carries blank.
            oStandard.JudgeResult = string.Empty;
            // 2つ表示されている場合は出力する記号(レコードの本体)の記号が
            // 照合元データの場合には帳票に結果を出力
            // ※項目が無いので文字列比較を行っている。
            if ((oHeader.LstCollationResultBody.Count == 2) &&
                (oBody.Symbol == oHeader.LstCollationResultBody[1].Symbol))
            {
                // Because symbols are compared as strings, a first body with the same symbol as
                // the second also gets the header status.
                oStandard.JudgeResult = oHeader.Status;
            }
         
            oStandard.Symbol = oBody.Symbol;
            oStandard.Actual = oBody.ActualToStandardString;
            oStandard.Nominal = oBody.NominalToStandardString;
            oStandard.Deviation = oBody.DeviationToStandardString;
            oStandard.Lower = oBody.LowerToStandardString;
            oStandard.Upper = oBody.UpperToStandardString;
            oStandard.Over = oBody.OverQuantityStandard;
        }

        /// <summary>
        /// 照合結果用のQDas設定（デフォルト値を残して該当行の出力対象状態を設定）
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oHeader">演算処理ヘッダー</param>
        /// <param name="oBody">レコードの本体</param>
        private void SetCollationCompositeDataChildQDas(CompositeDataDispParam oCompositeData, RecordCollationResultHeader oHeader, RecordCollationResultBody oBody)
        {
            // QDas設定
            CompositeDataQDas oQDas = oCompositeData.CompositeDataQDas;
            // Both QDas flags start off, so any row not chosen below is excluded from QDas output.
            oQDas.IsOutputPartsData = false;
            oQDas.IsOutputCharacteristicDataAndValueData = false;

            // QDas演算処理
            if (oHeader.ProcessType == E_ContAnaProcessType.DeviationOutput)
            { // 各照合結果

                // For the DeviationOutput process type, every body is output, with the measured
                // actual string as the value.
                oQDas.IsOutputCharacteristicDataAndValueData = true;
                SetCollationCompositeDataChildQDasBody(oCompositeData, oBody, oBody.ActualToSystemString);
                return;
            }

            // QDas偏差系演算処理

            // 偏差系項目にはレコードが2つある
            // 出力対象か判定してQdasに結果を記録する設計になってるから演算記号が最大値でも最小値でもそのまま出力をしてもよいのだが
            // QdasはPeakな最大値や最小値を登録しないといけなかったはず。
            // 対象でない行に対して出力しないように対応しておきます
            if (oHeader.LstCollationResultBody.Count != 2)
            {
                // For other process types only headers with exactly two visible bodies can output
                // to QDas. Any other count leaves every row excluded.
                return;
            }

            // 偏差値を出力する行の演算記号をチェック
            if (oBody.Symbol != oHeader.LstCollationResultBody[1].Symbol)
            {
                // 偏差値出力する行と違う演算記号はパス
                return;
            }

            // Only the row matching the second body's symbol is output, using the deviation string
            // as its value, so one QDas value is written per deviation item.
            oQDas.IsOutputCharacteristicDataAndValueData = true;
            SetCollationCompositeDataChildQDasBody(oCompositeData, oBody, oBody.DeviationToSystemString);
            // This is set after the body helper has written the body's symbol as the parameter
            // name. The order matters: reversing it would leave the symbol in place of the
            // header's parameter name.
            oQDas.ParamName = oHeader.ParameterName;
        }

        /// <summary>
        /// BodyのQDas情報をセットする
        /// </summary>
        /// <param name="oCompositeData">帳票用の複合データ</param>
        /// <param name="oBody">レコードの本体</param>
        /// <param name="sActual">実測値（偏差出力と通常出力できちゃんとあるデータが違うため）</param>
        private void SetCollationCompositeDataChildQDasBody(CompositeDataDispParam oCompositeData, RecordCollationResultBody oBody, string sActual)
        {
            CompositeDataQDas oQDas = oCompositeData.CompositeDataQDas;
            // The formatted zero is the fallback for empty tolerance strings. For collation QDas
            // output it is also always used as the nominal.
            string sZeroString = UnitManager.UnitChange(oBody.ValueType).ToSystemString(0);   // 公差だけを出力する場合は0を表示

            IConnectFormData oConnect = moContAnaManager.ParentData(0) as IConnectFormData;
            oQDas.MeasLength = oConnect.MeasLengthToStandardString;
            oQDas.LowerToleranceType = oBody.LowerToleranceType;
            oQDas.UpperToleranceType = oBody.UpperToleranceType;
            // Collation rows never set the remove-index flag, unlike calculation rows, which take
            // it from the parameter.
            oQDas.RemoveIndex = false;
            oQDas.ParamName = oBody.Symbol;
            oQDas.Digit = oBody.Digit.ToString();
            // Nominal is forced to zero whatever the body holds. The value passed as actual
            // (measured value or deviation) is therefore read against a zero nominal.
            oQDas.Nominal = sZeroString;
            oQDas.LowerTolerance = string.IsNullOrEmpty(oBody.LowertoleranceToSystemString) == false ? oBody.LowertoleranceToSystemString : sZeroString;
            oQDas.UpperTolerance = string.IsNullOrEmpty(oBody.UppertoleranceToSystemString) == false ? oBody.UppertoleranceToSystemString : sZeroString;

            // The QDas unit is the deviation unit, not the plain unit, and unlike the display
            // columns it is not blanked for DMS angles.
            oQDas.Unit = oBody.UnitDeviation;
            oQDas.Actual = sActual;
            // Called last, once every QDas field and the caller's choice of actual value are in
            // place.
            Document.Statistics.QDas.QDasOutputSetting.QDasOutputSettingUtility.SetQDasOutput(MeasurementType.ContAna, oQDas, oBody.QDasParamItem);
        }
    }
}

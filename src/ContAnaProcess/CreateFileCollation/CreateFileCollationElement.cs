/*
 * Provides the abstract base for file-output elements that compare a measured form with design
 * data and write the comparison to a text list file. The constructor loads condition defaults from
 * CreateFileCollationDefaultCond, and SaveDefault writes the current conditions back there.
 * CondTreeNode builds the condition tree: a display root, an optional calculation node supplied by
 * the subclass, then the recalculation node. For output, a subclass turns CalcPointBuffer entries
 * into sorted point indices with Calc_Execute and passes them to MakeLstFile. MakeLstFile writes a
 * measurement header, a statistics block and, for each design segment, a direction block and one
 * row per selected point. Every row and statistic is read from
 * ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult, so that result must be filled
 * before output.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

using Brasanor.Selrazo.Tims.Document.Command;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.LstData;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using CalcInputFormAllSelect = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using CalcInputFormScope = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation
{
    /// <summary>
    /// 設計データとの比較
    /// </summary>
    [Serializable()]
    public abstract class CreateFileCollationElement : CalcParameterElement
    {
        /// <summary>
        /// The backing field is excluded from binary serialization; XML serialization reaches it
        /// through the FileName property instead.
        /// </summary>
        [NonSerialized()]
        private string msFileName;

        [System.Xml.Serialization.XmlElement(ElementName = "FileName")]
        public string FileName
        {
            set { msFileName = value; }
            get { return msFileName; }
        }
        /// <summary>
        /// Shared helper that supplies the padding functions and the measurement-info block used by
        /// every writer method below.
        /// </summary>
        private CreateFile.CreateFileMakeHeader moCreateFileMakeHeader = new CreateFile.CreateFileMakeHeader();

        // Property --------------------------------------------------------

        [NonSerialized()]
        private CreateFileCollationCond moCreateFileCollationCond = new CreateFileCollationCond();

        /// <summary>
        /// The setter swaps in a whole condition object, while Copy and the constructor fill the
        /// existing one field by field.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CreateFileCollationCond")]
        public CreateFileCollationCond CreateFileCollationCond
        {
            get
            {
                return this.moCreateFileCollationCond;
            }
            set
            {
                this.moCreateFileCollationCond = value;
            }
        }

        public override string ReskeyContAnaGroupName
        {
            get
            {
                return "Res_FileOutput";
            }
        }

        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }

        }

        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }

        }

        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }

        public override bool IsExecute
        {
            get
            {
                // True once at least one point has been entered: a count of 0 gives false and any
                // count from 1 up gives true.
                if (CalcPointBuffer.Count >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        protected override bool IsRecalcCondVisible
        {
            // Fixed once in the constructor from tRecalcManual; CollationAllPoints passes true, so
            // it shows the recalculation condition.
            get { return mtIsRecalcCondVisible; }
        }
        private bool mtIsRecalcCondVisible = false;

        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        //------------------------------------------------

        //計算条件
        public override void CondTreeNode(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList oList)
        {
            // The display node becomes the root; the calculation node (if any) is added under it
            // before the recalculation node is attached, and only then is the finished root put
            // into the list.
            CondTreeNode uRootNode = ElementDisplayCondTreeNode();

            CalcCondTreeNode(uRootNode);

            RecalcCondTreeNode(uRootNode);

            oList.Add(uRootNode);
        }

        /// <summary>
        /// 複数の要素を組み合わせて使用できない要素で、既に同種の要素が存在する場合は、trueが戻る
        /// </summary>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // No extra rule is added here; the result is exactly the base class's.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            return false;
        }

        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // The display setting is applied first, but the panel is created later inside the
            // delegate, so CheckLabel, DisplayCondArray and ErrorBandCond are read when the panel
            // is made, not when the node is built.
            ElementDisplayCondDisplaySetting();

            CondTreeNode uNode = new CondAsyncTreeNode
            {
                MakePanel = new CreateCondPanel(() =>
                {
                    CtlElementDisplayCond obj = new CtlElementDisplayCond();

                    obj.InitData(CheckLabel, DisplayCondArray, ErrorBandCond);

                    return obj;
                }),
                ResKey = ResKeyContAnaProcessName
            };

            return uNode;
        }

        private void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // A null panel factory means no calculation-condition node is added; the base property
            // returns null, and subclasses such as CollationAllPoints override it.
            CreateCondPanel uCreate = CreateFileCondPanel;

            if (uCreate != null)
            {
                CondTreeNode uCalcCondNode = new CondAsyncTreeNode
                {
                    MakePanel = uCreate,
                    ResKey = "Res_CalculationCond"
                };

                uRootNode.Nodes.Add(uCalcCondNode);
            }
        }

        protected virtual CreateCondPanel CreateFileCondPanel
        {
            get { return null; }
        }

        public override bool IsDisplayCondEditAlwaysVisible
        {
            get
            {
                return true;
            }
        }

        public override bool IsAddCalcResult
        {
            get
            {
                return true;
            }

        }

        public override bool IsUndo
        {
            get
            {
                return false;
            }

        }

        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // The returned command wraps the frame and this element as a CommandCreateFile.
            return new CreateFile.CommandCreateFile(oFrameContAna, this);
        }


        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        public override void CheckData()
        {
            base.CheckData();

            this.CreateFileCollationCond.CheckData();
        }

        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast requires the source to be a CreateFileCollationElement; any other
            // BaseContAnaProcess raises InvalidCastException after the base copy has already run.
            CreateFileCollationElement obj = (CreateFileCollationElement)oBaseContAnaProcess;

            // The condition is copied into this element's own object instead of sharing the
            // source's reference, so later edits on either side stay separate.
            this.CreateFileCollationCond.Copy(obj.CreateFileCollationCond);

            this.FileName = obj.FileName;
        }

        /// <summary>
        /// 設計データ照査のファイル出力要素のデフォルトパラメータを保存する
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Starts from a fresh copy of the stored defaults, overwrites the parts this element
            // owns, then stores the result, so parts not touched here keep their saved values.
            CreateFileCollationDefaultCond uCreateFileCollationDefaultCond = CreateFileCollationDefaultCond.NewDefault();

            // The recalculation condition is saved only when it is visible, so an element built
            // with tRecalcManual false leaves the stored recalculation default unchanged.
            if (IsRecalcCondVisible)
            {
                uCreateFileCollationDefaultCond.RecalcCond.Copy(this.RecalcCond);
            }

            uCreateFileCollationDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);

            uCreateFileCollationDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);

            uCreateFileCollationDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);

            uCreateFileCollationDefaultCond.CreateFileCollationCond.Copy(this.CreateFileCollationCond);

            uCreateFileCollationDefaultCond.SaveDefault();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        protected CreateFileCollationElement(bool tRecalcManual)
        {
            //デフォルトの条件を取得する
            CreateFileCollationDefaultCond obj = CreateFileCollationDefaultCond.NewDefault();

            // Setting this flag first keeps IsRecalcCondVisible consistent with the defaults
            // loaded just below.
            this.mtIsRecalcCondVisible = tRecalcManual;

            // Recalculation defaults are applied only for manual-recalculation elements; otherwise
            // RecalcCond keeps whatever the base class set.
            if (tRecalcManual)
            {
                this.RecalcCond.Copy(obj.RecalcCond);

            }

            this.ErrorBandCond.Copy(obj.ErrorBandCond);

            this.DisplayCondFrmElementCond.Copy(obj.DisplayCondFrmElementCond);

            this.DisplayCondArray.Copy(obj.DisplayCondArray);

            this.CreateFileCollationCond.Copy(obj.CreateFileCollationCond);

        }

        /// <summary>
        /// ヘッダの作成
        /// </summary>
        /// <returns>作成した文字列</returns>
        private string MakeHeader()
        {
            // Builds seven centred titles: a 6-wide number column and six 13-wide columns, 84
            // characters in all, matching the widths used by MakeOneLineString.
            string sString = string.Empty;

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_Number"),
                            6);

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_DesignCollation") + ResManager.GetString("Res_X"),
                            13);

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_DesignCollation") + ResManager.GetString("Res_Z"),
                            13);

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_Deviation"),
                            13);

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_OverAmount"),
                            13);

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_MeasValue") + ResManager.GetString("Res_X"),
                            13);

            sString += moCreateFileMakeHeader.PadCenterSpace(
                            ResManager.GetString("Res_MeasValue") + ResManager.GetString("Res_Z"),
                            13);

            return sString;
        }

        /// <summary>
        /// 最大値、最小値に関する情報の作成
        /// </summary>
        /// <returns></returns>
        private string MakeInformation()
        {
            string sString = string.Empty;

            // Max and Min are indices into PointReturnDataList, not deviation values; they pick
            // the rows for the largest and smallest deviation.
            ComparisonResult uComparisonResult = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult;
            int iMaxIndex = uComparisonResult.Max;
            int iMinIndex = uComparisonResult.Min;

            // 設計データ名
            sString = sString
                    + ResManager.GetString("Res_DesignCollationFileName")
                    + " : ";

            // 設計データ
            FormDataInfo uFormDataInfo;
            // Design data is taken from slot 0; the reader name is appended only when
            // ConnectData(0) yields an AbstractNominalData, otherwise nothing follows the " : "
            // label.
            uFormDataInfo = ContAnaManager.FormDataManager.FormDataInfoList[0];
            if (uFormDataInfo != null)
            {
                // ファイルが開けた場合のみ
                object oDesignData;
                oDesignData = ContAnaManager.ConnectData(0);
                if (oDesignData is AbstractNominalData)
                {
                    AbstractNominalData obj = (AbstractNominalData)oDesignData;
                    sString += obj.ReaderName;
                }
            }

            sString
           = sString
           + Environment.NewLine
           + Environment.NewLine
           ;

            sString
           = sString
           + ResManager.GetString("Res_MaxDeviation")
           + Environment.NewLine     // "最大偏差"
           ;

            sString = sString + this.MakeHeader() + Environment.NewLine;

            // The maximum-deviation row and the minimum-deviation row each get their own title
            // line, through two MakeHeader calls.
            sString = sString + MakeOneLineString(iMaxIndex) + Environment.NewLine;


            sString = sString
                    + ResManager.GetString("Res_MinDeviation")
                    + Environment.NewLine     // "最小偏差"
                    ;

            sString = sString + this.MakeHeader() + Environment.NewLine;

            sString = sString + MakeOneLineString(iMinIndex) + Environment.NewLine;

            // P-P is the difference of the two deviations, e.g. 12.5 at Max and -3.5 at Min gives
            // 16.0, before UMtoMMorInch converts it and it is rounded to 7 decimals.
            double dMaxMinDifference
                = uComparisonResult.PointReturnDataList[iMaxIndex].Deviation
                - uComparisonResult.PointReturnDataList[iMinIndex].Deviation;

            // All labels and values on this statistics line are padded to 13 characters, so P-P,
            // average and standard deviation share one line.
            sString = sString + moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_P-P") + " :", 13);

            sString = sString + moCreateFileMakeHeader.PadCenterSpace(string.Format(
            DecimalSeparator.DefaultNumberFormat,
            "{0:F7}",
            (UnitChangeFunction.ToRound(
            ContAnaUnitTool.UMtoMMorInch(dMaxMinDifference), 7))), 13);

            // The average comes straight from the comparison result and goes through the same
            // conversion, 7-decimal rounding and F7 formatting as P-P.
            double dDeviationAverage = uComparisonResult.Average;

            sString = sString + moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_DeviationAverage") + " :", 13);
            sString = sString + moCreateFileMakeHeader.PadCenterSpace(string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                (UnitChangeFunction.ToRound(
                ContAnaUnitTool.UMtoMMorInch(dDeviationAverage), 7))), 13);

            double dStandardDeviation = uComparisonResult.StandardDeviation;
            sString = sString + moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_StandardDeviation") + " :", 13);
            // Only the last value is padded on the right; the line is then closed with a newline.
            sString = sString + moCreateFileMakeHeader.PadRightSpace(string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                (UnitChangeFunction.ToRound(
                ContAnaUnitTool.UMtoMMorInch(dStandardDeviation), 7))), 13);

            sString = sString + Environment.NewLine;

            return sString;
        }

        /// <summary>
        /// 照査方向に関する情報の作成
        /// </summary>
        /// <returns></returns>
        private string MakeCollationInformation(int iSegmentNo)
        {
            string sString = string.Empty;

            // 設計データ
            FormDataInfo uFormDataInfo;
            // Direction details are written only when slot 0 holds opened design data; otherwise
            // the block is just an empty line.
            uFormDataInfo = ContAnaManager.FormDataManager.FormDataInfoList[0];
            if (uFormDataInfo != null)
            {
                // ファイルが開けた場合のみ
                object oDesignData;
                oDesignData = ContAnaManager.ConnectData(0);
                if (oDesignData is AbstractNominalData)
                {
                    AbstractNominalData uDesignData;

                    uDesignData = (AbstractNominalData)oDesignData;

                    // iSegmentNo must be a valid index into Segments; each segment carries its own
                    // upper limit, lower limit and collation direction.
                    CollationDirCond uCollationDirCond = uDesignData.Segments[iSegmentNo].CollationCond.CollationDirCond;

                    double dUpper = uCollationDirCond.Upper;
                    // Each limit is labelled with a 13-wide left-padded label and a 13-wide
                    // centred value converted with UMtoMMorInch and shown to 7 decimals.
                    sString = sString + moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_Upper") + " :", 13);
                    sString = sString + moCreateFileMakeHeader.PadCenterSpace(
                    string.Format(
                    DecimalSeparator.DefaultNumberFormat,
                    "{0:F7}",
                    (UnitChangeFunction.ToRound(
                    ContAnaUnitTool.UMtoMMorInch(dUpper), 7))), 13);

                    double dLower = uCollationDirCond.Lower;
                    sString = sString + moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_Lower") + " :", 13);
                    sString = sString + moCreateFileMakeHeader.PadCenterSpace(
                    string.Format(
                    DecimalSeparator.DefaultNumberFormat,
                    "{0:F7}",
                    (UnitChangeFunction.ToRound(
                    ContAnaUnitTool.UMtoMMorInch(dLower), 7))), 13);

                    sString = sString + moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_CollationDir") + " :", 13);


                    // The direction text is the localized string for the ResKey attribute attached
                    // to the direction's enum value.
                    string sCollationDir = ResManager.GetString(
                                   (EnumResKeyAttribute.GetResKeyAttribute(
                                   uCollationDirCond.Type).ResKey));
                    sString = sString + sCollationDir;

                }
            }

            sString = sString + Environment.NewLine;

            return sString;
        }

        /// <summary>
        /// 1行分の文字列を作成する
        /// </summary>
        /// <param name="iNo"></param>
        /// <returns></returns>
        private string MakeOneLineString(int iNo)
        {
            string sString = string.Empty;

            // iNo is a zero-based index into PointReturnDataList; the row shows it as iNo + 1.
            PointReturnData uPointReturnData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[iNo];

            Calc2d.Element.IRPoint2d uMeasurePoint = uPointReturnData.MeasurePoint();

            String overQuantity = ContAnaManager.FormDataManager.FormCollationInfo.OverQuantity(iNo);
            double dTempOvrQuantity;
            //数値の場合は小数点付きの文字列にする
            string sOverQuantity;
            // OverQuantity returns text; text that parses as a number is converted and shown to 7
            // decimals, anything else is written unchanged.
            if (double.TryParse(overQuantity, out dTempOvrQuantity))
            {
                double dOverQuantity = UnitChangeFunction.ToRound(
                                ContAnaUnitTool.UMtoMMorInch(dTempOvrQuantity), 7);

                sOverQuantity =
                string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                (dOverQuantity));
            }
            else
            {
                sOverQuantity = overQuantity;
            }

            // Design X and Z, the deviation and the measured X and Z are each converted by
            // UMtoMMorInch and rounded to 7 decimals before formatting.
            double dDesignDataX = UnitChangeFunction.ToRound(
                                ContAnaUnitTool.UMtoMMorInch(uPointReturnData.PointData.X), 7);
            double dDesignDataZ = UnitChangeFunction.ToRound(
                                ContAnaUnitTool.UMtoMMorInch(uPointReturnData.PointData.Z), 7);

            double dDeviation = UnitChangeFunction.ToRound(
                                ContAnaUnitTool.UMtoMMorInch(uPointReturnData.Deviation), 7);
          
            //実測値
            double dMeasureData, dMeasureDataZ;
            dMeasureData = UnitChangeFunction.ToRound(
                            ContAnaUnitTool.UMtoMMorInch(uMeasurePoint.X), 7);
            dMeasureDataZ = UnitChangeFunction.ToRound(
                            ContAnaUnitTool.UMtoMMorInch(uMeasurePoint.Z), 7);

            // Every number is formatted with the same provider, so the decimal separator does not
            // depend on the thread culture.
            String sDesignDataX = string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                dDesignDataX);
            String sDesignDataZ = string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                dDesignDataZ);

            String sMeasureData, sMeasureDataZ, sDeviation;

            sMeasureData = string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                dMeasureData);

            sMeasureDataZ = string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                dMeasureDataZ);

            sDeviation = string.Format(
                DecimalSeparator.DefaultNumberFormat,
                "{0:F7}",
                dDeviation);

            // Columns are right-aligned to 6 and 13 characters, e.g. iNo 0 becomes "     1";
            // longer text is not cut, so it pushes the later columns to the right.
            sString = string.Format
            ("{0,6}{1,13}{2,13}{3,13}{4,13}{5,13}{6,13}",
            iNo + 1,
            sDesignDataX,
            sDesignDataZ,
            sDeviation,
            sOverQuantity,
            sMeasureData,
            sMeasureDataZ);

            return sString;
        }

        /// <summary>
        /// 計測点データファイルの作成
        /// </summary>
        /// <param name="oIndexList"></param>
        /// <param name="sFilePath"></param>
        protected void MakeLstFile(List<int> oIndexList, string sFilePath, bool tNGPointOutput, bool tOkPointOutput)
        {
            string sString = string.Empty;
            try
            {
                // The using block disposes the writer on every exit, including the early return
                // and any exception.
                using (StreamWriter uStreamWriter = FileOpen.OpenWriteText(sFilePath, false, false))
                {
                    // A stream that cannot be written fails with a TimsErrorException before
                    // anything is written.
                    if (!uStreamWriter.BaseStream.CanWrite)
                    {
                        throw new TimsErrorException("E0120600");
                    }

                    // File layout: measurement info, two blank lines, the max/min statistics
                    // block, then the per-segment point tables.
                    sString = moCreateFileMakeHeader.MakeMeasureDataInfo("Res_FormCollationOutput", this);

                    uStreamWriter.Write(sString);
                    uStreamWriter.Write(Environment.NewLine);
                    uStreamWriter.Write(Environment.NewLine);
                    sString = string.Empty;

                    sString = sString + MakeInformation();

                    uStreamWriter.Write(sString);

                    // With both flags false only the header and statistics are written; the early
                    // return still closes the file through the using block.
                    if (!tNGPointOutput && !tOkPointOutput)
                    {
                        return;
                    }

                    FormDataInfo uFormDataInfo;
                    uFormDataInfo = ContAnaManager.FormDataManager.FormDataInfoList[0];
                    if (uFormDataInfo != null)
                    {
                        // ファイルが開けた場合のみ
                        object oDesignData;
                        oDesignData = ContAnaManager.ConnectData(0);
                        if (oDesignData is AbstractNominalData)
                        {
                            AbstractNominalData utDesignData;
                            utDesignData = (AbstractNominalData)oDesignData;
                            // Segments are handled in order, and each one scans the whole index
                            // list for points inside its own range.
                            for (int ii = 0; ii < utDesignData.Segments.Count; ii++)
                            {
                                NominalDataSegment obj = utDesignData.Segments[ii];

                                // iNumber stays 0 until the first qualifying point in this
                                // segment, so a segment with no qualifying points writes nothing
                                // at all.
                                int iNumber = 0;    // 計測結果文字列が空かどうかを調べるため

                                foreach (int index in oIndexList)
                                {
                                    // 設計データ内かチェック
                                    if (index >= ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList.Count)
                                    {
                                        continue;
                                    }
                                    // 区間限定の場合はその区間内の計測点で抜き出す
                                    if (!(index < obj.StartIndex || index > obj.EndIndex))
                                    {
                                        PointReturnData uPointReturnData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[index];
                                        PointReturnData.E_Status eStatus = uPointReturnData.Status();

                                        // ERROR points are never written; NG and OK points are
                                        // dropped only when their flag is false.
                                        if (eStatus == PointReturnData.E_Status.ERROR)
                                        {
                                            continue;
                                        }

                                        if (!tNGPointOutput && eStatus == PointReturnData.E_Status.NG)
                                        {
                                            continue;
                                        }

                                        if (!tOkPointOutput && eStatus == PointReturnData.E_Status.OK)
                                        {
                                            continue;
                                        }

                                        // The segment block is written just before the first
                                        // qualifying point: a blank line, the direction
                                        // information for segment ii, then the column titles.
                                        if (iNumber == 0)
                                        {
                                            uStreamWriter.Write(Environment.NewLine);
                                            sString = string.Empty;
                                            sString = sString + MakeCollationInformation(ii);    // 整列されていない文字列
                                            sString = sString + MakeHeader() + Environment.NewLine;
                                            uStreamWriter.Write(sString);
                                            iNumber = 1;
                                        }
                                        sString = string.Empty;
                                        sString = sString + MakeOneLineString(index);
                                        // Rows follow the order of oIndexList, which Calc_Execute
                                        // returns sorted ascending.
                                        uStreamWriter.WriteLine(sString);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (TimsOpenException ex)
            {
                // Only TimsOpenException is mapped here, to a code chosen by the concrete type;
                // other exceptions leave the method unchanged.
                if (this is CreateFileCollation.AllPoints.CollationAllPoints)
                {
                    string sLog = "E0120601";
                    throw new TimsErrorException(sLog, ex);
                }
                else if (this is CreateFileCollation.NGPoints.CollationNGPoints)
                {
                    string sLog = "E0120501";
                    throw new TimsErrorException(sLog, ex);
                }
                else
                {
                    string sLog = "E0120701";
                    throw new TimsErrorException(sLog, ex);
                }
            }
        }

        /// <summary>
        /// No work happens here; output runs through ExecuteAndOutputFile instead.
        /// </summary>
        protected override void Execute()
        {

        }

        /// <summary>
        /// Does nothing in the base; CollationAllPoints overrides it to compute indices and write
        /// the file.
        /// </summary>
        public virtual void ExecuteAndOutputFile()        // ファイル出力画面より呼び出し
        {

        }

        /// <summary>
        /// 重複した入力範囲の場合のエラー
        /// </summary>
        private void OverlapInputScopeError()
        {
            string sLog = string.Empty;

            // The error code is chosen from the concrete type, with the final code used for any
            // subclass other than the two tested.
            if (this is CreateFileCollation.NGPoints.CollationNGPoints)
            {
                sLog = "E0120502";
            }
            else if (this is CreateFileCollation.AllPoints.CollationAllPoints)
            {
                sLog = "E0120602";
            }
            else
            {
                sLog = "E0120702";
            }
            throw new TimsErrorException(sLog);
        }

        /// <summary>
        /// Collects point indices from every buffered entry and returns them sorted. Scope entries
        /// add StartPointIndex through EndPointIndex inclusive and reject any index already
        /// collected. For example, ranges 0–2 and 5–6 give [0,1,2,5,6], while 0–3 followed by 3–5
        /// throws at index 3. All-select entries add 0 to Length-1 with no overlap test, and
        /// entries of any other type add nothing.
        /// </summary>
        protected virtual List<int> Calc_Execute()
        {
            List<int> oResult = new List<int>();

            for (int ii = 0; ii < CalcPointBuffer.Count; ii++)
            {
                CalcPointInputTypeResult obj = CalcPointBuffer.CalcPointList[ii];

               // Each entry is tried against the four result types with as-casts; the else-if
               // chain below uses the first one that matches.
               CalcInputFormScope.InputFormScopeLineDrawResult uInputFormScopeLineDrawResult = obj as CalcInputFormScope.InputFormScopeLineDrawResult;
               CalcInputFormScope.InputFormScopeSubstantialDrawResult uInputFormScopeSubstantialDrawResult = obj as CalcInputFormScope.InputFormScopeSubstantialDrawResult;
               CalcInputFormAllSelect.InputFormAllSelectLineDrawResult uInputFormAllSelectLineDrawResult = obj as CalcInputFormAllSelect.InputFormAllSelectLineDrawResult;
               CalcInputFormAllSelect.InputFormAllSelectSubstantialDrawResult uInputFormAllSelectSubstantialDrawResult = obj as CalcInputFormAllSelect.InputFormAllSelectSubstantialDrawResult;

                if (uInputFormScopeLineDrawResult != null)
                {
                    for (int jj = uInputFormScopeLineDrawResult.StartPointIndex; jj <= uInputFormScopeLineDrawResult.EndPointIndex; jj++)
                    {
                        // The overlap test runs before Add, so OverlapInputScopeError throws and
                        // index jj is never added twice by scope entries.
                        if (oResult.Contains(jj))
                        {
                            OverlapInputScopeError();
                        }
                        oResult.Add(jj);
                    }
                }
                else if (uInputFormScopeSubstantialDrawResult != null)
                {
                    for (int jj = uInputFormScopeSubstantialDrawResult.StartPointIndex; jj <= uInputFormScopeSubstantialDrawResult.EndPointIndex; jj++)
                    {
                        if (oResult.Contains(jj))
                        {
                            OverlapInputScopeError();
                        }
                        oResult.Add(jj);
                    }
                }
                else if (uInputFormAllSelectLineDrawResult != null)
                {
                    // All-select on the line-draw side takes every point of the line-draw design
                    // data.
                    int iAllPointNumber = ContAnaManager.FormDataManager.LineDrawControl.DesignData.Length();

                    for (int jj = 0; jj < iAllPointNumber; jj++)
                    {
                        oResult.Add(jj);
                    }
                }
                else if (uInputFormAllSelectSubstantialDrawResult != null)
                {
                    // All-select on the substantial-draw side takes every point of that side's
                    // design data.
                    int iAllPointNumber = ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData.Length();

                    for (int jj = 0; jj < iAllPointNumber; jj++)
                    {
                        oResult.Add(jj);
                    }
                }
            }
            // Sorting makes output rows follow point order whatever order the ranges were entered
            // in.
            oResult.Sort();
            return oResult;
        }

        /// <summary>
        /// Nothing is cleared here, since this element keeps no calculation result of its own.
        /// </summary>
        public override void DataClear()
        {
            //Do Nothing
        }

        public override bool IsFrameResultVisible
        {
            get { return false; }
        }
    }
}

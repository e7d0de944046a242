/*
 * Builds the plain-text header block for measurement output: a right-aligned date line, a centered
 * title, the measure/comment entries with the lot number, and then a block of measurement
 * conditions. Columns are aligned by estimating each string's display width in half-width columns
 * with GetByte, then padding with spaces in PadLeftSpace, PadRightSpace or PadCenterSpace.
 * MakeMeasureDataInfo is the entry point. It resolves the form's OriginFormData and branches:
 * FormDataContAna gets its recorded measurement and stylus values, and any other data is treated
 * as AbstractNominalData and gets fixed placeholder conditions with zero values. Lengths are
 * converted by ContAnaUnitTool.UMtoMMorInch and formatted with the readonly mm or inch format
 * strings chosen from UnitManager.LengthUnit. Get_Interpolation and Get_PitchResKey map an
 * interpolation type to its localized label.
 */
using System.Text;
using System.Collections.Generic;
using System;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Calc2d;
using Calc = Brasanor.Selrazo.Calc2d.Calc;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// CD-ROM出力ヘッダ文字列を作成するクラス
    /// </summary>
    [Serializable]
    public class CreateFileMakeHeader
    {
        /// <summary>
        /// 長さの文字列フォーマット指定子(mm時)
        /// </summary>
        private readonly string sLengthMmFormat = "0.0###mm";
        /// <summary>
        /// 長さの文字列フォーマット指定子(inch時)
        /// </summary>
        private readonly string sLengthInchFormat = "0.0#####inch";
        /// <summary>
        /// 測定ピッチの文字列フォーマット指定子(mm時)
        /// </summary>
        private readonly string sMeasPitchMmFormat = "0.0####mm";
        /// <summary>
        /// 測定ピッチの文字列フォーマット指定子(inch時)
        /// </summary>
        private readonly string sMeasPitchInchFormat = "0.0######inch";
        /// <summary>
        /// 測定速度の文字列フォーマット指定子(mm時)
        /// </summary>
        private readonly string sMeasSpeedMmFormat = "0.0##mm/s";
        /// <summary>
        /// 測定速度の文字列フォーマット指定子(inch時)
        /// </summary>
        private readonly string sMeasSpeedInchFormat = "0.0####inch/s";
        /// <summary>
        /// 測定レンジの文字列フォーマット指定子(mm時)
        /// </summary>
        private readonly string sMeasRangeMmFormat = "0.0##mm";
        /// <summary>
        /// 測定レンジの文字列フォーマット指定子(inch時)
        /// </summary>
        private readonly string sMeasRangeInchFormat = "0.0####inch";
        /// <summary>
        /// Z補正値係数の文字列フォーマット指定子
        /// </summary>
        private readonly string sZCoefficientFormat = "0.00000";

        /// <summary>
        /// CreateFileMakeHeaderのコンストラクタ
        /// </summary>
        public CreateFileMakeHeader()
        {

        }

        /// <summary>
        /// 文字列に含まれる半角の文字数を返す
        /// </summary>
        /// <param name="s">処理対象文字列</param>
        /// <returns>文字数</returns>
        private int GetByte(string s)
        {
            // UTF8で取得
            Int32 iMbyte = Encoding.UTF8.GetByteCount(s);
            // The width is estimated from two byte counts of the same string. An ASCII character
            // gives 1 UTF-8 byte and 2 UTF-16 bytes, so (2+2)/4 = 1 column. A 3-byte UTF-8
            // character such as a kana or kanji gives (6+2)/4 = 2 columns. The division is done
            // once for the whole string, so fractions from 2-byte UTF-8 characters add up before
            // truncation: "é" alone gives (4+2)/4 = 1, and "éé" gives (8+4)/4 = 3. For "Aあ", UTF-8
            // is 4 bytes and UTF-16 is 4 bytes, so (8+4)/4 = 3.
            Int32 iWbyte = Encoding.Unicode.GetByteCount(s);
            return (iMbyte * 2 + iWbyte) / 4;
        }

        /// <summary>
        /// 半角文字列で、左寄せで列数が足りない場合、文字列右に半角スペースを補完する
        /// </summary>
        /// <param name="s">処理対象文字列</param>
        /// <returns>処理後文字列</returns>
        public string PadLeftSpace(string s, int icolumn)
        {
            // The original text is kept first and spaces are appended until the estimated width
            // reaches icolumn. For example, a 4-column label padded to 20 gets 16 trailing spaces.
            // When the text is already as wide as icolumn or wider, space is zero or negative, the
            // loop does not run, and the text is returned unchanged and untruncated.
            StringBuilder returnString = new StringBuilder(s);
            int n = GetByte(s);
            int space = icolumn - n;
            for (int i = 0; i < space; i++)
            {
                returnString.Append(" ");
            }
            return (returnString.ToString());
        }

        /// <summary>
        /// 半角文字列で、右寄せで列数が足りない場合、文字列左に半角スペースを補完する
        /// </summary>
        /// <param name="s">処理対象文字列</param>
        /// <returns>処理後文字列</returns>
        public string PadRightSpace(string s, int icolumn)
        {
            // The result starts empty so that the padding spaces come before the text. As in
            // PadLeftSpace, text that is already too wide is returned as-is with no leading
            // spaces.
            StringBuilder returnString = new StringBuilder(string.Empty);
            int n = GetByte(s);
            int space = icolumn - n;
            for (int i = 0; i < space; i++)
            {
                returnString.Append(" ");
            }
            returnString.Append(s);
            return (returnString.ToString());
        }

        /// <summary>
        /// 半角文字列で、センタリングで列数が足りない場合、文字列左右に半角スペースを補完する
        /// </summary>
        /// <param name="s">処理対象文字列</param>
        /// <returns>処理後文字列</returns>
        public string PadCenterSpace(string s, int icolumn)
        {
            // n2 tracks how many columns have been written so far, so the right-hand padding fills
            // exactly up to icolumn.
            StringBuilder returnString = new StringBuilder(string.Empty);
            int n = GetByte(s);
            int n2 = 0;
            // Integer division puts the smaller half of any odd leftover on the left. For a
            // 5-column title in 80 columns: left = 75/2 = 37, n2 becomes 42 after the title, and
            // the second loop adds 38 spaces on the right. If the text is wider than icolumn, the
            // negative or zero half skips the first loop and n2 starts at or past icolumn, so no
            // spaces are added.
            int space = (icolumn - n) / 2;
            for (int i = 0; i < space; i++)
            {
                returnString.Append(" ");
                n2++;
            }
            returnString.Append(s);
            n2 += n;
            for (int i = n2; i < icolumn; i++)
            {
                returnString.Append(" ");
            }
            return (returnString.ToString());
        }

        /// <summary>
        /// 文字列配列で、最長文字列の半角文字数を返す
        /// </summary>
        /// <param name="sList">処理対象文字列配列</param>
        /// <returns></returns>
        private int MaxLength(List<string> sList)
        {
            // An empty list gives 0. In this class the list always contains at least the lot
            // number heading, so this case is not reached here.
            int iMaxLength = 0;
            int iTargetLen;
            foreach (String s in sList)
            {
                iTargetLen = GetByte(s);
                if (iMaxLength < iTargetLen)
                {
                    iMaxLength = iTargetLen;
                }
            }

            return (iMaxLength);
        }

        /// <summary>
        /// 測定条件情報文字列の作成
        /// </summary>
        /// <param name="sMainTitleResKey">測定タイトルのリソースキー</param>
        /// <returns>測定条件情報文字列</returns>
        public string MakeMeasureDataInfo(String sMainTitleResKey, BaseContAnaProcess oBaseContAnaProcess)
        {
            // The header is built by plain string concatenation in a fixed top-to-bottom order.
            // The line breaks come from Environment.NewLine, so the line terminator depends on the
            // platform.
            string s = string.Empty;

            // 日付を右詰め
            s += this.PadRightSpace(ResManager.GetString("Res_Date") + ": " + DateTime.Now.ToShortDateString(), 80);
            s += Environment.NewLine;
            // 測定タイトルを中央寄せ
            s += PadCenterSpace(ResManager.GetString(sMainTitleResKey), 80);
            s += Environment.NewLine;

            // 元になるフォームデータを取得
            AbstractFormData formData = (AbstractFormData)oBaseContAnaProcess.ContAnaManager.ConnectData(oBaseContAnaProcess.FormNumber);
            // Everything below reads from OriginFormData rather than from the connected data
            // itself, so the header describes the data the form was derived from.
            AbstractFormData originFormData = formData.OriginFormData;

            // 元フォームデータから、測定/コメント情報を取得
            MeasureComment comment = originFormData.MeasureComments;

            // 測定/コメント情報の見出し文字数を取得
            List<String> commentTitleList = new List<String>();
            // The headings are collected first so that one common width can be computed before
            // anything is written. This lets every " : " separator in the comment block line up.
            foreach (MeasureCommentItem item in comment.List)
            {
                commentTitleList.Add(item.Title);
            }
            // ロット番号の見出しも対象にする
            commentTitleList.Add(ResManager.GetString("Res_LotNumber"));

            Int32 iMaxLength = this.MaxLength(commentTitleList);


            foreach (MeasureCommentItem item in comment.List)
            {
                // Each heading is padded to the longest heading width. The comment value follows
                // unpadded, so the values can have any length.
                s += (this.PadLeftSpace(item.Title, iMaxLength) + " : ");
                s += item.CommentValue;
                s += System.Environment.NewLine;
            }
            s += (this.PadLeftSpace(ResManager.GetString("Res_LotNumber"), iMaxLength) + " : ");
            s += comment.LotNumber;
            s += Environment.NewLine;

            // Only FormDataContAna carries recorded measurement and stylus information. Every
            // other origin type falls through to the nominal-data branch below.
            FormDataContAna formDataContAna = originFormData as FormDataContAna;
            if (formDataContAna != null)
            {
                // The rotary-axis counter line is written only when RondConnectStart is set. It
                // uses the fixed 20-column label width instead of the comment block's computed
                // width.
                if (formDataContAna.MeasureData.MeasRondcomInfo.RondConnectStart)
                {
                    s += this.PadLeftSpace(ResManager.GetString("Res_RondcomAxisTCounter"), 20);
                    s += ": ";
                    s += formDataContAna.MeasureData.MeasRondcomInfo.RondcomAxisTCounter_ToSystem();
                    s += Environment.NewLine;
                }

                s += MakeMeasureDataInfoFormData(formDataContAna);
                return (s);
            }

            // The as-cast gives null when the origin is neither FormDataContAna nor
            // AbstractNominalData. MakeMeasureDataInfoNomData reads oNomData.MeasDate without
            // checking for null.
            s += MakeMeasureDataInfoNomData(originFormData as AbstractNominalData);
            return (s);
        }

        /// <summary>
        /// 測定条件情報データ(FormData用)文字列の作成
        /// </summary>
        /// <param name="oFormData">フォーマットデータ</param>
        /// <returns>測定条件情報データ文字列</returns>
        private string MakeMeasureDataInfoFormData(FormDataContAna oFormData)
        {
            MeasureDataInfo measureDataInfo = oFormData.MeasureData.MeasDataInfo;
            MeasStylusInfo measureStylusInfo = oFormData.MeasureData.MeasStylusInfoData;

            // Lines hold two label/value pairs. Each label is padded to 20 columns followed by ":
            // ", the first value is padded to 14 columns, and the second value ends the line
            // unpadded, so the second pair starts at the same column on each line.
            string s = string.Empty;
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureDate"), 20) + ": ";
            s += this.PadLeftSpace(oFormData.MeasDate.ToShortDateString(), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureTime"), 20) + ": ";
            s += oFormData.MeasDate.ToLongTimeString();
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_MachineName"), 20) + ": ";
            // MachineName is passed to ResManager as a resource key, not printed directly.
            s += this.PadLeftSpace(ResManager.GetString(measureDataInfo.MachineName), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_SamplingMethod"), 20) + ": ";
            // A true SamplingType is reported as X-axis-constant sampling, and false as
            // line-constant sampling.
            if (measureDataInfo.SamplingType == true)
            {
                s += ResManager.GetString("Res_AxisXConstancy");
            }
            else
            {
                s += ResManager.GetString("Res_LineConstancy");

            }
            s += System.Environment.NewLine;

            String sMeasLenFormat;
            String sMeasPitchFormat;
            String sMeasSpeedFormat;
            String sMeasRangeFormat;
            // Any unit other than MM selects the inch formats.
            if (UnitManager.LengthUnit == E_LengthUnitType.MM)
            {
                sMeasLenFormat = sLengthMmFormat;
                sMeasPitchFormat = sMeasPitchMmFormat;
                sMeasSpeedFormat = sMeasSpeedMmFormat;
                sMeasRangeFormat = sMeasRangeMmFormat;
            }
            else
            {
                sMeasLenFormat = sLengthInchFormat;
                sMeasPitchFormat = sMeasPitchInchFormat;
                sMeasSpeedFormat = sMeasSpeedInchFormat;
                sMeasRangeFormat = sMeasRangeInchFormat;
            }

            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureLength"), 20) + ": ";
            // The custom format keeps at least one decimal and drops trailing zeros, and the unit
            // letters are copied as literal text. For example, 12.5 mm prints as "12.5mm", and
            // 0.12345 mm rounds to four decimals as "0.1235mm".
            // DecimalSeparator.DefaultNumberFormat fixes the decimal separator independently of
            // the UI culture.
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureDataInfo.MeasLength).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasurePitch"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureDataInfo.MeasPitch).ToString(sMeasPitchFormat , DecimalSeparator.DefaultNumberFormat), 14);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureSpeed"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureDataInfo.MeasSpeed).ToString(sMeasSpeedFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureDirection"), 20) + ": ";
            // The direction value is padded to 20 columns even though it is the last item on its
            // line, so it leaves trailing spaces.
            s += this.PadLeftSpace(ResManager.GetString(measureDataInfo.MeasDirResKey), 20);
            s += System.Environment.NewLine;
            // Both the pickup-direction heading and its value come from resource keys held in
            // MeasureDataInfo, so the heading text can vary with the data.
            s += this.PadLeftSpace(ResManager.GetString(measureDataInfo.PickupDirTitleReskey), 20) + ": ";
            s += this.PadLeftSpace(ResManager.GetString(measureDataInfo.PickupDirReskey), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_Vibration"), 20) + ": ";
            if (measureDataInfo.Vibration == true)
            {
                s += ResManager.GetString("Res_On");
            }
            else
            {
                s += ResManager.GetString("Res_Off");
            }
            s += System.Environment.NewLine;
            // The averaging value is padded to 14 columns because a measurement range pair may
            // follow it on the same line.
            s += this.PadLeftSpace(ResManager.GetString("Res_AverageCalculation"), 20) + ": ";
            if (measureDataInfo.AverageFlag == true)
            {
                s += this.PadLeftSpace(ResManager.GetString("Res_On"), 14);
            }
            else
            {
                s += this.PadLeftSpace(ResManager.GetString("Res_Off"), 14);
            }
            // The measurement range is written as a plus/minus value, and only when
            // IsZCoefficientAvailable is true. The Z coefficient further down uses the same flag,
            // so both appear or neither does.
            if (measureStylusInfo.MeasStylusRadiusInfo.IsZCoefficientAvailable)
            {
                s += this.PadLeftSpace(ResManager.GetString("Res_MeasRange"), 20) + ": ";
                s += ResManager.GetString("Res_PlusMinus");
                s += ContAnaUnitTool.UMtoMMorInch(measureDataInfo.MeasRange).ToString(sMeasRangeFormat, DecimalSeparator.DefaultNumberFormat);
            }
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_ArmLength"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.ArmLength).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_ArmHeight"), 20) + ": ";
            // Arm height is the second item on its line, so it is left unpadded.
            s += ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.ArmHeigh).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_MeanValue"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.AvgWidth).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            if (measureStylusInfo.MeasStylusRadiusInfo.IsZCoefficientAvailable)
            {
                s += this.PadLeftSpace(ResManager.GetString("Res_VerticalSensibilityCoefficientK"), 20) + ": ";
                // ZCoefficient is a unitless factor. It is not unit-converted and is always
                // printed with exactly five decimals, for example 1.2 prints as "1.20000".
                s += measureStylusInfo.MeasStylusRadiusInfo.ZCoefficient.ToString(sZCoefficientFormat, DecimalSeparator.DefaultNumberFormat);
            }
            s += System.Environment.NewLine;
            // Stylus radii R1 to R10 are written in pairs, with the odd radius padded to 14
            // columns and the even radius ending the line. R11 is written alone on the last line.
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR1"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR1).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR2"), 20) + ": ";
            s += ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR2).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR3"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR3).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR4"), 20) + ": ";
            s += ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR4).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR5"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR5).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR6"), 20) + ": ";
            s += ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR6).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR7"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR7).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR8"), 20) + ": ";
            s += ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR8).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR9"), 20) + ": ";
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR9).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR10"), 20) + ": ";
            s += ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR10).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR11"), 20) + ": ";
            // R11 is padded to 14 columns even though nothing follows it on its line.
            s += this.PadLeftSpace(ContAnaUnitTool.UMtoMMorInch(measureStylusInfo.MeasStylusRadiusInfo.StylusRadiusR11).ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat), 14);
            s += System.Environment.NewLine;
            return s;
        }

        /// <summary>
        /// 測定条件情報データ(理想形状データ用)文字列の作成
        /// </summary>
        /// <param name="oNomData">理想形状データ</param>
        /// <returns>測定条件情報データ文字列</returns>
        private string MakeMeasureDataInfoNomData(AbstractNominalData oNomData)
        {
            // The layout mirrors MakeMeasureDataInfoFormData, but apart from the measurement date,
            // nominal data supplies no measurement conditions. Every condition is therefore a
            // fixed resource label or a zero value.
            String s = string.Empty;
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureDate"), 20) + ": ";
            s += this.PadLeftSpace(oNomData.MeasDate.ToShortDateString(), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureTime"), 20) + ": ";
            s += oNomData.MeasDate.ToLongTimeString();
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_MachineName"), 20) + ": ";
            // The machine name is a fixed resource entry rather than a value taken from the data.
            s += this.PadLeftSpace(ResManager.GetString("Res_MachineName_Etc"), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_SamplingMethod"), 20) + ": ";
            // Sampling is always reported as X-axis constant for nominal data.
            s += ResManager.GetString("Res_AxisXConstancy");

            s += System.Environment.NewLine;

            String sMeasLenFormat;
            String sMeasPitchFormat;
            String sMeasSpeedFormat;
            // There is no measurement range format in this branch because the range and Z
            // coefficient lines are never written for nominal data.
            if (UnitManager.LengthUnit == E_LengthUnitType.MM)
            {
                sMeasLenFormat = sLengthMmFormat;
                sMeasPitchFormat = sMeasPitchMmFormat;
                sMeasSpeedFormat = sMeasSpeedMmFormat;
            }
            else 
            {
                sMeasLenFormat = sLengthInchFormat;
                sMeasPitchFormat = sMeasPitchInchFormat;
                sMeasSpeedFormat = sMeasSpeedInchFormat;
            }

            double dVal;
            String sVal;

            // The float literal 0.0f widens to double 0. With the formats above, zero prints as
            // "0.0mm" or "0.0inch".
            dVal = 0.0f;
            sVal = dVal.ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureLength"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);

            dVal = 0.0f;
            sVal = dVal.ToString(sMeasPitchFormat, DecimalSeparator.DefaultNumberFormat);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasurePitch"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += System.Environment.NewLine;

            dVal = 0.0f;
            sVal = dVal.ToString(sMeasSpeedFormat, DecimalSeparator.DefaultNumberFormat);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureSpeed"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeasureDirection"), 20) + ": ";
            // Direction, pickup direction, vibration and averaging are fixed to right, down, off
            // and off.
            s += ResManager.GetString("Res_DirectionRight");
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_PickupDirection"), 20) + ": ";
            s += this.PadLeftSpace(ResManager.GetString("Res_DirDown"), 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_Vibration"), 20) + ": ";
            s += ResManager.GetString("Res_Off");
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_AverageCalculation"), 20) + ": ";
            s += this.PadLeftSpace(ResManager.GetString("Res_Off"), 14);
            // The averaging line ends here with no second pair, unlike the form-data layout, where
            // the measurement range can follow it.
            s += System.Environment.NewLine;

            dVal = 0.0f;
            // sVal is reused unchanged for both arm length and arm height because both are zero in
            // the same length format.
            sVal = dVal.ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += this.PadLeftSpace(ResManager.GetString("Res_ArmLength"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_ArmHeight"), 20) + ": ";
            s += sVal;
            s += System.Environment.NewLine;

            dVal = 0.0f;
            sVal = dVal.ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += this.PadLeftSpace(ResManager.GetString("Res_MeanValue"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += System.Environment.NewLine;

            dVal = 0.0f;
            // One zero length string serves all eleven stylus radii, which are written in pairs
            // like the form-data layout.
            sVal = dVal.ToString(sMeasLenFormat, DecimalSeparator.DefaultNumberFormat);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR1"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR2"), 20) + ": ";
            s += sVal;
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR3"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR4"), 20) + ": ";
            s += sVal;
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR5"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR6"), 20) + ": ";
            s += sVal;
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR7"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR8"), 20) + ": ";
            s += sVal;
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR9"), 20) + ": ";
            s += this.PadLeftSpace(sVal, 14);
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR10"), 20) + ": ";
            s += sVal;
            s += System.Environment.NewLine;
            s += this.PadLeftSpace(ResManager.GetString("Res_StylusRadiusR11"), 20) + ": ";
            // R11 is unpadded here, while the form-data layout pads it to 14 columns, so the two
            // outputs can differ by trailing spaces on this line.
            s += sVal;
            s += System.Environment.NewLine;
            return s;
        }

        /// <summary>
        /// 補間方法文字列の作成
        /// </summary>
        /// <param name="eInterpolationType">補間方法</param>
        /// <returns>補間方法文字列</returns>
        public string Get_Interpolation(Calc.PointArrayData.Interpolation.E_InterpolationType eInterpolationType)
        {
            string s = string.Empty;
            // The switch maps the interpolation type to a localized label of the fixed axis or
            // quantity. ANGLE and ANGLE_SN share the angle-fixed label. LINE_XZ gets its own
            // XZ-auto label, and any other value, including values not listed here, is reported as
            // uninterpolated.
            switch (eInterpolationType)
            {
                case Calc.PointArrayData.Interpolation.E_InterpolationType.LINE: s = ResManager.GetString("Res_Xfixed"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.LINE_T: s = ResManager.GetString("Res_Zfixed"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.LINE_XZ: s = ResManager.GetString("Res_XZauto"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.ANGLE:
                case Calc.PointArrayData.Interpolation.E_InterpolationType.ANGLE_SN: s = ResManager.GetString("Res_Afixed"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.R: s = ResManager.GetString("Res_Rfixed"); break;
                default: s = ResManager.GetString("Res_Uninterpolated"); break;
            }
            return s;
        }

        /// <summary>
        /// 補間方法に応じたピッチ見出し文字列の作成
        /// </summary>
        /// <param name="eInterpolationType">補間方法</param>
        /// <returns>ピッチ見出し文字列</returns>
        public string Get_PitchResKey(Calc.PointArrayData.Interpolation.E_InterpolationType eInterpolationType)
        {
            string s = string.Empty;
            // The result is the resolved resource text, not a key. LINE_XZ and any unlisted type
            // fall to the default branch and return an empty string, so a caller gets no pitch
            // heading for them. ANGLE and ANGLE_SN both map to the angle pitch heading.
            switch (eInterpolationType)
            {
                case Calc.PointArrayData.Interpolation.E_InterpolationType.LINE: s = ResManager.GetString("Res_Xpitch"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.LINE_T: s = ResManager.GetString("Res_Zpitch"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.ANGLE:
                case Calc.PointArrayData.Interpolation.E_InterpolationType.ANGLE_SN: s = ResManager.GetString("Res_Apitch"); break;
                case Calc.PointArrayData.Interpolation.E_InterpolationType.R: s = ResManager.GetString("Res_Rpitch"); break;
                default: s = string.Empty; break;
            }
            return s;
        }
    }

}

/*
 * Reads a NOM text file into nominal data. Every line is trimmed and blank lines are dropped. The
 * first line must be "NOM", and a *HEAD block of KEY=VALUE lines runs up to the first *SEGMENT.
 * Each *SEGMENT is followed by its own KEY=VALUE lines, a *DATA line and then point lines.
 * ReadHeader picks millimeter or inch conversion and fills the date, time and comments.
 * ReadSegments reads every segment with that conversion and gathers all points into one array,
 * with each segment recording its index range. Replace parses into a fresh object and copies into
 * the target only after everything passes validation.
 */
using System.Collections.Generic;
using System.IO;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.UnitChanger;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir.CollationDirCond;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData
{
    /// <summary>
    /// 高精度形状測定名目値用の置換処理
    /// </summary>
    public class NomReplacement : AbstractNominalDataReplacement
    {
        /// <summary>
        /// 読み込みのフィルタ
        /// </summary>
        private IDialogFilter moFilter = new NomFilter();
        /// <summary>
        /// フィルタ
        /// </summary>
        public override IDialogFilter Filter
        {
            get
            {
                return moFilter;
            }
        }

        /// <summary>
        /// 置換
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <param name="oFormData">書き込むデータ</param>
        public override void Replace(string sFileName, IFormData oFormData)
        {
            // Parsing goes into this separate object, so any exception before the copy below
            // leaves the target's segments, date, time, comments and points as they were.
            NominalData oReadData = new NominalData();

            //置換を行う
            NominalData oData = (NominalData)oFormData;
            try
            {
                using (StreamReader oreader = FileOpen.OpenReadText(sFileName))
                {
                    //Nomファイル読み込み
                    FromStream(oreader, oReadData);
                }

                // E0118510 is raised after parsing has succeeded but before the target is changed.
                if (!FormDataContAna.CheckEffectivePointList(oReadData.PointList))
                {
                    throw new TimsErrorException("E0118510");
                }

                // Segments are replaced, not merged: the target list is cleared and refilled with
                // the parsed segment objects.
                oData.Segments.Clear();
                foreach (NominalDataSegment oSegment in oReadData.Segments)
                {
                    oData.Segments.Add(oSegment);
                }

                oData.Date = oReadData.Date;
                oData.Time = oReadData.Time;
                oData.MeasureComments.Copy(oReadData.MeasureComments);
                oData.PointData = oReadData.PointData;
            }
            catch (TimsOpenException ex)
            {
                // A TimsOpenException from this block is rewrapped as E0000038 and carries its
                // message. Other exceptions, including the TimsErrorException codes raised while
                // parsing, pass through unchanged.
                throw new TimsErrorException("E0000038", ex, ex.Message);
            }
        }

        /// <summary>
        /// StreamReaderからデータを読み込む
        /// </summary>
        /// <param name="oReader">読み込むファイル</param>
        /// <param name="oNominalData">格納する名目値データ</param>
        public void FromStream(StreamReader oReader, AbstractNominalData oNominalData)
        {
            //データを全て読み込みデータの入った文字列を作る
            List<string> oAllLines = new List<string>();
            // Every line is trimmed and blank lines are dropped, so the line indexes used later
            // count only non-blank lines.
            while (!oReader.EndOfStream)
            {
                string sLine = oReader.ReadLine().Trim();
                if (sLine.Length == 0)
                {
                    continue;
                }
                oAllLines.Add(sLine);
            }
            // The reader is closed here, so it cannot be read after this call.
            oReader.Close();

            if (oAllLines.Count == 0)
            {
                //空
                throw new TimsErrorException("E0121200");
            }

            string[] oStrings = oAllLines.ToArray();

            //ヘッダはNOMか
            if (!this.CheckFilePrefix(oStrings[0]))
            {
                throw new TimsErrorException("E0121200");
            }

            // The header must be read first because ReadSegments applies the unit changer it
            // returns to every limit, band and point value.
            IFileImportUnitChanger oUnitChanger = ReadHeader(oStrings, oNominalData);         
            oNominalData.PointData = this.ReadSegments(oStrings, oUnitChanger, oNominalData.Segments);
        }

        /// <summary>
        /// StreamReaderからデータを読み込む
        /// </summary>
        /// <param name="oReader">読み込むファイル</param>
        /// <param name="oSegments">格納するセグメント</param>
        public PFEvalPointArray2d FromStream(StreamReader oReader, List<NominalDataSegment> oSegments)
        {
            //データを全て読み込みデータの入った文字列を作る
            List<string> oAllLines = new List<string>();
            while (!oReader.EndOfStream)
            {
                string sLine = oReader.ReadLine().Trim();
                if (sLine.Length == 0)
                {
                    continue;
                }
                oAllLines.Add(sLine);
            }
            oReader.Close();

            if (oAllLines.Count == 0)
            {
                //空
                throw new TimsErrorException("E0121200");
            }

            string[] oStrings = oAllLines.ToArray();

            // This overload skips the NOM line check and the header, and always treats values as
            // millimeters. It fills the given segment list and returns the point array.
            IFileImportUnitChanger oUnitChanger =  new MillimeterUnitChanger();
            return this.ReadSegments(oStrings, oUnitChanger, oSegments);
        }

        /// <summary>
        /// ポイント、セグメントの読み込みを行う
        /// </summary>
        /// <param name="oStrings">読み込む文字列</param>
        /// <param name="oUnitChanger">単位系の指定は共有しない。各ファイルで指定する</param>
        /// <param name="oResultSegments">結果格納するセグメント</param>
        /// <returns>成功時、読み込んだポイントの配列</returns>
        private PFEvalPointArray2d ReadSegments(string[] oStrings, IFileImportUnitChanger oUnitChanger, List<NominalDataSegment> oResultSegments)
        {
            // The buffer is sized for the most points allowed across all segments together, and it
            // is trimmed to the used part at the end.
            const int nMaxSize = 300000;
            PFEvalPointArray2d oPointList = new PFEvalPointArray2d(nMaxSize);
            // This holds the number of points copied so far, which is also the buffer index where
            // the next segment starts.
            int ExpirationCount = 0;
            List<NominalDataSegment> oSegments = new List<NominalDataSegment>();

            ///セグメントのタイトルを探す
            int iPos1 = this.FindBlock(oStrings, "*SEGMENT", 0);
            while (iPos1 != -1)
            {
                //データを探す
                int iPos2 = this.FindBlock(oStrings, "*DATA", iPos1);
                if (iPos2 == -1)
                {
                    throw new TimsErrorException("E0121200");
                }

                //セグメントを読みこむ
                NominalDataSegment oNewSegment = this.ReadSegment_sub(oStrings, iPos1, iPos2, oUnitChanger);

                //次のSEGMENTを調べる
                iPos1 = this.FindBlock(oStrings, "*SEGMENT", iPos2);

                //ポイントを読み込む
                int iPointStart = iPos2 + 1;
                int iPointEnd = iPos1;
                if (iPointEnd == -1)
                {
                    iPointEnd = oStrings.Length;
                }

                PointDataParser oPointData = new PointDataParser();
                for (int ii = iPointStart; ii < iPointEnd; ++ii)
                {
                    oPointData.Add(oStrings[ii], oUnitChanger);
                }

                // Only lines the parser kept count here, so a block of ten lines with just three
                // marked "0" still raises E0121203.
                if (oPointData.Count < 4)
                {
                    throw new TimsErrorException("E0121203");
                }
                //ここで計測ポイントの最大点を超えるかどうか判定
                if (oPointData.Count + ExpirationCount > nMaxSize)
                {
                    throw new TimsErrorException("E0118504");
                }

             
                //ポイントデータをImportmanipulayにコピー
                oNewSegment.StartIndex = ExpirationCount;
                int jj;
                for (jj = 0; jj < oPointData.Count; ++jj)
                {
                    oPointList[ExpirationCount + jj] = oPointData.Point(jj);
                }

                ExpirationCount += jj;
                oNewSegment.EndIndex = ExpirationCount - 1;
            
                //セグメントを追加
                oSegments.Add(oNewSegment);
            }


            // A file without any *SEGMENT line reaches this point with zero segments and raises
            // E0121201, as does a file with more than 75000 segments.
            if (oSegments.Count < 1 || oSegments.Count > 75000)
            {
                throw new TimsErrorException("E0121201");
            }

            oResultSegments.Clear();
            oResultSegments.AddRange(oSegments);

            PFEvalPointArray2d oReadData = PFEvalPointArray2d.PointFromTo(oPointList, 0, ExpirationCount - 1);
            // Each segment has at least 4 points, so this check rejects only a file with a single
            // 4-point segment, raising E0118505.
            if (oReadData.Length() < 5)
            {
                throw new TimsErrorException("E0118505");
            }

            return oReadData;
        }

        /// <summary>
        /// ブロック１つ分
        /// </summary>
        /// <param name="oStrings">データの入ったコレクション</param>
        /// <param name="iSegmentStart">セグメントの開始</param>
        /// <param name="iSegmentEnd">セグメントの終了</param>
        /// <param name="oUnitChanger">単位系の指定は共有しない。各ファイルで指定する</param>
        private NominalDataSegment ReadSegment_sub(string[] oStrings, int iSegmentStart, int iSegmentEnd, IFileImportUnitChanger oUnitChanger)
        {
            NominalDataSegment oNewSegment = new NominalDataSegment();

            //文字列を辞書に格納する
            NomFileDictionaryData oDictionary = new NomFileDictionaryData();
            // Keys come from the lines strictly between the *SEGMENT and *DATA lines.
            oDictionary.Add(oStrings, iSegmentStart + 1, iSegmentEnd);

            //データを読み込み
            oNewSegment.IsContinuous = oDictionary.GetBool("CONT");
            try
            {
                // A CheckValueException thrown while storing the DIRC value is rewrapped as
                // E0121202. A missing or non-integer DIRC keeps the dictionary's own error code.
                oNewSegment.CollationCond.CollationDirCond.CheckType.Data
                    = (E_CollationDirType)oDictionary.GetInt("DIRC");
            }
            catch (Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckValueException ex)
            {
                throw new TimsErrorException("E0121202", ex);
            }
            
            // The unit changer converts the limits first, so the ±9999999.9999 range applies to
            // the converted values.
            double dULimit = oUnitChanger.UnitChange(oDictionary.GetDouble("ULMT"));
            double dLLimit = oUnitChanger.UnitChange(oDictionary.GetDouble("LLMT"));
            if (dULimit > 9999999.9999 || dULimit < -9999999.9999)
            {
                throw new TimsErrorException("E0121202");
            }

            if (dLLimit > 9999999.9999 || dLLimit < -9999999.9999)
            {
                throw new TimsErrorException("E0121202");
            }

            // The upper limit must be strictly greater than the lower one, and
            // JudgeConstant.IsEqual also rejects values it treats as equal. For example, ULMT 0.5
            // with LLMT -0.5 passes, while 0.5 with 0.5 raises E0121202.
            if (dULimit < dLLimit || JudgeConstant.IsEqual(dLLimit, dULimit))
            {
                throw new TimsErrorException("E0121202");
            }
            oNewSegment.CollationCond.CollationDirCond.Upper = dULimit;
            oNewSegment.CollationCond.CollationDirCond.Lower = dLLimit;

            double dBand = oUnitChanger.UnitChange(oDictionary.GetDouble("BAND"));
            // The converted band must lie between 0.0000001 and 9999999.9999, so a band of zero or
            // a negative band raises E0121202.
            if (dBand > 9999999.9999 || dBand < 0.0000001)
            {
                throw new TimsErrorException("E0121202");
            }
            oNewSegment.CollationCond.CollationDirCond.EffectRange = dBand;

            return oNewSegment;
        }

        /// <summary>
        /// ヘッダーについての名目値の読み込みと格納
        /// </summary>
        /// <param name="oStrings">データ全体が含まれる文字列</param>
        /// <param name="oFormData">名目値データの格納先</param>
        /// <returns>測定値が従う単位系</returns>
        private IFileImportUnitChanger ReadHeader(string[] oStrings, AbstractNominalData oFormData)
        {
            //ヘッダの格納先を確認する
            int iPos1;
            int iPos2;

            //ファイルの有効行インデックスは0を含む
            NomFileDictionaryData oDictionary = new NomFileDictionaryData();

            //ヘッダを読む
            iPos1 = this.FindBlock(oStrings, "*HEAD", 0) + 1;
            // The header keys are read from the line after "*HEAD" up to, but not including, the
            // "*SEGMENT" line.
            iPos2 = this.FindBlock(oStrings, "*SEGMENT", 0);
            oDictionary.Add(oStrings, iPos1, iPos2);

            // UNIT 0 selects millimeters and UNIT 1 selects inches; any other value fails in
            // GetBool.
            bool bUnit = oDictionary.GetBool("UNIT");
            IFileImportUnitChanger oUnitChanger;
            if (bUnit == false)
            {
                oUnitChanger = new MillimeterUnitChanger();
            }
            else
            {
                oUnitChanger = new InchUnitChanger();
            }

            oFormData.Date = oDictionary.GetDate("DATE");
            oFormData.Time = oDictionary.GetTime("TIME");

            // The first five comment entries are required: TITLE1 to TITLE5 and WORK, MODEL,
            // COMMENT1, COMMENT2 and PERSON each raise E0121200 when missing.
            MeasureComment oMeasureComment = new MeasureComment();
            oMeasureComment.List[0].Title = oDictionary.GetString("TITLE1");
            oMeasureComment.List[1].Title = oDictionary.GetString("TITLE2");
            oMeasureComment.List[2].Title = oDictionary.GetString("TITLE3");
            oMeasureComment.List[3].Title = oDictionary.GetString("TITLE4");
            oMeasureComment.List[4].Title = oDictionary.GetString("TITLE5");

            oMeasureComment.List[0].CommentValue = oDictionary.GetString("WORK");
            oMeasureComment.List[1].CommentValue = oDictionary.GetString("MODEL");
            oMeasureComment.List[2].CommentValue = oDictionary.GetString("COMMENT1");
            oMeasureComment.List[3].CommentValue = oDictionary.GetString("COMMENT2");
            oMeasureComment.List[4].CommentValue = oDictionary.GetString("PERSON");

            const int nStandardCommentCount = 5;
            const int nMaxCommentCount = 30;
            // Entries 6 to 30 are optional. For ii = 5 the keys are TITLE6 and COMMENT6, and a
            // missing COMMENTn becomes an empty string.
            for (int ii = nStandardCommentCount; ii < nMaxCommentCount; ++ii)
            {
                string sStr = System.Convert.ToString(ii + 1);
                string sTitle = "TITLE" + sStr;
                string sData = "COMMENT" + sStr;

                if (oDictionary.CheckStringOptionData(sTitle))
                {
                    //保存されていなかったら名前を変更しない
                    oMeasureComment.List[ii].Title = oDictionary.GetStringOptionData(sTitle);
                }

                oMeasureComment.List[ii].CommentValue = oDictionary.GetStringOptionData(sData);
            }

            // OUTPUT1 to OUTPUT30 default to true when absent, but each must be 0 or 1 when
            // present.
            for (int ii = 0; ii < nMaxCommentCount; ++ii)
            {
                string sStr = System.Convert.ToString(ii + 1);
                string sOut = "OUTPUT" + sStr;

                oMeasureComment.List[ii].IsOutputQDas = oDictionary.GetBoolDefaultTrue(sOut);
            }
            oMeasureComment.LotNumber = oDictionary.GetString("LOT");
            // When the target has no comment object, the header is still validated but the
            // comments read are dropped.
            if (oFormData.MeasureComments != null)
            {
                oFormData.MeasureComments.Copy(oMeasureComment);
            }

            return oUnitChanger;
        }

        /// <summary>
        /// 指定したブロックの位置を探す
        /// </summary>
        /// <param name="oStrings">探す元のデータ列</param>
        /// <param name="sBlockPrefix">探すブロック名</param>
        /// <param name="iStartIndex">検索する開始位置</param>
        /// <returns>成功時ブロックの位置、失敗時－１</returns>
        private int FindBlock(string[] oStrings, string sBlockPrefix, int iStartIndex)
        {
            
            // A line matches only when its trimmed text equals the block name exactly, so
            // "*SEGMENT 1" or "*segment" is not found. The first match at or after iStartIndex is
            // returned.
            for (int ii = iStartIndex; ii < oStrings.Length; ++ii)
            {
                string sProfile = oStrings[ii].Trim();
                if (sProfile.Length > 0)
                {
                    //見つかったか
                    if (sProfile == sBlockPrefix)
                    {
                        return ii;
                    }
                }
            }

            ////見つからなかった時
            return -1;
        }

        /// <summary>
        /// ヘッダーが「NOM」かを確認する
        /// </summary>
        /// <returns>正しい場合true</returns>
        private bool CheckFilePrefix(string sString)
        {
            string sProfile = sString;
            if (sProfile != "NOM")
            {
                return false;
            }

            return true;
        }
    }
}

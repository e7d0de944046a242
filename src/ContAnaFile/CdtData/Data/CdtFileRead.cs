/*
 * Decodes a binary .cdt file into a CdtFileData object. CdtRead opens the file and calls six
 * section readers in a fixed order, each of which seeks to its own absolute offset and writes into
 * the shared moCdtFileData. The header reader sets Version, and the later readers use it to choose
 * the comment count, whether discontinuity data exists, and where the point data starts. Each
 * section wraps unexpected failures in a TimsErrorException with its own code, and the readers
 * that throw specific codes pass them through unchanged.
 */
using System;
using System.IO;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data
{
    /// <summary>
    /// .cdtファイルの読み込みを行う
    /// </summary>
    public class CdtFileRead
    {
        /// <summary>
        /// Absolute byte offsets of each section. For example, the 11 comment strings of 40 bytes
        /// start at 23 and end at 463, well before the stylus block at 756.
        /// </summary>
        private const int BaseOffsetHeader = 0;
        private const int BaseOffsetComment = 23;
        private const int BaseOffsetStylus = 756;
        private const int BaseOffsetMeasCond = 920;
        private const int BaseOffsetMeasInfo = 984;
        private const int BaseOffsetMeasData = 1784;
        /// <summary>
        /// V100 files have no discontinuity list, and their point data starts at this earlier
        /// offset.
        /// </summary>
        private const int BaseOffsetMeasDataVer100 = 1140;

        private const string CdtSignature = "CDT";
        /// <summary>
        /// Expected centres and half-widths for the stylus checks. A value passes when its absolute
        /// distance from the centre is at most the width, so PinS must lie between 20 and 30.
        /// </summary>
        private const double LV2S3000 = 1.4;
        private const double LV2S3000WIDTH = 5.0;
        private const double LH2S3000 = 25;
        private const double LH2S3000WIDTH = 5.0;

        private const double LV2S5000 = 0;
        private const double LV2S5000WIDTH = 5.0;
        private const double LH2S5000 = 25.0;
        private const double LH2S5000WIDTH = 5.0;

        /// <summary>
        /// Created once per reader, so repeated CdtRead calls on one instance overwrite and return
        /// the same object.
        /// </summary>
        private CdtFileData moCdtFileData;

        /// <summary>
        /// constructer
        /// </summary>
        public CdtFileRead()
        {
            moCdtFileData = new CdtFileData();
        }

        /// <summary>
        /// CDTファイルリード
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <returns>CDTファイル情報</returns>
        public CdtFileData CdtRead(string sFileName)
        {
            try
            {
                using (BinaryReader oReader = FileOpen.OpenReadBinary(sFileName))
                {
                    // The order matters: the header must run first, because the info and data
                    // readers branch on the Version it stores.
                    HederStream(oReader);
                    CommentStream(oReader);
                    StylusStream(oReader);
                    MeasCondStream(oReader);
                    MeasInfoStream(oReader);
                    MeasDataStream(oReader);
                }
            }
            catch (TimsOpenException ex)
            {
                // Only open failures are translated here. TimsErrorException codes raised by the
                // section readers propagate to the caller as they are.
                throw new TimsErrorException("E0230004", ex, ex.Message);
            }

            return moCdtFileData;
        }

        /// <summary>
        /// method HederStream
        /// Header部データを取得
        /// </summary>
        /// <param name="oReader">データストリーム</param>
        /// <exception cref="TimsErrorException">Header部の取得に失敗</exception>
        /// <falut cause="ファイルストリーム異常">Header部シグネチャ異常</falut>
        /// <fault cause="ファイル形式異常">Header部のバージョン番号異常</fault>
        private void HederStream(BinaryReader oReader)
        {
            try
            {
                oReader.BaseStream.Position = BaseOffsetHeader;

                // The first three characters must equal "CDT", otherwise the read stops with
                // E0121061 before any other field is read.
                moCdtFileData.Signature = new string(oReader.ReadChars(3));

                if (moCdtFileData.Signature != CdtSignature)
                {
                    throw new TimsErrorException("E0121061");
                }

                // The version is a 2-byte integer. For example, 101 and 200 both map to V200, and
                // any value other than 100, 101, 200 or 201 is rejected with E0121062.
                switch (oReader.ReadInt16())
                {
                    case 100: moCdtFileData.Version = E_FileVersion.V100; break;
                    case 101:
                    case 200: moCdtFileData.Version = E_FileVersion.V200; break;
                    case 201: moCdtFileData.Version = E_FileVersion.V201; break;
                    default: throw new TimsErrorException("E0121062");
                }

                DateTime dateTime;
                // 10 bytes of date text and 8 bytes of time text are joined with a space, and
                // together with the signature and version they reach the comment offset 23.
                string sTemp = ResManager.GetEncoding.GetString(oReader.ReadBytes(10)) + " " +
                                ResManager.GetEncoding.GetString(oReader.ReadBytes(8));

                // The parse uses the current culture, and text it cannot parse falls back to the
                // current time rather than failing the read.
                if (DateTime.TryParse(sTemp, out dateTime))
                {
                    moCdtFileData.MeasureDateTime = dateTime;
                }
                else
                {
                    moCdtFileData.MeasureDateTime = DateTime.Now;
                }
            }
            catch (TimsErrorException)
            {
                // Rethrowing here keeps the specific signature and version codes from being
                // wrapped into the generic E0121060 by the next catch.
                throw;
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0121060", ex);
            }
        }

        /// <summary>
        /// データを文字列に変換
        /// </summary>
        /// <param name="oReadBytes">バイトデータ</param>
        /// <returns>文字列データ</returns>
        private string ByteReadToString(byte[] oReadBytes)
        {
            // The text is cut at the first NUL character. For example, "ABC" followed by 37 NUL
            // bytes gives "ABC", and a field that is all NUL bytes gives an empty string.
            string[] sTemp = ResManager.GetEncoding.GetString(oReadBytes).Split((char)'\0');
            return sTemp[0];
        }

        /// <summary>
        /// method CommentStream
        /// コメント部データを取得
        /// </summary>
        /// <param name="oReader">データストリーム</param>
        /// <exception>コメント部の取得に失敗</exception>
        private void CommentStream(BinaryReader oReader)
        {
            try
            {
                oReader.BaseStream.Position = BaseOffsetComment;
                // The lists are cleared first, so a reused reader does not append to the comments
                // from an earlier file.
                moCdtFileData.CommentTitle.Clear();
                moCdtFileData.CommentData.Clear();

                for (int iLoop = 0; iLoop < 5; iLoop++)
                {
                    moCdtFileData.CommentTitle.Add(ByteReadToString(oReader.ReadBytes(40)));
                }
                for (int iLoop = 0; iLoop < 5; iLoop++)
                {
                    moCdtFileData.CommentData.Add(ByteReadToString(oReader.ReadBytes(40)));
                }

                // The lot number is a further 40-byte field directly after the 10 comment strings.
                moCdtFileData.LotNumber = ByteReadToString(oReader.ReadBytes(40));
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0121050", ex);
            }
        }

        /// <summary>
        /// method StylusStream
        /// スタイラス部データを取得
        /// </summary>
        /// <param name="oReader">データストリーム</param>
        /// <exception cref="TimsErrorException">スタイラス部の取得に失敗</exception>
        /// <falut cause="ファイル形式異常">スタイラス部のデータ異常</falut>
        private void StylusStream(BinaryReader oReader)
        {
            try
            {
                oReader.BaseStream.Position = BaseOffsetStylus;

                moCdtFileData.DetectionType = oReader.ReadInt16();
                moCdtFileData.DetectionDirection = oReader.ReadInt16();
                moCdtFileData.PinLH = oReader.ReadDouble();
                moCdtFileData.PinLV = oReader.ReadDouble();
                moCdtFileData.XScaleCorrect = oReader.ReadDouble();
                moCdtFileData.PinRadiusCorrect = oReader.ReadDouble();

                // After the two Int16 values and four doubles, exactly 11 radius doubles follow in
                // sequence.
                moCdtFileData.PinRadius.Clear();
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());
                moCdtFileData.PinRadius.Add(oReader.ReadDouble());

                moCdtFileData.PinK = oReader.ReadDouble();
                moCdtFileData.PinLv2 = oReader.ReadDouble();
                moCdtFileData.PinS = oReader.ReadDouble();

                // Range checks run only for detector types 4 and 17. Any other type is accepted
                // without checking.
                if (moCdtFileData.DetectionType == 4)
                {
                    // For type 4, PinLv2 must lie within 1.4 ± 5, that is from -3.6 to 6.4. For
                    // example, 7.0 gives a distance of 5.6 and raises E0121063.
                    if (Math.Abs(moCdtFileData.PinLv2 - LV2S3000) > LV2S3000WIDTH)
                    {
                        throw new TimsErrorException("E0121063");
                    }
                    if (Math.Abs(moCdtFileData.PinS - LH2S3000) > LH2S3000WIDTH)
                    {
                        oReader.BaseStream.Position -= 7;
                        moCdtFileData.PinS = oReader.ReadDouble();
                        if (Math.Abs(moCdtFileData.PinS - LH2S3000) > LH2S3000WIDTH)
                        {
                            throw new TimsErrorException("E0121064");
                        }
                    }
                }
                // For type 17, PinLv2 must lie within -5 to 5, and PinS within 20 to 30. This type
                // has no re-read step.
                if (moCdtFileData.DetectionType == 17)
                {
                    if (Math.Abs(moCdtFileData.PinLv2 - LV2S5000) > LV2S5000WIDTH)
                    {
                        throw new TimsErrorException("E0121063");
                    }
                    if (Math.Abs(moCdtFileData.PinS - LH2S5000) > LH2S5000WIDTH)
                    {
                        throw new TimsErrorException("E0121064");
                    }
                }
            }
            catch (TimsErrorException)
            {
                // The range-check codes E0121063 and E0121064 pass through unchanged, and only
                // other failures become E0121060.
                throw;
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0121060", ex);
            }
        }

        /// <summary>
        /// method MeasCondStream
        /// 測定条件部データを取得
        /// </summary>
        /// <param name="oReader">データストリーム</param>
        /// <exception cref="TimsErrorException">測定条件部の取得に失敗</exception>
        private void MeasCondStream(BinaryReader oReader)
        {
            try
            {
                // Three doubles followed by five Int16 values, 34 bytes in all.
                oReader.BaseStream.Position = BaseOffsetMeasCond;

                moCdtFileData.MeasureLength = oReader.ReadDouble();
                moCdtFileData.MeasurePitch = oReader.ReadDouble();
                moCdtFileData.MeasureSpeed = oReader.ReadDouble();
                moCdtFileData.MeasureMode = oReader.ReadInt16();
                moCdtFileData.MeasureDirection = oReader.ReadInt16();
                moCdtFileData.AverageSpeed = oReader.ReadInt16();
                moCdtFileData.Vibration = oReader.ReadInt16();
                moCdtFileData.MeasureRange = oReader.ReadInt16();
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0121060", ex);
            }
        }

        /// <summary>
        /// method MeasInfoStream
        /// 測定情報部データを取得
        /// </summary>
        /// <param name="oReader">データストリーム</param>
        /// <exception cref="TimsErrorException">測定情報部の取得に失敗</exception>
        /// <fault cause="ファイル形式異常">測定情報部のデータサイズが不正</fault>
        private void MeasInfoStream(System.IO.BinaryReader oReader)
        {
            try
            {
                oReader.BaseStream.Position = BaseOffsetMeasInfo;

                // The point count comes first, followed by 12 doubles: the scales, two origin
                // points, the correction vector, and the min and max values.
                moCdtFileData.PointsCount = oReader.ReadInt32();
                moCdtFileData.XScale = oReader.ReadDouble();
                moCdtFileData.ZScale = oReader.ReadDouble();
                moCdtFileData.OriginPoint1.X = oReader.ReadDouble();
                moCdtFileData.OriginPoint1.Z = oReader.ReadDouble();
                moCdtFileData.OriginPoint2.X = oReader.ReadDouble();
                moCdtFileData.OriginPoint2.Z = oReader.ReadDouble();
                moCdtFileData.OriginVector2.X = oReader.ReadDouble();
                moCdtFileData.OriginVector2.Z = oReader.ReadDouble();
                moCdtFileData.MinXValue = oReader.ReadDouble();
                moCdtFileData.MinZValue = oReader.ReadDouble();
                moCdtFileData.MaxXValue = oReader.ReadDouble();
                moCdtFileData.MaxZValue = oReader.ReadDouble();

                // CDT Ver2.01の場合、コメント30行
                if (moCdtFileData.Version == E_FileVersion.V201)
                {
                    // In V201 files the 30-entry comment lists replace the 5 entries read earlier
                    // by CommentStream.
                    moCdtFileData.CommentTitle.Clear();
                    moCdtFileData.CommentData.Clear();

                    for (int iLoop = 0; iLoop < 30; iLoop++)
                    {
                        moCdtFileData.CommentTitle.Add(ByteReadToString(oReader.ReadBytes(40)));
                    }
                    for (int iLoop = 0; iLoop < 30; iLoop++)
                    {
                        moCdtFileData.CommentData.Add(ByteReadToString(oReader.ReadBytes(40)));
                    }

                    // The 60 strings of 40 bytes end at offset 3484, and the read then jumps to
                    // this fixed offset, where the V201 discontinuity list is read.
                    oReader.BaseStream.Position = 3694;
                }

                // Both V200 and V201 files read the discontinuity list, and V100 files skip it.
                if (moCdtFileData.Version != E_FileVersion.V100)
                {
                    moCdtFileData.Discontinius.Clear();
                    // The loop runs to Capacity, which is 100, so it reads 100 Int32 values even
                    // though Count is 0 after Clear.
                    for (int iLoop = 0; iLoop < moCdtFileData.Discontinius.Capacity; iLoop++)
                    {
                        moCdtFileData.Discontinius.Add(oReader.ReadInt32());
                    }
                }
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0121060", ex);
            }
        }

        /// <summary>
        /// method MeasDataStream
        /// 測定データ部データを取得
        /// </summary>
        /// <param name="oReader">データストリーム</param>
        /// <exception cref="TimsErrorException">測定データ部の取得に失敗</exception>
        /// <fault cause="ファイル形式異常">測定情報部のデータサイズが不正</fault>
        private void MeasDataStream(BinaryReader oReader)
        {
            try
            {
                // The start of the point data depends on the version: V201 uses a fixed later
                // offset, V100 uses BaseOffsetMeasDataVer100, and V200 uses BaseOffsetMeasData.
                if (moCdtFileData.Version == E_FileVersion.V201)
                {
                    oReader.BaseStream.Position = 4394;
                }
                else if (moCdtFileData.Version == E_FileVersion.V100)
                {
                    oReader.BaseStream.Position = BaseOffsetMeasDataVer100;
                }
                else
                {
                    oReader.BaseStream.Position = BaseOffsetMeasData;
                }

                int iCnt = 0;
                Brasanor.Selrazo.Calc2d.Element.PointArray2dMaker oPointBuilder = new Brasanor.Selrazo.Calc2d.Element.PointArray2dMaker();
                // Each point takes two Int32 values, 8 bytes. For example, a count of 500 reads
                // 4000 bytes, and running past the end of the file raises an exception that is
                // reported as E0121060.
                for (iCnt = 0; iCnt < moCdtFileData.PointsCount; iCnt++)
                {
                    Brasanor.Selrazo.Calc2d.Element.Point2d oPoint = new Brasanor.Selrazo.Calc2d.Element.Point2d(oReader.ReadInt32(), oReader.ReadInt32());
                    oPointBuilder.Add(oPoint);
                }
                if (iCnt > moCdtFileData.PointsCount)
                {
                    throw new TimsErrorException("E0121064");
                }

                // The builder's array is stored only after every point has been read, so a failed
                // read leaves PointArray2d as it was.
                moCdtFileData.PointArray2d = oPointBuilder.PointsArray();
            }
            catch (TimsErrorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0121060", ex);
            }
        }
    }
}

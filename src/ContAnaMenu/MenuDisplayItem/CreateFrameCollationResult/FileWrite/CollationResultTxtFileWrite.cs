/*
 * Writes a collation-result frame to a delimited text file. Write casts the frame, opens a
 * DelimiterWriter with the configured delimiter and runs WriteData inside a using block. WriteData
 * writes one heading line from LstDocumentColumn, then for each record a line with its kind and
 * status, then one line per body row. The body cells follow the same column flags and order as the
 * heading.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.IO.DelimiterFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FileWriter;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FileWrite
{
    /// <summary>
    /// 照合結果 Txtファイル化クラス
    /// </summary>
    public class CollationResultTxtFileWrite : IFrameWriter
    {
        /// <summary>
        /// File dialog filter built once from the description key and extension given to the
        /// constructor.
        /// </summary>
        readonly IDialogFilter moTxtFilter;
        string msDelimit;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sDelimit">区切り文字</param>
        /// <param name="sDescriptionResKey">説明キー</param>
        /// <param name="sExtension">拡張子</param>
        public CollationResultTxtFileWrite(string sDelimit, string sDescriptionResKey, string sExtension)
        {
            moTxtFilter = new ContAnaFrameWriterFilter(sDescriptionResKey, sExtension);
            // Used for every file this instance writes.
            msDelimit = sDelimit;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 区切り文字プロパティ
        /// </summary>
        public string Delimit
        {
            get 
            {
                return msDelimit;
            }
        }

        /// <summary>
        /// ファイルフィルタプロパティ
        /// </summary>
        public IDialogFilter Filter
        {
            get 
            {
                return moTxtFilter;
            }
        }

        /// <summary>
        /// ファイル判別名プロパティ
        /// </summary>
        public string FileDistinctionName
        {
            get
            {
                // Always empty.
                return string.Empty;
            }
        }

        #endregion

        #region インターフェイスメソッド

        /// <summary>
        /// 照合結果Txtファイル作成
        /// </summary>
        /// <param name="sFileName">出力先ファイル名</param>
        /// <param name="oFrame">照合結果の枠クラス</param>
        /// <exception cref="TimsException">ファイル名が使用可能な文字以外が含まれている</exception>
        /// <exception cref="CncBatchSaveException">枠dataのファイル化に失敗しました</exception>
        public void Write(string sFileName, Frame oFrame)
        {
            // The cast is outside the try block, so a frame of another type fails with
            // InvalidCastException and is not wrapped in CncBatchSaveException.
            var oRecordFrame = (FrameCollationResult)oFrame;

            try
            {
                // The using block disposes the writer even when WriteData throws, before either
                // catch runs.
                using (DelimiterWriter oDelimitWriter = DelimiterWriter.NewWriter(sFileName, msDelimit))
                {
                    WriteData(oRecordFrame, oDelimitWriter);
                }
            }
            catch (TimsException)
            {
                // TimsException is passed on unchanged. Every other exception becomes
                // CncBatchSaveException with code E0120950, carrying the original as inner
                // exception.
                throw;
            }
            catch (Exception ex)
            {
                throw new CncBatchSaveException("E0120950", ex);
            }
        }

        /// <summary>
        /// Txtファイルデータ
        /// </summary>
        /// <param name="oFrame">照合結果枠</param>
        /// <param name="oWriter">デリミタライター</param>
        public static void WriteData(FrameCollationResult oFrame, DelimiterWriter oWriter)
        {
            foreach ( string sDocumColumn in oFrame.CondDrawCollationResult.ColumnCollationResult.LstDocumentColumn())
            {
                oWriter.Add(sDocumColumn);
            }
            // Ends the heading line. If every column flag is off, this line has no cells.
            oWriter.NewLine();

            foreach (var oResult in oFrame.CondDrawCollationResult.LstCollationResult)
            {
                // Record lines always have exactly two cells, kind and status, whatever the column
                // flags are.
                oWriter.Write1Line(new string[] { oResult.CalcKind, oResult.Status });

                foreach (var oResultBody in oResult.LstCollationResultBody)
                {
                    // The leading empty cell sits under the kind heading, so body values line up
                    // with the heading line; like that heading, it is left out when kind is hidden.
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsCalcKind)
                    {
                        oWriter.Add(string.Empty);
                    }
                    // The status cell follows the kind filler, matching the judge-item heading
                    // that LstDocumentColumn puts second.
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsStatusDisplay)
                    {
                        oWriter.Add(oResultBody.Status);
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsSymbolDisplay)
                    {
                        oWriter.Add(oResultBody.Symbol);
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsActualDisplay)
                    {
                        // Numeric values go through ToDefaultDecSeparator. Upper and lower limits
                        // use their system-unit string forms.
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oResultBody.Actual));
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsNominalDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oResultBody.Nominal));
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsDeviationDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oResultBody.Deviation));
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsUpperDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oResultBody.UpperToSystemStringUnit));
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsLowerDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oResultBody.LowerToSystemStringUnit));
                    }
                    if (oFrame.CondDrawCollationResult.ColumnCollationResult.IsOverDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oResultBody.Over));
                    }
                    // Each body row ends its own line. A record with no body rows writes only its
                    // two-cell line.
                    oWriter.NewLine();
                }
            }

        }
        #endregion
    }
}

/*
 * Exports a calculation-result frame to a delimited text file. The constructor fixes the delimiter
 * and the save-dialog filter. Write opens a DelimiterWriter on the target path and passes it to
 * WriteData. WriteData writes one column-title row, then for each result header a row with its
 * name and status, followed by one row per detail record holding only the columns that the frame's
 * ColumnCalcResult turns on. Failures other than TimsException reach the caller as
 * CncBatchSaveException.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FileWriter;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.SysCond.IO.DelimiterFile;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult.FileWrite
{
    /// <summary>
    /// 計算結果txt変換クラス
    /// </summary>
    public class CalcResultTxtFileWrite : IFrameWriter
    {

        #region フィールド

        /// <summary>変換時のファイルフィルター</summary>
        private readonly IDialogFilter moTxtFilter;

        /// <summary>変換時の区切り文字</summary>
        private readonly string msDelimit;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 変換時の区切り文字を取得
        /// </summary>
        public string Delimit
        {
            get { return this.msDelimit; }
        }

        /// <summary>
        /// 変換時のファイルフィルターを取得
        /// </summary>
        public IDialogFilter Filter
        {
            get { return this.moTxtFilter; }
        }

        /// <summary>
        /// ファイル判別名を取得
        /// </summary>
        public string FileDistinctionName
        {
            get { return string.Empty; }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sDelimit">CSV変換時の区切り文字</param>
        /// <param name="sDescriptionResKey">CSV変換時のファイルフィルターに表示される文字列のリソースキー</param>
        /// <param name="sExtension">拡張子</param>
        public CalcResultTxtFileWrite(string sDelimit, string sDescriptionResKey, string sExtension)
        {
            // The filter is built from a resource key and an extension for the save dialog;
            // neither argument is checked here.
            this.moTxtFilter = new ContAnaFrameWriterFilter(sDescriptionResKey, sExtension);
            this.msDelimit = sDelimit;
        }

        /// <summary>
        /// 計算結果情報書き込みを行う
        /// </summary>
        /// <param name="sFileName">保存ファイルの絶対パス</param>
        /// <param name="oFrame">印刷保存を行うフレーム情報</param>
        public void Write(string sFileName, Frame oFrame)
        {
            // The cast sits outside the try, so a frame of another type raises
            // InvalidCastException directly, not wrapped in CncBatchSaveException.
            FrameCalcResult pFrameCalcResult = (FrameCalcResult)oFrame;

            try
            {
                // The using block disposes the writer even when WriteData throws part way through.
                using (DelimiterWriter oWriter = DelimiterWriter.NewWriter(sFileName, this.msDelimit))
                {
                    WriteData(pFrameCalcResult, oWriter);
                }
            }
            catch (TimsException)
            {
                // TimsException and its subtypes pass through unchanged, and the bare throw keeps
                // the original stack trace.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an I/O error while opening or writing, is rethrown
                // with message code E0120900 and the original exception passed along.
                throw new CncBatchSaveException("E0120900", ex);
            }
        }
        #endregion メソッド

        #region 補助メソッド

        /// <summary>
        /// ライン表示を行うデータを書き出す
        /// </summary>
        /// <param name="oFrame">フレーム情報</param>
        /// <param name="oWriter">DelimiterFile</param>
        private static void WriteData(FrameCalcResult oFrame, DelimiterWriter oWriter)
        {
            // The title row lists whatever column names ColumnCalcResult returns, and NewLine ends
            // that row.
            foreach (string sColumnName in oFrame.CondDrawCalcResult.ColumnCalcResult.LstDocumentColumn())
            {
                oWriter.Add(sColumnName);
            }
            oWriter.NewLine();

            foreach (RecordCalcResultHeader oHeader in oFrame.CondDrawCalcResult.LstCalcResult)
            {
                // Each header gets its own row of name and status before its detail rows.
                oWriter.Write1Line(new string[] { oHeader.NameInfo, oHeader.Status });

                foreach (RecordCalcResultBody oData in oHeader.LstCalcResultBody)
                {
                    // The leading empty cell keeps the name column blank, so detail values sit
                    // under the later columns; with only actual and deviation enabled, for
                    // example, a detail row holds an empty cell, then Actual, then Deviation.
                    oWriter.Add(string.Empty);

                    // Enabled columns are added in a fixed order (status, symbol, actual, nominal,
                    // deviation, upper, lower, over), and this order sets their positions in the
                    // file.
                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsStatusDisplay)
                    {
                        oWriter.Add(oData.Status);
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsSymbolDisplay)
                    {
                        oWriter.Add(oData.Symbol);
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsActualDisplay)
                    {
                        // Numeric values pass through DecimalSeparator.ToDefaultDecSeparator,
                        // while status and symbol are written as they are.
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oData.Actual));
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsNominalDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oData.Nominal));
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsDeviationDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oData.Deviation));
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsUpperDisplay)
                    {
                        // The upper and lower limits use the strings that include the unit, unlike
                        // the other numeric columns.
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oData.UpperToSystemStringUnit));
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsLowerDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oData.LowerToSystemStringUnit));
                    }

                    if (oFrame.CondDrawCalcResult.ColumnCalcResult.IsOverDisplay)
                    {
                        oWriter.Add(DecimalSeparator.ToDefaultDecSeparator(oData.Over));
                    }

                    // Ends the detail row; a header with no detail records produces only its own
                    // name-and-status row.
                    oWriter.NewLine();
                }
            }
        }
        #endregion 補助メソッド
    }
}

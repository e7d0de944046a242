/*
 * Parses a delimited point file whose first line is a column header and turns its rows into a
 * PointArray2d. The header must have 3, 6 or 7 columns and must match, in order, either the
 * nominal titles or, for 3 or 6 columns, the actual titles. Every later row must have the header's
 * column count and goes through the caller's cutter, selector and unit changer, so the selector
 * decides which two columns form each Point2d. A blank line, bad header, wrong column count,
 * unparsable number or header-only file ends the read with a TimsErrorException.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>計測データファイル読み込みクラス</summary>
    /// <remarks>ファイルを読み込みフォームにデータを格納する。</remarks>
    public class CalypsoDataFileRead
    {
        /// <summary>生成し、値を初期化する。</summary>
        public CalypsoDataFileRead()
        {
        }

        /// <summary>測定データファイルを読み込み、測定データを作成する</summary>
        /// <param name="sFilePath">フルパスファイル名</param>
        /// <param name="oCutter">ファイル行カッタークラス</param>
        /// <param name="oSelector">ファイル行処理クラス</param>
        /// <param name="oUnitChanger">単位変換クラス</param>
        /// <returns>テーブルデータ</returns>
        public PointArray2d Read(string sFilePath, IFileImportCutter oCutter, IFileImportSelector oSelector, IFileImportUnitChanger oUnitChanger)
        {
            //クラスの初期化
            PointArray2dMaker oPointMaker = new PointArray2dMaker();
            //text用定義
            string[] sTitleFloat ={ "XNOM", "YNOM", "ZNOM", "UNOM", "VNOM", "WNOM", "DEV" };
            // The actual titles have no DEV column, so a 7-column header can only match the
            // nominal list.
            string[] sTitleActural ={ "XACT", "YACT", "ZACT", "UACT", "VACT", "WACT" };
            //Text変数の初期化
            string sRead = string.Empty;
            double dPoint = 0.0;
            // bFirstRead marks the header line; iColumn keeps its column count so that every data
            // row can be checked against it.
            bool bFirstRead = true;
            int iColumn = 0;

            try
            {
                //ファイルオープン
                using (StreamReader oSr = FileOpen.OpenReadText(sFilePath))
                {
                    // A stream that cannot be read raises an error instead of returning an empty
                    // result.
                    if (oSr.BaseStream.CanRead)
                    {
                        //読込開始
                        while (!oSr.EndOfStream)
                        {
                            sRead = oSr.ReadLine();
                            //行が空か判定
                            if (sRead.Length == 0)
                            {
                                // Unlike ImportDataFileRead, which skips blank lines, a blank line
                                // anywhere, even after the last data row, aborts the whole read.
                                throw new TimsErrorException("E0121071");
                            }

                            //データリスト取得
                            string[] sTemp = oCutter.Split(sRead);
                            //最初の行ならタイトルチェック
                            if (bFirstRead)
                            {
                                //対象カラム数取得
                                iColumn = sTemp.Length;
                                //カラム数チェック(3,6,7)
                                switch (iColumn)
                                {
                                    //妥当であり処理を行わない
                                    case 3:
                                    case 6:
                                    case 7:
                                        break;
                                    default:
                                        throw new TimsErrorException("E0121070");
                                }
                                // タイトルの照合
                                bool bResult = true;
                                // Titles are compared exactly and case-sensitively against the
                                // cutter's fields, so XNOM, YNOM with a space after the comma
                                // fails, because TxtFileImportCutter does not trim individual
                                // fields.
                                for (int i = 0; i < iColumn; i++)
                                {
                                    if (sTemp[i] != sTitleFloat[i])
                                    {
                                        bResult = false;
                                        break;
                                    }
                                }
                                //文字列で目的の文字を検出できなかった
                                if (!bResult)
                                {
                                    //7は形式不正とする
                                    if (iColumn == 7)
                                    {
                                        // With 7 columns only the nominal header ending in DEV is
                                        // accepted; rejecting here also keeps the next loop from
                                        // indexing past the six actual titles.
                                        throw new TimsErrorException("E0121070");
                                    }
                                    //文字列でのセンシング文字列タイトルの検出
                                    for (int i = 0; i < iColumn; i++)
                                    {
                                        // Example: XACT,YACT,ZACT fails the nominal check at
                                        // column 0 and then passes here, as does the full
                                        // six-column actual header.
                                        if (sTemp[i] != sTitleActural[i])
                                        {
                                            throw new TimsErrorException("E0121070");
                                        }
                                    }
                                }
                                bFirstRead = false;
                            }
                            else
                            {
                                //カラム数チェック
                                if (sTemp.Length != iColumn)
                                {
                                    // Rows are checked against the header's count rather than the
                                    // cutter's CheckFormat; for example, a 6-column header rejects
                                    // a row that splits into 3 values.
                                    throw new TimsErrorException("E0121072");
                                }
                                //データリスト選択
                                string[] sSelect = oSelector.SelectArray(sTemp);
                                //PointArray用ダブル値配列
                                double[] dArray = new double[sSelect.Length];
                                //datalistから取得した文字配列をdouble配列に保存
                                for (int i = 0; i < sSelect.Length; i++)
                                {
                                    //文字列を浮動小数点形式に変換
                                    if (!double.TryParse(sSelect[i], NumberStyles.Any, DecimalSeparator.DefaultNumberFormat, out dPoint))
                                    {
                                        // Any selected field that is not a number, an empty field
                                        // included, fails the read.
                                        throw new TimsErrorException("E0121072");
                                    }
                                    //変換用クラス
                                    dArray[i] = oUnitChanger.UnitChange(dPoint);
                                }
                                // With selectors derived from AbstractSelector, dArray always
                                // holds two values.
                                Point2d oPoint = new Point2d(dArray);
                                oPointMaker.Add(oPoint);
                            }
                        }
                    }
                    else
                    {
                        throw new TimsErrorException("E0000038");
                    }
                }
            }
            catch (TimsOpenException ex)
            {
                // Open failures are rewrapped with the original exception and its message; other
                // exceptions, including the TimsErrorException thrown above, pass through
                // unchanged.
                throw new TimsErrorException("E0230011", ex, ex.Message);
            }
            //データ取得
            PointArray2d oResult = oPointMaker.PointsArray();
            //形式不正
            if (oResult.Length() == 0)
            {
                // A header followed by no data rows reaches here with zero points and is rejected.
                throw new TimsErrorException("E0121073");
            }
            //結果を戻す
            return oResult;
        }
    }
}

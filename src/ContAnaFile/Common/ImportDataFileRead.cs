/*
 * Reads a text file line by line into a PointArray2d using a caller-supplied cutter, selector and
 * unit changer. The cutter splits each non-empty line and its CheckFormat checks the field count.
 * The selector reduces the fields to two, which are parsed as doubles and converted by the unit
 * changer before becoming one Point2d. A bad field count, an unparsable number or an unreadable
 * stream ends the read with a TimsErrorException.
 */
using System;
using System.IO;
using System.Globalization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>取込みデータファイル読み込みクラス</summary>
    /// <remarks>テキスト形式のファイルを読み込み、点列データを作成する。</remarks>
    public class ImportDataFileRead
    {
        /// <summary>生成する。</summary>
        public ImportDataFileRead()
        {
        }

        /// <summary>データファイルを読み込み、点列データを作成する</summary>
        /// <param name="sFilePath">フルパスファイル名</param>
        /// <param name="oCutter">ファイル行カッタークラス</param>
        /// <param name="oSelector">ファイル行処理クラス</param>
        /// <param name="oChanger">単位変換クラス</param>
        /// <returns>点列データ</returns>
        public PointArray2d Read(string sFilePath, IFileImportCutter oCutter, IFileImportSelector oSelector, IFileImportUnitChanger oChanger)
        {
            //クラスの初期化
            PointArray2dMaker oPointMaker = new PointArray2dMaker();
            //Text変数の初期化
            string sRead = string.Empty;
            double dPoint = 0.0;

            // Unlike CalypsoDataFileRead there is no minimum point count, so a file of blank lines
            // returns an empty array.
            try
            {
                //ファイルオープン
                using (StreamReader oSr = FileOpen.OpenReadText(sFilePath))
                {
                    if (oSr.BaseStream.CanRead)
                    {
                        //読込開始
                        while (!oSr.EndOfStream)
                        {
                            sRead = oSr.ReadLine();
                            //空行は読み飛ばす
                            if (sRead.Length == 0)
                            {
                                // Only truly empty lines are skipped; a line of spaces reaches the
                                // cutter, which for TxtFileImportCutter yields one empty field
                                // that fails the format check.
                                continue;
                            }
                            //データリスト取得
                            string[] sTemp = oCutter.Split(sRead);
                            //要素数チェック
                            if (!oCutter.CheckFormat(sTemp.Length))
                            {
                                // Lines are not compared with one another, so each only has to
                                // satisfy the cutter's CheckFormat on its own.
                                throw new TimsErrorException("E0121080");
                            }
                            //データリスト選択
                            string[] sSelect = oSelector.SelectArray(sTemp);
                            //PointArray用ダブル値配列
                            double[] dArray = new double[sSelect.Length];
                            for (int i = 0; i < sSelect.Length; i++)
                            {
                                //文字列を浮動小数点形式に変換
                                if (!double.TryParse(sSelect[i], NumberStyles.Any, DecimalSeparator.DefaultNumberFormat, out dPoint))
                                {
                                    throw new TimsErrorException("E0121050");
                                }
                                //単位変換
                                dArray[i] = oChanger.UnitChange(dPoint);
                            }
                            Point2d oPoint = new Point2d(dArray);
                            oPointMaker.Add(oPoint);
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
                // Open failures are rethrown with the same E0000038 code as an unreadable stream
                // and carry the original exception.
                throw new TimsErrorException("E0000038", ex, ex.Message);
            }
            //結果を戻す
            return oPointMaker.PointsArray();
        }
    }
}

/*
 * Splits an NC program line into coordinate strings. It upper-cases the axis letters x, y and z
 * and cuts the line at X, Y and Z. CheckFormat accepts exactly three resulting fields.
 */
using System;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter
{
    /// <summary>ファイル処理用カッタークラス(NC用)</summary>
    /// <remarks>ファイル処理用カッタークラス(NC用)</remarks>
    public class NCFileImportCutter : IFileImportCutter
    {
        /// <summary>データリストから１行づつ的確な数値文字列を取り出す</summary>
        /// <param name="sLine">データーリスト列</param>
        /// <returns>データリストから１行づつ的確な数値文字列を返す</returns>
        public string[] Split(string sLine)
        {
            // 大文字に置き換える
            string sTmp = sLine.Replace("x", "X").Replace("y", "Y").Replace("z", "Z");
            // X、Ｙ、Ｚのインデックスを取得
            int iX = sTmp.IndexOf("X");
            int iY = sTmp.IndexOf("Y");
            // IndexOf finds only the first occurrence of each letter, so the order check below
            // compares only first occurrences.
            int iZ = sTmp.IndexOf("Z");
            // 存在しないならエラー
            if ((iX < 0) || (iY < 0) || (iZ < 0))
            {
                // "測定データ結果表示データ取得において、ファイル内容が異常です。"
                throw new SysCond.TimsExceptions.TimsErrorException("E0121080");
            }
            // 逆順になっているならエラー
            if ((iX > iY) || (iX > iZ) || (iY > iZ))
            {
                // "測定データ結果表示データ取得において、ファイル内容が異常です。"
                throw new SysCond.TimsExceptions.TimsErrorException("E0121080");
            }
            // Example: x1.5y2z-3 becomes X1.5Y2Z-3 and splits into 1.5, 2 and -3. Text before the
            // first X, such as G01 with its space, becomes a fourth field, so the line fails
            // CheckFormat.
            char[] cSplit ={ 'X','Y','Z'};
            return sTmp.Split(cSplit, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>フォーマットの数が正しいか調べる</summary>
        /// <param name="iLength">行を分割した要素数</param>
        /// <returns>フォーマットの要素数は成功ならtrue</returns>
        public bool CheckFormat(int iLength)
        {
            bool bCheck = false;

            // Only three fields pass, whereas TxtFileImportCutter also allows two.
            if (iLength != 3)
            {
                bCheck = false;
            }
            else
            {
                bCheck = true;
            }

            return bCheck;
        }
    }
}

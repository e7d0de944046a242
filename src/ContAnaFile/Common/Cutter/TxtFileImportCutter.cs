/*
 * Splits a text line into fields at a delimiter chosen when the cutter is constructed, treating
 * delimiters inside double quotes as part of the field. Split scans the trimmed line once,
 * toggling a quoted flag at each quote and cutting a field at each unquoted delimiter. CutString
 * then removes one pair of quotes that wraps a whole field. CheckFormat accepts two or three
 * fields.
 */
using System;
using Brasanor.Selrazo.Tims.Resource;
using System.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter
{
    /// <summary>ファイル処理用カッタークラス(Txt用)</summary>
    /// <remarks>ファイル処理用カッタークラス(Txt用)</remarks>
    public class TxtFileImportCutter : IFileImportCutter
    {
        /// <summary>各列の区切り文字を記録する変数</summary>
        char msDelimitter;

        /// <summary>各列の区切り文字を記録するコンストラクタクラス</summary>
        /// <param name="sDelimitter">各列の区切り文字</param>
        public TxtFileImportCutter(char sDelimitter)
        {
            msDelimitter = sDelimitter;
        }

        /// <summary>データリストから１行づつ的確な数値文字列を取り出す</summary>
        /// <param name="sLine">データーリスト列</param>
        /// <returns>データリストから１行づつ的確な数値文字列を返す</returns>
        public string[] Split(string sLine)
        {
            int iPosition = 0;
            int iLength;
            // Start index of the field being scanned; it moves to just past each unquoted
            // delimiter.
            int iLastCommaPosition = 0;
            // Keeps the last character examined, so the code after the loop can tell whether the
            // line ended with a delimiter; it stays \0 for an empty line.
            char cChar = '\0';
            bool bIsDouble = false;
            string sTemp = "";

            // Example with a comma: 1,2, gives 1, 2 and an empty field, 1,2 gives 1 and 2, and an
            // empty or all-blank line gives a single empty field.
            ArrayList alArray = new ArrayList();
            //行頭行後のスペースを取り除く
            sLine = sLine.Trim();
            //行の長さを代入
            iLength = sLine.Length;
            //行の先頭から行の後ろまで一文字ずつ比較していく
            for (; iPosition < iLength; iPosition++)
            {
                // Example: in the line "a,b",3 the comma inside the quotes is met while bIsDouble
                // is true, so the fields are a,b and 3.
                cChar = sLine[iPosition];
                //文字がダブルクォートの中ではなく、区切り文字だった場合
                if (bIsDouble == false && cChar == msDelimitter)
                {
                    //区切り文字の間の値をstring型に変換
                    sTemp = CutString(sLine, iPosition, iLastCommaPosition);
                    //区切り文字の間の値をarrayListに代入
                    alArray.Add(sTemp);
                    //読みこみ位置を次の値が始まる場所にする
                    iLastCommaPosition = iPosition + 1;
                }
                //文字がダブルクォートなら
                else if (cChar == '"')
                {
                    //文字がダブルクォートの中の場合、そうでない場合を切り替える
                    bIsDouble = !bIsDouble;
                }
            }
            //最後の文字が区切り文字だった場合の処理
            if (cChar == msDelimitter)
            {
                //""をarrayListに追加
                alArray.Add("");
            }
            else
            {
                //最後の値をstring型に変換
                sTemp = CutString(sLine, iPosition, iLastCommaPosition);
                //最後の値をarrayListに代入
                alArray.Add(sTemp);
            }
            //arravListを配列型にしてreturnする
            return (String[])alArray.ToArray(typeof(string));
        }

        /// <summary>文字列の切り出しとダブルクォートの除去を行う</summary>
        /// <remarks>ダブルクォートはデータの中枢にあるかも知れないので取り除かない。</remarks>
        /// <param name="sLine">行</param>
        /// <param name="iPosition">現在位置</param>
        /// <param name="iLastCommaPosition">一番最近に読み込んだ区切り文字の位置</param>
        /// <returns>切り出した部分</returns>
        private string CutString(string sLine, int iPosition, int iLastCommaPosition)
        {
            // Takes the characters from the last cut up to, but not including, the current
            // position; after the loop iPosition equals the line length, so the final field runs
            // to the end.
            string sCutString = sLine.Substring(iLastCommaPosition, (iPosition - iLastCommaPosition));
            //切り出した文字列の先頭と末尾二ダブルクォートがある場合
            if (sCutString.StartsWith("\"") && sCutString.EndsWith("\""))
            {
                //文字列の先頭と末尾のダブルクォーテーションを取り除く
                sCutString = sCutString.Substring(1, sCutString.Length - 2);
            }
            // A field such as "12.5" comes back as 12.5, while a"b keeps its quote because it
            // neither starts nor ends with one.
            return sCutString;
        }

        /// <summary>フォーマットの数が正しいか調べる</summary>
        /// <param name="iLength">行を分割した要素数</param>
        /// <returns>フォーマットの要素数は成功ならtrue</returns>
        public bool CheckFormat(int iLength)
        {
            bool bCheck = false;

            // Two or three fields pass; NCFileImportCutter accepts only three.
            if (iLength != 2 && iLength != 3)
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

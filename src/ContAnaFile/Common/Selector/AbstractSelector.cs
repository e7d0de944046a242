/*
 * Picks two fields from a split line at the column indexes that FirstPosition and SecondPosition
 * give. When the line is shorter than the larger index, that index is clamped to the array's last
 * element. Subclasses only supply the two indexes, and any failure, such as an empty array,
 * becomes a TimsErrorException with code E0121051.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Selector
{
    /// <summary>選択基底クラス</summary>
    /// <remarks>データファイルから読込んだデータから、２つのデータを選択する選択基底クラス。</remarks>
    public abstract class AbstractSelector : IFileImportSelector
    {
        /// <summary>最初の位置を返す</summary>
        /// <value>最初の位置</value>
        public abstract int FirstPosition();

        /// <summary>２番目の位置を返す</summary>
        /// <value>２番目の位置</value>
        public abstract int SecondPosition();

        /// <summary>配列を処理をしてstring[]を返す。</summary>
        /// <param name="sArray">処理を行う配列</param>
        /// <returns>string[]データ</returns>
        /// <exception cref="SysCond.TimsExceptions.TimsErrorException">
        /// ファイルのPointArrayが存在しないか形式が誤っている場合に発生
        /// </exception>
        public string[] SelectArray(string[] sArray)
        {
            //要素数の整合チェック
            try
            {
                int iFirst = FirstPosition();
                int iSecond = SecondPosition();
                //要素数の整合チェック
                if (iSecond > iFirst)
                {
                    //要素数の整合チェック
                    if (iSecond > sArray.GetUpperBound(0))
                    {
                        // Example: positions 0 and 2 on a two-field line clamp the second to 1,
                        // giving fields 0 and 1.
                        iSecond = sArray.GetUpperBound(0);
                        //同一要素数チェック
                        if (iSecond <= iFirst)
                        {
                            // If clamping makes the indexes meet, the other one drops to the lower
                            // bound; for example, 1 and 2 on a two-field line become 0 and 1.
                            iFirst = sArray.GetLowerBound(0);
                        }
                    }
                }
                else
                {
                    //要素数の整合チェック
                    if (iFirst > sArray.GetUpperBound(0))
                    {
                        iFirst = sArray.GetUpperBound(0);
                        //同一要素数チェック
                        if (iFirst <= iSecond)
                        {
                            // Mirror case: positions 2 and 1 on a two-field line become 1 and 0,
                            // so the first index stays the higher column.
                            iSecond = sArray.GetLowerBound(0);
                        }
                    }
                }
                return new string[] { sArray[iFirst], sArray[iSecond] };
            }
            catch (Exception ex)
            {
                throw new SysCond.TimsExceptions.TimsErrorException("E0121051", ex);
            }
        }
    }
}

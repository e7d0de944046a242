/*
 * Keeps a sorted list of discontinuity point indices that split a run of points into sections, and
 * turns that list into section boundaries. AddDicontinuityPoint and AddDicontinuityPointList build
 * the list. They reject any point that would leave fewer than MinContinuousPoints points before
 * it, after it, or next to another point. CreateSectionFromIndex and MakeDiscontinuityList read
 * the list back, either to cut index ranges into start/end pairs or to express points as offsets
 * from a range start. XML serialization reads and writes the list through the DiscontinuityList
 * property rather than the field.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System.Xml.Serialization;
using System;
using System.Linq;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaElement
{
    /// <summary>
    /// 不連続点データ
    /// </summary>
    [Serializable]
    public class DiscontinuityPointData
    {

        /// <summary>不連続点データの最大数。</summary>
        [NonSerialized]
        public const int MaxDiscontinuityCount = 100;

        /// <summary>連続点数の最小。</summary>
        [NonSerialized]
        public const int MinContinuousPoints = 5;

        /// <summary>不連続点リスト</summary>
        [XmlElement(ElementName = "DiscontinuityList")]
        public List<int> DiscontinuityList {
            get { return moDiscontinuity; }
            // The setter replaces the backing list outright, and Clear and the add methods then
            // work on whichever list was assigned last.
            set { moDiscontinuity = value; }
        }

        /// <summary>クリアします</summary>
        public void Clear()
        {
            this.moDiscontinuity.Clear();
        }

        /// <summary>
        /// 指定したインデックスリストに含まれている不連続点リストを作成します。
        /// </summary>
        /// <param name="iStartIndex">区間の開始インデックス</param>
        /// <param name="iEndIndex">区間の終了インデックス</param>
        /// <returns>定したインデックスリストに含まれている不連続点リスト</returns>
        internal List<int> MakeDiscontinuityList(int iStartIndex, int iEndIndex)
        {
            return MakeDiscontinuityList(iStartIndex, iEndIndex, true);
        }


        /// <summary>
        /// 指定したインデックスリストに含まれている不連続点リストを作成します。
        /// </summary>
        /// <param name="iStartIndex">区間の開始インデックス</param>
        /// <param name="iEndIndex">区間の終了インデックス</param>
        /// <returns>定したインデックスリストに含まれている不連続点リスト</returns>
        /// <remarks>簡易作成用に、点数チェックを行わないバージョンを作成</remarks>
        internal List<int> MakeDiscontinuityListNoCheck(int iStartIndex, int iEndIndex)
        {
            return MakeDiscontinuityList(iStartIndex, iEndIndex, false);
        }

        /// <summary>
        /// 指定したインデックスリストに含まれている不連続点リストを作成します。
        /// </summary>
        /// <param name="iStartIndex">区間の開始インデックス</param>
        /// <param name="iEndIndex">区間の終了インデックス</param>
        /// <param name="tCountCheck">最小点数のチェック</param>
        /// <returns>定したインデックスリストに含まれている不連続点リスト</returns>
        private List<int> MakeDiscontinuityList(int iStartIndex, int iEndIndex, bool tCountCheck)
        {
            // iBefore stays 0, so the only lower filter is that a point must lie strictly after
            // iStartIndex.
            int iBefore = 0;
            // iLast is the last local offset in the range and iPoints is the point count; for
            // start 10 and end 29 they are 19 and 20.
            int iLast = iEndIndex - iStartIndex;
            int iPoints = (iEndIndex - iStartIndex) + 1;

            List<int> oLocalDiscontinuity = new List<int>();
            foreach (int iItem in this.DiscontinuityList)
            {
                // Points become offsets from iStartIndex; with start 10 and list [5, 18, 40], 5
                // becomes -5 and 40 becomes 30, and both are skipped, while 18 becomes 8 and is
                // kept.
                var iLocalItem = iItem - iStartIndex;
                if (iLocalItem <= iBefore) continue;
                if (iLocalItem > iLast) continue;

                //最小連続点チェック
                if (tCountCheck)
                {
                    // With checking on, a kept point must leave at least MinContinuousPoints
                    // points before it and after it; offset 8 in a 20-point range leaves 8 and 12
                    // and passes, while offset 17 leaves 3 and throws.
                    if (iLocalItem < MinContinuousPoints)
                        throw new TimsErrorException("E0121151");
                    if ((iPoints - iLocalItem) < MinContinuousPoints)
                        throw new TimsErrorException("E0121151");
                }


                oLocalDiscontinuity.Add(iLocalItem);
            }

            return oLocalDiscontinuity;
        }

        /// <summary>
        /// 不連続点追加
        /// </summary>
        /// <param name="oList">不連続点リスト</param>
        /// <param name="iLength">点の長さ</param>
        public void AddDicontinuityPointList(List<int> oList, int iLength)
        {
            // The list is cleared first, so the result reflects only oList; if a point throws, the
            // points added before it remain.
            DiscontinuityList.Clear();
            foreach (int iItem in oList)
            {
                AddDicontinuityPoint(iItem, iLength);
            }
        }


        /// <summary>
        /// 不連続点追加
        /// </summary>
        /// <param name="iPointIndex">点のインデックス（リストインデックス＋１）</param>
        /// <param name="iPointLength">点の長さ</param>
        /// <remarks>
        /// 外部から操作を受けるため、チェックを実施する。
        /// </remarks>
        internal void AddDicontinuityPoint(int iPointIndex, int iPointLength)
        {

            //削除要求チェック
            if (iPointIndex == 0)
            {//TL間分割点は削除しない
                // A zero index returns without change or error, before any of the checks below
                // run.
                return;
            }

            //すでにあれば、即終了
            if (this.moDiscontinuity.Contains(iPointIndex)) return;

            //不連続点数チェック
            if (this.moDiscontinuity.Count >= MaxDiscontinuityCount)
            {//最大数以上登録できない
                // The duplicate check runs first, so re-adding a stored point returns quietly even
                // when the list is already full.
                throw new TimsErrorException("E0121150");
            }

            //連続点数チェック
            if (iPointLength < MinContinuousPoints)
            {
                throw new TimsErrorException("E0121151");
            }

            //不連続点の一つ目は範囲外？
            if (iPointIndex < MinContinuousPoints)
            {//点の数が足りない
                throw new TimsErrorException("E0121151");
            }

            //不連続点の最後
            if (iPointIndex > (iPointLength - MinContinuousPoints))
            {//点の数が足りない
                // Together with the check above, this keeps the index within MinContinuousPoints
                // to iPointLength - MinContinuousPoints; for a length of 20 that is 5 to 15.
                throw new TimsErrorException("E0121151");
            }

            //点数チェック
            foreach (var iItem in this.moDiscontinuity)
            {
                // Any stored point closer than MinContinuousPoints rejects the new one; with [8]
                // stored, 10 fails with a gap of 2 and 13 passes with a gap of 5.
                if (Math.Abs(iItem - iPointIndex) < MinContinuousPoints)
                {//点の数が足りない
                    throw new TimsErrorException("E0121151");
                }
            }

            //追加
            this.moDiscontinuity.Add(iPointIndex);
            // Sorting after each insert keeps the list ascending, which CalcStartEndPoints needs
            // to emit sections in order.
            this.moDiscontinuity.Sort();
        }


        /// <summary>
        /// 開始インデックスと終了時インデックスのリストから、
        /// 不連続点を含んだ形式に変更します。
        /// </summary>
        /// <param name="oStartEndIndexList">開始インデックスと終了時インデックスのリスト</param>
        /// <returns>不連続点を含んだ形式に変更した区間リスト構成</returns>
        internal List<int> CreateSectionFromIndex(List<int> oStartEndIndexList)
        {
            List<int> oOutput = new List<int>();
            // The input is read as start/end pairs, so it must hold an even number of values; an
            // odd count makes iIndex + 1 run past the end and the indexer throws.
            for (int iIndex = 0; iIndex < oStartEndIndexList.Count; iIndex += 2)
            {
                oOutput.AddRange(CalcStartEndPoints(
                    oStartEndIndexList[iIndex],
                    oStartEndIndexList[iIndex + 1]));
            }
            return oOutput;
        }

        /// <summary>
        /// 点の開始時点数と終了時点数を計算します。
        /// </summary>
        /// <param name="iStart">開始インデックス</param>
        /// <param name="iEnd">終了インデックス</param>
        /// <returns>点の開始時点数と終了時点数</returns>
        private List<int> CalcStartEndPoints(int iStart, int iEnd)
        {
            List<int> oOutput = new List<int>();
            int iStartIndex = iStart;
            //区間リストを作成
            for (int i = 0; i < DiscontinuityList.Count; i++)
            {
                //指定された不連続点を超えるまで
                if ((iStartIndex < DiscontinuityList[i]) && (DiscontinuityList[i] < iEnd))
                {
                    oOutput.Add(iStartIndex);
                    oOutput.Add(DiscontinuityList[i] - 1);
                    iStartIndex = DiscontinuityList[i];
                }
            }
            // The last section always runs from the final start to iEnd, so a range with no inner
            // points yields a single pair.
            oOutput.Add(iStartIndex);
            oOutput.Add(iEnd);

            return oOutput;
        }

        /// <summary>
        /// 不連続点データのコピーを行います。
        /// </summary>
        /// <param name="oDiscontinuityPointData">不連続点データ</param>
        public void Copy(DiscontinuityPointData oDiscontinuityPointData)
        {
            this.DiscontinuityList.Clear();
            // AddRange copies the values, so afterwards the two objects hold separate lists with
            // equal contents.
            this.DiscontinuityList.AddRange((List<int>)oDiscontinuityPointData.DiscontinuityList);
        }

        /// <summary>
        /// 不連続点データのコピーを行います。
        /// </summary>
        /// <param name="oList">インデックスリスト</param>
        public void Copy(List<int> oList)
        {
            this.DiscontinuityList.Clear();
            this.DiscontinuityList.AddRange(oList);
        }


        /// <summary>
        /// 内部データのチェックを行います。
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>不連続点リスト</summary>
        [NonSerialized]
        private List<int> moDiscontinuity = new List<int>(MaxDiscontinuityCount);
    }
}

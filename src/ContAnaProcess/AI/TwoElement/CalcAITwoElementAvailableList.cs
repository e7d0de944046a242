/*
 * Records which pairs of element kinds a two-element calculation accepts. Pairs are added one at a
 * time. A query succeeds when any stored pair matches the given kinds in either order. Duplicate
 * pairs are allowed and change nothing, and with no pairs stored every query fails.
 */
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement
{
    /// <summary>
    /// 2AI演算可能リスト
    /// </summary>
    public class CalcAITwoElementAvailableList
    {
        #region フィールド

        /// <summary>
        /// 演算可能リスト
        /// </summary>
        private readonly List<CalcAITwoElementAvailableListItem> moList = new List<CalcAITwoElementAvailableListItem>();
        #endregion

        /// <summary>
        /// 情報追加
        /// </summary>
        /// <param name="eType1">入力１要素種類</param>
        /// <param name="eType2">入力２要素種類</param>
        public void Add(E_ElementRecallType eType1, E_ElementRecallType eType2)
        {
            // Pairs are stored as given. Adding (A, B) also covers (B, A), because matching
            // ignores order.
            moList.Add(new CalcAITwoElementAvailableListItem(eType1, eType2));
        }

        /// <summary>
        /// 入力された要素が演算可能かどうか
        /// </summary>
        /// <param name="eType1">入力１要素種類</param>
        /// <param name="eType2">入力２要素種類</param>
        /// <returns>演算可能かどうか</returns>
        public bool IsAvailable(E_ElementRecallType eType1, E_ElementRecallType eType2)
        {
            // The items are scanned in insertion order, and the scan stops at the first match.
            foreach (CalcAITwoElementAvailableListItem oItem in moList)
            {
                if(oItem.IsAvailable(eType1, eType2))
                {
                    return true;
                }
            }

            // This is also the result for an empty list.
            return false;
        }

        /// <summary>
        /// 情報
        /// </summary>
        internal class CalcAITwoElementAvailableListItem
        {
            /// <summary>
            /// 入力１要素種類
            /// </summary>
            private readonly E_ElementRecallType meType1;

            /// <summary>
            /// 入力２要素種類
            /// </summary>
            private readonly E_ElementRecallType meType2;
          
            /// <summary>
            /// コンストラク
            /// </summary>
            /// <param name="eType1">入力１要素種類</param>
            /// <param name="eType2">入力２要素種類</param>
            internal CalcAITwoElementAvailableListItem(E_ElementRecallType eType1, E_ElementRecallType eType2)
            {
                // The pair is fixed at construction and cannot change afterwards.
                meType1 = eType1;
                meType2 = eType2;
            }

            /// <summary>
            /// 演算可能かどうか
            /// </summary>
            /// <param name="eType1">入力１要素種類</param>
            /// <param name="eType2">入力２要素種類</param>
            /// <returns>演算可能かどうか</returns>
            internal bool IsAvailable(E_ElementRecallType eType1, E_ElementRecallType eType2)
            {
                //順不同なので、それぞれ１と２に同じかどうかを決められそう
                if ((meType1 == eType1 && meType2 == eType2)
                    ||(meType1 == eType2 && meType2 == eType1))
                {
                    // Example: a stored (A, B) accepts (A, B) through the first test and (B, A)
                    // through the second, but not (A, A). A stored (A, A) accepts only (A, A).
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}

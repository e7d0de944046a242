/*
 * Keeps one tolerance collection per FMCV grade value in a dictionary that the serialization base
 * type can persist. Copy empties this dictionary and refills it with a clone of each collection
 * from the source under the same key, and Clone builds a fresh instance and delegates to Copy.
 * CheckData hands each stored collection to that collection's own check.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>
    /// 
    /// FMCVレーン番号 照合許容値 辞書クラス
    /// 
    /// </summary>
    [Serializable]
    public class ToleranceFmcvDictionary
        : SerializableDictionary<E_ToleranceGradeFmcv, ToleranceCollection>
    {
        public ToleranceFmcvDictionary()
            : base()
        {
        }

        /// <summary>
        /// Deserialization constructor; it only passes the serialized state on to the base
        /// dictionary.
        /// </summary>
        protected ToleranceFmcvDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #region 複製作成

        // 複製作成
        internal void Copy(ToleranceFmcvDictionary oTable)
        {
            // 集合をクリアします
            this.Clear();

            // 全要素を辞書に追加
            ToleranceCollection oCollection;
            // Because the dictionary was cleared first, keys missing from oTable do not survive,
            // and each key is added once.
            foreach (var eGrade in oTable.Keys)
            {
                oCollection = oTable[eGrade];

                // コピー挿入
                this.Add(eGrade, oCollection.Clone());
            }

        }

        // 複製作成
        internal ToleranceFmcvDictionary Clone()
        {
            ToleranceFmcvDictionary oTable = new ToleranceFmcvDictionary();

            // 複製する
            oTable.Copy(this);

            return oTable;
        }

        #endregion

        #region データチェック

        /// <summary>
        /// 許容値のチェックを行います
        /// </summary>
        internal void CheckData()
        {
            ToleranceCollection lstCollection;

            // 全ての要素を繰り返す
            foreach (var eKey in this.Keys)
            {
                lstCollection = this[eKey];

                lstCollection.CheckData();
            }
        }

        #endregion

    }
}

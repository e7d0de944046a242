/*-------------------------------------------------------------------*/
/* ToleranceCollection.cs                                            */
/*-------------------------------------------------------------------*/
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>許容値リスト</summary>
    [Serializable]
    public class ToleranceCollection : SerializableCollection<Tolerance>
    {
        /// <summary>編集用バッファ</summary>
        [NonSerialized()]
        private ToleranceCollection moBuffer = null;

        /// <summary>指定値を超えない値で一致しているものをリストから返す</summary>
        /// <param name="dValue">指定値</param>
        /// <returns>許容値</returns>
        internal Tolerance Value( double dValue )
        {
            // 一致するものを取得する
            int i = this.Count - 1;
            // Scans for the first entry for which IsLessEqual(|dValue|, NominalLength) holds. If
            // none does, i keeps the last index. Example: nominal lengths 3, 6, 100000000 with
            // dValue -4 give |−4| = 4, which first matches at index 1.
            for ( int ii = 0; ii < this.Count; ii++ )
            {
                if ( Calc2d.Element.JudgeConstant.IsLessEqual( Math.Abs( dValue ), this[ii].NominalLength ) )
                {
                    i = ii;
                    break;
                }
            }
            // i is negative only when the list is empty, since it starts at Count - 1.
            if ( i < 0 )
            {
                i = 0;
            }
            return this.Value( i );
        }

        /// <summary>指定インデックスに対応する値をリストから返す</summary>
        /// <param name="iIndex">指定インデックス</param>
        /// <returns>許容値</returns>
        internal Tolerance Value( int iIndex )
        {
            // Negative indexes are rejected, while indexes past the end are lowered to the last
            // entry. For example, index 7 on a 5-entry list returns entry 4.
            if ( iIndex < 0 )
            {
                throw new System.ArgumentOutOfRangeException( "iIndex" );
            }
            if ( iIndex > (this.Count - 1) )
            {
                iIndex = (this.Count - 1);
            }

            return this[iIndex];
        }

        /// <summary>複製</summary>
        /// <param name="oCollection">元</param>
        internal void Copy( ToleranceCollection oCollection )
        {
            // The target is cleared first so it ends with the source's count. Each source entry is
            // then added as its Clone.
            this.Clear();

            for ( int ii = 0; ii < oCollection.Count; ii++ )
            {
                this.Add( oCollection[ii].Clone() );
            }
        }

        /// <summary>配列を複製する</summary>
        /// <returns>複製された配列</returns>
        internal ToleranceCollection Clone()
        {
            ToleranceCollection oToleranceCollection = new ToleranceCollection();
            oToleranceCollection.Copy( this );
            return oToleranceCollection;
        }

        /// <summary>編集開始</summary>
        internal void BeginEdit()
        {
            // The snapshot is taken only once per edit session, so repeated BeginEdit calls keep
            // the first one. AddTolerance reads that snapshot to bring back rows removed during
            // the same session.
            if ( this.moBuffer == null )
            {
                this.moBuffer = this.Clone();
            }
        }

        /// <summary>編集終了</summary>
        internal void EndEdit()
        {
            // Drops the snapshot and forces the last entry's nominal length to 100000000.0. The
            // search in Value(double) therefore finds a match for any absolute value up to that
            // size.
            this.moBuffer = null;
            this[this.Count - 1].NominalLength = 100000000.0;

            return;
        }

        /// <summary>指定個数と同じにする</summary>
        /// <param name="iCount">指定個数</param>
        internal void ChengeCount( int iCount )
        {
            // Example: with Count 3, iCount 5 gives iDelta 2, so two entries are added. iCount 1
            // gives -2, so two are removed from the end.
            int iDelta = iCount - this.Count;
            if ( iDelta == 0 )
            {
                // なにもしない
                return;
            }

            if ( iDelta > 0 )
            {
                // 増やす
                this.AddTolerance( iDelta );
                return;
            }

            if ( iDelta < 0 )
            {
                // 減らす
                this.DeleteTolerance( -iDelta );
                return;
            }
        }

        /// <summary>指定個数だけ増やす</summary>
        /// <param name="iDelta">差</param>
        private void AddTolerance( int iDelta )
        {
            // iStart is the current last index, so the ii-th new entry lands at position iStart +
            // ii + 1. Example: Count 2 growing by 2 fills positions 2 and 3. Those come from the
            // edit buffer if it holds that many entries; otherwise new zeroed entries are made.
            int iStart = this.Count - 1;
            for ( int ii = 0; ii < iDelta; ii++ )
            {
                Tolerance oTolerance = null;
                if ( this.moBuffer != null )
                {
                    int iNewIndex = iStart + ii + 1;
                    if ( this.moBuffer.Count > iNewIndex )
                    {
                        oTolerance = this.moBuffer[iNewIndex].Clone();
                    }
                }
                if ( oTolerance == null )
                {
                    // 先頭を基準に作る
                    Tolerance oFirst = this[0];
                    oTolerance = new Tolerance( 0, 0, 0, oFirst.LengthType );
                }
                this.Add( oTolerance );
            }
            return;
        }

        /// <summary>指定個数だけ減らす</summary>
        /// <param name="iDelta">差</param>
        private void DeleteTolerance( int iDelta )
        {
            for ( int ii = 0; ii < iDelta; ii++ )
            {
                // Entries are removed from the end, so the leading rows stay as they were.
                this.RemoveAt( this.Count - 1 );
            }
            return;
        }

        /// <summary>妥当性チェック</summary>
        internal void CheckData()
        {
            // EndEdit runs first, which discards the buffer and sets the last row's length to
            // 100000000.0 before monotonicity is checked.
            this.EndEdit();

            foreach ( Tolerance oTolerance in this )
            {
                oTolerance.CheckData();
            }

            // 単調増加かチェック
            for ( int ii = 0; ii < (this.Count - 1); ii++ )
            {
                // Each nominal length must be strictly below the next one, so equal or decreasing
                // neighbours raise E0101017. For example, the lengths 3, 6, 6 fail at index 1.
                if ( Calc2d.Element.JudgeConstant.IsGreaterEqual( this[ii].NominalLength, this[ii + 1].NominalLength ) )
                {
                    throw new SysCond.TimsExceptions.TimsErrorException( "E0101017" );
                }
            }

            return;
        }
    }
}

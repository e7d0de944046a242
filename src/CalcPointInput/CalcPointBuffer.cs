/*
 * Keeps an ordered, serializable list of calculation-point input results, capped at 50, and ties
 * it to one analysis process. Most operations are passed on to every item in list order. Items
 * added through Add or AddAllSelectNoCheck get the buffer's process and have their drawing list
 * refreshed; for the all-select result types, Add first removes entries that ask to be cleared for
 * the new form number. Point data is built on demand: each item adds its result into a fresh
 * CalcPointBitArrayInfo, which then gives points for the process's coordinate mode. Undo and move
 * operations act only on the last list item.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.ObjectModel;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputSegment;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 算出点の情報リスト
    /// </summary>
    [Serializable]
    public class CalcPointBuffer
    {
        #region メンバ変数
        /// <summary>解析処理</summary>
        private BaseContAnaProcess moBaseContAnaProcess;

        /// <summary>算出点リスト</summary>
        private SerializableCollection<CalcPointInputTypeResult> moCalcPointList =
            new SerializableCollection<CalcPointInputTypeResult>();

        /// <summary>算出点情報件数の最大値</summary>
        private const int CalcPointListMaxCount = 50;

        #endregion

        #region プロパティ

        /// <summary>解析処理を取得または設定する</summary>
        [XmlIgnore]
        public BaseContAnaProcess BaseContAnaProcess
        {
            // The property is XmlIgnore'd, so deserialization does not fill it;
            // SerializeAfterProcess assigns it. CalcPointCount, GetCalcPoint, CalcPointBothEnd and
            // GetCalcPointBitArrayInfo all read members of it.
            get { return moBaseContAnaProcess; }
            set { moBaseContAnaProcess = value; }
        }

        /// <summary>算出点リストを取得してシリアル化する</summary>
        [XmlElement( ElementName="CalcPointList" )]
        public SerializableCollection<CalcPointInputTypeResult> SerializeOnly_CalcPointList
        {
            // The serializer reads and writes the list through this property. Its setter swaps in
            // the deserialized list, so CalcPointList and the indexer then work on that same
            // instance.
            get { return moCalcPointList; }
            set { moCalcPointList = value; }
        }

        /// <summary>算出点リストを取得する</summary>
        [XmlIgnore]
        public SerializableCollection<CalcPointInputTypeResult> CalcPointList
        {
            get { return moCalcPointList; }
        }

        /// <summary>
        /// 算出点リストを取得する
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        [XmlIgnore]
        public CalcPointInputTypeResult this[ int iIndex ]
        {
            get
            {
                return CalcPointList[ iIndex ];
            }
            set
            {
                // The setter replaces an item in place without SetCalcPointInputResult, so the new
                // item's process and drawing list are not updated here.
                CalcPointList[ iIndex ] = value;
            }
        }

        /// <summary>
        /// CalcPointInputTypeResultの件数
        /// </summary>
        public int Count
        {
            get
            {
                return CalcPointList.Count;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 算出点リストを初期化する
        /// </summary>
        public void Clear()
        {
            CalcPointList.Clear();
        }

        /// <summary>
        /// 算出点のソート
        /// </summary>
        public void Sort()
        {
            IComparer<CalcPointInputTypeResult> Comparer = new CalcPointBufferAscendingComparer();
            // Items are ordered by the smaller of StartIndex and EndIndex. For example, scopes
            // (start 8, end 3) and (start 5, end 6) compare as 3 against 5, so the first one sorts
            // ahead.
            moCalcPointList.Sort( Comparer );
        }

        class CalcPointBufferAscendingComparer : IComparer<CalcPointInputTypeResult>
        {
            #region IComparer<CalcPointInputTypeResult> メンバ

            int IComparer<CalcPointInputTypeResult>.Compare( CalcPointInputTypeResult x, CalcPointInputTypeResult y )
            {
                IFormScopeResult oIFormScopeResultX = x as IFormScopeResult;
                IFormScopeResult oIFormScopeResultY = y as IFormScopeResult;

                if( oIFormScopeResultX == null || oIFormScopeResultY == null)
                {
                    return 0;
                }

                // Items that are not IFormScopeResult compare equal to everything, so in a mixed
                // list their position is left to the sort. CaseInsensitiveComparer receives boxed
                // ints here and, since they are not strings, orders them numerically.
                return new CaseInsensitiveComparer().Compare( Math.Min( oIFormScopeResultX.StartIndex, oIFormScopeResultX.EndIndex ), Math.Min( oIFormScopeResultY.StartIndex, oIFormScopeResultY.EndIndex ) );
            }

            #endregion
        }

        /// <summary>
        /// 算出点情報を１つ追加
        /// </summary>
        /// <param name="obj"></param>
        public void Add( CalcPointInputTypeResult obj )
        {
            // 上限値チェック
            if( this.CalcPointList.Count == CalcPointListMaxCount )
            {
                // The limit check compares for equality with 50, so the 51st Add throws. It runs
                // before the all-select removal below, so a full list throws even if that removal
                // would have made room.
                throw new TimsErrorException( "E0120800" );// 算出点の件数が上限を超えています
            }

            // 一画面全選択で全算出点の指定された帳票数が一致しない場合は新規に算出点を作り直すので、
            // 選択範囲を元に戻す旨を登録する
            if( obj is InputFormAllSelectResult ||
                obj is InputFormAllSelectSubstantialDrawResult ||
                obj is InputFormAllSelectLineDrawResult )
            {
                // 新規の算出点情報（obj）の帳票数と一致する算出点情報をリストから取得する
                Collection<CalcPointInputTypeResult> oDelList = new Collection<CalcPointInputTypeResult>();
                // Matching items are first gathered and then removed in a second loop, because
                // removing from CalcPointList while enumerating it would break the foreach.
                foreach( var item in CalcPointList )
                {
                    // Each existing item decides for itself, from the new item's form number,
                    // whether it must be dropped.
                    if( item.ClearListAtInputAllSelect( obj.FormNumber ) )
                    {
                        oDelList.Add( item );
                    }
                }

                // 取得した算出点情報をリストから削除
                foreach( var item in oDelList )
                {
                    CalcPointList.Remove( item );
                }
            }

            // The new item is appended, so it becomes LastInputTypeResult for Undo, MoveBefore and
            // MoveBack until another Add or a Sort changes the order.
            CalcPointList.Add( obj );
            SetCalcPointInputResult( obj );
        }

        /// <summary>
        /// 一画面全選択時の算出点の削除を行わない点以外は Add 参照
        /// </summary>
        public void AddAllSelectNoCheck( CalcPointInputTypeResult obj )
        {
            // 上限値チェック
            if( this.CalcPointList.Count == CalcPointListMaxCount )
            {
                throw new TimsErrorException( "E0120800" );// 算出点の件数が上限を超えています
            }

            // Works like Add but skips the all-select removal, so an all-select result added here
            // sits alongside the earlier entries.
            CalcPointList.Add( obj );
            SetCalcPointInputResult( obj );
        }

        /// <summary>
        /// 算出点登録処理
        /// </summary>
        private void SetCalcPointInputResult( CalcPointInputTypeResult obj )
        {
            // The item must receive the buffer's process before UpdataDrawCalcPoint runs on it.
            obj.BaseContAnaProcess = BaseContAnaProcess;
            obj.UpdataDrawCalcPoint();
        }

        /// <summary>
        /// 指定インデックスの情報を削除
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt( int index )
        {
            // RemoveAt and RemoveRange only take entries out of the list; they do not touch the
            // removed items.
            CalcPointList.RemoveAt( index );
        }

        /// <summary>
        /// リスト内の指定位置のCalcPointInputTypeResultを削除
        /// </summary>
        /// <param name="index">削除する位置インデックス</param>
        /// <param name="count">削除する件数</param>
        public void RemoveRange( int index, int count )
        {
            CalcPointList.RemoveRange( index, count );
        }

        /// <summary>
        /// 算出点情報の更新
        /// </summary>
        public void UpdateCalcPoint()
        {
            foreach( CalcPointInputTypeResult oCalcPoint in CalcPointList )
            {
                // Each item recalculates its own points in list order.
                oCalcPoint.UpdateCalcPoint();
            }
        }

        /// <summary>
        /// 主に帳票数．リストの0番目から帳票数の取得を行うので、先頭を描画するまでプロパティを使用する時は注意
        /// </summary>
        public int FormNumber
        {
            // The value is read from the first item only, so the list must hold at least one item
            // before this is used.
            get { return CalcPointList[ 0 ].FormNumber; }
        }

        /// <summary>
        /// 算出点登録コンストラクタ
        /// </summary>
        private CalcPointBuffer()
        {
        }

        /// <summary>
        /// 算出点登録コンストラクタ
        /// </summary>
        public CalcPointBuffer( BaseContAnaProcess obj )
        {
            BaseContAnaProcess = obj;
        }

        /// <summary>
        /// 画面上で指定された算出点を含むかどうか
        /// </summary>
        internal bool IsContainInputForm
        {
            get
            {
                // The loop returns true at the first item of any of the eight listed on-screen
                // input types. The all-select types and other types do not count, and an empty
                // list gives false.
                foreach( var item in CalcPointList )
                {
                    // 画面上指定算出点
                    if( item is InputFormPointResult )
                    {
                        return true;
                    }

                    if( item is InputFormScopeResult )
                    {
                        return true;
                    }

                    if( item is InputAngleFormPointResult )
                    {
                        return true;
                    }

                    if( item is InputAngleFormScopeResult )
                    {
                        return true;
                    }

                    if( item is InputElementScopeResult )
                    {
                        return true;
                    }

                    // 領域外考慮のため追加
                    if( item is InputFormPointSubstantialDrawResult )
                    {
                        return true;
                    }

                    if( item is InputFormScopeSubstantialDrawResult )
                    {
                        return true;
                    }

                    if( item is InputSegmentResult )
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 全算出点が範囲指定（IFormScopeResult）かどうか
        /// </summary>
        public bool IsAllInputFormScope
        {
            get
            {
                // An empty list gives true, because no item fails the test.
                foreach( var item in CalcPointList )
                {
                    if( !(item is IFormScopeResult) )
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary> 異常点を算出点から除外する </summary>
        public void RemoveUbnormalPoints( ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oInfo )
        {
            foreach( var item in CalcPointList )
            {
                // Every item removes its abnormal points using the same sigma check object and
                // point info.
                item.RemoveUbnormalPoints( oSigmaObj, oInfo );
            }
        }

        /// <summary> 領域外考慮した点を算出するために、算出点を拡張する </summary>
        public void AutoExpandCalcPoint(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oInfo)
        {
            foreach (var item in CalcPointList)
            {
                // Every item widens its own point range using the shared sigma check and info.
                item.ExpandPointsRange(oSigmaObj, oInfo);
            }
        }

        /// <summary>
        /// 算出点件数を取得する  ※照合モードでは各算出点の件数の合計
        /// </summary>
        public int CalcPointCount
        {
            get
            {
                // In Collation mode the per-item counts are added, so a point chosen by two items
                // counts twice. In other modes the count is the length of the combined point array
                // from GetCalcPoint.
                if( BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.Collation )
                {
                    int iCount = 0;

                    foreach( var item in CalcPointList )
                    {
                        iCount += item.CalcPointCount();
                    }

                    return iCount;
                }
                else
                {
                    return this.GetCalcPoint().Length();
                }
            }
        }

        /// <summary>
        /// 算出点を取得する　※アプローチモードに依存
        /// </summary>
        public IRPointArray2d GetCalcPoint()
        {
            // A new CalcPointBitArrayInfo is built from all items on every call; nothing is
            // cached.
            return GetCalcPointBitArrayInfo.CalcPoints( BaseContAnaProcess.CoordinateMode );
        }

        /// <summary>
        /// 算出点番目(iNum)の算出点を取得する　※アプローチモードに依存
        /// </summary>
        public IRPointArray2d GetCalcPoint( int iNum )
        {
            // A fresh info object is filled by item iNum alone, so no other item adds to the
            // points returned.
            CalcPointBitArrayInfo oCalcpoint = new CalcPointBitArrayInfo( BaseContAnaProcess.ContAnaManager );
            CalcPointList[ iNum ].AddCalcPointResult( oCalcpoint );
            return oCalcpoint.CalcPoints( BaseContAnaProcess.CoordinateMode );
        }

        /// <summary>
        /// 算出点情報を取得する
        /// </summary>
        public CalcPointBitArrayInfo GetCalcPointBitArrayInfo
        {
            get
            {
                // The info object is created from the process's ContAnaManager, and every item
                // merges its result into it in list order.
                CalcPointBitArrayInfo oCalcPointBitArrayInfo = new CalcPointBitArrayInfo( BaseContAnaProcess.ContAnaManager );

                foreach( var item in CalcPointList )
                {
                    item.AddCalcPointResult( oCalcPointBitArrayInfo );
                }

                return oCalcPointBitArrayInfo;
            }
        }

        public void Undo()
        {
            // Undo removes only the last item, and does nothing when the list is empty.
            if( LastInputTypeResult != null )
            {
                CalcPointList.Remove( LastInputTypeResult );
            }
        }

        /// <summary>
        /// 移動によるアンドゥ処理。最終アイテムを一つ前へ
        /// </summary>
        public bool MoveBefore()
        {
            // The move is delegated to the last item and its result is returned; an empty list
            // gives false.
            if( LastInputTypeResult == null )
            {
                return false;
            }
            else
            {
                return LastInputTypeResult.MoveBefore();
            }
        }

        /// <summary>
        /// 移動によるアンドゥ処理。最終アイテムを一つ後へ
        /// </summary>
        public bool MoveBack()
        {
            if( LastInputTypeResult == null )
            {
                return false;
            }
            else
            {
                return LastInputTypeResult.MoveBack();
            }
        }

        /// <summary>
        /// Reports the last item's IsMove flag, or false when there are no items.
        /// </summary>
        public bool IsMove()
        {
            if( LastInputTypeResult == null )
            {
                return false;
            }
            else
            {
                return LastInputTypeResult.IsMove;
            }
        }

        public bool IsUndo()
        {
            // Undo is possible whenever at least one item is in the list.
            return CalcPointList.Count != 0;
        }

        /// <summary>算出点領域の両端点を取得する</summary>
        public IRPointArray2d CalcPointBothEnd
        {
            // The two end points are taken over all items combined, for the current coordinate
            // mode.
            get { return this.GetCalcPointBitArrayInfo.WholePointsInScope( BaseContAnaProcess.CoordinateMode ); }
        }

        /// <summary>
        /// 最新の算出点情報を取得する
        /// </summary>
        public CalcPointInputTypeResult LastInputTypeResult
        {
            get
            {
                if( CalcPointList.Count != 0 )
                {
                    // After Sort the last item is the one with the largest start or end index, not
                    // necessarily the newest addition.
                    return CalcPointList[ CalcPointList.Count - 1 ];
                }
            
                return null;
            }
        }

        public void Draw( IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, System.Drawing.Color oColor )
        {
            foreach( var item in CalcPointList )
            {
                // Every item is drawn with the same layer and color, in list order.
                item.Draw( oResultDrawControl, eLayer, oColor );
            }
        }

        /// <summary>
        /// 算出点を選択状態で描画する
        /// </summary>
        public void SelectDraw( IResultDrawControl oResultDrawControl, E_TargetLayer eLayer )
        {
            foreach( CalcPointInputTypeResult item in CalcPointList )
            {
                item.SelectDraw( oResultDrawControl, eLayer );
            }
        }

        /// <summary>算出点情報文字列を取得する</summary>
        public List<string> CalcPointInfo()
        {
            List<string> oCalcPointInfoList = new List<string>();

            foreach( var item in CalcPointList )
            {
                // Items with a null or empty CalcPointInfo are skipped, so the returned list can
                // be shorter than Count.
                if( !String.IsNullOrEmpty( item.CalcPointInfo ) )
                {
                    oCalcPointInfoList.Add( item.CalcPointInfo );
                }
            }

            return oCalcPointInfoList;
        }


        public bool DependenceCheck( List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo )
        {
            // Returns true at the first item that reports a dependence; the items after it are not
            // checked.
            foreach( CalcPointInputTypeResult item in CalcPointList )
            {
                if( item.DependenceCheck( oProcessList, oRemoveFormInfo ) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 算出点エリアに帳票外指定点が含まれるかチェックを行う
        /// </summary>
        public void CheckData()
        {
            foreach( CalcPointInputTypeResult item in CalcPointList )
            {
                item.CheckData();
            }
        }

        /// <summary>
        /// 算出点情報をコピーする
        /// </summary>
        public void Copy( CalcPointBuffer oCalcPointBuffer )
        {
            this.CalcPointList.Clear();
            foreach( CalcPointInputTypeResult oCalcPoint in oCalcPointBuffer.CalcPointList )
            {
                // Each source item is cloned and bound to this buffer's process rather than the
                // source's. Unlike Add, this neither checks the 50-item limit nor calls
                // UpdataDrawCalcPoint.
                CalcPointInputTypeResult oResult = oCalcPoint.Clone();
                oResult.BaseContAnaProcess = BaseContAnaProcess;
                this.CalcPointList.Add( oResult );
            }
        }

        /// <summary>
        /// 自身のコピーを返す
        /// </summary>
        public CalcPointBuffer Clone()
        {
            // The private constructor leaves the process unset. The copy gets a clone of this
            // process before Copy runs, so the cloned items bind to that clone and not to the
            // original process.
            CalcPointBuffer oBuffer = new CalcPointBuffer();
            oBuffer.BaseContAnaProcess = this.BaseContAnaProcess.Clone();
            oBuffer.Copy( this );
            return oBuffer;
        }

        /// <summary>
        /// シリアライズする前処理
        /// </summary>
        public void SerializePreProcess()
        {
            foreach( CalcPointInputTypeResult item in CalcPointList )
            {
                // Every item prepares itself for serialization in list order.
                item.SerializePreProcess();
            }
        }

        /// <summary>
        /// シリアライズした後処理
        /// </summary>
        public void SerializeAfterProcess( ContAnaManager oContAnaManager, BaseContAnaProcess oContAnaProcess )
        {
            // The XmlIgnore'd process is restored first, then every item is given the manager and
            // process to rebuild its own links.
            BaseContAnaProcess = oContAnaProcess;
            foreach( CalcPointInputTypeResult item in CalcPointList )
            {
                item.SerializeAfterProcess( oContAnaManager, oContAnaProcess );
            }
        }

        /// <summary>
        /// 重なった点を指定している場合Trueを返す
        /// </summary>
        public bool IsOverlapFormPointSelect()
        {
            // Compares the merged point count with the sum of per-item counts. For example, items
            // with 4 and 3 points that share one point give 6 against 7, so the result is true. In
            // Collation mode both values are built as the same sum, so the result is false there.
            int iCalcPointCount = this.CalcPointCount;
            int iAllCalcPointCount = 0;

            foreach( var item in CalcPointList )
            {
                iAllCalcPointCount += item.CalcPointCount();
            }

            if( iCalcPointCount < iAllCalcPointCount )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CalcPointDrawの算出点リストを更新する
        /// </summary>
        public void UpdataDrawCalcPoint()
        {
            // Refreshes every item's drawing list, which Copy and the indexer setter do not do
            // themselves.
            foreach( CalcPointInputTypeResult item in CalcPointList )
            {
                item.UpdataDrawCalcPoint();
            }
        }

        #endregion
    }
}

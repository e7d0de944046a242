/*
 * Keeps a range of consecutive points on one form, bounded by a start index and an end index that
 * may come in either order. It also keeps a drawing position for each bound and the two element
 * processes whose geometric points anchor the bounds. UpdateCalcPoint sets each index to the form
 * point nearest its anchor's point, then moves the drawing points onto those form points. The
 * point-set methods walk from MinIndex to MaxIndex to add, judge or widen the range inside a
 * CalcPointBitArrayInfo. Drawing points are stored in C1 and converted to C2 only in rectangular
 * coordinate mode. The anchor references reach XML as strings through SerializePreProcess and come
 * back through SerializeAfterProcess.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.Drawing;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementScope
{
    /// <summary>
    /// 画面表示CalcPoint設定情報
    /// </summary>
    [Serializable]
    public class InputElementScopeResult : CalcPointInputTypeResult, IFormScopeVerticalHorizontal, IFormScopeResult, IFormScopeAllResult, IRangeIndex, IFormScopeIndexListResult
    {
        #region private変数
        /// <summary>
        /// STARTの縦取得横取得
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckStartVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);
        /// <summary>
        /// ENDの縦取得横取得
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckEndVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);
        /// <summary>
        /// Start描画点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();
        /// <summary>
        /// Start点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moStartPoint = new SerializablePoint2d();
        /// <summary>
        /// End描画点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();
        /// <summary>
        /// End点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moEndPoint = new SerializablePoint2d();
        /// <summary>
        /// Startインデックス
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckStartIndex = new CheckInt(0, 0, Int32.MaxValue, "");
        /// <summary>
        /// Endインデックス
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckEndIndex = new CheckInt(0, 0, Int32.MaxValue, "");
        /// <summary>
        /// Element由来Start
        /// </summary>
        private BaseContAnaProcess moElementRecallStart;
        /// <summary>
        /// String key for ElementRecallStart, produced by SerializePreProcess from
        /// ContAnaManager.GetContAnaProcessResultIndex and turned back into the process by
        /// SerializeAfterProcess; it is not refreshed when ElementRecallStart is reassigned.
        /// </summary>
        private string msSerializeElementRecallStart;
        /// <summary>
        /// Element由来End
        /// </summary>
        private BaseContAnaProcess moElementRecallEnd;
        /// <summary>
        /// End counterpart of msSerializeElementRecallStart, written and read by the same two
        /// serialization steps.
        /// </summary>
        private string msSerializeElementRecallEnd;
        #endregion
        #region プロパティ
        /// <summary>
        /// StartのVerticalHorizontal
        /// </summary>
        [XmlElement(ElementName = "StartVerticalHorizontal")]
        public E_CursorVerticalHorizontal StartVerticalHorizontal
        {
            // The direction stored here picks the error band that UpdateCalcPoint passes to the
            // nearest-point search for the start bound; the CheckEnum is constructed with
            // Horizontal.
            get
            {
                return moCheckStartVerticalHorizontal.Data;
            }
            set
            {
                moCheckStartVerticalHorizontal.Data = value;
            }
        }
        /// <summary>
        /// EndのVerticalHorizontal
        /// </summary>
        [XmlElement(ElementName = "EndVerticalHorizontal")]
        public E_CursorVerticalHorizontal EndVerticalHorizontal
        {
            // Same role as StartVerticalHorizontal, but for the band used when searching the end
            // bound.
            get
            {
                return moCheckEndVerticalHorizontal.Data;
            }
            set
            {
                moCheckEndVerticalHorizontal.Data = value;
            }
        }
        /// <summary>
        /// 開始点(Coordinate:C0)
        /// </summary>
        [XmlElement(ElementName = "DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint
        {
            get
            {
                // This stored object is what Coord1DrawStartPoint reads and writes and what
                // Coord2DrawStartPoint converts, so replacing it through the setter changes what
                // both of them return.
                return moDrawStartPoint;
            }
            set
            {
                moDrawStartPoint = value;
            }
        }
        /// <summary>
        /// 開始描画点(Coordinate:C1)
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord1DrawStartPoint
        {
            get
            {
                // Returns the stored point as an IRPoint2d without conversion; the setter copies
                // into the existing DrawStartPoint object instead of replacing it, so holders of
                // DrawStartPoint see the new values.
                return DrawStartPoint.Point2d();
            }
            set
            {
                DrawStartPoint.Copy(value);
            }
        }
        /// <summary>
        /// 開始描画点(Coordinate:C2)
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord2DrawStartPoint
        {
            get
            {
                // In rectangular mode the stored point is converted from C1 to C2 with the
                // coordinate info of the form numbered by the owning process, not by this result's
                // FormNumber; in any other mode it is returned as stored, and BaseContAnaProcess
                // must be set before reading.
                if (BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawStartPoint);
                }
                else
                {
                    return Coord1DrawStartPoint;
                }
            }
            set
            {
                // Inverse of the getter: rectangular mode converts the incoming C2 value back to
                // C1 before storing, so callers work in C2 while the stored point holds the C1
                // value.
                if (BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    Coord1DrawStartPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
                }
                else
                {
                    Coord1DrawStartPoint = value;
                }
            }
        }
        /// <summary>
        /// 開始点
        /// </summary>
        [XmlElement(ElementName = "StartPoint")]
        public SerializablePoint2d StartPoint
        {
            get
            {
                // Filled from the constructor's start point; within this class it is read only by
                // Copy and CheckData, while drawing and range code use the drawing point and
                // indices.
                return moStartPoint;
            }
            set
            {
                moStartPoint = value;
            }
        }
        /// <summary>
        /// 終了描画点(Coordinate:C0)
        /// </summary>
        [XmlElement(ElementName = "DrawEndPoint")]
        public SerializablePoint2d DrawEndPoint
        {
            get
            {
                return moDrawEndPoint;
            }
            set
            {
                moDrawEndPoint = value;
            }
        }
        /// <summary>
        /// 終了描画点(Coordinate:C1)
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord1DrawEndPoint
        {
            get
            {
                return DrawEndPoint.Point2d();
            }
            set
            {
                DrawEndPoint.Copy(value);
            }
        }
        /// <summary>
        /// 終了描画点(Coordinate:C2)
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord2DrawEndPoint
        {
            get
            {
                // Same mode-dependent conversion as Coord2DrawStartPoint, applied to the end
                // drawing point and using the owning process's form.
                if (BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawEndPoint);
                }
                else
                {
                    return Coord1DrawEndPoint;
                }
            }
            set
            {
                if (BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    Coord1DrawEndPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
                }
                else
                {
                    Coord1DrawEndPoint = value;
                }
            }
        }
        /// <summary>
        /// 終了点
        /// </summary>
        [XmlElement(ElementName = "EndPoint")]
        public SerializablePoint2d EndPoint
        {
            get
            {
                return moEndPoint;
            }
            set
            {
                moEndPoint = value;
            }
        }
        /// <summary>
        /// Startインデックス取得設定
        /// </summary>
        [XmlElement(ElementName = "StartIndex")]
        public int StartIndex
        {
            get
            {
                // Index into the form's point list; it may be larger than EndIndex, so all range
                // code goes through MinIndex and MaxIndex instead.
                return moCheckStartIndex.Data;
            }
            set
            {
                moCheckStartIndex.Data = value;
            }
        }
        /// <summary>
        /// Endインデックス取得設定
        /// </summary>
        [XmlElement(ElementName = "EndIndex")]
        public int EndIndex
        {
            get
            {
                return moCheckEndIndex.Data;
            }
            set
            {
                moCheckEndIndex.Data = value;
            }
        }
        /// <summary>
        /// StartインデックスとEndインデックスの小さいほう
        /// </summary>
        public int MinIndex
        {
            get
            {
                // Orders the two bounds: with StartIndex 40 and EndIndex 12 this gives 12 and
                // MaxIndex gives 40, so the covered range is the same whichever bound was picked
                // first.
                return Math.Min(StartIndex, EndIndex);
            }
        }
        /// <summary>
        /// StartインデックスとEndインデックスの大きいほう
        /// </summary>
        public int MaxIndex
        {
            get
            {
                return Math.Max(StartIndex, EndIndex);
            }
        }
        /// <summary>
        /// Element由来Start取得
        /// </summary>
        [XmlIgnore]
        public BaseContAnaProcess ElementRecallStart
        {
            get
            {
                // Anchor process for the start bound; it is XmlIgnore, so after loading it stays
                // null until SerializeAfterProcess resolves SerializeElementRecallStart.
                return moElementRecallStart;
            }
            set
            {
                moElementRecallStart = value;
            }
        }
        /// <summary>
        /// Element由来Startシリアライズ用取得設定
        /// </summary>
        [XmlElement(ElementName = "SerializeElementRecallStart")]
        public string SerializeElementRecallStart
        {
            get
            {
                return msSerializeElementRecallStart;
            }
            set
            {
                msSerializeElementRecallStart = value;
            }
        }
        /// <summary>
        /// Element由来End取得
        /// </summary>
        [XmlIgnore]
        public BaseContAnaProcess ElementRecallEnd
        {
            get
            {
                // Anchor process for the end bound, restored after loading from
                // SerializeElementRecallEnd in the same way.
                return moElementRecallEnd;
            }
            set
            {
                moElementRecallEnd = value;
            }
        }
        /// <summary>
        /// Element由来Endシリアライズ用取得設定
        /// </summary>
        [XmlElement(ElementName = "SerializeElementRecallEnd")]
        public string SerializeElementRecallEnd
        {
            get
            {
                return msSerializeElementRecallEnd;
            }
            set
            {
                msSerializeElementRecallEnd = value;
            }
        }
        /// <summary>
        /// 測定データ
        /// </summary>
        public IRPointArray2d RawMeasureFormData
        {
            // Asks the manager for the C2 measured data of this form over the ordered bounds, so
            // the result does not depend on which bound is the start.
            get { return ContAnaManager.RawMeasureFormDataC2(FormNumber, MinIndex, MaxIndex); }
        }
        /// <summary>
        /// (転鏡)開始終了点インデックスリスト取得
        /// </summary>
        [XmlIgnore]
        public List<int[]> StartEndIndexList
        {
            // Always a one-entry list holding the ordered pair, for example {12, 40}, because this
            // scope is a single unbroken run.
            get { return new List<int[]> { new int[] { MinIndex, MaxIndex } }; }
        }
        #endregion
        #region ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputElementScopeResult()
            : base()
        {
            //処理なし
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">ContAna表示フレーム</param>
        /// <param name="eStartVerticalHorizontal">開始点縦測長横測長</param>
        /// <param name="eEndVerticalHorizontal">終了点縦測長横測長</param>
        /// <param name="oStartPoint">開始点</param>
        /// <param name="oEndPoint">終了点</param>
        /// <param name="iStartIndex">開始点Index</param>
        /// <param name="iEndIndex">終了点Index</param>
        /// <param name="oElementRecallStart">Element由来Start</param>
        /// <param name="oElementRecallEnd">Element由来End</param>
        public InputElementScopeResult(FrameContAna oFrameContAna, E_CursorVerticalHorizontal eStartVerticalHorizontal
            , E_CursorVerticalHorizontal eEndVerticalHorizontal, IRPoint2d oStartPoint, IRPoint2d oEndPoint, int iStartIndex
            , int iEndIndex, BaseContAnaProcess oElementRecallStart, BaseContAnaProcess oElementRecallEnd)
            : base(oFrameContAna)
        {
            // The base constructor takes the manager and the selected form number from the frame
            // but leaves BaseContAnaProcess unset. The points are copied into this result's own
            // point objects, while DrawStartPoint and DrawEndPoint keep their default until
            // UpdateCalcPoint or UpdataDrawCalcPoint sets them.
            StartVerticalHorizontal = eStartVerticalHorizontal;
            EndVerticalHorizontal = eEndVerticalHorizontal;
            StartPoint.Copy(oStartPoint);
            StartIndex = iStartIndex;
            EndPoint.Copy(oEndPoint);
            EndIndex = iEndIndex;
            //抽出Elementリコール由来
            moElementRecallStart = oElementRecallStart;
            // Anchor processes are kept by reference, not copied.
            moElementRecallEnd = oElementRecallEnd;
        }
        #endregion
        #region メソッド
        /// <summary>
        /// 値をコピー
        /// </summary>
        /// <param name="obj">コピーするオブジェクト</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            // The base part is copied first. The cast that follows throws InvalidCastException
            // when obj is another result type; Clone avoids this by constructing GetType() before
            // calling Copy.
            base.Copy(obj);
            //型を変換する
            InputElementScopeResult oTmp = (InputElementScopeResult)obj;
            StartVerticalHorizontal = oTmp.StartVerticalHorizontal;
            EndVerticalHorizontal = oTmp.EndVerticalHorizontal;
            // Points are filled in place through Copy rather than assigned, so this result keeps
            // its own point objects.
            DrawStartPoint.Copy(oTmp.DrawStartPoint);
            StartPoint.Copy(oTmp.StartPoint);
            StartIndex = oTmp.StartIndex;
            DrawEndPoint.Copy(oTmp.DrawEndPoint);
            EndPoint.Copy(oTmp.EndPoint);
            EndIndex = oTmp.EndIndex;
            //Element由来
            ElementRecallStart = oTmp.ElementRecallStart;
            // Anchors are assigned by reference, so the copy and its source share the same anchor
            // process objects.
            ElementRecallEnd = oTmp.ElementRecallEnd;
        }
        /// <summary>
        /// CheckValue値チェック
        /// </summary>
        public override void CheckData()
        {
            // After the base check, each of the four stored points checks its own values; indices
            // and directions are not checked here.
            base.CheckData();
            //座標点チェック
            DrawStartPoint.CheckData();
            StartPoint.CheckData();
            DrawEndPoint.CheckData();
            EndPoint.CheckData();
        }
        /// <summary>
        /// 移動かどうか
        /// </summary>
        public override bool IsMove
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// AutoExpandかどうか
        /// </summary>
        public override bool IsAutoExpand
        {
            get
            {
                // Returns true, unlike IsMove; ExpandPointsRange is this class's widening step.
                return true;
            }
        }
        #endregion
        #region 描画
        /// <summary>
        /// 描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        /// <param name="oColor">色</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
        {
            // Both bounds get the same color; they differ only by dot shape, AppliedElement for
            // the start and AppliedElement2 for the end.
            Draw(obj, eLayer, oColor, oColor, E_DotType.AppliedElement, E_DotType.AppliedElement2);
        }
        /// <summary>
        /// 描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        /// <param name="oColorStart">色</param>
        /// <param name="oColorEnd">色</param>
        /// <param name="eDotTypeStart">Start描画形状</param>
        /// <param name="eDotTypeEnd">End描画形状</param>
        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColorStart, System.Drawing.Color oColorEnd, E_DotType eDotTypeStart, E_DotType eDotTypeEnd)
        {
            // Both points are read through the C2 properties, so the coordinate-mode conversion
            // runs on every draw, and the start is drawn before the end.
            obj.DrawCalcPoint(eLayer, Coord2DrawStartPoint, eDotTypeStart, oColorStart);
            obj.DrawCalcPoint(eLayer, Coord2DrawEndPoint, eDotTypeEnd, oColorEnd);
        }
        /// <summary>
        /// 選択中描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            //抽出Element描画
            ElementRecallStart.SelectedPreview(obj, eLayer, SelectNoneColor);
            // Both anchor elements are previewed in the non-selected color before the bound marks
            // are drawn over them; ElementRecallStart and ElementRecallEnd must both be set or
            // these calls fail.
            ElementRecallEnd.SelectedPreview(obj, eLayer, SelectNoneColor);
            //Cal作成範囲描画
            Draw(obj, eLayer, SelectNoneColor, SelectNoneColor, SelectMark, SelectMark);
        }
        /// <summary>
        /// アクティブ項目描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            //抽出Element描画
            ElementRecallEnd.SelectedPreview(obj, eLayer, SelectColor);
            //Cal作成範囲描画
            Draw(obj, eLayer, SelectNoneColor, SelectColor, SelectMark, SelectMark);
        }
        #endregion
        #region CalcPoint作成
        /// <summary>
        /// CalcPoint結果情報追加
        /// </summary>
        /// <param name="oObj">CalcPoint結果一時情報</param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            //Form情報
            oObj.AddForm(BaseContAnaProcess.CoordinateMode, FormNumber);
            // Every index from MinIndex to MaxIndex inclusive is added after the form is
            // registered: Start 40 and End 12 add indices 12 through 40, which is 29 points, and
            // equal bounds add one point.
            for (int index = MinIndex; index <= MaxIndex; index++)
            {
                //Index情報
                oObj.AddPoint(FormNumber, index);
            }
        }
        /// <summary>
        /// 範囲外データ除外
        /// </summary>
        /// <param name="oSigmaObj">シグマ結果情報</param>
        /// <param name="oObj">CalcPoint結果情報</param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // Only indices inside the current range are judged. Each point's X and Z in the owning
            // process's coordinate mode go to IsInJudge, and rejected points are removed from oObj
            // while StartIndex and EndIndex stay unchanged.
            for (int index = MinIndex; index <= MaxIndex; index++)
            {
                if (!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index).Z))
                {
                    oObj.RemovePoint(FormNumber, index);
                }
            }
        }
        /// <summary>
        /// 範囲拡大
        /// </summary>
        /// <param name="oSigmaObj">シグマ結果情報</param>
        /// <param name="oObj">CalcPoint結果情報</param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            //開始位置を減らす
            for (int index = MinIndex - 1; index >= 0; index--)
            {
                // Walks down from just below MinIndex toward index 0 and stops at the first point
                // that fails the judge, so only an unbroken run of passing points is added.
                // Example: for range 10 to 20, if points 9 and 8 pass and 7 fails, 9 and 8 are
                // added and the loop ends.
                if (!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index).Z))
                {
                    break;
                }
                oObj.AddPoint(FormNumber, index);
                //描画点更新
                if (StartIndex <= EndIndex)
                {
                    // The drawing point of the lower bound follows each added point, so in the
                    // example it ends on point 8. StartIndex and EndIndex are not changed, so
                    // MinIndex, MaxIndex and a later UpdataDrawCalcPoint still use the old bounds.
                    Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index);
                }
                else
                {
                    // When the start index is the larger one, the end bound is the lower side, so
                    // the end drawing point moves instead.
                    Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index);
                }
            }
            //終了位置を増やす
            for (int index = MaxIndex + 1; index <= BelongFormLastIndexNumber; index++)
            {
                // Same walk upward, from just above MaxIndex to the form's last index; for an
                // empty form BelongFormLastIndexNumber is -1 and this loop does not run.
                if (!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index).Z))
                {
                    break;
                }
                oObj.AddPoint(FormNumber, index);
                //描画点更新
                if (StartIndex <= EndIndex)
                {
                    // Mirrors the lower side: the drawing point of whichever bound holds MaxIndex
                    // moves to each added point.
                    Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index);
                }
                else
                {
                    Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, index);
                }
            }
        }
        /// <summary>
        /// CalcPoint更新
        /// </summary>
        public override void UpdateCalcPoint()
        {
            // Indices are searched before the drawing points because the drawing points are read
            // at the new indices; if the end search throws, the new StartIndex has already been
            // stored.
            try
            {
                //少しズラシた位置から、最短距離のものを検索する。
                StartIndex = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber), ((CalcElement)moElementRecallStart).Coord2GeometricElementPoint, BaseContAnaProcess.ErrorBandCond.CursorInputBand(StartVerticalHorizontal));
                // Each anchor is cast to CalcElement and its C2 geometric point is matched against
                // the form's point list, using the error band for that bound's cursor direction;
                // an anchor that is not a CalcElement makes the cast throw InvalidCastException,
                // which the catch below does not take.
                EndIndex = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber), ((CalcElement)moElementRecallEnd).Coord2GeometricElementPoint, BaseContAnaProcess.ErrorBandCond.CursorInputBand(EndVerticalHorizontal));
                //描画点更新
                Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, StartIndex);
                Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex);
            }
            catch (CheckValueException ex)
            {
                // A CheckValueException from this update is rethrown as TimsErrorException with
                // code E0120801 and the original as inner exception; other exceptions pass through
                // unchanged.
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0120801", ex);
            }
        }
        /// <summary>
        /// 描画のみ更新
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            //描画点更新
            Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, StartIndex);
            // Puts both drawing points back on the form points at the current indices without
            // searching again, which also undoes any drawing-point moves made by
            // ExpandPointsRange.
            Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex);
        }
        #endregion
        #region シリアライズ補助メソッド
        /// <summary>
        /// シリアライズ時の前処理
        /// </summary>
        public override void SerializePreProcess()
        {
            // Turns the anchor processes into manager index strings, since the process properties
            // are ignored by XML; ContAnaManager must be set before this runs.
            SerializeElementRecallStart = ContAnaManager.GetContAnaProcessResultIndex(ElementRecallStart);
            SerializeElementRecallEnd = ContAnaManager.GetContAnaProcessResultIndex(ElementRecallEnd);
        }
        /// <summary>
        /// シリアライズ時の後処理
        /// </summary>
        /// <param name="oContAnaManager">ContAnaManager</param>
        /// <param name="oContAnaProcess">ContAnaProcesss</param>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager, BaseContAnaProcess oContAnaProcess)
        {
            // The base call attaches ContAnaManager and BaseContAnaProcess; the two lookups below
            // go through ContAnaManager, so they must come after it, or they would read a manager
            // that is not yet attached.
            base.SerializeAfterProcess(oContAnaManager, oContAnaProcess);
            ElementRecallStart = ContAnaManager.GetContAnaProcessResult(SerializeElementRecallStart);
            ElementRecallEnd = ContAnaManager.GetContAnaProcessResult(SerializeElementRecallEnd);
        }
        #endregion
        #region CalcPointInput用の便利メソッド
        /// <summary>
        /// CalcPointInput画面で、Formの入力が実施されたときに、それ以外の場所で使用されているリストをクリアすべきか
        /// </summary>
        /// <param name="iFormNumber">入力されたFormNumber</param>
        /// <returns>クリアするか</returns>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            // True only when the entered form is this result's own form; the anchors' forms are
            // not considered.
            if (FormNumber == iFormNumber)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region インスペクション用の便利メソッド
        /// <summary>
        /// Calcのアクティブオブジェクトとして機能するか
        /// 機能するのであれば指定座標を返す。
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get
            {
                // Uses the end drawing point in C2, the bound that ActiveDraw highlights in the
                // select color; a new Point2d is built on each read.
                return new Point2d(this.Coord2DrawEndPoint);
            }
        }
        /// <summary>
        /// 削除Form参照情報の包含情報
        /// </summary>
        /// <param name="oProcessList">Process一覧</param>
        /// <param name="oRemoveFormInfo">削除可能Form情報</param>
        /// <returns>true=包含、false=包含不可</returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo)
        {
            //まず自身をチェック
            if (base.DependenceCheck(oProcessList, oRemoveFormInfo))
            {
                return true;
            }
            //他inputの参照先
            if (oProcessList.Contains(ElementRecallStart))
            {
                // Otherwise the result is dependent when either anchor process is in oProcessList;
                // List.Contains compares with Equals.
                return true;
            }
            if (oProcessList.Contains(ElementRecallEnd))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 使用フォームのみ表示にするリスト作成
        /// </summary>
        internal override void MakeUseFormList()
        {
            // The base flags this result's own form, then each anchor's form is flagged in that
            // anchor's own coordinate mode, so up to three forms may become visible.
            base.MakeUseFormList();
            //CordinateMode取得
            UseFormDisplay(ElementRecallStart.CoordinateMode, ElementRecallStart.FormNumber);
            UseFormDisplay(ElementRecallEnd.CoordinateMode, ElementRecallEnd.FormNumber);
        }
        /// <summary>
        /// 不連続リスト作成
        /// </summary>
        /// <returns>不連続リスト</returns>
        internal override List<int> MakeDiscontinuityList()
        {
            // Discontinuities are looked up over the ordered range, for example 12 to 40 for Start
            // 40 and End 12.
            return MakeDiscontinuityList(MinIndex, MaxIndex);
        }

        #endregion
    }
}

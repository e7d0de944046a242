/*
 * Records a segment pick on a form's point list: the picked point index, the start and end indices
 * of the segment that holds it, and the matching points. UpdateCalcPoint finds the form point
 * matching Point within a tolerance band chosen by the cursor orientation. GetSegmentPoint then
 * asks the design profile for the enclosing segment. MoveBefore and MoveBack step the picked index
 * by one and fetch a new segment only when the step leaves the current one. Each point is kept
 * twice: as the form value, and as a draw value stored through CalcCreateC2toC1 and read back
 * through CalcCreateC1toC2 with the process form's coordinate info.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using Point2d = Brasanor.Selrazo.Calc2d.Element.Point2d;
using E_DotType = Brasanor.Selrazo.Tims.Drawing.E_DotType;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputSegment
{
    /// <summary>
    /// 取得始点,終点データクラス
    /// </summary>
    public class InputSegmentResult : CalcPointInputTypeResult, IRangeIndex
    {

        /// <summary>
        /// Orientation defaults to Horizontal; UpdateCalcPoint passes it to CursorInputBand to pick
        /// the search tolerance.
        /// </summary>
        private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckCursorVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);

        /// <summary>
        /// カーソル向き
        /// </summary>
        public E_CursorVerticalHorizontal CursorVerticalHorizontal
        {
            get
            {
                return moCheckCursorVerticalHorizontal.Data;
            }
            set
            {
                moCheckCursorVerticalHorizontal.Data = value;
            }
        }

        /// <summary>
        /// インデックス補完による取得点(画面表示)
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moDrawPoint = new SerializablePoint2d();
        /// <summary>
        /// インデックス補完による取得点(画面表示)
        /// </summary>
        [XmlElement(ElementName = "DrawPoint")]
        public SerializablePoint2d DrawPoint
        {
            get
            {
                return moDrawPoint;
            }
            set
            {
                moDrawPoint = value;
            }
        }

        /// <summary>
        /// インデックス補完による取得点(画面表示)
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord1DrawPoint
        {
            get
            {
                // Builds a new point from the stored draw field each time it is read.
                return DrawPoint.Point2d();
            }
            set
            {
                // Writes into the existing DrawPoint instance, so the XML-serialized object is
                // updated in place.
                DrawPoint.Copy(value);
            }
        }

        /// <summary>
        /// インデックス補完による取得点
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord2DrawPoint
        {
            get
            {
                // The read path converts the stored value with CalcCreateC1toC2, using the
                // coordinate info of FormDataInfoList[BaseContAnaProcess.FormNumber]. It therefore
                // relies on ContAnaManager and that form entry being present.
                return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(),
                         Coord1DrawPoint);
            }
            set
            {
                // The write path applies CalcCreateC2toC1, so the stored field holds the converted
                // value and the getter converts it back.
                Coord1DrawPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(),
                    value);
            }
        }

        /// <summary>
        /// Point, StartPoint and EndPoint hold form points as returned by FormPoint for the process
        /// coordinate mode, while the Draw fields hold their converted copies.
        /// </summary>
        SerializablePoint2d moPoint = new SerializablePoint2d();
        /// <summary>
        /// 補完後の取得点
        /// </summary>
        public SerializablePoint2d Point
        {
            get
            {
                return moPoint;
            }
            set
            {
                moPoint = value;
            }
        }

        /// <summary>
        /// インデックス補完による始点(画面表示)
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();
        /// <summary>
        /// インデックス補完による始点(画面表示)
        /// </summary>
        [XmlElement(ElementName = "DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint
        {
            get
            {
                return moDrawStartPoint;
            }
            set
            {
                moDrawStartPoint = value;
            }
        }

        /// <summary>
        /// インデックス補完による始点(画面表示)
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord1DrawStartPoint
        {
            get
            {
                return DrawStartPoint.Point2d();
            }
            set
            {
                DrawStartPoint.Copy(value);
            }
        }

        /// <summary>
        /// インデックス補完による始点
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord2DrawStartPoint
        {
            get
            {
                // Same conversion as Coord2DrawPoint, applied to the start point.
                return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(),
                         Coord1DrawStartPoint);
            }
            set
            {
                Coord1DrawStartPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(),
                   value);
            }
        }

        /// <summary>
        /// 補完後の始点
        /// </summary>
        SerializablePoint2d moStartPoint = new SerializablePoint2d();
        /// <summary>
        /// 補正後の始点
        /// </summary>
        public SerializablePoint2d StartPoint
        {
            get
            {
                return moStartPoint;
            }
            set
            {
                moStartPoint = value;
            }
        }

        /// <summary>
        /// インデックス補完による終点(画面表示)
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();
        /// <summary>
        /// インデックス補完による終点(画面表示)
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
        /// インデックス補完による終点(画面表示)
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
        /// インデックス補完による終点
        /// </summary>
        [XmlIgnore]
        private IRPoint2d Coord2DrawEndPoint
        {
            get
            {
                // Same conversion as Coord2DrawPoint, applied to the end point.
                return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(),
                         Coord1DrawEndPoint);
            }
            set
            {
                Coord1DrawEndPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(),
                   value);
            }
        }

        /// <summary>
        /// 補完後の終点
        /// </summary>
        SerializablePoint2d moEndPoint = new SerializablePoint2d();
        /// <summary>
        /// 補完後の終点
        /// </summary>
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
        /// 取得点インデックス
        /// </summary>
        [NonSerialized]
        readonly CheckInt moCheckPointIndex = new CheckInt(0, 0, int.MaxValue, "");
        /// <summary>
        /// 取得点インデックス
        /// </summary>
        [XmlElement(ElementName = "PointIndex")]
        public int PointIndex
        {
            get
            {
                return moCheckPointIndex.Data;
            }
            set
            {
                // The backing CheckInt starts at 0 and is built with bounds 0 and int.MaxValue;
                // StartIndex and EndIndex use the same settings.
                moCheckPointIndex.Data = value;
            }
        }

        /// <summary>
        /// 始点インデックス
        /// </summary>
        [NonSerialized]
        readonly CheckInt moCheckStartIndex = new CheckInt(0, 0, int.MaxValue, "");
        /// <summary>
        /// 始点インデックス
        /// </summary>
        [XmlElement(ElementName = "StartIndex")]
        public int StartIndex
        {
            get
            {
                return moCheckStartIndex.Data;
            }
            set
            {
                moCheckStartIndex.Data = value;
            }
        }
        /// <summary>
        /// 終点インデックス
        /// </summary>
        [NonSerialized]
        readonly CheckInt moCheckEndIndex = new CheckInt(0, 0, int.MaxValue, "");
        /// <summary>
        /// 終点インデックス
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
        /// 終始点小インデックス
        /// </summary>
        public int MinIndex
        {
            get
            {
                // Lower end regardless of order: StartIndex 7 and EndIndex 3 give 3, so callers
                // need not know which end is smaller.
                return Math.Min(StartIndex, EndIndex);
            }
        }

        /// <summary>
        /// 始終点大インデックス
        /// </summary>
        public int MaxIndex
        {
            get
            {
                // Upper end; the same values give 7. MoveBefore and MoveBack compare the target
                // index against these two bounds.
                return Math.Max(StartIndex, EndIndex);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputSegmentResult()
        {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">コンテキスト</param>
        /// <param name="oPoint">補完点</param>
        /// <param name="oStartPoint">始点</param>
        /// <param name="oEndPoint">終点</param>
        /// <param name="iPointIndex">補完点インデックス</param>
        /// <param name="iStartIndex">始点インデックス</param>
        /// <param name="iEndIndex">終点インデックス</param>
        public InputSegmentResult(FrameContAna oFrameContAna, E_CursorVerticalHorizontal eCursorVerticalHorizontal, IRPoint2d oPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, int iPointIndex, int iStartIndex, int iEndIndex): base(oFrameContAna)
        {
            // The draw fields keep their defaults here; UpdateCalcPoint or UpdataDrawCalcPoint
            // fills them from the indices.
            CursorVerticalHorizontal = eCursorVerticalHorizontal;

            // Copies into the existing point objects, so the serialized properties keep their
            // instances.
            Point.Copy(oPoint);
            PointIndex = iPointIndex;
            StartPoint.Copy(oStartPoint);
            StartIndex = iStartIndex;
            EndPoint.Copy(oEndPoint);
            EndIndex = iEndIndex;
        }


        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="obj">取得結果</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
            // Throws InvalidCastException when obj is not an InputSegmentResult.
            InputSegmentResult oObj = (InputSegmentResult)obj;

            // Copies the orientation first, then the draw value, form value and index for the
            // picked point, the start and the end in turn.
            CursorVerticalHorizontal = oObj.CursorVerticalHorizontal;

            DrawPoint.Copy(oObj.DrawPoint);
            Point.Copy(oObj.Point);
            PointIndex = oObj.PointIndex;

            DrawStartPoint.Copy(oObj.DrawStartPoint);
            StartPoint.Copy(oObj.StartPoint);
            StartIndex = oObj.StartIndex;

            DrawEndPoint.Copy(oObj.DrawEndPoint);
            EndPoint.Copy(oObj.EndPoint);
            EndIndex = oObj.EndIndex;
        }
        /// <summary>
        /// クラスメンバの値の検査を実行します
        /// </summary>
        public override void CheckData()
        {
            // Checks only the six point objects here; the indices and the orientation are held in
            // their own check wrappers.
            base.CheckData();
            DrawPoint.CheckData();
            Point.CheckData();
            DrawStartPoint.CheckData();
            StartPoint.CheckData();
            DrawEndPoint.CheckData();
            EndPoint.CheckData();
        }

        public override bool IsMove
        {
            // Reports that the picked point can be moved; MoveBefore and MoveBack carry out the
            // steps.
            get { return true; }
        }

        public override bool IsAutoExpand
        {
            get { return false; }
        }

        public override void UpdateCalcPoint()
        {

            try
            {
                // Finds the index in the process form's point list for the current coordinate mode
                // that matches Point, within the band that CursorInputBand gives for the cursor
                // orientation.
                PointIndex = ContAnaManager.SearchFormPoint(
                        ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber),
                        Point.Point2d(),
                        BaseContAnaProcess.ErrorBandCond.CursorInputBand(CursorVerticalHorizontal));
                // The draw point is taken from the form at the found index, not from Point itself,
                // so it lands on an actual form point.
                Coord2DrawPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex);

                // The segment lookup comes last because it needs the final PointIndex; a
                // CheckValueException from setting an index is wrapped below.
                GetSegmentPoint(PointIndex);
            }
            catch (Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckValueException e)
            {
                throw new TimsErrorException("E0120801", e);      // 当コードのチェック処理に失敗しました。
            }
        }


        /// <summary>
        /// 補完点取得結果の描画
        /// </summary>
        /// <param name="obj">描画クラス</param>
        /// <param name="eLayer">レイヤタイプ</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // The result view marks only the segment ends: the start with a rectangle and the end
            // with a centre cross, both in oColor.
            DrawResult(obj, eLayer, oColor, oColor, E_DotType.Rectangle, E_DotType.CenterCross);
        }

        private void DrawInput(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, E_DotType eDotType)
        {
            // This list comes from the FormPointList overload without a coordinate mode, unlike
            // the list used for searching.
            IRPointArray2d oPointArray = ContAnaManager.FormDataManager.FormPointList(FormNumber);
            obj.DrawCalcPoint(eLayer, Coord2DrawPoint, eDotType, oColor);
            // Draws the form polyline from StartIndex to EndIndex as a solid curve of width 2.0,
            // after marking the picked point.
            obj.DrawCurve(eLayer, PointArray2d.FromToPoint(oPointArray, StartIndex, EndIndex), DashStyle.Solid, 2.0f, oColor);
        }


        private void DrawResult(IResultDrawControl obj, E_TargetLayer eLayer, Color oStartColor, Color oEndColor, E_DotType eStartDotType, E_DotType eEndDotType)
        {
            obj.DrawCalcPoint(eLayer, Coord2DrawStartPoint, eStartDotType, oStartColor);
            obj.DrawCalcPoint(eLayer, Coord2DrawEndPoint, eEndDotType, oEndColor);
        }

        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">描画レイヤ</param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Selected but not active: the picked point and the segment are drawn in
            // SelectNoneColor with SelectMark.
            DrawInput(obj, eLayer, SelectNoneColor, SelectMark);
        }

        /// <summary>
        /// アクティブ状態での性能評価結果描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">描画レイヤ</param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Active: the same drawing in SelectColor.
            DrawInput(obj, eLayer, SelectColor, SelectMark);
        }

        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // Registers the form for the coordinate mode, then the single picked index; the
            // segment range itself is not added.
            oObj.AddForm(BaseContAnaProcess.CoordinateMode, FormNumber);
            oObj.AddPoint(FormNumber, PointIndex);
        }

        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        public override void UpdataDrawCalcPoint()
        {
            // Rebuilds all three draw points from the stored indices, so they follow the current
            // form points and coordinate info.
            Coord2DrawPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex);
            Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, StartIndex);
            Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex);
        }

        public override bool MoveBefore()
        {
            // At index 0 there is nothing before it; returns false and leaves all state unchanged.
            if (PointIndex == 0)
            {
                return false;
            }

            // Fetches a new segment when the target index is at or below the stored start.
            // GetSegmentPoint stores the start one below the segment's first point, so a segment
            // from 6 to 9 stores StartIndex 5; moving from 6 to 5 gives 5 >= 5 and re-fetches for
            // index 5.
            if (MinIndex >= PointIndex - 1)
            {
                // Called before PointIndex changes, so if the lookup throws, the picked index
                // stays where it was.
                GetSegmentPoint(PointIndex - 1);
            }

            PointIndex = PointIndex - 1;

            // Point follows the form point at the new index, and the draw point is set from it.
            Point.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex));
            Coord2DrawPoint = Point.Point2d();

            // Notifies the menu tool only after the index and points are updated.
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            return true;
        }

        public override bool MoveBack()
        {
            // At the form's last index there is nothing after it; returns false without changing
            // anything.
            if (PointIndex == BelongFormLastIndexNumber)
            {
                return false;
            }

            // Fetches a new segment only when the target passes the stored end. With EndIndex 9
            // and PointIndex 9, 9 < 10 re-fetches for index 10, while a step from 8 to 9 stays in
            // the current segment.
            if (MaxIndex < PointIndex + 1)
            {
                GetSegmentPoint(PointIndex + 1);
            }

            PointIndex = PointIndex + 1;

            Point.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex));
            Coord2DrawPoint = Point.Point2d();

            ContAnaMenuTool.OnInputCalcPointStateEvent();

            return true;
        }

        internal override Point2d GetActivePoint
        {
            get
            {
                // Returns a new Point2d built from the converted draw point.
                return new Point2d(Coord2DrawPoint);
            }
        }

        #region 始点,終点取得

        private void GetSegmentPoint(int iPointIndex)
        {
            // Segment data comes from the design profile info; no form number is passed to it.
            DesignProfileInfo oPFEvalSegmentObj = ContAnaManager.FormDataManager.DesignProfileInfo();

            if (oPFEvalSegmentObj == null)
            {
                // A missing profile, or a missing segment below, raises ArgumentException before
                // any index or point is changed.
                throw new ArgumentException("No such form data!", "iFormNumber");
            }

            PFEvalSegmentInfo oPFEvalSegmentInfo = oPFEvalSegmentObj.SearchSegment(iPointIndex);

            if (oPFEvalSegmentInfo == null)
            {
                throw new ArgumentException("No such form data!", "iFormNumber");
            }

            StartIndex = oPFEvalSegmentInfo.SegmentStartPoint;
            EndIndex = oPFEvalSegmentInfo.SegmentEndPoint;

            // The stored start is one before the segment's first point unless that point is 0: a
            // segment from 6 to 9 gives StartIndex 5 and EndIndex 9, and a segment starting at 0
            // keeps 0.
            if (StartIndex > 0)
            {
                StartIndex -= 1;
            }

            // The start and end form points are read at the adjusted indices, and their draw
            // values are set from them.
            StartPoint.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, StartIndex));
            Coord2DrawStartPoint = StartPoint.Point2d();

            EndPoint.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex));
            Coord2DrawEndPoint = EndPoint.Point2d();
        }

        #endregion

    }
}

/*
 * Stores a rectangle chosen on one form and turns it into runs of point indices for the
 * calculation buffer. AddCalcPointResult searches the form's point list inside Area, treats the
 * result as pairs of boundary indices, marks every index in each inclusive run, and records the
 * runs in the start and end lists. RemoveUbnormalPoints repeats the same search and removes the
 * points that the sigma check rejects. UpdataDrawCalcPoint derives two corner points from Area and
 * stores them unconverted; they are read back in the active coordinate mode whenever the rectangle
 * is drawn or hit-tested. XML serialization goes through the public properties, while
 * [NonSerialized] keeps the backing fields out of binary serialization only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Control.FrameSelection;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Calc2d.Element;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope
{
    /// <summary>
    /// 矩形選択結果を格納するデータクラス
    /// </summary>
    [Serializable]
    public class InputRectangleScopeResult : CalcPointInputTypeResult, IFormScopeIndexListResult
    {
        #region フィールド

        /// <summary>
        /// 選択範囲
        /// </summary>
        [NonSerialized]
        private RectangleD moArea;

        /// <summary>
        /// 選択範囲の頂点配列の開始点のインデックスリスト
        /// </summary>
        [NonSerialized]
        private SerializableCollection<int> moStartIndexList = new SerializableCollection<int>();

        /// <summary>
        /// 選択範囲の頂点配列の終了点のインデックスリスト
        /// </summary>
        [NonSerialized]
        private SerializableCollection<int> moEndIndexList = new SerializableCollection<int>();

        /// <summary>
        /// 選択矩形の描画用の開始点の格納クラス
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 選択矩形の描画用の終了点の格納クラス
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawStopPoint = new SerializablePoint2d();

        #endregion

        #region プロパティ

        #region IFormScopeIndexListResult メンバ

        /// <summary>
        /// 開始点の格納クラス
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "StartIndexList")]
        public SerializableCollection<int> SerializeOnly_StartIndexList
        {
            // The setter replaces the list object, so a reference taken earlier through
            // StartIndexList no longer sees later changes.
            get { return moStartIndexList; }
            set { moStartIndexList = value; }
        }

        /// <summary>
        /// 開始点のインデックスリスト
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SerializableCollection<int> StartIndexList
        {
            // Returns the same list object as the XML property, and callers change it in place, as
            // Copy and AddCalcPointResult do with Clear and Add.
            get { return moStartIndexList; }
        }

        /// <summary>
        /// 終了点の格納クラス
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "EndIndexList")]
        public SerializableCollection<int> SerializeOnly_EndIndexList
        {
            // As with the start list, setting this replaces the object behind EndIndexList.
            get { return moEndIndexList; }
            set { moEndIndexList = value; }
        }

         /// <summary>
        /// 終了点のインデックスリスト
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SerializableCollection<int> EndIndexList
        {
            get { return moEndIndexList; }
        }

        /// <summary>
        /// 開始点,終了点を小さい方,大きい方の形で表したリスト
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<int[]> StartEndIndexList
        {
            get
            {
                // A new list and new arrays are built on every read, so changing the returned
                // pairs does not touch the stored lists.
                List<int[]> orStartEndIndexList = new List<int[]>();
                if (StartIndexList.Count == 0)
                {
                    return orStartEndIndexList;
                }
                // Both lists are read at the same position, so EndIndexList must hold at least as
                // many entries as StartIndexList; AddCalcPointResult and Copy fill the two lists
                // together.
                for (int iCntIdx = 0; iCntIdx < StartIndexList.Count; iCntIdx++)
                {
                    // Orders each pair however it was stored, so start 7 with end 3 gives {3, 7};
                    // pairs loaded from XML are not guaranteed to be ordered.
                    orStartEndIndexList.Add(new int[2] { Math.Min(StartIndexList[iCntIdx], EndIndexList[iCntIdx]), Math.Max(StartIndexList[iCntIdx], EndIndexList[iCntIdx]) });
                }
                return orStartEndIndexList;
            }
        }

        #endregion

        /// <summary>
        /// 選択範囲
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Area")]
        public RectangleD Area
        {
            // Area is in the active mode's coordinate system, because the point search uses the
            // form point list for BaseContAnaProcess.CoordinateMode.
            get { return moArea; }
            // Setting Area alone does not move the drawn corners; SetCalcPoint or
            // UpdataDrawCalcPoint must follow to keep them in step.
            set { moArea = value; }
        }

        /// <summary>
        /// 描画用矩形の開始点
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint
        {
            get { return moDrawStartPoint; }
            set { moDrawStartPoint = value; }
        }

        /// <summary>
        /// 描画用矩形の開始点(原寸)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        IRPoint2d Coord1DrawStartPoint
        {
            get
            {
                // Reads the stored corner as it was saved, with no mode conversion.
                return DrawStartPoint.Point2d();
            }
            set
            {
                // Writes into the existing DrawStartPoint object rather than replacing it.
                DrawStartPoint.Copy(value);
            }
        }

        /// <summary>
        /// 描画用矩形の開始点(変換座標系)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private IRPoint2d Coord2DrawStartPoint
        {
            get
            {
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
                {
                    // In RectCoord mode the stored point is mapped into the converted system of the
                    // current form. Any other mode returns it unchanged, so drawing and hit
                    // testing follow the active mode.
                    return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawStartPoint);
                }
                else
                {
                    return Coord1DrawStartPoint;
                }
            }
            set
            {
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
                {
                    // In RectCoord mode the incoming point is converted back before it is stored,
                    // so the getter's forward conversion returns the point that was set.
                    Coord1DrawStartPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
                }
                else
                {
                    Coord1DrawStartPoint = value;
                }
            }
        }

        /// <summary>
        /// 描画用矩形の終点
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DrawStopPoint")]
        public SerializablePoint2d DrawStopPoint
        {
            get { return moDrawStopPoint; }
            set { moDrawStopPoint = value; }
        }

        /// <summary>
        /// 描画用矩形の終点(原寸)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        IRPoint2d Coord1DrawStopPoint
        {
            get
            {
                return DrawStopPoint.Point2d();
            }
            set
            {
                DrawStopPoint.Copy(value);
            }
        }

        /// <summary>
        /// 描画用矩形の終点(変換座標系)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private IRPoint2d Coord2DrawStopPoint
        {
            get
            {
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
                {
                    return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawStopPoint);
                }
                else
                {
                    return Coord1DrawStopPoint;
                }
            }
            set
            {
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
                {
                    // Same round trip as the start corner: the point is stored unconverted and
                    // converted again on read in RectCoord mode.
                    Coord1DrawStopPoint = PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
                }
                else
                {
                    Coord1DrawStopPoint = value;
                }
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputRectangleScopeResult()  
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">連続測定フレーム</param>
        /// <param name="oArea">矩形選択範囲</param>
        public InputRectangleScopeResult(FrameContAna oFrameContAna, RectangleD oArea)
            : base(oFrameContAna)
        {
            // Only Area is set here; the corners keep their defaults until UpdateCalcPoint,
            // UpdataDrawCalcPoint or SetCalcPoint runs.
            Area = oArea;
        }

        #endregion

        #region メソッド

        #region CalcPointInputTypeResult メンバ

        /// <summary>
        /// オブジェクトのコピー
        /// </summary>
        /// <param name="obj">元オブジェクト</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
            // Expects obj to be an InputRectangleScopeResult; the base state is copied first, then
            // this class's own fields.
            InputRectangleScopeResult orObj = obj as InputRectangleScopeResult;
            Area = orObj.Area;
            // The corners are copied into this instance's existing point objects instead of
            // sharing the source's objects.
            DrawStartPoint.Copy(orObj.DrawStartPoint);
            DrawStopPoint.Copy(orObj.DrawStopPoint);
            // Clear followed by AddRange copies the values, so the two results do not share index
            // lists afterwards.
            StartIndexList.Clear();
            StartIndexList.AddRange(orObj.StartIndexList);
            EndIndexList.Clear();
            EndIndexList.AddRange(orObj.EndIndexList);
        }

        /// <summary>
        /// 値の確認メソッド
        /// </summary>
        public override void CheckData()
        {
            // Checks the base data first, then both corner points; Area and the index lists are
            // not checked here.
            base.CheckData();
            DrawStartPoint.CheckData();
            DrawStopPoint.CheckData();
        }

        /// <summary>
        /// データの移動可能性を取得する
        /// </summary>
        public override bool IsMove
        {
            get { return false; }
        }

        /// <summary>
        /// データの自動拡張可能性を取得する
        /// </summary>
        public override bool IsAutoExpand
        {
            get { return false; }
        }

        /// <summary>
        /// バッファレイヤ描画
        /// </summary>
        /// <param name="obj">結果描画用インターフェース</param>
        /// <param name="eLayer">描画レイヤ</param>
        /// <param name="oColor">色</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // After UpdataDrawCalcPoint, the start corner (Left, Bottom) is drawn as a triangle
            // and the stop corner (Right, Top) as a square, both in the active mode.
            obj.DrawCalcPoint(eLayer, Coord2DrawStartPoint, E_DotType.Triangle, oColor);
            obj.DrawCalcPoint(eLayer, Coord2DrawStopPoint, E_DotType.Square, oColor);
        }

        /// <summary>
        /// 矩形結果描画
        /// </summary>
        /// <param name="obj">結果描画用インターフェース</param>
        /// <param name="eLayer">描画レイヤ</param>
        /// <param name="oColor">色</param>
        public void DrawRect(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // Builds four corners from the two stored ones: 0 = (start X, stop Z), 1 = start, 2 =
            // stop, 3 = (stop X, start Z). For example, start (0, 0) and stop (10, 5) give (0, 5),
            // (0, 0), (10, 5) and (10, 0).
            Point2d orPoint0 = new Point2d(Coord2DrawStartPoint.X, Coord2DrawStopPoint.Z);
            Point2d orPoint1 = new Point2d(Coord2DrawStartPoint.X, Coord2DrawStartPoint.Z);
            Point2d orPoint2 = new Point2d(Coord2DrawStopPoint.X, Coord2DrawStopPoint.Z);
            Point2d orPoint3 = new Point2d(Coord2DrawStopPoint.X, Coord2DrawStartPoint.Z);
            // Draws the four edges as dashed lines of width 1: 1-0 is the left edge, 1-3 the
            // bottom, 0-2 the top and 3-2 the right.
            obj.DrawFigureLine(eLayer, orPoint1, orPoint0, oColor, 1, System.Drawing.Drawing2D.DashStyle.Dash, ArrowCup.Normal);
            obj.DrawFigureLine(eLayer, orPoint1, orPoint3, oColor, 1, System.Drawing.Drawing2D.DashStyle.Dash, ArrowCup.Normal);
            obj.DrawFigureLine(eLayer, orPoint0, orPoint2, oColor, 1, System.Drawing.Drawing2D.DashStyle.Dash, ArrowCup.Normal);
            obj.DrawFigureLine(eLayer, orPoint3, orPoint2, oColor, 1, System.Drawing.Drawing2D.DashStyle.Dash, ArrowCup.Normal);
        }

        /// <summary>
        /// 選択結果描画
        /// </summary>
        /// <param name="obj">結果描画用インターフェース</param>
        /// <param name="eLayer">描画レイヤ</param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Selected results are outlined in SelectNoneColor, and the active result below uses
            // SelectColor; both draw through DrawRect.
            DrawRect(obj, eLayer, SelectNoneColor);
        }

        /// <summary>
        /// アクティブ結果描画
        /// </summary>
        /// <param name="obj">結果描画用インターフェース</param>
        /// <param name="eLayer">描画レイヤ</param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            DrawRect(obj, eLayer, SelectColor);
        }

        /// <summary>
        /// 座標バッファに演算点を追加する
        /// </summary>
        /// <param name="oObj">座標バッファ情報</param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {

            // Searches this form's point list for the current mode within Area; the returned
            // indices are read two at a time, and each pair bounds one run of points.
            List<int> oSearchPoints = ContAnaManager.SearchFormPointsArea(ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber), Area.Left, Area.Top, Area.Right, Area.Bottom);
            // The stored runs are cleared before the checks below, so an empty or odd-length
            // search leaves both lists empty and adds nothing to the buffer.
            StartIndexList.Clear();
            EndIndexList.Clear();
            if (oSearchPoints.Count == 0 || oSearchPoints.Count % 2 != 0)
            {
                return;
            }
            // The form is registered with the buffer only after the search returns a usable,
            // even-length result.
            oObj.AddForm(BaseContAnaProcess.CoordinateMode, FormNumber);
            for (int iCntIdx = 0; iCntIdx < oSearchPoints.Count; iCntIdx += 2)
            {
                int iLow = oSearchPoints[iCntIdx];
                int iHigh = oSearchPoints[iCntIdx + 1];
                // Swaps the pair with three XORs so that iLow is the smaller index. For example,
                // iLow 10 and iHigh 4 become iHigh 14, then iLow 4, then iHigh 10.
                if (iLow > iHigh)
                {
                    iHigh = iHigh ^ iLow;
                    iLow = iLow ^ iHigh;
                    iHigh = iHigh ^ iLow;
                }
                // Both ends are inclusive, so the pair (4, 10) marks seven points, 4 through 10.
                for (int jCntIdx = iLow; jCntIdx <= iHigh; jCntIdx++)
                {
                    oObj.AddPoint(FormNumber, jCntIdx);
                }
                // Stored pairs are already ordered; a search result {10, 4, 20, 25} leaves start
                // {4, 20} and end {10, 25}.
                StartIndexList.Add(iLow);
                EndIndexList.Add(iHigh);
            }
        }

        /// <summary>
        /// 座標バッファの異常値を除外する
        /// </summary>
        /// <param name="oObj">座標バッファ情報</param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // Runs the search again rather than reading the stored lists, so the runs follow the
            // current Area and form points; the lists themselves are not changed.
            List<int> oSearchPoints = ContAnaManager.SearchFormPointsArea(ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber), Area.Left, Area.Top, Area.Right, Area.Bottom);
            if (oSearchPoints.Count == 0 || oSearchPoints.Count % 2 != 0)
            {
                return;
            }
            for (int iCntIdx = 0; iCntIdx < oSearchPoints.Count; iCntIdx += 2)
            {
                int iLow = oSearchPoints[iCntIdx];
                int iHigh = oSearchPoints[iCntIdx + 1];
                if (iLow > iHigh)
                {
                    iHigh = iHigh ^ iLow;
                    iLow = iLow ^ iHigh;
                    iHigh = iHigh ^ iLow;
                }
                for (int jCntIdx = iLow; jCntIdx <= iHigh; jCntIdx++)
                {
                    // Each point in every run is tested by its X and Z in the active mode; points
                    // the sigma check does not accept are removed from the buffer, and accepted
                    // points stay as they were.
                    if (false == oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, jCntIdx).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, jCntIdx).Z))
                    {
                        oObj.RemovePoint(FormNumber, jCntIdx);
                    }
                }
            }
        }

        /// <summary>
        /// 座標バッファ情報の数を拡張する
        /// </summary>
        /// <param name="oObj">座標バッファ情報</param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// 演算点最新データ更新
        /// </summary>
        public override void UpdateCalcPoint()
        {
            // Both update entry points come down to recomputing the drawn corners from Area.
            UpdataDrawCalcPoint();
        }

        /// <summary>
        /// 演算点最新データ更新
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            // Area's Left/Bottom becomes the start corner and Right/Top the stop corner; in
            // RectCoord mode the converted-system setters convert them back before storing.
            Coord2DrawStartPoint = new Point2d(Area.Left, Area.Bottom);
            Coord2DrawStopPoint = new Point2d(Area.Right, Area.Top);
        }

        /// <summary>
        /// 全選択入力時に指定フォームの結果であるかを判定する
        /// </summary>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            // Returns true only when this result's form number equals iFormNumber.
            if (FormNumber == iFormNumber)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 位置の判定。
        /// </summary>
        /// <param name="obj">要素選択用インターフェース</param>
        /// <param name="oPoint">判定位置</param>
        /// <returns>判定結果</returns>
        public E_HitPointType GetPositionLocation(IElementSelectionControl obj,IRPoint2d oPoint)
        {
            // None is returned when no edge or corner is near oPoint.
            E_HitPointType eHitSelect = E_HitPointType.None;
            // Uses the same corner layout as DrawRect, so the hit areas match the drawn outline.
            Point2d orPoint0 = new Point2d(Coord2DrawStartPoint.X, Coord2DrawStopPoint.Z);
            Point2d orPoint1 = new Point2d(Coord2DrawStartPoint.X, Coord2DrawStartPoint.Z);
            Point2d orPoint2 = new Point2d(Coord2DrawStopPoint.X, Coord2DrawStopPoint.Z);
            Point2d orPoint3 = new Point2d(Coord2DrawStopPoint.X, Coord2DrawStartPoint.Z);

            /*図形全体の線の判定*/
            if (obj.IsFigureLineSelected(oPoint, orPoint0, orPoint2, 2F))
            {
                // Edges are tested with a 2F tolerance in an else-if chain, so only the first
                // match in the order top, left, bottom, right counts.
                eHitSelect = E_HitPointType.FigureUpper;
            }
            else if (obj.IsFigureLineSelected(oPoint, orPoint0, orPoint1, 2F))
            {
                eHitSelect = E_HitPointType.FigureLeft;
            }
            else if (obj.IsFigureLineSelected(oPoint, orPoint1, orPoint3, 2F))
            {
                eHitSelect = E_HitPointType.FigureBottom;
            }
            else if (obj.IsFigureLineSelected(oPoint, orPoint2, orPoint3, 2F))
            {
                eHitSelect = E_HitPointType.FigureRight;
            }

            /*図形全体の点の判定*/
            if (obj.IsFigurePointSelected(oPoint, orPoint0, 6F))
            {
                // Corners use a wider 6F tolerance and are tested after the edges, so a corner hit
                // overrides an edge hit.
                eHitSelect = E_HitPointType.PointUpperLeft;
            }
            // The corner checks are separate ifs, so when oPoint is near several corners the last
            // match in the order upper-left, bottom-left, bottom-right, upper-right wins.
            if( obj.IsFigurePointSelected(oPoint,orPoint1,6F))
            {
                eHitSelect = E_HitPointType.PointBottomLeft;
            }
            if (obj.IsFigurePointSelected(oPoint, orPoint3, 6F))
            {
                eHitSelect = E_HitPointType.PointBottomRight;
            }
            if (obj.IsFigurePointSelected(oPoint, orPoint2, 6F))
            {
                eHitSelect = E_HitPointType.PointUpperRight;
            }
            return eHitSelect;
        }

        /// <summary>
        /// 選択範囲を設定し描画点を更新する
        /// </summary>
        /// <param name="oArea">選択範囲</param>
        public void SetCalcPoint(RectangleD oArea)
        {
            // Sets Area and recomputes the corners in one step so the two stay consistent.
            Area = oArea;
            UpdataDrawCalcPoint();
        }
        #endregion
    }
}

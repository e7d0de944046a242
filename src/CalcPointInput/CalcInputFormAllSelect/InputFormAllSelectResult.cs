/*
 * Records a calc point input that takes every point of one form, from index 0 to
 * BelongFormLastIndexNumber inclusive. Start and end markers are stored as coordinate-1
 * SerializablePoint2d values. When the shared CoordinateMode is RectCoord, they are converted to
 * and from coordinate 2 with the form's Coord2dInfo; in any other mode they pass through
 * unchanged. UpdataDrawCalcPoint resets the markers to the form's first and last points, while
 * AddCalcPointResult and RemoveUbnormalPoints add the whole index range to CalcPointBitArrayInfo
 * and drop the indices that fail the sigma check. MenuItemInputFormAllSelect chooses this result
 * or a collation-specific one from the display mode and adds it to ContAnaManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Tims.Connection.Collation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect
{
    /// <summary>
    /// The input form all select result
    /// </summary>
    [Serializable]
    public class InputFormAllSelectResult : CalcPointInputTypeResult, IFormScopeAllResult, IRangeIndex, IFormScopeIndexListResult
    {
        /// <summary>
        /// NonSerialized backing field; the value is persisted through the DrawStartPoint property.
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();
        [System.Xml.Serialization.XmlElement(ElementName = "DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint { get { return moDrawStartPoint; } set { moDrawStartPoint = value; } }

        /// <summary>
        /// Private raw accessor in coordinate 1. Its setter copies into the existing
        /// SerializablePoint2d rather than replacing the object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        IRPoint2d Coord1DrawStartPoint { get { return DrawStartPoint.Point2d(); } set { DrawStartPoint.Copy(value); } }

        /// <summary>
        /// In RectCoord mode the getter converts the stored coordinate-1 point with
        /// CalcCreateC1toC2, and the setter converts back with CalcCreateC2toC1, so storage always
        /// stays in coordinate 1. In other modes the point is passed through as is.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2DrawStartPoint
        {
            get 
            {
                // The mode and the form whose coordinate info is used both come from
                // BaseContAnaProcess, referenced by type, not from this instance's FormNumber.
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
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
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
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
        /// NonSerialized backing field; persisted through the DrawEndPoint property.
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();
        [System.Xml.Serialization.XmlElement(ElementName = "DrawEndPoint")]
        public SerializablePoint2d DrawEndPoint { get { return moDrawEndPoint; } set { moDrawEndPoint = value; } }

        /// <summary>
        /// Raw coordinate-1 accessor for the end marker; its setter copies into the existing
        /// object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        IRPoint2d Coord1DrawEndPoint { get { return DrawEndPoint.Point2d(); } set { DrawEndPoint.Copy(value); } }

        /// <summary>
        /// Converts the same way as Coord2DrawStartPoint: CalcCreateC1toC2 or CalcCreateC2toC1 in
        /// RectCoord mode, and a pass-through otherwise.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2DrawEndPoint
        {
            get
            {
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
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
                if (E_ContAnaCoordinateMode.RectCoord == BaseContAnaProcess.CoordinateMode)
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
        /// スコープのデータ（インデックス）番号でのStartIndexを返す
        /// xindexはこの値でチェックをしない（MinIndexからのチェック）
        /// </summary>
        public int StartIndex { get { return 0; } }

        /// <summary>
        /// スコープのデータ（インデックス）番号でのEndIndexを返す
        /// xindexはこの値でチェックをしない（MaxIndexからのチェック）
        /// </summary>
        public int EndIndex { get { return BelongFormLastIndexNumber; } }

        /// <summary>
        /// 範囲の最小値
        /// </summary>
        public int MinIndex { get { return 0; } }

        /// <summary>
        /// 範囲の最大値
        /// </summary>
        public int MaxIndex { get { return BelongFormLastIndexNumber; } }

        /// <summary>
        /// Raw measured data of this result's form, in coordinate 2, fetched from ContAnaManager on
        /// every read.
        /// </summary>
        public IRPointArray2d RawMeasureFormData
        {
            get { return ContAnaManager.RawMeasureFormDataC2(FormNumber); }
        }

        /// <summary>
        /// Always holds one pair {MinIndex, MaxIndex}, rebuilt on each read. For example, a form
        /// whose last index is 499 gives a list holding [0, 499].
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<int[]> StartEndIndexList
        {
            get 
            {
                List<int[]> retValue = new List<int[]>();
                retValue.Add(new int[2] { MinIndex, MaxIndex });
                return retValue;
            }
        }


        /// <summary>
        /// Parameterless constructor for the XML serializer.
        /// </summary>
        public InputFormAllSelectResult()
        {
        }

        public InputFormAllSelectResult(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        /// <summary>
        /// obj must be an InputFormAllSelectResult, or the cast throws. The marker values are
        /// copied into this result's existing point objects.
        /// </summary>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
            InputFormAllSelectResult iter = (InputFormAllSelectResult)obj;
            DrawStartPoint.Copy(iter.DrawStartPoint);
            DrawEndPoint.Copy(iter.DrawEndPoint);

        }

        /// <summary>
        /// Validates the base data first, then both marker points.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            DrawStartPoint.CheckData();
            DrawEndPoint.CheckData();
        }

        public override bool IsMove { get { return false; } }

        public override bool IsAutoExpand { get { return false; } }

        /// <summary>
        /// Plain drawing marks the start with a square and the end with a circle. Select and active
        /// drawing use SelectMark at both ends.
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            Draw(obj, eLayer, oColor, E_DotType.Square, E_DotType.Circle);
        }

        /// <summary>
        /// Both markers are read through the coordinate-2 accessors, so in RectCoord mode they are
        /// converted before drawing.
        /// </summary>
        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, E_DotType eDotTypeStart, E_DotType eDotTypeEnd)
        {
            obj.DrawCalcPoint(eLayer, Coord2DrawStartPoint, eDotTypeStart, oColor);
            obj.DrawCalcPoint(eLayer, Coord2DrawEndPoint, eDotTypeEnd, oColor);
        }

        /// <summary>
        /// Draws both ends in SelectNoneColor, while ActiveDraw uses SelectColor.
        /// </summary>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            Draw(obj, eLayer, SelectNoneColor, SelectMark, SelectMark);
        }

        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            Draw(obj, eLayer, SelectColor, SelectMark, SelectMark);
        }

        /// <summary>
        /// The form is registered with the current coordinate mode before any of its points are
        /// added.
        /// </summary>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            oObj.AddForm(BaseContAnaProcess.CoordinateMode, FormNumber);
            // The bound is inclusive, so the last point is included. With
            // BelongFormLastIndexNumber = 3, indices 0, 1, 2 and 3 are added.
            for (int xIndex = 0; xIndex <= BelongFormLastIndexNumber; xIndex++)
            {
                oObj.AddPoint(FormNumber, xIndex);
            }
        }

        /// <summary>
        /// Each index over the same inclusive range is tested against the sigma check, and every
        /// index that fails is removed.
        /// </summary>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            for (int xIndex = 0; xIndex <= BelongFormLastIndexNumber; xIndex++)
            {
                // FormPoint is fetched twice per index, once for X and once for Z, in the current
                // coordinate mode.
                if (oSigmaObj.IsInJudge(
                ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, xIndex).X,
                ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, xIndex).Z) == false)
                {
                    oObj.RemovePoint(FormNumber, xIndex);
                }
            }
        }

        /// <summary>
        /// Because the selection already spans the whole form, there is nothing to expand.
        /// </summary>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // 今のところ、何もしない
        }
        /// <summary>
        /// The selection always covers the whole form, so updating it only means refreshing the
        /// markers.
        /// </summary>
        public override void UpdateCalcPoint()
        {
            UpdataDrawCalcPoint();
        }

        /// <summary>
        /// Must run once the form data is available, because the markers are otherwise only
        /// restored by serialization or Copy.
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            // The marker setters convert these points back to coordinate 1 when in RectCoord mode.
            Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, 0);
            Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, BelongFormLastIndexNumber);
            
        }

        /// <summary>
        /// 引数のFormNumberに対して範囲情報を初期化するか、否かを判別する
        /// </summary>
        /// <param name="iFormNumber"></param>
        /// <returns></returns>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            if (FormNumber == iFormNumber)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The active point is a new Point2d built from the end marker in coordinate 2.
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get { return new Point2d(Coord2DrawEndPoint); }
        }

        /// <summary>
        /// Checks for discontinuities over the full range, from 0 to BelongFormLastIndexNumber.
        /// </summary>
        internal override List<int> MakeDiscontinuityList()
        {
            return MakeDiscontinuityList(MinIndex, MaxIndex);
        }
    }

    /// <summary>
    /// Menu entry that adds a whole-form selection right away, with no further mouse input.
    /// </summary>
    public class MenuItemInputFormAllSelect : ContAnaMenuItemBase, IMenuItemFrame
    {
        public MenuItemInputFormAllSelect()
            : base("Res_InputFormAll", "", false, "I0120803")
        {
        }

        /// <summary>
        /// The log
        /// </summary>
        private static readonly TimsLogger moTimsLog =
            TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Collation display with SubstantialDraw uses the substantial-draw result, and any other
        /// collation mode uses the line-draw result. Every non-collation display uses
        /// InputFormAllSelectResult.
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {
            // ログを出力
            moTimsLog.Debug("Execute");

            // 抽出結果追加
            CalcPointInputTypeResult iter = null;
            if (oFrameContAna.DisplayMode == E_ContAnaCoordinateMode.Collation)
            {
                if (oFrameContAna.CollationMode == E_CollationMode.SubstantialDraw)
                {
                    iter = new InputFormAllSelectSubstantialDrawResult(oFrameContAna);
                }
                else
                {
                    iter = new InputFormAllSelectLineDrawResult(oFrameContAna);
                }
            }
            else
            {
                iter = new InputFormAllSelectResult(oFrameContAna);
            }
            // The chosen result is added to ContAnaManager as a new calc point.
            oFrameContAna.ContAnaManager.CalcPointAdd(
                 iter);
        }
    }
}

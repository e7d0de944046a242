/*
 * Holds one form point picked with the angle cursor so it can be saved, copied, redrawn and found
 * again. It keeps the point, its index in the form, the direction from the angle base point used
 * to find it, and a draw point. The draw point is stored in coordinate 1 and converted to
 * coordinate 2 on each access. UpdateCalcPoint searches the form's points again with the stored
 * point and direction. MoveBefore and MoveBack step the index through the form, and the bit-array
 * methods add or remove this single point.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint
{
    public class InputAngleFormPointResult : InputAngleCursorResult, IFormPointResult
    {
        /// <summary>
        /// NonSerialized affects only binary serialization; XML output goes through the public
        /// property below under the element name AngleSearchVector.
        /// </summary>
        [NonSerialized]
        SerializableVector2d moAngleSearchVector = new SerializableVector2d();

        [XmlElement(ElementName = "AngleSearchVector")]
        public SerializableVector2d AngleSearchVector
        {
            get { return moAngleSearchVector; }
            set { moAngleSearchVector = value; }
        }

        [NonSerialized]
        SerializablePoint2d moDrawPoint = new SerializablePoint2d();

        [XmlElement(ElementName = "DrawPoint")]
        public SerializablePoint2d DrawPoint
        {
            get { return moDrawPoint; }
            set { moDrawPoint = value; }
        }
        /// <summary>
        /// 座標1
        /// </summary>
        [XmlIgnore]
        IRPoint2d Coord1DrawPoint
        {
            // DrawPoint holds the coordinate-1 form, and this property only wraps it as an
            // IRPoint2d.
            get { return DrawPoint.Point2d(); }
            set { DrawPoint.Copy(value); }
        }
        /// <summary>
        /// 座標2
        /// </summary>
        [XmlIgnore]
        IRPoint2d Coord2DrawPoint
        {
            get
            {
                // Converts the stored coordinate-1 draw point to coordinate 2 using the coordinate
                // info of the form at BaseContAnaProcess.FormNumber; the setter converts the other
                // way before storing.
                return Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawPoint);
            }
            set
            {
                Coord1DrawPoint = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
            }
        }
        SerializablePoint2d moPoint = new SerializablePoint2d();

        public SerializablePoint2d Point
        {
            get { return moPoint; }
            set { moPoint = value; }
        }
        [NonSerialized]
        readonly CheckInt moCheckPointIndex = new CheckInt(0, 0, Int32.MaxValue, "");

        [XmlElement(ElementName = "PointIndex")]
        public int PointIndex
        {
            get { return moCheckPointIndex.Data; }
            set { moCheckPointIndex.Data = value; }
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; the fields are then filled through the
        /// public setters.
        /// </summary>
        public InputAngleFormPointResult()
        {
        }

        public InputAngleFormPointResult(FrameContAna oFrameContAna, IRPoint2d oPoint, int iPointIndex, IRVector2d oAngleSearchVector)
            : base(oFrameContAna)
        {
            this.Point.Copy(oPoint);
            this.PointIndex = iPointIndex;
            this.AngleSearchVector.Copy(oAngleSearchVector);
        }

        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
            // The cast throws InvalidCastException if obj is a different result type, so Copy
            // expects another InputAngleFormPointResult.
            InputAngleFormPointResult objResult = ((InputAngleFormPointResult)obj);
            DrawPoint.Copy(objResult.DrawPoint);
            Point.Copy(objResult.Point);
            this.PointIndex = objResult.PointIndex;
            AngleSearchVector.Copy(objResult.AngleSearchVector);
        }

        public override void CheckData()
        {
            base.CheckData();
            DrawPoint.CheckData();
            Point.CheckData();
            AngleSearchVector.CheckData();
        }

        public override bool IsMove
        {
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
                // Finds the index again among the current form points in CoordinateMode. It
                // matches the stored point along the stored direction, within the error band's
                // angle radius and angle theta around the angle base point. The draw point is then
                // refreshed from that index.
                this.PointIndex = ContAnaManager.SearchFormPoint(
                    ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber),
                    Point.Point2d(), AngleSearchVector.Vector2d(),
                    BaseContAnaProcess.ErrorBandCond.AngleRadius,
                    BaseContAnaProcess.ErrorBandCond.AngleTheta,
                    AngleBasePointPosition());
                Coord2DrawPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex);
            }
            catch (CheckValueException ex)
            {
                // A value-check failure during the search or the index update is rethrown as
                // TimsErrorException E0120801, with the original as the inner exception.
                throw new TimsErrorException("E0120801", ex);
            }
        }

        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            Draw(obj, eLayer, oColor, E_DotType.X);
        }

        void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, E_DotType eDotType)
        {
            obj.DrawCalcPoint(eLayer, Coord2DrawPoint, eDotType, oColor);
        }

        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // When selected, the angle base point is drawn too, with the point in SelectNoneColor
            // and SelectMark; ActiveDraw uses SelectColor and leaves out the base point.
            AngleBasePointDraw(obj, eLayer);
            Draw(obj, eLayer, SelectNoneColor, SelectMark);
        }

        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            Draw(obj, eLayer, SelectColor, SelectMark);
        }

        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // The form is registered for the current coordinate mode before its single point index
            // is added.
            oObj.AddForm(BaseContAnaProcess.CoordinateMode, FormNumber);
            oObj.AddPoint(FormNumber, PointIndex);
        }

        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // Tests the point's X and Z in the current coordinate mode; the point is removed from
            // the bit array only when it falls outside the sigma judgement.
            if (!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex).X,
                ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex).Z))
            {
                oObj.RemovePoint(FormNumber, PointIndex);
            }
        }

        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// Refreshes only the draw point from the stored index, without searching again as
        /// UpdateCalcPoint does.
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            Coord2DrawPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex);
        }

        public override bool MoveBefore()
        {
            // At index 0 there is no earlier point, so the call reports false and changes nothing.
            if (PointIndex == 0)
            {
                return false;
            }
            PointIndex--;
            // After the step, the point, the draw point and the search vector are all reset to the
            // new form point; for example, PointIndex 5 becomes 4 and the vector then points at
            // form point 4.
            Point.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex));
            Coord2DrawPoint = Point.Point2d();
            this.AngleSearchVector.Copy(BaseAnglePointVector(Point.Point2d()));
            ContAnaMenuTool.OnInputCalcPointStateEvent();
            return true;
        }

        public override bool MoveBack()
        {
            if (PointIndex == BelongFormLastIndexNumber)
            {
                return false;
            }
            PointIndex++;
            Point.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, PointIndex));
            Coord2DrawPoint = Point.Point2d();
            this.AngleSearchVector.Copy(BaseAnglePointVector(Point.Point2d()));
            ContAnaMenuTool.OnInputCalcPointStateEvent();
            return true;
        }
        /// <summary>
        /// すべて削除を行う時の入力点へのリストのクリア処理
        /// </summary>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            if (FormNumber == iFormNumber)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// バージョンアップ時に、抽出ベクトルを再計算する。
        /// </summary>
        internal override double AngleCursorImproveUpdateVersion()
        {
            // Rebuilds the search vector from the angle base point to the stored point, then
            // returns that point's distance from the base point.
            this.AngleSearchVector.Copy(BaseAnglePointVector(Point.Point2d()));
            IRPoint2d BasePoint = AngleBasePointPosition();
            return BasePoint.Distance(Point.Point2d());
        }
        /// <summary>
        /// 点情報
        /// </summary>
        internal override Point2d GetActivePoint
        {
            // Returns a new Point2d built from the coordinate-2 draw point.
            get { return new Point2d(Coord2DrawPoint); }
        }
    }
}

/*
 * Derives endpoints on a 2D line from a point set. Both methods pick extreme points along X or Z
 * and project them perpendicularly onto the line. They then use a geometric element point for
 * ordering or distance: LineDrawCalcScope returns a segment whose first end is nearer that point,
 * and LineTerminalPoint returns the projection of the point farthest from it.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis;
using PerpendicularFoot = Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot;
using MaxMinPoint = Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element
{
    /// <summary>
    /// Calc 要素系処理の要素アイテム
    /// </summary>
    internal static class CalcElementItem
    {
        /// <summary>
        /// Line(範囲かつ対象限定 基準軸)
        /// </summary>
        public static SerializableLine2d LineDrawCalcScope(IRLine2d oLine, IRPoint2d oGeometricElementPoint, IRPointArray2d oPoints, LineReferenceAxisCond.E_LineReferenceAxisType eGeometricAxis)
        {
            // Starts as null; every branch below assigns it.
            List<Point2d> oDrawPoints = null;

            // Branches are tested in order. A zero line angle takes the extremes along X, and a
            // zero complement angle takes them along Z. Otherwise the reference axis decides: Z
            // gives the X extremes, any other axis gives the Z extremes.
            if (JudgeConstant.IsAngleZero(oLine.Angle.Angle))
            {
                oDrawPoints = MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirX(oPoints);
            }
            else if (JudgeConstant.IsAngleZero(oLine.Angle.ComplAngle()))
            {
                oDrawPoints = MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(oPoints);
            }
            else if (eGeometricAxis == LineReferenceAxisCond.E_LineReferenceAxisType.Z)
            {
                oDrawPoints = MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirX(oPoints);
            }
            else
            {
                oDrawPoints = MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(oPoints);
            }

            // Only the first two entries are used, so the extreme-point helper must return at
            // least two points; projecting them makes both ends lie on oLine.
            IRPoint2d draw1 = PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oDrawPoints[0], oLine);
            IRPoint2d draw2 = PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oDrawPoints[1], oLine);

            // The projection nearer the element point becomes the start; on equal distances draw2
            // comes first because the test is strict.
            if (oGeometricElementPoint.Distance(draw1) < oGeometricElementPoint.Distance(draw2))
            {
                return new SerializableLine2d(draw1, draw2, oGeometricElementPoint);
            }
            else
            {
                return new SerializableLine2d(draw2, draw1, oGeometricElementPoint);
            }
        }

        /// <summary>
        /// 線要素始終点取得
        /// </summary>
        public static Point2d LineTerminalPoint(IRLine2d oLine, IRPoint2d oGeometricElementPoint, IRPointArray2d oPoints)
        {
            var calcAngle = (Angle2d)oLine.Angle;
            // The angle is normalized before the π/2 test so that the choice between the Z branch
            // and the X branch is made on that range.
            calcAngle.Normal180();

            // Stays 0 when every distance is zero, and because the comparison is strict the first
            // of several equal maxima is kept.
            int FarestPoint = 0; // 一番遠い線の始終点

            if (JudgeConstant.IsAngleEqual(calcAngle.Angle, Math.PI / 2))
            {
                // 線分の方向 90。と見なす つまり Z方向と見なす
                double MaxDistance = 0;

                for (int i = 0; i < oPoints.Length(); i++)
                {
                    // Example: element point Z = 1, point Z values 4, -5, 2 give distances 3, 6,
                    // 1, so index 1 is chosen.
                    var distance = Math.Abs(oPoints[i].Z - oGeometricElementPoint.Z);

                    if (MaxDistance < distance)
                    {
                        MaxDistance = distance;
                        FarestPoint = i;
                    }
                }
            }
            else
            {
                // 線分の方向 0。と見なす つまりX方向と見なす
                double MaxDistance = 0;

                for (int i = 0; i < oPoints.Length(); i++)
                {
                    var distance = Math.Abs(oPoints[i].X - oGeometricElementPoint.X);

                    if (MaxDistance < distance)
                    {
                        MaxDistance = distance;
                        FarestPoint = i;
                    }
                }
            }

            // The farthest point is projected onto the line, so the result lies on oLine rather
            // than at the raw point.
            return PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oPoints[FarestPoint], oLine);
        }
    }
}

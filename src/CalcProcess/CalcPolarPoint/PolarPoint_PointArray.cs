using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.CalcPolarPoint
{
    /// <summary>
    /// 極座標変換用メソッド(PointArray)
    /// </summary>
    public static class PolarPoint_PointArray
    {

        #region 極座標に変換

        /// <summary>
        /// 原点と複数のデータから
        /// r,θという極座標に変換したデータリストを生成する
        /// </summary>
        /// <param name="oOriginPoint"> 原点 (μm,°)</param>
        /// <param name="oPoints">元データのリスト (μm,°)</param>
        /// <returns>xz座標の新しいデータリスト</returns>
        public static PointARArray2d CalcPolarPoint(IRPoint2d oOriginPoint, IRPointArray2d oPoints)
        {
            // oPoints must hold at least one point, because element 0 sets the starting angle.
            PointARArray2d poPoints = new PointARArray2d(oOriginPoint, oPoints.Length());
            Point2d opoint = new Point2d(oPoints[0].X - oOriginPoint.X, oPoints[0].Z - oOriginPoint.Z);
            // Starting from the first point's angle means the first point needs no unwrap.
            double _before_theta = opoint.A;
            for (int i = 0; i < oPoints.Length(); i++)
            {
                Point2d op = new Point2d(oPoints[i].X - oOriginPoint.X, oPoints[i].Z - oOriginPoint.Z);
                double _theta = op.A;
                double _r = op.R;
                // The angle is unwrapped against the previous point by steps of 2π until the jump
                // is at most π, which keeps the sequence continuous. Example: previous 3.1 rad and
                // raw -3.1 rad become 3.1 and about 3.18.
                while (Math.Abs(_theta - _before_theta) > Math.PI) 
                {
                    if((_theta-_before_theta) > Math.PI)
                    {
                        _theta -= (2*Math.PI);
                    }
                    else
                    {
                        _theta += (2 * Math.PI);
                    }
                }
                
                poPoints[i] = new PointAR2d(_theta, _r);
                // The next point is compared with the unwrapped angle, not the raw one, so the
                // angle can grow past 2π over several turns.
                _before_theta = poPoints[i].A;
            } 

            return poPoints;
        }

        #region CW回転
        
        /// <summary>
        /// 原点と複数のデータからCW回転させた 
        /// r,θという極座標に変換したデータリストを生成する
        /// </summary>
        /// <param name="oOriginPoint"> 原点 (μm,°)</param>
        /// <param name="oPoints">元データのリスト (μm,°)</param>
        /// <returns>xz座標の新しいデータリスト</returns>
        public static PointARArray2d CalcPolarPointCW(IRPoint2d oOriginPoint, IRPointArray2d oPoints)
        {
            PointARArray2d poPoints = new PointARArray2d(oOriginPoint, oPoints.Length());
            Point2d opoint = new Point2d(oPoints[0].X - oOriginPoint.X, oPoints[0].Z - oOriginPoint.Z);
            // Measuring the angle as 2π minus the counterclockwise angle reverses its direction,
            // making it clockwise.
            double _before_theta = 2 * Math.PI - opoint.A;
            for (int i = 0; i < oPoints.Length(); i++)
            {
                Point2d op = new Point2d(oPoints[i].X - oOriginPoint.X, oPoints[i].Z - oOriginPoint.Z);
                double _theta = 2 * Math.PI - op.A;
                double _r = op.R;

                // The same unwrap by 2π steps as in CalcPolarPoint, so the clockwise angles are
                // continuous too.
                while (Math.Abs(_theta - _before_theta) > Math.PI)
                {
                    if ((_theta - _before_theta) > Math.PI)
                    {
                        _theta -= (2 * Math.PI);
                    }
                    else
                    {
                        _theta += (2 * Math.PI);
                    }
                }

                poPoints[i] = new PointAR2d(_theta, _r);
                _before_theta = poPoints[i].A;
            }

            return poPoints;
        }

        #endregion

        #endregion
    }
}

/*
 * Applies stylus-radius correction to a measurement's 2D points and returns the result. The
 * averaging width, the measuring pitch and eleven stylus radii come from the supplied MeasureData.
 * Correction runs only when the pitch is positive and the width covers at least two pitches.
 * Otherwise the uncorrected points are returned. The detector type chooses between
 * StylusRadius_PointArray.Calc and Calc_MiniCont. For the first, the pickup direction type decides
 * which flag tells the direction. The result is swapped into vertical orientation when
 * DisplayDataVertical is set.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.StylusRadius;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// スタイラス補正計算
    /// </summary>
    internal static class CalcStylusRadius
    {
        /// <summary>
        /// スタイラス補正計算
        /// </summary>
        /// <param name="oMeasureData"></param>
        /// <returns></returns>
        internal static IRPointArray2d Calc( MeasureData oMeasureData )
        {
            // The averaging width and the measuring pitch together set how many neighbouring
            // points take part in the correction.
            double dWidth = oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth;
            double dPitch = oMeasureData.MeasDataInfo.MeasPitch;
            // Starts from an array built on the raw measured points, so the method still returns
            // those points when the correction steps are skipped.
            PointArray2d oStylusPointArray = new PointArray2d( oMeasureData.Point2d );

            // A zero or negative pitch skips the correction entirely and also avoids dividing by
            // zero just below.
            if ( dPitch > 0 )
            {
                // This is the number of points on each side of the width, truncated toward zero.
                // With width 0.5 and pitch 0.1 it is 0.5 / 0.1 / 2 = 2.5, which becomes 2. With
                // width 0.15 and pitch 0.1 it is 0.75, which becomes 0, and correction is skipped.
                int dCount = (int)( dWidth / dPitch / 2 );
                if ( dCount > 0 )
                {
                    // The radii R1 to R11 are added in this fixed order, so index 0 holds R1 and
                    // index 10 holds R11. Both Calc overloads receive the list in that order.
                    List<double> StylusRadiusList = new List<double>();
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR2 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR3 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR4 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR5 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR6 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR7 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR8 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR9 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR10 );
                    StylusRadiusList.Add( oMeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR11 );

                    // The Cont detector goes through the direction switch below. Every other
                    // detector value uses the MiniCont calculation with StylusDirection.
                    if ( oMeasureData.MeasDataInfo.MeasDetector == E_DetectorContAna.MeasDetectorCont )
                    {
                        // Len検出器

                        bool tIsUp = false;

                        // The direction flag comes from StylusDirection for up/down and plus/minus
                        // pickups and from MeasPose for in/out pickups. Any other pickup type
                        // leaves it false.
                        switch ( oMeasureData.MeasDataInfo.PickupDirType )
                        {
                            case E_PickupDirType.UpDown:            // 上下兼用
                            case E_PickupDirType.PlusMinus:            // プラスマイナス兼用
                                tIsUp = oMeasureData.MeasDataInfo.StylusDirection;
                                break;

                            case E_PickupDirType.InOut:			// 内外兼用
                                tIsUp = oMeasureData.MeasDataInfo.MeasPose;
                                break;
                        }

                        // This result replaces the starting array, so the vertical swap below acts
                        // on the corrected points.
                        oStylusPointArray = StylusRadius_PointArray.Calc( oMeasureData.Point2d, StylusRadiusList, dWidth, dPitch, tIsUp );
                    }
                    else
                    {
                        // ミニCont検出器

                        oStylusPointArray = StylusRadius_PointArray.Calc_MiniCont( oMeasureData.Point2d, StylusRadiusList, dWidth, dPitch, oMeasureData.MeasDataInfo.StylusDirection );
                    }
                }
            }

            // The vertical swap runs whether or not the correction ran.
            if( oMeasureData.DisplayDataVertical == true )
            {
               for( int i = 0; i < oStylusPointArray.Length(); i++ )
               {
                  // Each point is rebuilt with its Z value passed as the first argument and its X
                  // value as the second.
                  oStylusPointArray[i] = new Point2d( oStylusPointArray[i].Z, oStylusPointArray[i].X );
               }
            }
            
            // The returned points are corrected, uncorrected, or swapped, depending on the
            // branches above.
            return ( oStylusPointArray );
        }
    }
}

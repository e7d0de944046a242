/*
 * Turns a form's measured contour into the data used for automatic coordinate system control.
 * MakeBasisData corrects the measured points for stylus radius and thins them to roughly 1000
 * points. It converts the thinned points to NominalData, with the first and last points as cut
 * points. As a side effect, it stores the full unthinned points, transformed by the form's
 * coordinate settings, in the form's PointList. MakeCollationData calls MakeBasisData and copies
 * the resulting points into a new array. It can return null instead when the points match those
 * kept from the previous fit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// 自動座標系制御情報を作成するクラス
    /// </summary>
    static class MakeAutoCoordSysData
    {

        #region フィールド変数
        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region メンバメソッド

        /// <summary>
        /// 基本データの間引き
        /// </summary>
        /// <param name="oPointList"></param>
        /// <returns></returns>
        private static IRPointArray2d MakeBasisDataThinOut(IRPointArray2d oPointList)
        {
            int tOrgLength = oPointList.Length();
            if (tOrgLength <= 1000)
            {
                // 1000点以下の場合は間引きしない
                return oPointList;
            }
            // The step is the truncated ratio to 1000. For example, 2500 points give 2.5, so a
            // step of 2 is used. Any count from 1001 to 1999 gives a step of 1, so real thinning
            // only starts at 2000 points.
            int tOrgShift = (int)(tOrgLength / (double)(1000));
            IRPointArray2d oPoints = PointArray2d.FromToPoint(oPointList, 0, tOrgLength - 1, tOrgShift);
            //終了点が含まれていない場合は追加する
            if (!((IRTuple2d)oPoints[oPoints.Length() - 1]).Equals((IRTuple2d)oPointList[tOrgLength - 1]))
            {
                PointArray2dMaker oPointMaker = new PointArray2dMaker();
                oPointMaker.Add(oPoints);
                oPointMaker.Add(oPointList[tOrgLength - 1]);
                return oPointMaker.PointsArray();
            }
            return oPoints;
        }

        /// <summary>
        /// 基本データの作成
        /// </summary>
        /// <param name="oFormDataContAna">輪郭解析用帳票データ</param>
        /// <returns>基本データ</returns>
        internal static NominalData MakeBasisData(FormDataContAna oFormDataContAna)
        {
            moTimsLog.Debug("Make BasisData");

            //スタイラス半径補間
            IRPointArray2d oPointListFullData = CalcStylusRadius.Calc(oFormDataContAna.MeasureData);

            //基本データの間引き
            IRPointArray2d oPointList = MakeBasisDataThinOut(oPointListFullData);

            //切除点データリスト
            List<int> tDiscontinuityList = new List<int>();
            // These indices refer to the thinned list, not to the full measured data.
            tDiscontinuityList.Add(0);
            tDiscontinuityList.Add(oPointList.Length() - 1);

            //測定データ～名目データ変換条件
            MeasDataToNomDataCond oCond = new MeasDataToNomDataCond();
            //不連続点データ
            DiscontinuityPointData oDiscontinuityPointData = new DiscontinuityPointData();
            //読み込んだデータを表示できる形に変換する
            CalcConvertMeasureToNominal cv2 = new CalcConvertMeasureToNominal();
            NominalData oNomData = cv2.Convert(oPointList, oDiscontinuityPointData.DiscontinuityList, oFormDataContAna.MeasureData, oFormDataContAna.MeasDate, oFormDataContAna.MeasureComments, tDiscontinuityList, oCond, null);

            //フルデータの座標を計算
            oFormDataContAna.PointList = PointArray_PointArray.CalcCreateC1toC2(oFormDataContAna.AutoCoordSysInfo.Coord2dInfo, oPointListFullData);

            return oNomData;
        }

        /// <summary>
        /// 最終データの作成
        /// </summary>
        /// <param name="oFormDataContAna">輪郭解析用帳票データ</param>
        /// <param name="oAutoCoordSysInfo">自動座標系制御情報</param>
        /// <returns>最終データ</returns>
        internal static PointArray2d MakeCollationData(FormDataContAna oFormDataContAna, AutoCoordSysInfo oAutoCoordSysInfo, bool tResultNull)
        {
            moTimsLog.Debug("Make CollationData");

            //基本データを作成
            NominalData oNomData = MakeBasisData(oFormDataContAna);
            PointArray2d oPointList = new PointArray2d(oNomData.PointData.Length());

            // The match flag starts true only if earlier fit points exist and have the same count.
            // The loop clears it at the first differing point but keeps copying, so the full array
            // is always built.
            bool tPFEvalPoints = false;
            //座標が前回と同じかどうか
            if (oAutoCoordSysInfo.BasisFormDataPFEvalPoints != null &&
                oAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length() == oNomData.PointData.Length()
                )
            {
                tPFEvalPoints = true;
            }

            for (int i = 0; i < oNomData.PointData.Length(); i++)
            {
                oPointList[i] = new Point2d(oNomData.PointList[i]);
                if (tPFEvalPoints && !(
                    ((IRTuple2d)oAutoCoordSysInfo.BasisFormDataPFEvalPoints[i]).Equals((IRTuple2d)oPointList[i])
                    )) tPFEvalPoints = false;
            }

            //前回と変更がない場合
            if (tPFEvalPoints)
            {
                // Null is returned only when the caller asks for it and every point matches.
                // Otherwise the new array is returned even if nothing changed, and the form's
                // PointList has already been updated either way.
                if (tResultNull == true)
                {
                    return null;
                }
            }

            return oPointList;
        }
        #endregion

    }
}

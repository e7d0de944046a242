/*
 * Holds the angle base point shared by angle-cursor input results, and resolves, draws and
 * preserves it. The base point comes from one of three sources, checked in order: a linked
 * element's point, an arbitrary point on a numbered form converted with that form's coordinate
 * info, or the fixed AngleBaseDrawPoint. The constructor taking a frame takes the manager's
 * current base point data, and Copy and CheckData extend the base class over both members. The
 * serialization hooks pass the manager to the base point data around saving and loading.
 * DependenceCheck turns a linked base point into a fixed coordinate when its source is affected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;


using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using System.Xml.Serialization;

using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor
{
    /// <summary>
    /// 角度計算カーソル表示処理データクラス
    /// </summary>
    public abstract class InputAngleCursorResult : CalcPointInputTypeResult
    {
        /// <summary>
        /// 角度カーソルの改良値バージョン値
        /// </summary>
        internal abstract double AngleCursorImproveUpdateVersion();

        /// <summary>
        /// 角度基準点データ
        /// </summary>
        [NonSerialized]
        AngleBasePointData moAngleBasePointData = new AngleBasePointData();
        /// <summary>
        /// 角度基準点データ
        /// </summary>
        [XmlElement(ElementName = "AngleBasePointData")]
        public AngleBasePointData AngleBasePointData
        {
            get
            {
                return moAngleBasePointData;
            }
            set
            {
                // The setter replaces the reference, while Copy writes into the existing instance
                // instead.
                moAngleBasePointData = value;
            }
        }

        /// <summary>
        /// 角度基準点座標
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moAngleBaseDrawPoint = new SerializablePoint2d();
        /// <summary>
        /// 角度基準点座標
        /// </summary>
        [XmlElement(ElementName = "AngleBaseDrawPoint")]
        public SerializablePoint2d AngleBaseDrawPoint
        {
            get
            {
                return moAngleBaseDrawPoint;
            }
            set
            {
                moAngleBaseDrawPoint = value;
            }
        }


        /// <summary>
        /// 角度計算基準点を取得する
        /// </summary>
        /// <returns>角度計算基準点</returns>
        internal IRPoint2d AngleBasePointPosition()
        {
            // Priority is element, then form, then fixed point: an element link wins even if
            // FormNumber is also set, and FormNumber -1 means no form is linked.
            if (moAngleBasePointData.AngleBasePointFromElement != null)
            {
                return moAngleBasePointData.AngleBasePointFromElement.Coord2GeometricElementPoint;
            }
            else if (moAngleBasePointData.FormNumber != -1)
            {
                // FormNumber indexes FormDataInfoList directly, so it must be a valid index; the
                // stored arbitrary point is passed with that form's Coord2dInfo to
                // CalcCreateC1toC2 to get the returned coordinate.
                return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[moAngleBasePointData.FormNumber].CoordinateInfo.Coord2dInfo(), moAngleBasePointData.ArbitraryPoint.Point2d());
            }
            else
            {
                // Fallback when nothing is linked: the fixed coordinate, which DependenceCheck
                // fills when it drops a link.
                return AngleBaseDrawPoint.Point2d();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected InputAngleCursorResult()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected InputAngleCursorResult(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
            // Copies the manager's current base point data into this result's own instance rather
            // than holding the manager's object.
            moAngleBasePointData.Copy(oFrameContAna.ContAnaManager.AngleBasePointManager.AngleBasePointData);
        }

        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="obj">取得結果</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
            // Throws InvalidCastException when obj is not an InputAngleCursorResult.
            InputAngleCursorResult oObj = (InputAngleCursorResult)obj;
            // Writes into the existing member objects rather than replacing the references.
            AngleBaseDrawPoint.Copy(oObj.AngleBaseDrawPoint);
            AngleBasePointData.Copy(oObj.AngleBasePointData);
        }

        /// <summary>
        /// クラスメンバの値の検査を実行します
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            AngleBaseDrawPoint.CheckData();
            AngleBasePointData.CheckData();
        }

        /// <summary>
        /// クラスメンバの依存性チェックを行います
        /// </summary>
        /// <param name="oProcessList">処理順序</param>
        /// <param name="oRemoveFormInfo">破棄予定情報</param>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo)
        {
            // The base point is only adjusted when the base check returns false; the result is
            // returned unchanged either way.
            bool bResult = base.DependenceCheck(oProcessList, oRemoveFormInfo);
            if (bResult == false)
            {
                if (AngleBasePointData.AngleBasePointFromElement != null)
                {
                    // When the linked element is in the given process list, its current point is
                    // copied into AngleBaseDrawPoint before the link data is cleared, so the
                    // coordinate is kept as a fixed value.
                    if (oProcessList.Contains(AngleBasePointData.AngleBasePointFromElement))
                    {
                        IRPoint2d oP = AngleBasePointData.AngleBasePointFromElement.Coord2GeometricElementPoint;
                        AngleBaseDrawPoint.X = oP.X;
                        AngleBaseDrawPoint.Z = oP.Z;
                        AngleBasePointData.Clear();
                    }
                }
                else if (AngleBasePointData.FormNumber != -1 && oRemoveFormInfo.IsContains(BaseContAnaProcess.CoordinateMode, AngleBasePointData.FormNumber))
                {
                    // Same handling for a form link: when that form is listed in oRemoveFormInfo
                    // for the process coordinate mode, the converted point is stored as the fixed
                    // coordinate before clearing.
                    IRPoint2d oP = PointArray_PointArray.CalcCreateC1toC2(
                        ContAnaManager.FormDataManager.FormDataInfoList[moAngleBasePointData.FormNumber].CoordinateInfo.Coord2dInfo(),
                        moAngleBasePointData.ArbitraryPoint.Point2d());
                    AngleBaseDrawPoint.X = oP.X;
                    AngleBaseDrawPoint.Z = oP.Z;
                    AngleBasePointData.Clear();
                }
            }
            return bResult;
        }

        /// <summary>
        /// 角度基準点の描画
        /// </summary>
        /// <param name="obj">コントローラ</param>
        protected void AngleBasePointDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // The marker is drawn only while the manager has a manual base process set.
            if (ContAnaManager.ManualBaseContAnaProcess != null)
            {
                // Uses the resolved position, so the outside-triangle marker follows whichever
                // source AngleBasePointPosition picks.
                obj.DrawCalcPoint(eLayer, AngleBasePointPosition(), E_DotType.OutsideTriangle, SelectNoneColor);
            }
        }

        /// <summary>
        /// プロセス毎シリアライズ前処理を行います
        /// </summary>
        public override void SerializePreProcess()
        {
            // Hands the manager to the base point data before serialization.
            AngleBasePointData.SerializePreProcess(ContAnaManager);
        }

        /// <summary>
        /// プロセス毎シリアライズ後処理を行います
        /// </summary>
        /// <param name="oContAnaManager">コンテキストマネージャ</param>
        /// <param name="oContAnaProcess">コンテキストプロセス</param>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager, BaseContAnaProcess oContAnaProcess)
        {
            // The base class restores its part first, then the base point data is rebound with the
            // supplied manager.
            base.SerializeAfterProcess(oContAnaManager, oContAnaProcess);
            AngleBasePointData.SerializeAfterProcess(oContAnaManager);
        }

        /// <summary>
        /// 角度の基準ベクトルを作成する
        /// </summary>
        protected IRVector2d BaseAnglePointVector(IRPoint2d oTargetPoint)
        {
            try
            {
                // The vector runs from the resolved base point to oTargetPoint.
                return new Vector2d(AngleBasePointPosition(), oTargetPoint);
            }
            catch (TimsCalcException)
            {
                // If building the vector throws TimsCalcException, the unit X vector (1, 0) is
                // returned so callers still get a direction.
                return new Vector2d(1, 0);
            }
        }


    }
}

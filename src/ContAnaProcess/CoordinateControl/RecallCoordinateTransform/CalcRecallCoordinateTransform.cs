/*
 * Takes the result coordinate system of an earlier coordinate-control or best-fit step and applies
 * it to this step's own system. AddCalcPoint keeps one recalled process; Execute and Preview read
 * that process's coordinate info for one form number, convert its origin with CalcCreateC1toC2
 * against this step's coordinate info for the same form, and subtract this step's X-axis angle
 * from the target's axis angle. Execute passes both values to CoordinateTransform using
 * TargetFormNumber, which SaveExecuteInfo takes from the selected form; Preview uses the live
 * selection and only draws the resulting axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using LineCalc = Brasanor.Selrazo.Calc2d.Calc.Line.LineCalc;
using PointCalc = Brasanor.Selrazo.Calc2d.Calc.Point.PointCalc;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RecallCoordinateTransform
{
    /// <summary>
    /// 定型処理(呼び戻し座標系変換)
    /// </summary>
    [Serializable]
    public class CalcRecallCoordinateTransform : CoordinateControlElemnt
    {
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcRecallCoordinateTransform), "RecallCoordinateTransform.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRecallCoordinateTransform()
            : base(E_CoordinateControlParameterType.CoordinateTransform, false)
        {
            // Only results of coordinate-control steps can be recalled; points, lines, circles and
            // ellipses are not in this list.
            this.ElementList.Add(E_ElementRecallType.CoordinateControl);
        }

        /// <summary>
        /// CAE定型処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.RecallCoordinateTransform;
            }
        }

        /// <summary>
        /// 定型処理リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_RecallCoordinateTransform";
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// CAE定型処理の作成
        /// </summary>
        /// <returns>定型処理</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcRecallCoordinateTransform();
        }

        /// <summary>
        /// 計算点の入力情報を保持しているか
        /// </summary>
        /// <returns>理想値入力あり : true 理想値入力なし : false</returns>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 記録点の入力タイプ
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Element recall is again the input route, with a flag set that differs from the
                // parallel-move and rotation steps.
                return new InputTypeInfo(E_InputType.ElementRecall
                                      , false
                                      , false
                                      , false
                                      , false
                                      , true);
            }
        }

        /// <summary>
        /// 判定版全選択が作成時に有効かどうか
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再入力可能かどうか
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 目標データ生成前のリザルトパネルに表示するかの設定
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                // Unlike the parallel-move steps, this step stays off the result panel until
                // target data exists.
                return false;
            }

        }

        /// <summary>
        /// 原点を表示するかの設定
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A new recall replaces the held one, so the buffer keeps a single target process.
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            //--------------------------
            // 計算点を加える
            // (過去の計算点を消去)
            //--------------------------
            if (this.CalcPointBuffer.Count > 0)
            {
                this.CalcPointBuffer.RemoveAt(0);
            }
            this.CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            if (!base.IsElementRecall(obj)) { return false; }

            // After the base check, only elements whose recall type is CoordinateControl pass.
            return this.ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 計算結果の出力形式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        public override bool IsExecute
        {
            get
            {
                // One recalled process is enough to execute.
                if (this.CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 実行
        /// </summary>
        protected override void Execute()
        {
            #region 記録点の取得
            // The buffered entry is read for its process element, not for a point: the coordinates
            // used below come from that process's result coordinate info.
            BaseContAnaProcess target = CalcPointBuffer[0].ProcessElement;
            int tareFormCorrectNo;
            Coord2dInfo tareCoordInfo;
            // Checked in this order, a CoordinateControlElemnt target, which includes each step
            // class in this document, takes the first branch; both branches read the same data and
            // differ only in the cast.
            if (target is CoordinateControlElemnt)
            {
                CoordinateControlElemnt baseObj = (CoordinateControlElemnt)CalcPointBuffer[0].ProcessElement;
                // Execute uses the form number stored by SaveExecuteInfo, not the current
                // selection.
                tareFormCorrectNo = TargetFormNumber;
                tareCoordInfo = baseObj.ResultFormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].Coord2dInfo();
            }
            else if (target is BestFitElement)
            {
                BestFitElement baseObj = (BestFitElement)CalcPointBuffer[0].ProcessElement;
                tareFormCorrectNo = TargetFormNumber;
                tareCoordInfo = baseObj.ResultFormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].Coord2dInfo();
            }
            else
            {
                // A target of any other type stops execution with this error, whereas Preview just
                // draws nothing in that case.
                throw new TimsErrorException("E0117600");
            }
            #endregion

            // The target's origin is passed through CalcCreateC1toC2 together with this step's own
            // coordinate info for the same form, and the returned point becomes the new origin.
            var originPoint = new Point2d(Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(this.FormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].Coord2dInfo(), tareCoordInfo.OriginPoint));
            // The rotation is the target axis angle minus this step's X-axis angle; e.g. a target
            // axis at 0.6 and an own X axis at 0.2 give a rotation of 0.4.
            var rotAngle = new Angle2d(tareCoordInfo.Vector.Angle() - this.FormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].XAxisCosine.Vector2d().Angle());
            
            // Origin and angle are applied together in one base-class call.
            CoordinateTransform(originPoint, rotAngle);
        }

        /// <summary>
        /// 説明リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_SelectCoordinateControlResult";
            }
        }

        /// <summary>
        /// Info Log ID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0117600";
            }
        }

        /// <summary>
        /// 判定版選択が固定かどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                // Unlike the other steps here, the form selection is fixed for this step.
                return true;
            }
        }

        /// <summary>
        /// 条件ツリーノードを再計算する
        /// </summary>
        /// <param name="uRootNode">条件ツリーノード</param>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {
        }

        /// <summary>
        /// 「再計算」「手動入力」が利用可能か
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get
            {
                // Recalculation and manual input are both unavailable for this step.
                return false;
            }
        }

        /// <summary>
        /// Draws the recalled axes for preview only; no coordinate system is changed here.
        /// </summary>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            BaseContAnaProcess target = CalcPointBuffer[0].ProcessElement;
            int tareFormCorrectNo;
            Coord2dInfo tareCoordInfo;
            if (target is CoordinateControlElemnt)
            {
                CoordinateControlElemnt baseObj = (CoordinateControlElemnt)CalcPointBuffer[0].ProcessElement;
                // Preview follows the form selected right now, so the drawing reflects the current
                // selection rather than TargetFormNumber.
                tareFormCorrectNo = ContAnaManager.FormDataManager.SelectFormNumber;
                tareCoordInfo = baseObj.ResultFormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].Coord2dInfo();
            }
            else if (target is BestFitElement)
            {
                BestFitElement baseObj = (BestFitElement)CalcPointBuffer[0].ProcessElement;
                tareFormCorrectNo = ContAnaManager.FormDataManager.SelectFormNumber;
                tareCoordInfo = baseObj.ResultFormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].Coord2dInfo();
            }
            else
            {
                // An unsupported target leaves the preview empty instead of raising the error that
                // Execute throws.
                return;
            }

            // Origin and angle are derived exactly as in Execute, only for the selected form.
            var originPoint = new Point2d(Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(this.FormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].Coord2dInfo(), tareCoordInfo.OriginPoint));
            var rotAngle = new Angle2d(tareCoordInfo.Vector.Angle() - this.FormCoordinateInfo.CoordinateInfoList[tareFormCorrectNo].XAxisCosine.Vector2d().Angle());

            // The origin marker always goes to the Selection layer, whatever eLayer is, while both
            // axis lines use the layer passed in.
            oResultDrawControl.DrawFigurePoint(E_TargetLayer.Selection, originPoint, Color.Red, 5.0f);
            oResultDrawControl.DrawFigureInfiniteLine(eLayer, originPoint, rotAngle, Color.Pink, 2.0f, DashStyle.DashDot);

            // The angle object is changed in place after the pink line is drawn; doing this
            // earlier would draw both lines in the same perpendicular direction. Adding π/2 turns
            // the X-direction line into the perpendicular second axis.
            rotAngle.Angle += Math.PI / 2;
            oResultDrawControl.DrawFigureInfiniteLine(eLayer, originPoint, rotAngle, Color.Aqua, 2.0f, DashStyle.DashDot);
        }

        /// <summary>
        /// 計算点入力文言
        /// XMLシリアライズさせない
        /// </summary>
        [XmlIgnore]
        public override List<string> CalcInfo
        {
            get
            {
                // Rebuilt from the buffer on each read and excluded from XML, so the text is never
                // written to the file.
                return this.CalcPointBuffer.CalcPointInfo();
            }
        }

        /// <summary>
        /// 手動入力画面に表示する記録点再入力用内容
        /// </summary>
        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // No point is offered for re-entry, which matches the disabled manual input.
                return null;
            }
        }

        /// <summary>
        /// ヘルプID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607091800; }
        }

        /// <summary>
        /// 実行情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // このタイミングで記録点を記録することで変換情報を上書きする
            this.TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
            // Captures the selected form so that later Execute calls read it through
            // TargetFormNumber; as in the other steps, it is set before the base save runs.
            base.SaveExecuteInfo();
        }
    }
}

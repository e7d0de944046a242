/*
 * Moves the coordinate origin using one recalled element. The constructor lists the element kinds
 * that IsElementRecall accepts, AddCalcPoint keeps a single buffered point, and IsExecute allows
 * execution only while exactly one point is held. Execute and ReservedViewPoint derive the same
 * point, the recalled point with X set to 0, and Execute hands it to ParallelOriginTransfer in the
 * base class. SaveExecuteInfo records that point's form number before the base save runs.
 */
using System;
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

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveXAxisSet
{
    /// <summary>
    /// 座標系平行移動(X軸)
    /// </summary>
    [Serializable]
    public class CalcParallelMoveXAxisSet : CoordinateControlElemnt
    {
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcParallelMoveXAxisSet), "CalcParallelMoveXAxisSet.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcParallelMoveXAxisSet()
            : base(E_CoordinateControlParameterType.ParallelX, true)
        {
            // These four entries are the whitelist that IsElementRecall checks; a recalled element
            // of any other kind is rejected.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }

        /// <summary>
        /// CAE定型処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.ParallelMoveXAxisSet;
            }
        }

        /// <summary>
        /// 定型処理リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_ParallelMoveXAxisSet";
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
            // Building through the constructor fills ElementList again for the new instance.
            return new CalcParallelMoveXAxisSet();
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
        /// 座標系平行移動(X軸)設定で入力できるタイプ
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            //-------------------------------------------
            // 要素再利用(ダイアログ)による記録点入力
            //-------------------------------------------
            get{
                // Input comes only through element recall; the five flags are positional and are
                // the same as in the Z-axis step.
                return new InputTypeInfo(E_InputType.ElementRecall
                                      , true
                                      , false
                                      , false
                                      , true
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
                // The result panel shows this step even before target data is created.
                return true;
            }

        }

        /// <summary>
        /// 原点を表示するかの設定
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                // Unlike the rotation step, no origin marker is shown for this move.
                return false;
            }
        }

        /// <summary>
        /// Replaces rather than accumulates: if a point is already held, it is removed before the
        /// new one is added, so repeated calls starting from an empty buffer never hold more than
        /// one point.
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
            // The base check runs first and its refusal is final; only elements it passes are then
            // filtered by kind against ElementList.
            if (!base.IsElementRecall(obj)) { return false; }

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
            // Both the calc-condition change menu and the calc-data delete menu are enabled for
            // this step.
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
                // Exactly one point is required; an empty buffer keeps the step from executing.
                if ( this.CalcPointBuffer.Count == 1 )
                {
                    return true;
                }
                return false;
            }
        }

        protected override void Execute()
        {
            Point2d oTargetPoint = new Point2d( CalcPointBuffer.GetCalcPoint()[0]);
            // Example: a recalled point at X 12.5, Z -3.0 becomes X 0, Z -3.0, so only its Z
            // component reaches ParallelOriginTransfer.
            oTargetPoint.X = 0;
            
            // The shift itself is done in the base class; this class only chooses which point is
            // passed.
            ParallelOriginTransfer(oTargetPoint);
        }

        /// <summary>
        /// 説明リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_XAxisPointInput";
            }
        }

        /// <summary>
        /// Info Log ID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0116200";
            }
        }

        /// <summary>
        /// 判定版選択が固定かどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 手動入力画面に表示する記録点再入力用内容
        /// </summary>
        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // Mirrors Execute, so the manual-input screen shows the same X-zeroed point that
                // the move used; it reads the first buffered point directly.
                Point2d oTargetPoint = new Point2d(CalcPointBuffer.GetCalcPoint()[0]);
                oTargetPoint.X = 0;

                return oTargetPoint;
            }
        }

        /// <summary>
        /// ヘルプID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607090200; }
        }

        /// <summary>
        /// 実行情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // このタイミングで記録点を記録することで変換情報を上書きする
            this.TargetFormNumber = this.CalcPointBuffer.CalcPointList[0].FormNumber;
            // TargetFormNumber has to be set before this call so that the base save runs with the
            // form number of the buffered point and not an earlier value.
            base.SaveExecuteInfo();
        }
         

    }
}

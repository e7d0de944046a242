/*
 * Computes a rotation about the origin that carries one recalled point onto a circle-line
 * intersection worked out from a user-set X/Z value, then applies it through the base class's
 * RotateTransfer. One calculation point is held in CalcPointBuffer. Each AddCalcPoint replaces it,
 * and IsExecute reports ready once it is present. Execute reads that point and the
 * RotationXZValueSetCond values and rejects an all-zero setting or a point at the origin. It then
 * picks a target from where two diagonal lines through the set value cross a circle about the
 * origin, and rotates by the angle between the current and target directions. CheckData, Copy and
 * SaveDefault run the base step first and then forward to the condition object, and
 * SaveExecuteInfo takes its form number from the buffered point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationEqualDeviation
{
    /// <summary>
    /// Coordinate-control process of the rotate kind: the base constructor receives
    /// E_CoordinateControlParameterType.Rotate and true, and the constructor fills ElementList with
    /// the recall kinds this process accepts.
    /// </summary>
    [Serializable]
    public class CalcRotationEqualDeviation : CoordinateControlElemnt
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRotationEqualDeviation()
            : base(E_CoordinateControlParameterType.Rotate, true)
        {
            //要素リコールタイプ
            ElementList.Add(E_ElementRecallType.Point);
            // Point, Line, Circle and Ellipse are the recall kinds IsElementRecall accepts, and
            // any other kind is refused even when the base check passes.
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }

        ///////////////////////////////// 固有のメンバー /////////////////////////////////
        [NonSerialized]
        private RotationXZValueSetCond moRotationEqualDeviationXZValueSetCond = RotationXZValueSetCond.NewDefault();

        /// <summary>
        /// 偏差XZ値の設定条件
        /// </summary>
        [XmlElement(ElementName = "RotationEqualRaitioXZValueSetCond")]
        public RotationXZValueSetCond RotationEqualDeviationXZValueSetCond
        {
            // Binary serialization skips the backing field because it is marked NonSerialized, so
            // XML serialization reads and writes the condition through this property under the
            // element name given in XmlElement.
            get
            {
                return moRotationEqualDeviationXZValueSetCond;
            }
            set
            {
                // Replaces the whole condition object, so Execute, CheckData, Copy and SaveDefault
                // all work on whatever instance was last assigned here.
                moRotationEqualDeviationXZValueSetCond = value;
            }
        }

        /// <summary>
        /// 条件表示パネルを取得する
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is built and filled from the current condition on every read, so each
                // caller gets its own panel instead of a shared one.
                CtlRotationXZValueSetCondView oCondview = new CtlRotationXZValueSetCondView();
                oCondview.InitData(RotationEqualDeviationXZValueSetCond);
                return oCondview;
            }
        }

        /// <summary>
        /// 状態表示エリアに表示するための予約の座標を返す。
        /// 　なければnull
        /// </summary>
        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // No reserved point exists for this process, so the state area gets nothing extra
                // to show.
                return null;
            }
        }

        /// <summary>
        /// プロセスアイコン
        /// </summary>
        private static System.Drawing.Icon moIcon
            = new System.Drawing.Icon(typeof(CalcRotationEqualDeviation), "RotationEqualDeviation.ico");
        /// <summary>
        /// プロセスアイコンを取得する
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                // The icon is loaded once from an embedded resource when the type is first
                // initialised, and that same instance is returned to every caller.
                return moIcon;
            }
        }

        /// <summary>
        /// 対象とするプロセスの種類を取得する
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.RotationEqualDeviation;

            }
        }

        /// <summary>
        /// コンタクトプロセスの名称を取得する
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RotationEqualDeviation"; }
        }

        /// <summary>
        /// ヘルプの対象マップIDを取得する
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607091400;
            }
        }

        /// <summary>
        /// コンタクトプロセスのロギングキー（説明のリソースファイルでのキー）を取得する
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0117400"; }
        }

        /// <summary>
        /// 説明文リソース用のキー文言を取得する
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_MoveSource"; }
        }

        /// <summary>
        /// プロセスのフォームを固定するかどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// プロセスを作成する
        /// </summary>
        /// <returns>作成したプロセス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance whose condition starts from the shared default, not a copy
            // of this instance's settings.
            return new CalcRotationEqualDeviation();
        }

        /// <summary>
        /// 計算点入力を行うかどうかを返す
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 入力の種類
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Element-recall input that includes points from process results, is not a
                // standard point and is not a local origin recall.
                return new InputTypeInfo(
                    E_InputType.ElementRecall, //入力の種類
                    true, //プロセス結果の点を含めるか
                    false, //標準点ではない
                    false, //ローカル原点原点リコールではない
                    true, //要素リコールか
                    true
                    );
            }
        }

        /// <summary>
        /// プロセス形成での入力画面上の右上の全工程ボタンが効くかどうか
        /// 　効く場合は、画面上の全工程チェックは条件でなく、実行時の実行条件になる
        /// 　　全工程設定から成るプロセスの場合は常にtrue(全工程前提のため）
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再入力可能かどうかを返す
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                //再入力はできない
                return false;
            }
        }

        /// <summary>
        /// 計算前に計算結果を表示するかどうか
        /// 　プロセス結果の入力をしている場合にそのプロセスなどで使用する。
        /// 　計算結果は、プロセスの現在の調整値から算出される。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算前に現在の原点を表示するかどうか
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算結果の入力バッファーに計算点を追加する
        /// </summary>
        /// <param name="obj">追加する計算点</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer holds at most one entry: any existing entry is removed before the new one
            // is added, so a second input replaces the first instead of queuing behind it.
            if (CalcPointBuffer.Count > 0)
            {
                //1つしか持たなため一旦クリアする
                CalcPointBuffer.RemoveAt(0);
            }
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 指定のプロセスをリコール先として指定できるかどうか
        /// </summary>
        /// <param name="obj">調べるプロセスのインスタンス</param>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // A refusal by the base check is final, and only after it passes is the other
            // process's recall kind matched against ElementList.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            return ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 計算結果パネルでの出力タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 条件変更メニューがあるかどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算点データ削除メニューがあるかどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 実行中かどうかを返す
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Ready only with exactly one input. Since AddCalcPoint caps the buffer at one,
                // this is false while nothing has been entered.
                if (CalcPointBuffer.Count == 1)
                {
                    //入力は入っている
                    return true;
                }
                else
                {
                    //入力はまだ入っていない
                    return false;
                }
            }
        }

        /// <summary>
        /// 実行
        /// </summary>
        protected override void Execute()
        {
            //原点
            Point2d origin = ContAnaCheckValue.SerializablePoint2d.OriginPoint();

            //回転対象の点
            Point2d rotateCalcPoint = (Point2d)CalcPointBuffer.GetCalcPoint(0)[0];

            //設定偏差XZ値
            double deviationX
                = RotationEqualDeviationXZValueSetCond.XValue;
            // Both values come from the condition object, whose check values are built with a
            // limit of 1000.
            double deviationZ
                = RotationEqualDeviationXZValueSetCond.ZValue;

            // If both values are zero the step is refused.
            if (JudgeConstant.IsZero(deviationX)
                && JudgeConstant.IsZero(deviationZ))
            {
                // Only X and Z both zero is rejected with E0117400, so a setting such as (5, 0) or
                // (0, 5) goes on to the intersection step.
                throw new TimsErrorException(
                    "E0117400");
                //Res_RotationEqualDeviationError_DeviationError
            }

            //原点と回転対象の点が同じだとエラー
            if (origin.Equals(rotateCalcPoint))
            {
                // A point lying on the origin gives no direction for the vector built below from
                // origin to point, so it is refused with E0117402.
                throw new TimsErrorException(
                    "E0117402");
                //Res_CreateSourceLineError_AllZero
            }

            //回転後に点が来る位置
            Point2d rotateTargetPoint = null;

            //ヒットしたかのフラグ
            int crossPointCount1 = 0; //２直線と円の交点の数
            // Hold the chosen intersection for the 45° and 135° lines respectively. Each stays
            // null when its line misses the circle, and the selection after both tries relies on
            // that null.
            Point2d crossPointLineCircle1 = null;
            Point2d crossPointLineCircle2 = null;

            //偏差XZ値を通る直線と円の交点を求める
            {
                //２直線作成条件
                //偏差XZ値の点を通る45度と135度の直線

                Line2d l1 = new Line2d(
                    new Point2d(deviationX, deviationZ),
                    new Angle2d(Math.PI / 4));//45度で計算

                // The 45° line is where Z − dZ equals X − dX and the 135° line is where it equals
                // −(X − dX), so any point on either line has equal absolute X and Z offsets from
                // the set value.
                Line2d l2 = new Line2d(
    new Point2d(deviationX, deviationZ),
    new Angle2d(3 * Math.PI / 4));//135度で計算

                // The circle is centred on the origin and takes the recalled point's R as its
                // radius, and the rotation target is picked from this circle.
                Circle2d c = new Circle2d(origin, rotateCalcPoint.R);

                //l1について
                try
                {
                    // A miss is reported by CrossPoint_LineCircle.Calc throwing TimsCalcException,
                    // which is caught below. A single returned point is taken as it is.
                    List<Point2d> crossPoints
                        = CrossPoint_LineCircle.Calc(l1, c);

                    //1回の場合はそのまま採用
                    //2回の場合は偏差XZ値Xに近い方を採用
                    if (crossPoints.Count == 1)
                    {
                        crossPointLineCircle1
                            = crossPoints[0];
                    }
                    else// 2点なら
                    {
                        // Example with dX = 1, dZ = 0 and radius 1: the 45° line meets the circle
                        // at (1, 0) and (0, −1), and |1 − 1| = 0 is less than |1 − 0| = 1, so (1,
                        // 0) is kept. On a tie IsLessThan is false and the second point wins.
                        if (JudgeConstant.IsLessThan(
                            Math.Abs(deviationX - crossPoints[0].X),
                            Math.Abs(deviationX - crossPoints[1].X)))
                        {
                            //1つ目の点がXが偏差XZ値Xに近い
                            crossPointLineCircle1 = crossPoints[0];
                        }
                        else
                        {   //2つ目の点がXが偏差XZ値Xに近い
                            crossPointLineCircle1 = crossPoints[1];
                        }
                    }
                    // Counted only when Calc returned without throwing, so after both tries the
                    // count says how many of the two lines met the circle.
                    crossPointCount1++;
                }
                catch (TimsCalcException)
                {
                    //交点がなくても無視する
                }

                //l2について
                try
                {
                    List<Point2d> crossPoints
                        = CrossPoint_LineCircle.Calc(l2, c);

                    //1回の場合はそのまま採用
                    //2回の場合は偏差XZ値Xに近い方を採用
                    if (crossPoints.Count == 1)
                    {
                        crossPointLineCircle2
                            = crossPoints[0];
                    }
                    else// 2点なら
                    {
                        // Same rule as for the 45° line. In the example above the 135° line meets
                        // the circle at (1, 0) and (0, 1), and (1, 0) is kept again.
                        if (JudgeConstant.IsLessThan(
                            Math.Abs(deviationX - crossPoints[0].X),
                            Math.Abs(deviationX - crossPoints[1].X)))
                        {
                            //1つ目の点がXが偏差XZ値Xに近い
                            crossPointLineCircle2 = crossPoints[0];
                        }
                        else
                        {   //2つ目の点がXが偏差XZ値Xに近い
                            crossPointLineCircle2 = crossPoints[1];
                        }
                    }
                    crossPointCount1++;
                }
                catch (TimsCalcException)
                {
                    //交点がなくても無視する
                }

                //どちらの直線とも交点がなければエラー
                if (crossPointCount1 == 0)
                {
                    // Neither line meets the circle. Example: dX = 10, dZ = 0 with radius 1, where
                    // both lines pass 10/√2 ≈ 7.07 from the origin, beyond the radius, so E0117401
                    // is thrown.
                    throw new TimsErrorException(
                        "E0117401");
                    //Res_RotationEqualDeviationError_NoCrossingPoint
                }
                else if (crossPointCount1 == 1)
                {
                    //1つしか結果がでなかった場合は、求まった方の交点を採用
                    if (crossPointLineCircle1 == null)
                    {
                        // With one hit, the line that missed left its slot null, so the other slot
                        // holds the target.
                        rotateTargetPoint = crossPointLineCircle2;
                    }
                    else
                    {
                        rotateTargetPoint = crossPointLineCircle1;
                    }
                }
                else //crossPointCount1==2
                {
                    //2つ結果がでた場合は、Xが偏差XZ値Xに近い方を採用
                    if (JudgeConstant.IsLessThan(
                        Math.Abs(deviationX - crossPointLineCircle1.X),
                        Math.Abs(deviationX - crossPointLineCircle2.X)))
                    {
                        //1のほうが近い
                        rotateTargetPoint = crossPointLineCircle1;
                    }
                    else
                    {//2のほうが近い
                        // Ties go to the 135° candidate. In the worked example both candidates are
                        // (1, 0), so either choice gives the same target.
                        rotateTargetPoint = crossPointLineCircle2;
                    }
                }
            }

            //現在のベクトル
            Vector2d originalVector
                = new Vector2d(origin, rotateCalcPoint);

            //回転後の方向のベクトル
            double vectorLengthSquare
                = (rotateTargetPoint.X * rotateTargetPoint.X)
                + (rotateTargetPoint.Z * rotateTargetPoint.Z);
            // Divides the target point's own X and Z by their length to get a unit vector, e.g.
            // (3, 4) becomes (0.6, 0.8). If Angle() gives π/2 for the original direction and 0 for
            // this one, RotateTransfer then receives π/2 − 0 = π/2.
            Vector2d targetVector
                = new Vector2d(
                    rotateTargetPoint.X / Math.Sqrt(vectorLengthSquare),
                    rotateTargetPoint.Z / Math.Sqrt(vectorLengthSquare));

            //２つのベクトルの角度の差が回転角
            Angle2d rotateAngle
                = new Angle2d(originalVector.Angle()
                    - targetVector.Angle());

            //それぞれの点を原点を回転元に計算し回転角で回転する
            RotateTransfer(
                origin,
                rotateAngle);
        }

        ///////////////////////////////// シリアライズ /////////////////////////////////

        /// <summary>
        /// チェック
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then the condition's own check.
            base.CheckData();

            RotationEqualDeviationXZValueSetCond.CheckData();
        }

        /// <summary>
        /// 値を複製する。
        /// </summary>
        /// <param name="oBaseContAnaProcess">
        ///     コピー元
        /// </param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The source must be a CalcRotationEqualDeviation; any other process type makes this
            // cast throw InvalidCastException.
            var oCalcRotationEqualDeviation = (CalcRotationEqualDeviation)oBaseContAnaProcess;

            // The values are copied into this instance's existing condition object, so the two
            // processes do not end up sharing one condition.
            RotationEqualDeviationXZValueSetCond.Copy(
                oCalcRotationEqualDeviation.RotationEqualDeviationXZValueSetCond);

        }


        /// <summary>
        /// ユーザーデフォルトとして保存を行う
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Writes this condition into the static default of RotationXZValueSetCond. Every later
            // NewDefault starts from it, including new CalcRotationEqualRatio instances, which use
            // the same condition type.
            RotationEqualDeviationXZValueSetCond.SaveDefault();
        }

        ///////////////////////////////// 実行情報記録 /////////////////////////////////

        /// <summary>
        /// 実行情報を記録する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            //計算点の基準フォーム番号を設定する
            TargetFormNumber = CalcPointBuffer.CalcPointList[0].FormNumber;

            //記録
            base.SaveExecuteInfo();
        }
    }
}

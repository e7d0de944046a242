/*
 * Computes a rotation about the origin that turns one recalled point's direction onto the
 * direction of a user-set X/Z pair, then applies it through the base class's RotateTransfer. One
 * calculation point is held, each AddCalcPoint replaces it, and IsExecute reports ready once it is
 * present. Execute rejects a zero-length pair and a point at the origin, then rotates by the angle
 * between the current direction and the set direction. Only the direction of the pair matters, not
 * its length. Checking, copying and saving defaults run the base step first and then forward to
 * the RotationXZValueSetCond, whose static default is shared with CalcRotationEqualDeviation.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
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

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationEqualRatio
{
    /// <summary>
    /// Coordinate-control process of the rotate kind: the base constructor receives
    /// E_CoordinateControlParameterType.Rotate and true, and the constructor lists the accepted
    /// recall kinds in ElementList.
    /// </summary>
    [Serializable]
    public class CalcRotationEqualRatio : CoordinateControlElemnt
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRotationEqualRatio()
            : base(E_CoordinateControlParameterType.Rotate, true)
        {
            //要素リコールタイプ
            ElementList.Add(E_ElementRecallType.Point);
            // Together with Point, these are the only recall kinds IsElementRecall lets through
            // after the base check.
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }

        ///////////////////////////////// 固有のメンバー /////////////////////////////////
        [NonSerialized]
        private RotationXZValueSetCond moRotationEqualRatioXZValueSetCond = RotationXZValueSetCond.NewDefault();

        /// <summary>
        /// 回転比XZ値の設定条件
        /// </summary>
        [XmlElement(ElementName = "RotationEqualRaitioXZValueSetCond")]
        public RotationXZValueSetCond RotationEqualRatioXZValueSetCond
        {
            // The backing field is skipped by binary serialization, so XML reads and writes this
            // condition through the property under the XmlElement name.
            get
            {
                return moRotationEqualRatioXZValueSetCond;
            }
            set
            {
                moRotationEqualRatioXZValueSetCond = value;
            }
        }

        /// <summary>
        /// 条件表示パネルを取得する
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view filled from the current condition is returned on every read, so
                // callers never share a panel.
                CtlRotationXZValueSetCondView oCondview = new CtlRotationXZValueSetCondView();
                oCondview.InitData(RotationEqualRatioXZValueSetCond);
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
                // No reserved point is offered for the state area.
                return null;
            }
        }

        /// <summary>
        /// プロセスアイコン
        /// </summary>
        private static System.Drawing.Icon moIcon
            = new System.Drawing.Icon(typeof(CalcRotationEqualRatio), "RotationEqualRatio.ico");
        /// <summary>
        /// プロセスアイコンを取得する
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                // Loaded once from an embedded resource at type initialisation and shared by all
                // instances.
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
                return E_ContAnaProcessType.RotationEqualRatio;

            }
        }

        /// <summary>
        /// コンタクトプロセスの名称を取得する
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RotationEqualRatio"; }
        }

        /// <summary>
        /// ヘルプの対象マップIDを取得する
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607091300;
            }
        }

        /// <summary>
        /// コンタクトプロセスのロギングキー（説明のリソースファイルでのキー）を取得する
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0117300"; }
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
            // A fresh process starts from the shared default condition, not from this instance's
            // values.
            return new CalcRotationEqualRatio();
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
            // At most one entry is kept, because an existing entry is removed first and the new
            // point then takes its place.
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
            // A base refusal is final, and only after it passes is the recall kind matched against
            // ElementList.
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
                // Exactly one input means ready. Because AddCalcPoint never lets the buffer grow
                // past one, this is false only while nothing has been entered.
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

            //回転比XZ値
            double calcX
                = RotationEqualRatioXZValueSetCond.XValue;
            // Example: X = 3, Z = 4 gives a squared length of 25, a length of 5 and the unit
            // direction (0.6, 0.8). The pair (6, 8) yields the same direction and so the same
            // rotation.
            double calcZ
                = RotationEqualRatioXZValueSetCond.ZValue;

            //取得した回転比ベクトルの長さの二乗
            double vectorExponent
                = (calcX * calcX) + (calcZ * calcZ);

            // The squared length is tested instead of each value, so (0, 5) passes and only (0,
            // 0), within tolerance, is refused with E0117300 before the division by its square
            // root below.
            if (JudgeConstant.IsZero(vectorExponent))
            {
                throw new TimsErrorException(
                    "E0117300");
                //Res_RotationEqualRatioError_RotationError
            }

            //原点と回転対象の点が同じだとエラー
            if (origin.Equals(
                rotateCalcPoint))
            {
                // A point on the origin gives the vector from origin to point no direction, so it
                // is refused with E0117301.
                throw new TimsErrorException(
                    "E0117301");
                //Res_CreateSourceLineError_AllZero
            }

            //現在のベクトル
            Vector2d originalVector
                = new Vector2d(
                    (Point2d)origin,
                    (Point2d)rotateCalcPoint);


            //回転比の方向の単位ベクトル
            Vector2d ratioVector
                = new Vector2d(
                    calcX / Math.Sqrt(vectorExponent),
                    calcZ / Math.Sqrt(vectorExponent));

            //現在のベクトルと回転比のベクトルの角度の差が回転角
            Angle2d rotateAngle
                = new Angle2d(originalVector.Angle()
                    - ratioVector.Angle());

            //それぞれの点を原点を回転元に計算し回転角で回転する
            RotateTransfer(
                (IRPoint2d)origin,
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

            RotationEqualRatioXZValueSetCond.CheckData();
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

            // The source must be a CalcRotationEqualRatio, otherwise this cast throws
            // InvalidCastException.
            var oCalcRotationEqualRatio = (CalcRotationEqualRatio)oBaseContAnaProcess;

            // The two numbers are copied into this instance's own condition object rather than
            // sharing the source's.
            RotationEqualRatioXZValueSetCond.Copy(
                oCalcRotationEqualRatio.RotationEqualRatioXZValueSetCond);

        }


        /// <summary>
        /// ユーザーデフォルトとして保存を行う
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Updates the static default of RotationXZValueSetCond, which every later NewDefault
            // starts from, including new CalcRotationEqualDeviation instances.
            RotationEqualRatioXZValueSetCond.SaveDefault();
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

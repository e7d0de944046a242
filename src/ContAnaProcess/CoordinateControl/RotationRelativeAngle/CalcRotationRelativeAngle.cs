/*
 * Rotates by a user-set angle about a recalled point through the base class's RotateTransfer, and
 * records the applied angle as the Angle parameter's actual value. One calculation point is held
 * and each AddCalcPoint replaces it. That point serves as the rotation centre, not as a point to
 * be moved onto a target. Execute negates the set angle, refuses a zero result, rotates, and only
 * then writes the angle into ParameterList. Checking, copying and saving defaults run the base
 * step first and then forward to the CoordinateAngleCond, and SaveExecuteInfo records the
 * currently selected form instead of the point's form.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationRelativeAngle
{
    /// <summary>
    /// 相対回転角プロセスクラス
    /// </summary>
    [Serializable]
    public class CalcRotationRelativeAngle : CoordinateControlElemnt
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRotationRelativeAngle()
            : base(E_CoordinateControlParameterType.Rotate, true)
        {
            //要素リコールタイプ
            ElementList.Add(E_ElementRecallType.Point);
            // Together with Point, these are the only recall kinds IsElementRecall accepts once
            // the base check passes.
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }

        ///////////////////////////////// 固有のメンバー /////////////////////////////////
        [NonSerialized]
        private CoordinateAngleCond moRotationRelativeAngleCond = CoordinateAngleCond.NewDefault();

        /// <summary>
        /// 回転の回転角
        /// </summary>
        [XmlElement(ElementName = "RotationRelativeAngleCond")]
        public CoordinateAngleCond RotationRelativeAngleCond
        {
            // Binary serialization skips the backing field, so XML reads and writes the angle
            // condition through this property under the XmlElement name.
            get
            {
                return moRotationRelativeAngleCond;
            }
            set
            {
                moRotationRelativeAngleCond = value;
            }
        }

        /// <summary>
        /// 条件表示パネルを取得する
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new angle view filled from the current condition is built on every read.
                CtlCoordinateAngleCondview oCondview = new CtlCoordinateAngleCondview();
                oCondview.InitData(RotationRelativeAngleCond);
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
            = new System.Drawing.Icon(typeof(CalcRotationRelativeAngle), "CalcRotationRelativeAngle.ico");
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
                return E_ContAnaProcessType.RotationRelativeAngle;

            }
        }

        /// <summary>
        /// コンタクトプロセスの名称を取得する
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RotationRelativeAngle"; }
        }

        /// <summary>
        /// ヘルプの対象マップIDを取得する
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607090900;
            }
        }

        /// <summary>
        /// コンタクトプロセスのロギングキー（説明のリソースファイルでのキー）を取得する
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0116800"; }
        }

        /// <summary>
        /// 説明文リソース用のキー文言を取得する
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_SetRotationCenterPoint"; }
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
            // A fresh process starts from CoordinateAngleCond's default, not from this instance's
            // angle.
            return new CalcRotationRelativeAngle();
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
                // Unlike the two X/Z-based rotation processes, the current origin is shown before
                // calculation here.
                return true;
            }
        }

        /// <summary>
        /// 計算結果の入力バッファーに計算点を追加する
        /// </summary>
        /// <param name="obj">追加する計算点</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The single buffered point is the rotation centre. An existing entry is removed
            // before the new one is added, so re-entering a point moves the centre instead of
            // adding a second one.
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
            // A base refusal is final, and only then is the recall kind matched against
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
                // Ready only with exactly one centre point in the buffer.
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
            //回転中心点
            Point2d rotateCalcPoint
                = (Point2d)CalcPointBuffer.GetCalcPoint(0)[0];

            //回転角の指定値
            double rotateDirection
                = RotationRelativeAngleCond.AngleValue;


            // The set value is negated before use: a set value of 30 gives Angle2d(−30). The
            // negated value is the one passed to RotateTransfer and the one recorded afterwards.
            Angle2d rotateAngle
                = new Angle2d(-1 * rotateDirection);
                
            // Zero is tested on the constructed angle, so a zero setting is refused with E0116800
            // before anything is rotated or recorded. The Actual value is written only after
            // RotateTransfer returns, so a throw there leaves the previous value in place.
            if (JudgeConstant.IsZero(rotateAngle.Angle))
            {
                throw new TimsErrorException(
                    "E0116800");
                //Res_RotationInputError_RotationError
            }

            //それぞれの点を回転中心点を回転元に計算し回転角で回転する
            RotateTransfer(
                (IRPoint2d)rotateCalcPoint,
                rotateAngle);

            //現在の調整値に回転角を書き込む
            this.ParameterList[E_ParameterType.Angle].Actual
                = rotateAngle.Angle;
        }

        
        ///////////////////////////////// シリアライズ /////////////////////////////////

        /// <summary>
        /// チェック
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then the angle condition's own check.
            base.CheckData();

            RotationRelativeAngleCond.CheckData();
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

            // The source must be a CalcRotationRelativeAngle, otherwise this cast throws
            // InvalidCastException.
            var oCalcCalcRotationRelativeAngle = (CalcRotationRelativeAngle)oBaseContAnaProcess;

            // Copies into this instance's existing angle condition, so source and copy keep
            // separate objects.
            RotationRelativeAngleCond.Copy(
                oCalcCalcRotationRelativeAngle.RotationRelativeAngleCond);

        }


        /// <summary>
        /// ユーザーデフォルトとして保存を行う
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // After the base saving, the current angle condition becomes CoordinateAngleCond's
            // saved default.
            RotationRelativeAngleCond.SaveDefault();
        }

        ///////////////////////////////// 実行情報記録 /////////////////////////////////

        /// <summary>
        /// 実行情報を記録する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            //選択中のフォーム番号を設定する
            TargetFormNumber
                = ContAnaManager.FormDataManager.SelectFormNumber;

            //記録
            base.SaveExecuteInfo();
        }
    }
}

/*
 * Computes a rotation about a recalled center point from a second recalled element and an angle
 * held in a CoordinateAngleCond. The first buffered element fixes the center; once two are held,
 * AddCalcPoint only replaces the second, and IsExecute turns true at two entries. Execute measures
 * the second element's direction (a line's direction, or the vector from the center to a point),
 * subtracts the condition angle and hands center and angle to RotateTransfer. The condition object
 * is serialized through its property and is carried through CheckData, Copy, SaveDefault and the
 * condition panel.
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

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationAbsAngle 
{
    /// <summary>
    /// 座標系回転(絶対値補正)
    /// </summary>
    [Serializable]
    public class CalcRotationAbsAngle : CoordinateControlElemnt
    {
        /// <summary>
        /// 条件格納用
        /// </summary>
        [NonSerialized]
        private CoordinateAngleCond moRotationAbsAngleCond = CoordinateAngleCond.NewDefault();

        /// <summary>
        /// 座標系回転(絶対値補正)条件
        /// </summary>
        [XmlElement(ElementName = "RotationAbsAngleCond")]
        public CoordinateAngleCond RotationAbsAngleCond
        {
            get
            {
                return this.moRotationAbsAngleCond;
            }
            set
            {
                // The backing field is NonSerialized, so XML persistence goes through this
                // property, and the setter replaces the whole condition object when it is
                // deserialized.
                this.moRotationAbsAngleCond = value;
            }
        }
        
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcRotationAbsAngle), "CalcRotationAbsAngle.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRotationAbsAngle()
            : base(E_CoordinateControlParameterType.Rotate, true)
        {
            // Both the center and the direction source can be recalled from any of these four
            // kinds; IsElementRecall rejects the rest.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);

            // Copy is called on the existing condition object rather than assigning a new one, so
            // the instance from the field initializer is kept and is handed a fresh default.
            this.RotationAbsAngleCond.Copy(CoordinateAngleCond.NewDefault());
        }

        /// <summary>
        /// CAE定型処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.RotationAbsAngle;
            }
        }

        /// <summary>
        /// 定型処理リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_RotationAbsAngle";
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
            return new CalcRotationAbsAngle();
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
        /// 座標系回転(絶対値補正)設定で入力できるタイプ
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            //-------------------------------------------
            // 要素再利用(ダイアログ)による記録点入力
            //-------------------------------------------
            get
            {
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
                // This step shows the origin, unlike the parallel-move and recall-transform steps.
                return true;
            }
        }

        /// <summary>
        /// The first element is kept as the rotation center; with two held, the second is removed
        /// and the new element takes its place. Example: [C, P] plus Q gives [C, Q], and an empty
        /// buffer plus C gives [C].
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            //--------------------------
            // 計算点を加える
            // (過去の計算点を消去)
            //--------------------------
            if (this.CalcPointBuffer.Count == 2)
            {
                this.CalcPointBuffer.RemoveAt(1);
            }
            this.CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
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
                // Both the center and the direction source must be present.
                if (this.CalcPointBuffer.Count == 2)
                {
                    return true;
                }
                return false;
            }
        }

        protected override void Execute()
        {
            // The first buffered element supplies the center; its first calc point is cast to
            // Point2d, which throws InvalidCastException if that point is of another type.
            Point2d centerPoint = (Point2d)CalcPointBuffer.GetCalcPoint(0)[0];
            Angle2d transAngle;
            Brasanor.Selrazo.Calc2d.Element.Vector2d moveVec;
            // The condition angle is wrapped once here and subtracted in both branches below.
            Brasanor.Selrazo.Calc2d.Element.Angle2d baseAngle = new Brasanor.Selrazo.Calc2d.Element.Angle2d(this.RotationAbsAngleCond.AngleValue);

            // A recalled line contributes only its direction; where the line lies relative to the
            // center does not change the angle.
            if (CalcPointBuffer[1].ElementRecallType == E_ElementRecallType.Line)
            {
                moveVec = new Brasanor.Selrazo.Calc2d.Element.Vector2d(((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line.Direction);
                transAngle = new Angle2d(moveVec.Angle() - baseAngle.Angle);
            }
            else
            {
                Point2d movePoint = (Point2d)CalcPointBuffer.GetCalcPoint(1)[0];
                // A point on the center would give a zero-length vector with no direction, so the
                // rotation is set to 0 and the condition angle is not subtracted.
                if (centerPoint.Equals(movePoint))
                {
                    transAngle = new Angle2d(0);
                }
                else
                {
                    moveVec = new Brasanor.Selrazo.Calc2d.Element.Vector2d(centerPoint, movePoint);
                    // Example: a vector angle of 0.9 with a condition angle of 0.3 passes on a
                    // rotation of 0.6.
                    transAngle = new Angle2d(moveVec.Angle() - baseAngle.Angle);
                }
            }
            // The rotation about the center is carried out in the base class.
            RotateTransfer(centerPoint, transAngle);
        }

        /// <summary>
        /// 説明リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // An empty buffer asks for the center; with one or more entries the prompt asks
                // for the move source, including when two are already held.
                if (this.CalcPointBuffer.Count == 0)
                {
                    return "Res_SetRotationCenterPoint";
                }
                else
                {
                    return "Res_MoveSource";
                }
            }
        }

        /// <summary>
        /// InfoLog ID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0116900";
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
        /// XMLファイルに保存する前のデータチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // The condition check runs after the base check, so both run before the step is
            // written to XML.
            this.RotationAbsAngleCond.CheckData();
        }

        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast expects the source to be a CalcRotationAbsAngle; any other type throws
            // InvalidCastException, but only after base.Copy has already run.
            CalcRotationAbsAngle obj = (CalcRotationAbsAngle)oBaseContAnaProcess;
            this.RotationAbsAngleCond.Copy(obj.RotationAbsAngleCond);
        }

        public override void SaveDefault()
        {
            base.SaveDefault();
            // The condition object keeps its own default, which is saved after the base part.
            this.RotationAbsAngleCond.SaveDefault();
        }

        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new panel is built on each read and given the current condition object through
                // InitData.
                CtlCoordinateAngleCondview condition = new CtlCoordinateAngleCondview();
                condition.InitData(this.RotationAbsAngleCond);
                return condition;
            }
        }

        /// <summary>
        /// 手動入力画面に表示する記録点再入力用内容
        /// </summary>
        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // No point is offered for manual re-entry.
                return null;
            }
        }

        /// <summary>
        /// ヘルプID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607091000; }
        }

        /// <summary>
        /// 実行情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // このタイミングで記録点を記録することで変換情報を上書きする
            this.TargetFormNumber = this.CalcPointBuffer.CalcPointList[1].FormNumber;
            // Unlike the parallel-move steps, the form number comes from the second buffered
            // element, the direction source, not from the center.
            base.SaveExecuteInfo();
        }
    }
}

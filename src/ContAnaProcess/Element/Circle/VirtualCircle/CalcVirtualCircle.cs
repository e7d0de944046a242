/*
 * Builds a virtual circle from one picked point and a user-set radius: the point becomes the
 * center and VirtualCircleRadiusCond supplies the radius. Input arrives by element recall, limited
 * through ElementList to Point, Circle and Ellipse processes, and AddCalcPoint keeps just the
 * latest point. Once a point is buffered IsExecute turns true, and Execute builds a Circle2d and
 * passes it to SetParameter. Calculation errors are rethrown as TimsErrorException. The radius
 * condition joins CheckData, Copy and SaveDefault after the base class handles its own part, is
 * skipped by binary serialization and is reset to its default after deserializing.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.VirtualCircle
{
    /// <summary>
    /// Vertex(Virtual Circle)ｸﾗｽ
    /// </summary>
    [Serializable]
    public class CalcVirtualCircle : CircleElement
    {
        #region callback property
        /// <summary>
        /// Get the E_Type type of label to assign a name.
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Circle;
            }
        }

        #endregion

        #region constructor
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ(ﾏｼﾝ状態確認用)
        /// </summary>
        public CalcVirtualCircle()
            : base(E_CircleParameterType.Absoluteness)
        {
            // These three recall types are the only ones IsElementRecall accepts once the base
            // check has passed.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }
        #endregion

        #region field

        /// <summary>
        /// 仮想円半径条件
        /// </summary>
        [NonSerialized]
        private CircleRadiusCond moVirtualCircleRadiusCond = CircleRadiusCond.NewDefault();

        /// <summary>
        /// 逆ｼﾘｱﾙ化後は半径条件に既定値を設定
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedVirtualCircle(StreamingContext context)
        {
            // Binary deserialization runs no field initializers and leaves a NonSerialized field
            // null. Without this reset, VirtualCircleRadiusCond would be null and Execute,
            // CheckData, Copy and SaveDefault would throw. The value restored here is the default
            // radius condition, not the one in effect when the object was saved.
            this.moVirtualCircleRadiusCond = CircleRadiusCond.NewDefault();
        }
        #endregion

        #region method
        /// <summary>
        /// Element ﾌﾟﾛｾｽ固有の表示切替え条件を取得
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new DisplayCondArray(true, true, true, true, false);
            }
        }
        /// <summary>
        /// ContAna Process Type の設定
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.VirtualCircle;
            }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽ名を参照するﾘｿｰｽﾞのｷｰを取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_VirtualCircle";
            }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽｱｲｺﾝを取得
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcVirtualCircle), "CalcVirtualCircle.ico");
        /// <summary>
        /// Every instance returns the same icon object, loaded once from this type's embedded
        /// CalcVirtualCircle.ico resource.
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return CalcVirtualCircle.moIcon;
            }
        }

        /// <summary>
        /// ContAnaProcess生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // A fresh instance has its recall list filled and its radius condition at the default.
            return new CalcVirtualCircle();
        }

        /// <summary>
        /// ﾌﾟﾛｾｽでのCalcPointに対する入力有無を取得
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 使用可能な突合せ形態を取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Element-recall input with only the last of the five options enabled, matching
                // the recall types set up in the constructor.
                return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
            }
        }

        /// <summary>
        /// 現在ﾌﾟﾛｾｽがFormの範囲を全選択する指定か取得
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽが再突合を許可するかを取得
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 算出結果ｴﾘｱに表示されているかを取得
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点ﾁｪｯｸﾎﾞｯｸｽが表示されているかを取得
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細設定が使用可能かを取得
        /// </summary>
        public override bool IsDetail { get { return false; } }

        /// <summary>
        /// 詳細設定のON/OFFﾌﾗｸﾞを取得
        /// </summary>
        public override bool DetailOnOff { get { return false; } }

        /// <summary>
        /// CalcPoint入力
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Through this method the buffer never holds more than one point. With [A] buffered,
            // adding B clears the buffer and leaves [B]; an empty buffer simply receives the
            // point. Execute reads only index 0.
            if (this.CalcPointBuffer.Count == 1)
            {
                this.CalcPointBuffer.Clear();
            }
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// ElementﾌﾟﾛｾｽからのElementReCallの可能性を確認する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base rules are checked first, and a process they reject is refused whatever its
            // recall type.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            // After that, obj's recall type must be Point, Circle or Ellipse, as registered in the
            // constructor.
            return this.ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 算出結果表示形式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion

        #region 操作制御
        /// <summary>
        /// 算出条件変更メニューの実行可否
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 算出データ削除メニューの実行可否を取得
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算実行の可否
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // One buffered point is enough, since Execute uses only the first one as the
                // center.
                if (this.CalcPointBuffer.Count >= 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽの演算を行う
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // The first buffered point is the center. For example, center (10, 5) with
                // RadiusValue 3 gives a circle passing through (13, 5) and (10, 8).
                IRPoint2d oVertexPoint = this.CalcPointBuffer.GetCalcPoint()[0];
                double dRadius = this.VirtualCircleRadiusCond.RadiusValue;
                Circle2d oCircle = new Circle2d(oVertexPoint, dRadius);

                this.SetParameter(oCircle);
            }
            catch (Calc2d.Exception.TimsCalcException ecERCalcException)
            {
                // Calculation failures are rethrown as TimsErrorException with an empty message,
                // and the original exception is passed along with it.
                string strText = string.Empty;
                throw new SysCond.TimsExceptions.TimsErrorException(strText, ecERCalcException);
            }
        }

        /// <summary>
        /// 説明ﾘｿｰｽD､筌tD取得
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_SetCenterPoint"; }
        }
        #endregion

        #region プロパティ
        #region プロパティ 仮想円半径
        /// <summary>
        /// 仮想円半径条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "VirtualCircleRadiusCond")]
        public CircleRadiusCond VirtualCircleRadiusCond
        {
            // XML serialization stores this under the element name VirtualCircleRadiusCond, so XML
            // storage keeps the radius that binary serialization leaves out.
            get
            {
                return this.moVirtualCircleRadiusCond;
            }
            set
            {
                this.moVirtualCircleRadiusCond = value;
            }
        }
        #endregion

        /// <summary>
        /// 算出条件の情報を表示するPanelを取得
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new radius view is created on every read and filled from the radius condition
                // current at that moment.
                CtlConditionview oCtlConditionview = new CtlCircleRadiusCondview();
                ((CtlCircleRadiusCondview)oCtlConditionview).InitData(this.VirtualCircleRadiusCond);
                return oCtlConditionview;
            }
        }

        /// <summary>
        /// ログに出力するコメントリソースID取得
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0112700"; }
        }

        /// <summary>
        /// プロセス追加直後のFormを固定するかどうかを取得
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// ヘルプのマップIDを取得
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607040500; }
        }

        #endregion
        #region メソッド
        /// <summary>
        /// Check Data
        /// </summary>
        public override void CheckData()
        {
            // Base data is validated before the radius condition.
            base.CheckData();
            this.VirtualCircleRadiusCond.CheckData();
        }
        /// <summary>
        /// 条件コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast requires the source to be a CalcVirtualCircle; any other process throws
            // InvalidCastException, and by then the base copy has already run.
            CalcVirtualCircle oCalcVirtualCircle = (CalcVirtualCircle)oBaseContAnaProcess;

            // Calls Copy on this instance's own condition object instead of assigning the source's
            // object to it.
            this.VirtualCircleRadiusCond.Copy(oCalcVirtualCircle.VirtualCircleRadiusCond);
        }

        /// <summary>
        /// デフォルト値にセット
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // Base defaults are saved first, then those of the radius condition.
            this.VirtualCircleRadiusCond.SaveDefault();
        }
        #endregion
    }
}

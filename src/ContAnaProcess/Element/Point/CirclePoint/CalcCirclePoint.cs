/*
 * CirclePointAngleCond holds one angle in a checking wrapper, along with a static default that new
 * conditions are cloned from. CalcCirclePoint accepts a single circle, keeps only the latest one
 * picked, and can execute once exactly one point is buffered. Execute turns the angle into a unit
 * direction vector through Angle2d.DirectionCosine and sets the point to center plus radius times
 * that vector, using the X and Z components. For example, center (10, 5), radius 2 and unit vector
 * (1, 0) give (12, 5). The angle condition is copied, checked, saved as the default and shown in
 * its own condition view alongside the base process data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Calc2d = Brasanor.Selrazo.Calc2d;
using MsgLog = Brasanor.Selrazo.Tims.Log.MsgLog;
using SysCond = Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CirclePoint
{
    #region CirclePointAngleCond
    /// <summary>
    /// ContAna circlepointangle condition definite class
    /// </summary>
    [Serializable]
    public class CirclePointAngleCond
    {
        #region CheckAngleValue Property
        /// <summary>
        /// Angle制限情報格納変数
        /// </summary>
        public CheckDoubleContAna CheckAngleValue { get => moCheckAngleValue; }

        /// <summary>
        /// 角度
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "AngleValue")]
        public double AngleValue
        {
            // The angle has no field of its own. It is read from and written to the checker's
            // Data, so the XML element AngleValue passes through the checker.
            get { return this.moCheckAngleValue.Data; }
            set { this.moCheckAngleValue.Data = value; }
        }
        #endregion

        /// <summary>
        /// Excluded from binary serialization, so the angle persists only through the AngleValue
        /// XML element. It is readonly, so each condition keeps the same checker, which starts at
        /// 0.
        /// </summary>
        [System.NonSerialized]
        private readonly CheckDoubleContAna moCheckAngleValue =
            new CheckDoubleAngleMinus360ToPlus360(0);

        #region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CirclePointAngleCond()
		{
		}
		#endregion

		#region ChenkData
		/// <summary>
		/// データの正常性チェック
		/// </summary>
		public void CheckData()
		{
		}
		#endregion

		#region Copy
		/// <summary>
		/// 内容をコピー
		/// </summary>
		public void Copy(CirclePointAngleCond obj)
		{
			// Only the angle value moves across. Each object keeps its own checker instance.
			this.AngleValue = obj.AngleValue;
		}
		#endregion

		#region Clone
		/// <summary>
		/// このインスタンスのコピーを作成
		/// </summary>
		public CirclePointAngleCond Clone()
		{
			// The clone gets a new checker and then takes over this angle.
			CirclePointAngleCond copyData = new CirclePointAngleCond();
			copyData.Copy(this);
			return copyData;
		}
		#endregion

		#region NewDefault
		/// <summary>
		/// 新規デフォルト設定を取得
		/// </summary>
		/// <returns>新規デフォルト設定</returns>
		public static CirclePointAngleCond NewDefault()
		{
			// Every new condition starts from the shared default's angle, so an earlier
			// SaveDefault changes the starting angle of later instances.
			return Default.Clone();
		}
		#endregion

		#region SaveDefault
		/// <summary>
		/// 現在の内容をデフォルト設定として保存する
		/// </summary>
		public void SaveDefault()
		{
			// Overwrites the shared default's angle with this one, and it then applies to every
			// later NewDefault.
			Default.Copy(this);
		}
		#endregion

        #region メンバ
        // デフォルト設定
        private static readonly CirclePointAngleCond Default
            = new CirclePointAngleCond();
        #endregion
    }
    #endregion


    /// <summary>
    /// ContAna circle Dot definition processing class
    /// </summary>
    [Serializable]
    public class CalcCirclePoint : PointElement
    {
        /// <summary>
        /// Classes this process under the Point label type.
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType => Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Point;

        /// <summary>
        /// Loaded once from an embedded resource and shared by all instances.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCirclePoint), "CalcCirclePoint.ico");

        #region Member Variables
        /// <summary>
        /// The claims that circle Dot of angular
        /// </summary>
        [NonSerialized]
        private CirclePointAngleCond moCirclePointAngleCond
            = CirclePointAngleCond.NewDefault();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CalcCirclePoint()
            : base(E_PointParameterType.Absoluteness)
        {
            // Addition of the input allowed element
            base.ElementList.Add(E_ElementRecallType.Circle);
        }
        #endregion

        #region Property

        /// <summary>
        /// 要素編集時は固定パネルを編集可能にする
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Same display flags as CalcCenterPoint, the first three on and the last two off.
                return new DisplayCondArray(true, true, true, false, false);
            }
        }

        /// <summary>
        /// 外部参照演算点の条件編集画面をもつとき実装する
        /// </summary>
        protected override CreateCondPanel PointCalcCondPanel
        {
            get
            {
                // No condition panel for external reference calculation points.
                return null;
            }
        }
        #endregion

        #region ContAnaProcessType
        /// <summary>
        /// Gets the processing type
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            // Marks this process as the point on a circle calculation.
            get { return E_ContAnaProcessType.CirclePoint; }
        }
        #endregion

        #region ContAnaProcessName
        /// <summary>
        /// Analysis process of the acquisition names
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            // Resource key used to look up the localized process name.
            get { return "Res_CirclePoint"; }
        }
        #endregion

        #region Icon
        /// <summary>
        /// コンポーネントアイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }
        #endregion

        #region CreateContAnaProcess
        /// <summary>
        /// elementcooperationGetting progress controller of;
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance's angle comes from the current shared default, not from this
            // instance.
            return new CalcCirclePoint();
        }
        #endregion

        #region CalcPointInput
        /// <summary>
        /// 演算点の入力が実装されているか
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 演算点入力タイプ情報の取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Input is taken by recalling existing elements.
                return new InputTypeInfo(
                    E_InputType.ElementRecall,
                    false,
                    false,
                    false,
                    false,
                    true
                    );
            }
        }

        /// <summary>
        /// 演算実行前に内容確認画面をすべて選択状態にするかどうかを判定する
        /// </summary>
        public override bool IsFormAllSelect
        {
            // The confirmation screen does not start with everything selected.
            get { return false; }
        }
        #endregion
        #region EnabledReentry
        /// <summary>
        /// 処理要素の再入力ができるかどうかを判定
        /// falseの場合は処理要素が存在する場合処理要素を再入力できない
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                // Elements already entered cannot be entered again.
                return false;
            }
        }
        #endregion

        #region VisibleBeforeCalcResult

        /// <summary>
        /// 演算実行前の演算結果表示エリアを使用できない場合は
        /// falseを指定（SoureceモードとかesultAreaOutput Modeの時）
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        #endregion
        #region VisibleOrigin

        /// <summary>
        /// 原点設定書式変更ができない場合はｆalse
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        #endregion

        #region AddCalcPoint
        /// <summary>
        /// 演算点追加
        ///
        /// isElementRecall→入力要素ボタンが使用可 
        /// の組合せが入力された場合はエレメントになる
        /// overrideしないと入力されるたびにelementになる
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // If you enter a different element flush here
            // 異なる要素が入力された場合、ここでＢＲＵＳＨ
            if (this.CalcPointBuffer.Count > 0)
            {
                // Clears any earlier input so only one circle is ever held. Picking C1 and then C2
                // leaves just [C2].
                this.CalcPointBuffer.Clear();
            }

            // input since there is no change
            // elementの入れ替え処理はなし
            this.CalcPointBuffer.Add(obj);
        }

        #endregion

        #region IsElementRecall
        /// <summary>
        /// 同じものが入力されたらfalseを返す
        /// </summary>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base check runs first and can veto. Only then is the type tested against
            // ElementList, which holds only Circle.
            if (!base.IsElementRecall(obj)) { return false; }

            return this.ElementList.Contains(obj.ElementRecallType);
        }
        #endregion

        #region IsExecute

		public override bool IsExecute
		{
			get
			{
				// Decided from the computed point array, not the raw buffer count.
				Calc2d.Element.IRPointArray2d oPointArray = this.CalcPointBuffer.GetCalcPoint();

				// Exactly one point is needed. An empty buffer gives false.
				if (1 == oPointArray.Length())
				{
					return true;
				}

				return false;
			}
		}
        #endregion

        #region Execute

        /// <summary>
        /// 円周上の点の計算実行
        /// </summary>
        protected override void Execute()
        {
            // Get the center of geometric elements
            Calc2d.Element.Circle2d centerCircle = (Calc2d.Element.Circle2d)((CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle;

            // units of the vector directly (1 0) direction based on the angle units of the vector direction
            Calc2d.Element.Vector2d unitVectorUsingAngle
                = new Calc2d.Element.Angle2d(this.CirclePointAngleCond.AngleValue).DirectionCosine();
            //The unit vectors from the circle center point coordinates and the length of the 
            Calc2d.Element.Point2d calculatedPoint 
                = new Calc2d.Element.Point2d
                    (centerCircle.Radius * unitVectorUsingAngle.X + centerCircle.CenterPoint.X,
                     centerCircle.Radius * unitVectorUsingAngle.Z + centerCircle.CenterPoint.Z);

            // Computed value of the setting
            this.SetParameter(calculatedPoint);
        }
        #endregion

        #region AvailableListMethodExplanationResKey
        /// <summary>
        /// 演算点受入入力の説明文
        /// </summary>
        public override string ExplanationResKey
        {
            // The prompt always asks for a circle, since only one element is taken.
            get { return "Res_SelectCircle"; }
        }
        #endregion

        #region ResultOutputType

        /// <summary>
        /// output style of the computations display area
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            // Results are shown in both rectangular and polar form.
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        #region CalcInfo
        /// <summary>
        /// Get　Result output
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override List<string> CalcInfo
        {
            // Text lines describing the buffered input, taken from the buffer.
            get { return this.CalcPointBuffer.CalcPointInfo(); }
        }
        #endregion

        #region IsDeleteCalConditind

        /// <summary>
        /// Radio constant menu permits modification.
        /// </summary>
		public override bool IsChangeCalcCondMenu
		{
			// The calculation condition menu can be changed.
			get { return true; }
		}
		#endregion

        #region IsDeleteCalcDataMenu

        /// <summary>
        ///  Delete operation result data in the menu.
        /// </summary>
		public override bool IsDeleteCalcDataMenu
		{
			get
			{
				// The delete menu for calculation data is enabled.
				return true;
			}
		}
		#endregion
        #region CheckData overrides

        /// <summary>
        /// Check the validity of the data
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then the angle condition's own check.
            base.CheckData();
            this.CirclePointAngleCond.CheckData();
        }
        #endregion
        #region Member Functions
        /// <summary>
        /// Copy to contents
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The source must be a CalcCirclePoint, or this cast throws InvalidCastException after
            // base.Copy has already run.
            CalcCirclePoint oObject = (CalcCirclePoint)oBaseContAnaProcess;
            // The angle is copied into this instance's existing condition object, not by sharing
            // the source's object.
            this.CirclePointAngleCond.Copy(oObject.CirclePointAngleCond);
        }
        /// <summary>
        /// 現在の内容をデフォルト設定として保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Saves the base defaults first, then the angle, so later instances start from this
            // angle.
            base.SaveDefault();
            this.CirclePointAngleCond.SaveDefault();
        }
        #endregion

        #region CaliclePointAngleCond

        /// <summary>
        /// angle limit information case variable
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CirclePointAngleCond")]
        public CirclePointAngleCond CirclePointAngleCond
        {
            get
            {
                // The backing field is marked NonSerialized, so the condition is persisted through
                // this property's CirclePointAngleCond XML element.
                return moCirclePointAngleCond;
            }
            set
            {
                // Swaps in the given object itself, with no copy, so later edits to it show up
                // here.
                moCirclePointAngleCond = value;
            }
        }
        #endregion

        /// <summary>
        /// Conditionview
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // Every read builds a new view control, bound through InitData to this instance's
                // live angle condition.
                CtlCirclePointAngleCondview CtlCirclePointAngleCondview1 = new CtlCirclePointAngleCondview();
                CtlCirclePointAngleCondview1.InitData(this.CirclePointAngleCond);

                return CtlCirclePointAngleCondview1;
            }
        }

        #region InfoLogId
        public override string InfoLogId
        {
            // Id used when writing info log entries for this process.
            get { return "I0111200"; }
        }
        #endregion

        #region ProcessFormFixed

        /// <summary>
        ///  If false, you cannot change any business item linkage 
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                // Linked elements of this process can still be changed.
                return false;
            }
        }
        #endregion
        #region IsDetail

        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region DetailOnOff

        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region HelpMapId

        public override int HelpMapId
        {
            // Help topic id for this process.
            get { return 1607021400; }
        }
        #endregion
    }
}

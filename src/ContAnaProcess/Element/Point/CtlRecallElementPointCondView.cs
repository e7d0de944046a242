/*
 * Shows a recall-to-point condition as two per-axis editors, one for X and one for Z. InitData
 * stores the condition and gives each editor its own axis entry from the condition's list, plus
 * two check values that start at 0. EventRegist and EventCancel connect both editors'
 * UpdateConditionEvent to the base class OnUpdateCondition. ChangeControlEnabled reads the active
 * process's calculated-point buffer, passes the resulting coordinates to the editors, and then has
 * each editor update its visibility.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    using System;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    /// <summary>
    /// [名称]CtlRecallElementPointCondView
    /// [概要]指定位置回帰条件のビュー画面
    /// </summary>
    public partial class CtlRecallElementPointCondView : CtlConditionview
    {
        /// <summary>
        /// 指定位置回帰条件クラス
        /// </summary>
        private RecallElementPointCond moRecallElementPointCond;

        #region コンストラクタ
        /// <summary>
        /// [概要]コンストラクタ
        /// </summary>
        public CtlRecallElementPointCondView() : base()
        {
            this.InitializeComponent();
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// [関数名]InitData
        /// [概要]初期化処理
        /// </summary>
        /// <param name="oObj">指定位置回帰条件クラス</param>
        internal void InitData(RecallElementPointCond oObj)
        {
            this.moRecallElementPointCond = oObj;

            // Each editor gets a value check and a second check (the SD one), both starting at 0.
            // X and Z use their own check types.
            CheckDoubleXFull oCheckDoubleXFull = new CheckDoubleXFull(0);
            CheckDoubleZFull oCheckDoubleZFull = new CheckDoubleZFull(0);

            CheckDoubleXFull oCheckDoubleXFullSD = new CheckDoubleXFull(0);
            CheckDoubleZFull oCheckDoubleZFullSD = new CheckDoubleZFull(0);

            // The list is looked up by axis type, so each editor works only on its own axis entry
            // and the X and Z settings stay separate.
            this.ctlRecallElementPointX.InitData(this.moRecallElementPointCond.RecallElementPointList[E_RecallElementPointAxisType.AxisX], oCheckDoubleXFull, oCheckDoubleXFullSD);
            this.ctlRecallElementPointZ.InitData(this.moRecallElementPointCond.RecallElementPointList[E_RecallElementPointAxisType.AxisZ], oCheckDoubleZFull, oCheckDoubleZFullSD);
        }

        /// <summary>
        /// [概要]イベントの購読登録をします。
        /// </summary>
        public override void EventRegist()
        {
            // Unsubscribing first means that calling EventRegist more than once still leaves a
            // single handler on each editor, so one change is not reported twice.
            this.EventCancel();
            this.ctlRecallElementPointX.UpdateConditionEvent += this.OnUpdateCondition;
            this.ctlRecallElementPointZ.UpdateConditionEvent += this.OnUpdateCondition;
        }

        /// <summary>
        /// [概要]イベントの購読解除をします。
        /// </summary>
        public override void EventCancel()
        {
            // Removing a delegate that was never added does nothing in C#, so this is harmless
            // before the first EventRegist.
            this.ctlRecallElementPointX.UpdateConditionEvent -= this.OnUpdateCondition;
            this.ctlRecallElementPointZ.UpdateConditionEvent -= this.OnUpdateCondition;
        }
        #endregion

        #region コントロールの有効無効変更

        /// <summary>
        /// [概要]コントロール有効無効
        /// </summary>
        /// <param name="oFrame">フレーム</param>
        internal override void ChangeControlEnabled(FrameContAna oFrame)
        {
            IRPoint2d oCalcPoint = null;
            CheckDoubleXFull oCheckDoubleXFull = new CheckDoubleXFull(0);
            CheckDoubleZFull oCheckDoubleZFull = new CheckDoubleZFull(0);

            CheckDoubleXFull oCheckDoubleXFullSD = new CheckDoubleXFull(0);
            CheckDoubleZFull oCheckDoubleZFullSD = new CheckDoubleZFull(0);

            // The point's X and Z are copied only when the buffer holds exactly one calculated
            // point. With zero points, or with two or more, both editors get checks that still
            // hold their initial 0.
            if (oFrame.ContAnaManager.ActiveProcess.CalcPointBuffer.Count == 1)
            {
                oCalcPoint = oFrame.ContAnaManager.ActiveProcess.CalcPointBuffer[0].ElementPoint;

                // The SD checks are not filled here and are passed on still at 0.
                oCheckDoubleXFull.Data = oCalcPoint.X;
                oCheckDoubleZFull.Data = oCalcPoint.Z;

            }

            // Coordinates are set before ChangeVisible, so each editor updates its visibility
            // after it already has the new values.
            this.ctlRecallElementPointX.SetCoordinateCalue(oCheckDoubleXFull, oCheckDoubleXFullSD);
            this.ctlRecallElementPointZ.SetCoordinateCalue(oCheckDoubleZFull, oCheckDoubleZFullSD);

            this.ctlRecallElementPointX.ChangeVisible();
            this.ctlRecallElementPointZ.ChangeVisible();
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// [関数名]OnUpdateCondition
        /// [概要]条件を変更した時
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント登録しているのメソッドに渡すデータ</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Forwards to the base class's parameterless OnUpdateCondition and drops sender and
            // args, so a change in either axis is reported the same way.
            this.OnUpdateCondition();
        }
        #endregion
    }
}

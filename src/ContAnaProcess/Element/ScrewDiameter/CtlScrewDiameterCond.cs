/*
 * Edits a screw diameter condition through three numeric inputs and two radio groups. The inputs
 * are the threshold, the outer exclusion and the inner exclusion. The radio groups choose the
 * judgment order for the top and bottom peak/valley conditions. The constructor lays out the child
 * controls and binds both radio groups to E_JudgmentOrder. InitData then attaches each child to
 * the matching check item of a ScrewDiameterCond. Of the children, only the threshold input's
 * TextChange is wired to CondChange, which passes the change on as CondChangeEvent so that a
 * hosting view can refresh.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    /// <summary>
    /// ネジ径条件 用ユーザーコントロールクラス
    /// </summary>
    /// <remarks>
    /// 各チェック項目の値を変更し、親フォームまで変更を通知するイベントを定義しています。
    /// </remarks>
    public partial class CtlScrewDiameterCond : System.Windows.Forms.UserControl
    {
        #region TIMS_CAMERA_EVENT 通知イベント定義
        // ------------------------------------------------------------------ //
        // TIMS_CAMERA_EVENT通知イベント
        // ------------------------------------------------------------------ //

        /// <summary>
        /// 条件が変更されたときに発生するイベントです。
        /// </summary>
        [System.ComponentModel.Category("TimsEvent")]
        [System.ComponentModel.Description("条件が変更されたときに発生するイベントです。")]
        public event System.EventHandler<System.EventArgs> CondChangeEvent;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlScrewDiameterCond()
        {
            // This must run first, because it creates the child controls that the SetControl calls
            // below use; before it they would be null.
            InitializeComponent();

            // Both groups use the same enum type and differ only by resource key.
            ctlPeakValleyRadioButtonUpper.SetControl("Res_JudgmentOrderUpper", typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley.PeakValleyCond.E_JudgmentOrder));
            ctlPeakValleyRadioButtonLower.SetControl("Res_JudgmentOrderDowner", typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley.PeakValleyCond.E_JudgmentOrder));
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oScrewDiameterCond">ネジ径条件</param>
        public void InitData(ScrewDiameterCond oScrewDiameterCond)
        {
            ctlExclusionOutSide.InitData(oScrewDiameterCond.CheckExclusionOut);
            ctlExclusionInSide.InitData(oScrewDiameterCond.CheckExclusionIn);
            ctlThreshold.InitData(oScrewDiameterCond.CheckThreshold);
            // The upper radio group follows the top peak/valley condition and the lower group the
            // bottom one. oScrewDiameterCond and both of these sub-conditions must be non-null.
            ctlPeakValleyRadioButtonUpper.InitData(oScrewDiameterCond.PeakValleyCondTop.CheckJudgmentOrder);
            ctlPeakValleyRadioButtonLower.InitData(oScrewDiameterCond.PeakValleyCondBottom.CheckJudgmentOrder);
        }

        /// <summary>
        /// 条件が変更されたときに、親クラスに条件変更通知通知を発生させる
        /// </summary>
        /// <remarks>
        /// 各チェック項目の変更に伴い、通知イベントを発生させるための処理です。
        /// </remarks>
        void CondChange(object sender, System.EventArgs e)
        {
            // ------------------------------------------------------------------ //
            // 親フォームに通知イベントOnCondChangeを呼ぶ
            // ------------------------------------------------------------------ //
            if (CondChangeEvent != null)
            {
                // The inner control is passed on as sender with the arguments unchanged. When
                // nothing has subscribed, the change goes nowhere.
                CondChangeEvent(sender, e);
            }
        }

    }
}

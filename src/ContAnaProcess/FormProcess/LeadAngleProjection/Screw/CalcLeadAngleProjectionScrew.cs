/*
 * Defines the screw variant of the lead-angle interval projection element. IsNut returns false,
 * and that flag is passed with ProjectionCond to the same CtlElementLeadAngleProjectionCond panel
 * that the nut element uses. Apart from the flag, the class supplies its own process type,
 * resource keys, log ID, icon and help map ID. Unlike the nut element, it overrides SaveDefault so
 * that ProjectionCond is stored as the default along with the base defaults. The contour option is
 * required in the same way as for the nut element.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using C1.Win.C1Command;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.Document;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection.Screw
{
    /// <summary>
    /// 雄ネジ中リード角区間射影クラス
    /// </summary>
    [Serializable]
    public class CalcLeadAngleProjectionScrew : BaseCalcLeadAngleProjection
    {
        #region プロパティ
        protected override bool IsNut
        {
            // False selects the screw behaviour of the shared condition panel, which receives this
            // flag through InitData.
            get { return false; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcLeadAngleProjectionScrew()
            : base()
        {
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 計算条件 選択中の要素がCondTreeNodeに返す。
        /// </summary>
        /// <param name="uRootNode">CondTreeNode</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // The panel is built only when the MakePanel delegate is invoked. It is then bound to
            // the current ProjectionCond and to IsNut.
            CondAsyncTreeNode uCalculationCondNode = new CondAsyncTreeNode();
            // Note：新規作成時に、dataExにBaseContAnaProcess.YYYY.DataExを指定して、PreLoadCondメソッドで初期値を設定してください。
            uCalculationCondNode.MakePanel = delegate { CtlElementLeadAngleProjectionCond uPanel = new CtlElementLeadAngleProjectionCond(); uPanel.InitData(ProjectionCond, IsNut); return uPanel; };

            uCalculationCondNode.ResKey = "Res_CalculationCond";
            uRootNode.Nodes.Add(uCalculationCondNode);
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 要素種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get 
            {
                return E_ContAnaProcessType.LeadAngleProjectionScrew;
            }
        }

        /// <summary>
        /// 要素名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            // The resource key and the process type above identify the screw variant, separately
            // from the nut element.
            get { return "Res_LeadAngleProjectionScrew"; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }
        /// <summary>
        /// アイコン
        /// </summary>
        static private Icon moIcon = new Icon(typeof(CalcLeadAngleProjectionScrew), "CalcLeadAngleProjectionScrew.ico");
        #endregion

        /// <summary>
        /// 本要素の新しいインスタンスを生成する。
        /// </summary>
        /// <returns>本要素の新しいインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance starts with its base-class defaults. Nothing is copied from this
            // instance.
            return new CalcLeadAngleProjectionScrew();
        }

        /// <summary>
        /// 表示可能なの解説リソースキーを返す
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 保存して再計算する値があれば、デフォルト値に保存する処理
        /// 再計算を実行する前に保存しておかないと、突然の終了等でデータが失われる可能性があるので保存しておく。
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // This runs after the base defaults are saved, so one call stores both the base
            // defaults and the projection condition that this class hands to the panel.
            ProjectionCond.SaveDefault();
        }

        /// <summary>
        /// 要素起動時ログ文字列ID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118600"; }
        }

        /// <summary>
        /// プレビュー処理
        /// </summary>
        /// <param name="oResultDrawControl"></param>
        /// <param name="eLayer"></param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            
        }

        /// <summary>
        /// プレビュー前処理
        /// </summary>
        public override void PreCalc()
        {
        }

        /// <summary>
        /// 表示オプションチェック
        /// </summary>
        /// <param name="oDocumentOption">チェック結果格納</param>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            // The contour option is recorded in the check result only when it is not enabled.
            if (OptionManager.IsContour(E_Option_ContAna.OptContour) == false)
            {
                oDocumentOption.Add(E_Option_ContAna.OptContour);
            }
        }

        #region IContAnaProcessElement メンバ
        /// <summary>
        /// ヘルプボタンの移動先のMapIDを返す
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607120400; }
        }
        #endregion
    }
}

/*
 * Defines the nut variant of the lead-angle interval projection element. IsNut returns true, and
 * that flag is passed with ProjectionCond to the shared CtlElementLeadAngleProjectionCond panel,
 * which is how one panel serves both the nut and the screw elements. Apart from the flag, the
 * class supplies its own process type, resource keys, log ID, icon and help map ID, and it
 * requires the contour option. The condition object and the other behaviour come from
 * BaseCalcLeadAngleProjection.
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

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection.Nut
{
    /// <summary>
    /// 女ネジ中リード角区間射影クラス
    /// </summary>
    [Serializable]
    public class CalcLeadAngleProjectionNut : BaseCalcLeadAngleProjection
    {
        #region プロパティ
        protected override bool IsNut
        {
            // True marks the nut variant, while the screw element returns false. The flag reaches
            // the condition panel through InitData.
            get { return true; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcLeadAngleProjectionNut()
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
                return E_ContAnaProcessType.LeadAngleProjectionNut;
            } 
        }

        /// <summary>
        /// 要素名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            // The resource key and the process type above identify the nut variant, separately
            // from the screw element.
            get { return "Res_LeadAngleProjectionNut"; }
        }

        /// <summary>
        /// 要素起動時ログ文字列ID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118700"; }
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
        static private Icon moIcon = new Icon(typeof(CalcLeadAngleProjectionNut), "CalcLeadAngleProjectionNut.ico");
        #endregion

        /// <summary>
        /// 本要素の新しいインスタンスを生成する。
        /// </summary>
        /// <returns>本要素の新しいインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance starts with its base-class defaults. Nothing is copied from this
            // instance.
            return new CalcLeadAngleProjectionNut();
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
                // Adding the option here lets the caller see that this element needs it before the
                // element is used.
                oDocumentOption.Add(E_Option_ContAna.OptContour);
            }
        }

        #region IContAnaProcessElement メンバ
        /// <summary>
        /// ヘルプボタンの移動先のMapIDを返す
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607120500; }
        }
        #endregion

    }
}

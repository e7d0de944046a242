/*
 * Wizard form that edits three condition objects (projection length unit, CAD conversion and
 * collation), one panel each. InitData keeps the objects returned by each Clone call and gives
 * each panel its own. The panels work on those, and the caller's objects are written only when
 * GetData copies the wizard's objects back into them. MakePanelList registers the three panels in
 * order. ApplyData moves the radius and line check bounds into the CAD conversion object's plain
 * min and max values. InitData must run before the wizard is used, and GetData after it finishes.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion
{
    /// <summary>
    /// 輪郭設計値データファイル読込みウィザード
    /// </summary>
    public class FrmCadConversionCond : FormWizardBase
    {
        #region << フィールド >>
        /// <summary> TGXXXMLファイルの設定項目保持クラス </summary>
        private ProjectionLengthUnitCond moProjectionLengthUnitCond = null;
        /// <summary> CAD変換データ読込み条件の設定項目保持クラス</summary>
        private CadConversionCond moCadConversionCond = null;
        /// <summary> 照合の設定項目保持クラス</summary>
        private CollationCond moCollationCond = null;
        #endregion << フィールド >>

        #region << コンストラクタ・デストラクタ >>

        public FrmCadConversionCond()
        {
            // Sets only the form size, map id, resource key and title; the three panels already
            // exist from their field initializers, which run before this body.
            InitializeComponent();
        }

        #endregion << コンストラクタ・デストラクタ >>

        #region << メソッド >>

        /// <summary>
        /// データを初期化する
        /// </summary>
        /// <param name="objProjectionLengthUnit"></param>
        /// <param name="objCadConversion"></param>
        /// <param name="objCollation"></param>
        public void InitData(ProjectionLengthUnitCond objProjectionLengthUnit, CadConversionCond objCadConversion, CollationCond objCollation)
        {
            // Every field is reassigned here, so a second InitData starts from fresh clones and
            // drops earlier edits; a null argument throws at its Clone call.
            moProjectionLengthUnitCond = objProjectionLengthUnit.Clone();
            moCadConversionCond = objCadConversion.Clone();
            moCollationCond = objCollation.Clone();

            // Each panel is bound to the clone just made, not to the argument, so panel edits
            // reach the caller only through GetData.
            ctlWizardPanelProjectionLengthUnit.InitData(moProjectionLengthUnitCond);
            ctlWizardPanelCadConversion.InitData(moCadConversionCond);
            ctlWizardPanelCollation.InitData(moCollationCond);
        }


        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="objProjectionLengthUnit"></param>
        /// <param name="objCadConversion"></param>
        /// <param name="objCollation"></param>
        public void GetData(ProjectionLengthUnitCond objProjectionLengthUnit, CadConversionCond objCadConversion, CollationCond objCollation)
        {
            // Copy is called on the caller's object with the wizard's clone as source; before
            // InitData the source fields are still null.
            objProjectionLengthUnit.Copy(moProjectionLengthUnitCond);
            objCadConversion.Copy(moCadConversionCond);
            objCollation.Copy(moCollationCond);
        }

        #region < フレーム固有必須処理(オーバーライド) >

        /// <summary>
        /// データを適用する
        /// </summary>
        protected override void ApplyData()
        {

            //半径
            moCadConversionCond.RadiusCond2MinValue = moCadConversionCond.RadiusCond2.CheckMin.Data;
            // Together with the previous line, copies the Data of RadiusCond2's CheckMin and
            // CheckMax into RadiusCond2MinValue and RadiusCond2MaxValue, so the flat values match
            // what the panel left in the check items.
            moCadConversionCond.RadiusCond2MaxValue = moCadConversionCond.RadiusCond2.CheckMax.Data;

            //直線
            moCadConversionCond.LineCond2MinValue = moCadConversionCond.LineCond2.CheckMin.Data;
            // Same step for LineCond2; only the radius and line bounds are copied here, and the
            // other two condition objects stay as the panels set them.
            moCadConversionCond.LineCond2MaxValue = moCadConversionCond.LineCond2.CheckMax.Data;

        }

        /// <summary>
        /// パネル用のパネルリストにパネルを追加する
        /// </summary>
        protected override void MakePanelList()
        {
            // The panels are added in this order: projection length unit, CAD conversion, then
            // collation.
            AddPanelList(this.ctlWizardPanelProjectionLengthUnit);
            AddPanelList(this.ctlWizardPanelCadConversion);
            AddPanelList(this.ctlWizardPanelCollation);
        }

        #endregion < フレーム固有必須処理(オーバーライド) >

        #endregion << メソッド >>

        #region << コンポーネント デザイナで生成されたコード >>

        #region << 機種依存処理 >>

        /// <summary> 
        /// 必要なコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        /// <remarks>
        /// デザインナーサポートに必要なメソッドです。このメソッドの内容を書き換えないでください。
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region << 画面部品 >>

        /// <summary> 投影長単位条件 </summary>
        private CtlWizardPanelProjectionLengthUnit ctlWizardPanelProjectionLengthUnit = new CtlWizardPanelProjectionLengthUnit();

        /// <summary> CAD変換条件</summary>
        private CtlWizardPanelCadConversion ctlWizardPanelCadConversion = new CtlWizardPanelCadConversion();

        /// <summary> 照合</summary>
        private CtlWizardPanelCollation ctlWizardPanelCollation = new CtlWizardPanelCollation();

        #endregion << 画面部品 >>

        #region < 画面情報 >

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FrmCadConversionCond
            //
            this.ClientSize = new System.Drawing.Size(734, 338);
            this.MapId = 1612040200;
            this.Name = "FrmCadConversionCond";
            this.ResKey = "Res_NominalDataFileWizard"; //resxキー用文字列
            this.Text = "輪郭設計値データファイル読込みウィザード";
            this.ResumeLayout(false);
        }

        #endregion < 画面情報 >

        #endregion << 機種依存処理 >>

        #endregion << コンポーネント デザイナで生成されたコード >>

    }
}

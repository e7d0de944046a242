//==============================================================================
//
// FrmCollationCond.cs
//
//==============================================================================
//
//==============================================================================
#region Using
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
#endregion Using

//==============================================================================
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation
{
    /// <summary>
    /// 輪郭解析条件ウィザードフォーム クラス
    /// 
    /// 最大Map数:1
    /// 
    /// 対応Map番号：
    /// 
    /// 1.5.3
    /// 
    /// 1612040200
    /// 
    /// 
    /// 
    /// 利用しているResource一覧
    /// 
    /// Res_NominalDataFileWizard;          輪郭設計値データファイル読込みウィザード
    /// 
    /// </summary>
    [AssociatedMapID(1612040200)]
    public class FrmCollationCond : FormWizardBase
    {
        /// <summary>
        /// 投影長単位条件
        /// </summary>
        private ProjectionLengthUnitCond moProjectionLengthUnitCond;

        /// <summary>
        /// 輪郭条件
        /// </summary>
        private CollationCond moCollationCond;

        /// <summary>
        /// Designer component container; it is not assigned in InitializeComponent, so Dispose
        /// checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region public

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="objProjectionLengthUnit">投影長単位条件</param>
        /// <param name="objCollation">輪郭条件</param>
        public void InitData(ProjectionLengthUnitCond objProjectionLengthUnit, CollationCond objCollation)
        {
            //投影長単位条件
            moProjectionLengthUnitCond = objProjectionLengthUnit.Clone();

            //輪郭条件
            moCollationCond = objCollation.Clone();

            //投影長単位条件初期化
            ctlWizardPanelProjectionLengthUnit.InitData(moProjectionLengthUnitCond);

            //輪郭条件初期化
            ctlWizardPanelCollation.InitData(moCollationCond);

        }

        /// <summary>
        /// 画面情報を取得する
        /// </summary>
        /// <param name="objProjectionLengthUnit">投影長単位条件</param>
        /// <param name="objCollation">出力データ 輪郭条件</param>
        public void GetData(ProjectionLengthUnitCond objProjectionLengthUnit, CollationCond objCollation)
        {
            // Copies the form's working clones into the caller's objects; the panels edited only
            // those clones, so the caller's objects change here and nowhere else. InitData must
            // have run first so that the clones exist.
            objProjectionLengthUnit.Copy(moProjectionLengthUnitCond);
            // Same step for the collation condition, taken from the clone that
            // ctlWizardPanelCollation was initialised with.
            objCollation.Copy(moCollationCond);
        }
        #endregion

        #region Initialize

        /// <summary>
        /// Created in a field initializer, which C# runs before the base constructor, so this panel
        /// already exists if FormWizardBase calls an override such as MakePanelList while it is
        /// being constructed.
        /// </summary>
        private CtlWizardPanelProjectionLengthUnit ctlWizardPanelProjectionLengthUnit = new CtlWizardPanelProjectionLengthUnit();
        /// <summary>
        /// Second wizard panel; InitData passes it moCollationCond, the clone rather than the
        /// caller's object.
        /// </summary>
        private CtlWizardPanelCollation ctlWizardPanelCollation = new CtlWizardPanelCollation();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCollationCond()
        {
            // Sets only the client size, MapId, ResKey and title; the two panels are given to the
            // base class through MakePanelList, not added to Controls here.
            InitializeComponent();
        }

        #endregion

        #region protected

        /// <summary>
        /// アプライボタンプッシュ
        /// </summary>
        protected override void ApplyData()
        {
        }

        /// <summary>
        /// 各ウィザードパネルを表示リストに追加する
        /// </summary>
        protected override void MakePanelList()
        {
            // The projection length unit panel is passed to AddPanelList first.
            AddPanelList(this.ctlWizardPanelProjectionLengthUnit);
            // The collation panel is passed second, after the projection length unit panel.
            AddPanelList(this.ctlWizardPanelCollation);
        }

        #endregion

        #region private

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing">マネージリソース解放フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are touched only on an explicit Dispose, not during finalization.
            if (disposing && (this.components != null))
            {
                //関連付けた場所で開放したものはデザイナのみ破棄（DisposeToolで開放）
                this.components.Dispose();
            }
            // Passes disposal on to FormWizardBase so that the base class releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmCollationCond
            // 
            this.ClientSize = new System.Drawing.Size(734, 338);
            this.MapId = 1612040200;
            this.Name = "FrmCollationCond";
            this.ResKey = "Res_NominalDataFileWizard";
            this.Text = "輪郭設計値データファイル読込みウィザード";
            this.ResumeLayout(false);

        }
        #endregion
    }
}

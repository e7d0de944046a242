/*
 * Keeps a reference to a general-settings window and writes a fixed map id into it each time this
 * panel loads or is about to be shown again. InitData must supply the window first; until then the
 * load and redisplay paths do nothing.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;

using Brasanor.Selrazo.Tims.SerializationTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
    /// <summary>
    /// 条件入力ウインドウ パネル【輪郭解析共通部構成品】
    /// </summary>
    public partial class CtlContAnaSettings : CondPanelBase
    {
        //==================================================
        // メンバ変数
        //==================================================

        /// <summary>
        /// 設定ウインドウ保持用
        /// </summary>
        private FrmGeneralSettings moFrm;

        //==================================================
        // コンストラクタ
        //==================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlContAnaSettings() {
            // Besides building the layout, InitializeComponent subscribes CtlContAnaSettings_Load
            // to Load, so the map id is written on first load as well as on each redisplay.
            InitializeComponent();
        }

        //==================================================
        // メソッド
        //==================================================

        /// <summary>
        /// 設定ウインドウ設定
        /// </summary>
        /// <param name="oFrm">設定ウインドウ</param>
        public void InitData(FrmGeneralSettings oFrm) {
            // The window is stored without checks, so passing null makes later load and redisplay
            // calls skip the map id update.
            moFrm = oFrm;
        }

		/// <summary>
        /// 画面へ表示する前に呼び出される。
        /// ウインドウ切替で戻ってきた場合も呼ばれる。
        /// </summary>
        public override void BeforeREDisplay() {
            // Skipped while no window has been given, because SetMapId dereferences moFrm.
            if (moFrm != null)
            {
                SetMapId();
            }
        }

        /// <summary>
        /// 読み込み時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtlContAnaSettings_Load(object sender, EventArgs e) {
            // Load can fire before InitData has supplied a window; the guard then skips the update
            // instead of throwing.
            if (moFrm != null)
            {
                SetMapId();
            }
        }

        /// <summary>
        /// MapId設定
        /// </summary>
        private void SetMapId()
        {
            // Every call writes the same constant, so repeated loads and redisplays leave the
            // window with one value.
            moFrm.MapId = 1613000000;
        }
    }
}

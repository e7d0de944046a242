/*
 * Dialog for editing a result group's calculation conditions: InitData fills the group-label input
 * from a ResultGroupElement's CheckLabel, and callers read the two recalculation check box states
 * through the getters. Neither InitData nor the getters write back to the element.
 */
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit {
    /// <summary>
    /// 計算条件設定画面
    /// </summary>
    internal partial class FrmGroupCond : FormCondSetButtonBase {
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmGroupCond() {
            InitializeComponent();
            
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="oResultGroupElement">元となるResultGroupElement</param>
        public void InitData(ResultGroupElement oResultGroupElement) {
            this.ctlGroupLabel.InitData(oResultGroupElement.CheckLabel);
        }

        /// <summary>
        /// 再計算でのcheckBox状態
        /// </summary>
        public System.Windows.Forms.CheckState GroupRecalcManualCheckState {
            get {
                // The check box is three-state and starts Indeterminate, so Indeterminate comes
                // back unless the user clicks it.
                return this.chkGroupRecalcManual.CheckState;
            }
        }

        /// <summary>
        /// 再計算時のマニュアル画面形状設定復元のcheckBox状態
        /// </summary>
        public System.Windows.Forms.CheckState GroupRecalcDispSetRevivalCheckState {
            get {
                // Also three-state and initially Indeterminate, like the manual-input check box.
                return this.chkGroupRecalcDispSetRevival.CheckState;
            }
        }
    }
}

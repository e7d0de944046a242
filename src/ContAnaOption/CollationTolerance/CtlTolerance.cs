/*
 * Lets the user import, export, edit and save as default a custom tolerance condition, held in
 * moCond, which InitData binds together with the owning option form. Import reads into a clone and
 * copies it into moCond only if reading succeeds, and edit copies the editor's data back only when
 * the editor returns OK. Both then go through SaveDefault, as the set-as-default button does.
 * SaveDefault asks a yes/no question before copying moCond into the global option condition and
 * saving it. InitData must run before any button is used, because every handler relies on moCond.
 */
using System.IO;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance
{
    /// <summary>
    /// CtlTolerance
    /// </summary>
    public partial class CtlTolerance : global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        /// <summary>条件</summary>
        private global::Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data.ToleranceCond moCond;
        /// <summary>オプション条件画面Frame</summary>
        private FrmContAnaOption moFrm;


        /// <summary>
        /// コンストラクタ
        /// </summary>
		public CtlTolerance()
		{
			this.InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="oCond">条件</param>
        /// <param name="oFrm">画面Frame</param>
        internal void InitData(global::Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data.ToleranceCond oCond, FrmContAnaOption oFrm)
        {
            // The caller's object is kept by reference, so imports and edits below change it in
            // place through Copy and GetData.
            moCond = oCond;
	        moFrm = oFrm;
            SetMapId();
        }

        /// <summary>
        /// インポート処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter> filterList = new System.Collections.Generic.List<global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter>();
            filterList.Add(ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceDialogFilter);

            // The folder and file name come from the last successfully imported path, so the
            // dialog reopens where the previous import was read.
            string initDir = System.IO.Path.GetDirectoryName(ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceImportFile);
            string fileName = System.IO.Path.GetFileName(ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceImportFile);
            global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.FileData fileData = global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.CondDialogFile.ShowOpenDialog("Res_Import", filterList, 1, initDir, fileName);

            if (fileData.Result == System.Windows.Forms.DialogResult.OK)
            {
                // Reading into a clone leaves moCond untouched if ImportData throws; Copy moves
                // the new values into moCond only after a complete read.
                global::Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data.ToleranceCond oNewCond = moCond.Clone();

                try
                {
                    oNewCond.ImportData(fileData.FileName);

                    // 設定情報更新
                    ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceImportFile = fileData.FileName;

                    moCond.Copy(oNewCond);

                    // If the user declines the question in SaveDefault, moCond still keeps the
                    // imported values; only the saved default stays as it was.
                    SaveDefault();
                }
                catch (global::Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsException ex)
                {
                    // Only TimsException is caught and shown to the user; other exception types
                    // propagate out of the click handler.
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// エクスポート処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnWrite_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter> filterList = new System.Collections.Generic.List<global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter>();
            filterList.Add(ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceDialogFilter);

            string initDir = System.IO.Path.GetDirectoryName(ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceExportFile);
            string fileName = System.IO.Path.GetFileName(ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceExportFile);
            var fileData = global::Brasanor.Selrazo.Tims.SysCond.CommonDialog.CondDialogFile.ShowSaveDialog(
                                "Res_Export", filterList, 1, initDir, fileName);

            if (fileData.Result == System.Windows.Forms.DialogResult.OK)
            {
                // Unlike import, the export path is remembered even when ExportData throws,
                // because the assignment follows the catch block.
                try
                {
                    moCond.ExportData(fileData.FileName);
                }
                catch (global::Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsException ex)
                {
                    ex.ShowMessage();
                }

                // 設定情報更新
                ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.ToleranceExportFile = fileData.FileName;
            }
        }

        /// <summary>
        /// [編集]ボタンクリック処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // The editor is disposed by the using block; GetData writes into moCond only when the
            // dialog returns OK.
            using (FrmToleranceTableEditor frmTemple = new FrmToleranceTableEditor())
            {
                // データ初期化
                frmTemple.InitData(moCond);

                System.Windows.Forms.DialogResult result = frmTemple.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // データ取得
                    frmTemple.GetData(moCond);

                    SaveDefault();
                }
            }
         }

        /// <summary>
        /// 取込ファイル既定値設定ボタン処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnSetSpecifiedValue_Click(object sender, System.EventArgs e)
        {
            this.SaveDefault();
        }

        /// <summary>
        /// 既定値保存
        /// </summary>
        private void SaveDefault()
        {
            // Answering no leaves the global tolerance condition and the saved default unchanged.
            if (!global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.TimsMessageBox
                .ShowYesNoDialog("Res_Tolerance_CustomSetting", "Q0130001"))
            {
                return;
            }

            var cond = ContAnaSystemCond.GetInstance.ContAnaOptionCond.ToleranceCond;
            // The existing global ToleranceCond object is filled from moCond rather than replaced,
            // and then the whole option condition is saved as default.
            cond.Copy(moCond);
            ContAnaSystemCond.GetInstance.ContAnaOptionCond.SaveDefault();
        }

        /// <summary>
        /// マップID設定
        /// </summary>
        private void SetMapId()
        {
            // No form is set until InitData supplies one, and it may be null; in that case no map
            // id is set.
            if (moFrm != null)
            {
                // FrmContAnaOption.InitData resets MapId to 0, so this panel applies its fixed id
                // here at binding and again from BeforeREDisplay.
                moFrm.MapId = 1613100000;
            }
        }

        /// <summary>
        /// 画面描画前処理
        /// </summary>
        public override void BeforeREDisplay()
        {
            // マップID設定
            this.SetMapId();
        }
    }
}

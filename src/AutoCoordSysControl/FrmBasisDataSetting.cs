/*
 * Dialog that fills the basis data of an AutoCoordSysInfo from the form data passed in or from a
 * file the user picks. InitData stores both objects by reference and builds the list of file
 * readers. That list drives the browse filters and the choice of reader when a file is loaded. On
 * OK, ApplyData builds nominal data with MakeAutoCoordSysData.MakeBasisData and writes its
 * segments and evaluation points straight into the shared AutoCoordSysInfo, so no copy step is
 * needed. A file path that loads is also kept in ContAnaSystemCond as the next browse start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using ContAnaData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using NominalFormData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// 基準データの設定を行うクラス。
    /// </summary>
    internal class FrmBasisDataSetting : FormCondSetButtonBase
    {
        #region メンバ変数
        /// <summary>ロガー。</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>形状データ。</summary>
        private FormDataContAna moFormData = null;
        /// <summary>データ読み込みクラスリスト。</summary>
        private List<IFormDataReader> moDataReader;
        /// <summary>自動座標系設定データ。</summary>
        private ContAnaData.AutoCoordSysInfo moAutoCoordSysInfo = null;
        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal FrmBasisDataSetting()
            :base()
        {
            InitializeComponent();

            // The designer makes the Help button visible; setting it here, after
            // InitializeComponent, leaves it hidden.
            HelpButtonVisible = false;
        }
        
        /// <summary>
        /// 初期表示データを取得します。
        /// </summary>
        /// <param name="oFormData">形状データ。</param>
        /// <param name="oAutoCoordSysInfo">自動座標系設定データ。</param>
        internal void InitData(FormDataContAna oFormData, ContAnaData.AutoCoordSysInfo oAutoCoordSysInfo)
        {
            moFormData = oFormData;
            // Not cloned: ApplyData writes the new basis data directly into this caller-owned
            // object.
            moAutoCoordSysInfo = oAutoCoordSysInfo;
            moDataReader = new List<IFormDataReader>();
            // The CRD reader is always present, and more readers are added only when the option
            // below is on. List order matters, because GetFormDataContAna takes the first reader
            // whose extension matches.
            moDataReader.Add(new CrdReader());

            if (OptionManager.IsLogical(E_Option_Logical.LS_ParentalSetUpperLimit))
            {
                moDataReader.AddRange(SystemControl.AnalysisSystemTable.ParentReplaceReader());
            }

            // With no current form data the first option is unusable, so the file option is
            // forced. Checking it raises CheckedChanged, which enables the path box and the Browse
            // button.
            if (moFormData.IsNoData)
            {
                rdbFormDataToBasisData.Enabled = false;
                rdbFormDataToBasisData.Checked = false;
                rdbReadFileToBasisData.Checked = true;
            }
        }

        /// <summary>
        /// ラジオボタンを操作したイベント。
        /// </summary>
        /// <param name="sender">イベント発生部。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void OnRadioButton_CheckedChange(object sender, EventArgs e)
        {
            // Path box and Browse follow the current-data option. They are disabled while it is
            // checked and enabled otherwise, including when neither option is checked.
            if (rdbFormDataToBasisData.Checked)
            {
                txtPath.Enabled = false;
                btnBrowse.Enabled = false;
            }
            else
            {
                txtPath.Enabled = true;
                btnBrowse.Enabled = true;
            }
        }

        /// <summary>
        /// 参照ボタンを押下した時のイベント。
        /// </summary>
        /// <param name="sender">イベント発生部。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            //ファイル フィルタリストを作る。
            List<IDialogFilter> oCondDialog = new List<IDialogFilter>();
            //使用できる拡張子のみ開く。
            foreach(IFormDataReader oReader in moDataReader)
            {
                // Each reader adds its own filter, so the dialog lists the formats that
                // GetFormDataContAna looks up by extension.
                oCondDialog.Add(oReader.Filter);
            }

            // The last path that loaded supplies the starting folder and file name; ApplyData
            // updates it only after a file loads.
            string sDataDir = Path.GetDirectoryName(ContAnaSystemCond.GetInstance.AutoCoordBasisPath);
            string sOpenFileName = Path.GetFileName(ContAnaSystemCond.GetInstance.AutoCoordBasisPath);
            FileData oFileData;
            oFileData = CondDialogFile.ShowOpenDialog("Res_OpenForm", oCondDialog, DialogFilterType.CrdAll, sDataDir, sOpenFileName);
            // On cancel the typed path is kept; only a confirmed choice overwrites it.
            if (oFileData.Result != DialogResult.Cancel)
            {
                txtPath.Text = oFileData.FileName;
            }
        }

        #region オーバーライド
        /// <summary>
        /// Apply押下時のデータ処理、チェック。
        /// </summary>  
        protected override void ApplyData()
        {
            //再計測代入を確認する。
            if ((moAutoCoordSysInfo.BasisFormDataPFEvalPoints != null) &&
                (moAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length() != 0))
            {
                // Existing evaluation points would be replaced, so the user must confirm first.
                // Answering No returns without touching the basis data or the stored path.
                if (!TimsMessageBox.ShowYesNoDialog(ResKey, "Q0122602"))
                {
                    return;
                }
            }
            //データファイルから読み込む場合は
            if (rdbReadFileToBasisData.Checked)
            {
                //ファイルから形状データを取得。
                try
                {
                    // The file is read before the path is stored, so a path that fails to load
                    // never becomes the next browse default.
                    FormDataContAna oFormData = GetFormDataContAna(txtPath.Text);
                    ContAnaSystemCond.GetInstance.AutoCoordBasisPath = txtPath.Text;

                    //基準データを作成して取得する。
                    NominalFormData.NominalData oNomData = MakeAutoCoordSysData.MakeBasisData(oFormData);
                    // Segments and points are assigned only after MakeBasisData returns, so a
                    // failure leaves both old values in place rather than mixing old and new.
                    moAutoCoordSysInfo.BasisFormDataSegments = oNomData.Segments;
                    moAutoCoordSysInfo.BasisFormDataPFEvalPoints = oNomData.PointData;
                }
                catch (TimsErrorException ex)
                {
                    TimsMessageBox.ShowErrorDialog(ResKey, ex.ErrorId, ex.AdditionalMessage);
                    // The error is shown, then the apply ends with CancelApplyDataException rather
                    // than a normal return.
                    throw new CancelApplyDataException();
                }
            }
            else
            {
                //現在の形状データから基準データを取得。
                try
                {
                    // This branch also runs when neither option is checked, which is the state
                    // after InitData when form data exists.
                    NominalFormData.NominalData oNomData = MakeAutoCoordSysData.MakeBasisData(moFormData);
                    moAutoCoordSysInfo.BasisFormDataSegments = oNomData.Segments;
                    moAutoCoordSysInfo.BasisFormDataPFEvalPoints = oNomData.PointData;
                }
                catch (TimsErrorException ex)
                {
                    // Unlike the file branch, the error here is only shown; ApplyData then returns
                    // normally with the basis data unchanged.
                    TimsMessageBox.ShowErrorDialog(ResKey, ex.ErrorId, ex.AdditionalMessage);
                }
            }
        }

        /// <summary>
        /// 定数コンポーネント設定。
        /// </summary>
        protected override void DisplayConst()
        {
            //Nothing.
        }

        /// <summary>
        /// データ値コンポーネント設定。
        /// </summary>
        protected override void DisplayValue()
        {
            //Nothing.
        }
        #endregion

        /// <summary>
        /// 設定したパスから形状データを取得します。
        /// </summary>
        /// <param name="sTextPath">ファイルへのパス。</param>
        /// <returns>形状データ。</returns>
        private FormDataContAna GetFormDataContAna(string sTextPath)
        {
            //拡張子の取得。
            string sExtension = Path.GetExtension(sTextPath);
            // Example: "Part.Abc" gives ".Abc", then ".abc", then "abc", which is compared with
            // each reader's Filter.Extension. A path with no extension gives an empty string.
            sExtension = sExtension.ToLower(Application.CurrentCulture);
            sExtension = sExtension.Replace(".", string.Empty);

            //データ読み込みクラスをフィルタ情報から取得。
            IFormDataReader oReader = null;
            foreach (IFormDataReader oRead in moDataReader)
            {
                // string.Equals compares ordinally and case-sensitively, so matching relies on the
                // lowering above; the first match in list order wins.
                if (oRead.Filter.Extension.Equals(sExtension))
                {
                    oReader = oRead;
                    break;
                }
            }
            if (oReader == null)
            {
                // No reader handles this extension; ApplyData's catch shows the error and cancels
                // the apply.
                throw new TimsErrorException("E0230004");
            }
            // A DSD file is read as parent data holding a child form, so it goes through
            // ReadDualContData; any other reader's result is used directly.
            if (oReader is DsdReader)
            {
                moTimsLog.Debug("Read dad file.");
                return ReadDualContData(oReader);
            }
            else
            {
                moTimsLog.Debug("Read cud file.");
                IFormData oDat = oReader.Read(txtPath.Text);
                // The reader's generic IFormData result is cast to FormDataContAna for
                // MakeBasisData.
                return (FormDataContAna)oDat;
            }
        }

        /// <summary>
        /// The caller passes only a DsdReader, so the first cast always succeeds. The second cast
        /// gives null when the child form is not an ImportDataChild, and that null is returned.
        /// </summary>
        private FormDataContAna ReadDualContData(IFormDataReader oReader)
        {
            DsdReader oDsdReader = oReader as DsdReader;
            DualParentFormData oChildFormData = oDsdReader.ReadFormData(txtPath.Text);
            ImportDataChild oCtrData = oChildFormData.ChildContFormData as ImportDataChild;

            return oCtrData;
        }

        #region デザイナ
        /// <summary>必要なデザイナ変数。</summary>
        private IContainer components = null;
        /// <summary>現在の形状データを基準データにする。</summary>
        private MLangRadioButton rdbFormDataToBasisData;
        /// <summary>ファイルから基準データを読み込む。</summary>
        private MLangRadioButton rdbReadFileToBasisData;
        /// <summary>ファイルパス。</summary>
        private TextBox txtPath;
        /// <summary>参照ボタン。</summary>
        private MLangButton btnBrowse;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbFormDataToBasisData = new MLangRadioButton();
            this.rdbReadFileToBasisData = new MLangRadioButton();
            this.txtPath = new TextBox();
            this.btnBrowse = new MLangButton();
            this.SuspendLayout();
            // 
            // rdbFormDataToBasisData
            // 
            this.rdbFormDataToBasisData.AutoSize = true;
            this.rdbFormDataToBasisData.Location = new Point(12, 12);
            this.rdbFormDataToBasisData.Name = "rdbFormDataToBasisData";
            this.rdbFormDataToBasisData.ResKey = "Res_FormDataToBasisData";
            this.rdbFormDataToBasisData.Size = new Size(222, 16);
            this.rdbFormDataToBasisData.TabIndex = 0;
            this.rdbFormDataToBasisData.TabStop = true;
            this.rdbFormDataToBasisData.Text = "現在の形状データを基準データに設定する";
            this.rdbFormDataToBasisData.UseVisualStyleBackColor = true;
            this.rdbFormDataToBasisData.CheckedChanged += new EventHandler(this.OnRadioButton_CheckedChange);
            // 
            // rdbReadFileToBasisData
            // 
            this.rdbReadFileToBasisData.AutoSize = true;
            this.rdbReadFileToBasisData.Location = new Point(12, 34);
            this.rdbReadFileToBasisData.Name = "rdbReadFileToBasisData";
            this.rdbReadFileToBasisData.ResKey = "Res_ReadFileToBasisData";
            this.rdbReadFileToBasisData.Size = new Size(154, 16);
            this.rdbReadFileToBasisData.TabIndex = 1;
            this.rdbReadFileToBasisData.TabStop = true;
            this.rdbReadFileToBasisData.Text = "基準データをファイルから開く";
            this.rdbReadFileToBasisData.UseVisualStyleBackColor = true;
            this.rdbReadFileToBasisData.CheckedChanged += new EventHandler(this.OnRadioButton_CheckedChange);
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(12, 60);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(222, 19);
            this.txtPath.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(240, 56);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.ResKey = "Res_Browse";
            this.btnBrowse.Size = new Size(80, 26);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "参照";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // FrmBasisDataSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new Size(332, 143);
            this.Controls.Add(this.rdbFormDataToBasisData);
            this.Controls.Add(this.rdbReadFileToBasisData);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.HelpButtonVisible = true;
            this.Name = "FrmBasisDataSetting";
            this.OkButtonVisible = true;
            this.ResKey = "Res_BasisDataSetting";
            this.Text = "基準データ設定";
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.txtPath, 0);
            this.Controls.SetChildIndex(this.rdbReadFileToBasisData, 0);
            this.Controls.SetChildIndex(this.rdbFormDataToBasisData, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
   
}

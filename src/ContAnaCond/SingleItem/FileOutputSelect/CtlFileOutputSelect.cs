/*
 * Builds a group box holding output folder and file name text boxes, a folder browse button and
 * two overwrite check boxes, and moves a FileOutputSelectCond's file designation in and out of
 * them. InitData and GetData both pick which CheckFile to work on from the condition's FileType
 * through GetFileDesignation, so the shown and stored file always belong to the same type. GetData
 * makes sure the folder ends in a separator and that the file name's extension is one allowed by
 * the condition's dialog filter. It then writes the adjusted name back into the text box.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

    /// <summary>
    /// ファイル出力先選択コントロールクラスです
    /// </summary>
    public class CtlFileOutputSelect : UserControl
    {
        #region メンバ変数

        /// <summary>出力先フォルダ</summary>
        private readonly TextBox mtxtDirectory = new TextBox();

        /// <summary>ファイル名</summary>
        private readonly TextBox mtxtFileName = new TextBox();

        /// <summary>上書き許可</summary>
        private readonly MLangInputBool mchkFileOverWrite = new MLangInputBool();

        /// <summary>自動計算条件変更時の上書き</summary>
        private readonly MLangInputBool mchkFileOverWriteOnCalcCondChange = new MLangInputBool();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化
        /// </summary>
        public CtlFileOutputSelect()
        {
            // Layout stays suspended while every child is positioned, and ResumeLayout(false) at
            // the end resumes it without forcing an immediate layout pass.
            this.SuspendLayout();
            MLangGroupBox lgrbFile = new MLangGroupBox();
            lgrbFile.Dock = DockStyle.Fill;
            lgrbFile.Size = new System.Drawing.Size(391, 115);
            lgrbFile.ResKey = "Res_FileNameDes";
            lgrbFile.Text = "ファイル指定";
            MLangLabel llblDirectory = new MLangLabel();
            llblDirectory.AutoSize = true;
            llblDirectory.Location = new System.Drawing.Point(6, 21);
            llblDirectory.ResKey = "Res_OutputFolder";
            llblDirectory.Text = "出力先フォルダ";
            // Anchored left and right, the folder box stretches with the control while the browse
            // button, anchored right only, stays at the right edge.
            this.mtxtDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mtxtDirectory.Location = new System.Drawing.Point(110, 18);
            this.mtxtDirectory.Size = new System.Drawing.Size(240, 19);
            Button lbtnBrowse = new Button();
            lbtnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbtnBrowse.Location = new System.Drawing.Point(354, 16);
            lbtnBrowse.Size = new System.Drawing.Size(30, 22);
            lbtnBrowse.Text = "...";
            // The button is a local; only its Click handler ties it to this control's folder text
            // box.
            lbtnBrowse.Click += this.btnBrowse_Click;
            MLangLabel llblFileName = new MLangLabel();
            llblFileName.AutoSize = true;
            llblFileName.Location = new System.Drawing.Point(6, 46);
            llblFileName.ResKey = "Res_FileName";
            llblFileName.Text = "ファイル名";
            this.mtxtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mtxtFileName.Location = new System.Drawing.Point(110, 43);
            this.mtxtFileName.Size = new System.Drawing.Size(240, 19);
            this.mchkFileOverWrite.AutoSize = true;
            this.mchkFileOverWrite.Location = new System.Drawing.Point(6, 67);
            this.mchkFileOverWrite.ResKey = "Res_FileOverWrite";
            this.mchkFileOverWrite.Text = "ファイルを上書きする";
            this.mchkFileOverWriteOnCalcCondChange.AutoSize = true;
            this.mchkFileOverWriteOnCalcCondChange.Location = new System.Drawing.Point(6, 89);
            this.mchkFileOverWriteOnCalcCondChange.ResKey = "Res_FileOverWriteOnCalcCondChange";
            this.mchkFileOverWriteOnCalcCondChange.Text = "自動計算条件変更時にファイルを上書きする";
            // Every child goes into the group box, which docks to fill this control.
            lgrbFile.Controls.AddRange(new Control[] { llblDirectory, this.mtxtDirectory, lbtnBrowse, llblFileName, this.mtxtFileName,
                this.mchkFileOverWrite, this.mchkFileOverWriteOnCalcCondChange });
            this.Controls.Add(lgrbFile);
            // The control's size matches the group box's design size, 391 by 115.
            this.Size = new System.Drawing.Size(391, 115);
            this.ResumeLayout(false);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ファイル出力型式選択条件を画面に表示する
        /// </summary>
        /// <param name="obj">ファイル出力型式選択条件</param>
        public void InitData(FileOutputSelectCond obj)
        {
            // The same selector is used in GetData, so the values shown here are the ones GetData
            // later overwrites.
            CheckFile loFile = GetFileDesignation(obj);
            this.mtxtDirectory.Text = loFile.DirectoryName;
            this.mtxtFileName.Text = loFile.FileName;
            // The two check boxes take their check objects directly; GetData writes nothing back
            // for them.
            this.mchkFileOverWrite.InitData(obj.CheckFileOverWriteFlag);
            this.mchkFileOverWriteOnCalcCondChange.InitData(obj.CheckFileOverWriteOnCalcCondChange);
        }

        /// <summary>
        /// 画面の入力をファイル出力型式選択条件へ反映する。拡張子は条件のフィルタに合わせる
        /// </summary>
        /// <param name="obj">ファイル出力型式選択条件</param>
        public void GetData(FileOutputSelectCond obj)
        {
            CheckFile loFile = GetFileDesignation(obj);
            string lsDirectory = this.mtxtDirectory.Text;
            // Example: "C:\out" becomes "C:\out\", while "C:\out\" and "C:\out/" are kept as
            // typed. An empty folder stays empty rather than turning into a bare "\".
            if (lsDirectory.Length > 0 && !lsDirectory.EndsWith("\\") && !lsDirectory.EndsWith("/"))
            {
                lsDirectory += "\\";
            }
            loFile.DirectoryName = lsDirectory;
            // The filter's Extension may list several extensions ("igs;iges"): a name with one of
            // them is kept, any other name takes the first.
            string[] lsExtensions = obj.IDialogFilter == null ? null : obj.IDialogFilter.Extension.Split(';');
            // A null filter keeps the name exactly as typed. Example with Extension "igs;iges":
            // "part.IGES" yields "iges", which matches ignoring case, so it is kept. "part.txt"
            // yields "txt", which does not match, so it becomes "part.igs". "part" has no
            // extension and also becomes "part.igs".
            loFile.FileName = lsExtensions == null || lsExtensions.Contains(Path.GetExtension(this.mtxtFileName.Text).TrimStart('.'), StringComparer.OrdinalIgnoreCase) ? this.mtxtFileName.Text
                : Path.ChangeExtension(this.mtxtFileName.Text, lsExtensions[0]);
            // The name is written back so the user sees any extension that was substituted.
            this.mtxtFileName.Text = loFile.FileName;
        }

        /// <summary>
        /// 出力ファイルの種類に当たるファイル指定を取得する
        /// </summary>
        /// <param name="obj">ファイル出力型式選択条件</param>
        /// <returns>ファイル指定</returns>
        private static CheckFile GetFileDesignation(FileOutputSelectCond obj)
        {
            // Each listed type has its own designation; any other FileType value falls through to
            // the NC file designation.
            switch (obj.FileType)
            {
                case E_CreateFileType.ExtPrn: return obj.PrnFileDesignation;
                case E_CreateFileType.ExtCad: return obj.CadFileDesignation;
                case E_CreateFileType.ExtNglst: return obj.NGLstFileDesignation;
                case E_CreateFileType.ExtAlllst: return obj.AllLstFileDesignation;
                case E_CreateFileType.ExtInfolst: return obj.InfoLstFileDesignation;
                default: return obj.NCFileDesignation;
            }
        }

        /// <summary>
        /// 出力先フォルダの選択
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes, whichever button was pressed.
            using (FolderBrowserDialog loDialog = new FolderBrowserDialog())
            {
                // The dialog opens at the folder currently typed.
                loDialog.SelectedPath = this.mtxtDirectory.Text;
                if (loDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A trailing backslash is appended so the text already has the separator form
                    // GetData produces.
                    this.mtxtDirectory.Text = loDialog.SelectedPath + "\\";
                }
            }
        }

        #endregion
    }
}

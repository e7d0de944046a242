/*
 * Shows print-output file creation conditions in two child controls, for file output selection and
 * interpolation output conditions. InitData fills both from a CreateFileCond and keeps that
 * object, and ApplyData writes only the file selection back into it. The caller sees the changes
 * through its own reference. InitData must run before ApplyData, or the stored condition is null.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// 帳票出力ファイル作成条件画面の表示・入力制御を行なうクラスです。
    /// </summary>
    internal partial class CtlCreateFileFormPrintCond : CtlCreateFileCondBase
    {
        /// <summary>帳票出力ファイル作成条件情報</summary>
        private CreateFileCond moCreateFileCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateFileFormPrintCond()
        {
            // Creates the two child controls that InitData and ApplyData rely on.
            InitializeComponent();
        }

        #region メソッド

        /// <summary>
        /// 設定条件の状態と画面表示状態を更新します。
        /// </summary>
        /// <param name="obj">帳票出力ファイル作成条件情報</param>
        public override void InitData(CreateFileCond obj)
        {
            // Storing the reference first means it is already set even if a child control's
            // InitData throws.
            this.moCreateFileCond = obj;
            // ファイル作成条件工程
            this.ctlFileOutputSelect.InitData(obj.FileOutputSelectCond);
            // 線形補間ファイル作成条件工程
            this.ctlInterpolationFileOutputCond.InitData(obj.InterpolationFileOutputCond);
            // ファイル作成条件を保存
            this.moCreateFileCond = obj;
        }

        /// <summary>
        /// ユーザが画面に入力した情報を設定条件情報に反映します。
        /// </summary>
        public override void ApplyData()
        {
            // ファイル選択関係
            this.ctlFileOutputSelect.GetData(this.moCreateFileCond.FileOutputSelectCond);
        }

        #endregion
    }
}

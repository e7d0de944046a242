/*
 * Fills three child controls (file output selection, interpolation output conditions and the CAD
 * file type radio buttons) from a CreateFileCond in InitData, and keeps that same object for
 * later. ApplyData reads the radio selection: Dxf installs a DXF filter on the stored
 * FileOutputSelectCond, and any other value installs an IGES filter. It then copies the file
 * selection back into that condition. Only the file selection is written back. InitData must run
 * before ApplyData, or the stored condition is still null.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// 公差判定CADデータファイル作成条件画面の表示・入力制御を行なうクラスです。
    /// </summary>
    public partial class CtlCreateFileCadFormDataCond : CtlCreateFileCondBase
    {
        /// <summary>公差判定CADデータファイル作成条件情報</summary>
        private CreateFileCond moCreateCadFileCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateFileCadFormDataCond()
        {
            // Builds the three child controls; InitData and ApplyData call them directly, so they
            // must exist before either method is used.
            InitializeComponent();
        }

        #region メソッド

        /// <summary>
        /// 設定条件の状態と画面表示状態を更新します。
        /// </summary>
        /// <param name="obj">設定条件の状態</param>
        public override void InitData(CreateFileCond obj)
        {
            // ファイル作成条件工程
            this.ctlFileOutputSelect.InitData(obj.FileOutputSelectCond);
            // 線形補間ファイル作成条件工程
            this.ctlInterpolationFileOutputCond.InitData(obj.InterpolationFileOutputCond);
            // CADデータファイル形式選択ラジオボタン
            this.ctlCadFileTypeRadioButton1.InitData(obj.CadFileTypeCond.CheckType);
            // ファイル作成条件を保存
            this.moCreateCadFileCond = obj;
        }

        /// <summary>
        /// ユーザが画面に入力した情報を設定条件情報に反映します。
        /// </summary>
        public override void ApplyData()
        {
            // ラジオボタンの選択値によってファイルフィルタ設定を切り替え
            if (this.ctlCadFileTypeRadioButton1.SelectValue.Equals(
                CadFileTypeCond.E_CadFileType.Dxf))
            {
                // DXFファイルの場合
                this.moCreateCadFileCond.FileOutputSelectCond.InitFilter(
                    new CadDxfFileFilter(),
                    E_CreateFileType.ExtCad);
            }
            else
            {
                // IGESファイルの場合
                this.moCreateCadFileCond.FileOutputSelectCond.InitFilter(
                    new CadIgsFileFilter(),
                    E_CreateFileType.ExtCad);
            }

            // ファイル選択関係
            this.ctlFileOutputSelect.GetData(this.moCreateCadFileCond.FileOutputSelectCond);
        }

        #endregion
    }
}

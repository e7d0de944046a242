namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;

    /// <summary>
    /// 極座標の公差判定CADデータファイル作成条件画面の表示・入力制御を行なうクラスです。
    /// </summary>
    public partial class CtlCreateCadFileDataPolarCond : CtlCreateFileCondPolarBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateCadFileDataPolarCond()
        {
            this.InitializeComponent();
        }

        /// <summary>ファイル作成条件</summary>
        private CreateFileCondPolar moCreateCadFileCond;

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public override void InitData(CreateFileCondPolar obj)
        {
            this.moCreateCadFileCond = obj;
            this.ctlInterpolationFileOutputPolarCond.InitData(obj.InterpolationFileOutputPolarCond);
            this.ctlCadFileTypeRadioButton.InitData(obj.CadFileTypeCond.CheckType);
            this.ctlFileOutputSelect.InitData(obj.FileOutputSelectCond);
        }

        /// <summary>
        /// 画面値反映
        /// </summary>
        public override void ApplyData()
        {
            // ラジオボタンの選択値（DXF か IGES）でファイルフィルタを切り替えてからファイル選択を反映する
            if (this.ctlCadFileTypeRadioButton.SelectValue.Equals(CadFileTypeCond.E_CadFileType.Dxf))
            {
                this.moCreateCadFileCond.FileOutputSelectCond.InitFilter(new CadDxfFileFilter(), E_CreateFileType.ExtCad);
            }
            else
            {
                this.moCreateCadFileCond.FileOutputSelectCond.InitFilter(new CadIgsFileFilter(), E_CreateFileType.ExtCad);
            }
            this.ctlFileOutputSelect.GetData(this.moCreateCadFileCond.FileOutputSelectCond);
        }
    }
}

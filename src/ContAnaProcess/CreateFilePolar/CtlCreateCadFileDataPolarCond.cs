/*
 * Lays out three controls side by side for the polar CAD data file condition: interpolation, CAD
 * file type and output file. InitData fills each control from the matching part of a
 * CreateFileCondPolar and keeps that condition. ApplyData then picks a dialog filter from the
 * selected CAD type, sets it on the output file condition, and writes the output control's values
 * into it.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    /// <summary>
    /// 極座標の公差判定CADデータファイル作成条件画面（補間・CAD形式・出力ファイル）
    /// </summary>
    internal class CtlCreateCadFileDataPolarCond : CtlCreateFileCondPolarBase
    {
        /// <summary>補間ファイル出力条件</summary>
        private readonly CtlInterpolationFileOutputPolarCond moInterpolation = new CtlInterpolationFileOutputPolarCond { Location = new Point(4, 4), Size = new Size(180, 204) };

        /// <summary>CADデータファイル形式</summary>
        private readonly CtlCadFileTypeRadioButton moCadFileType = new CtlCadFileTypeRadioButton { Location = new Point(190, 3), Size = new Size(187, 150) };

        /// <summary>出力ファイル</summary>
        private readonly CtlFileOutputSelect moFileOutputSelect = new CtlFileOutputSelect { Location = new Point(383, 4), Size = new Size(402, 120) };

        /// <summary>ファイル作成条件（ApplyData が書き戻す）</summary>
        private CreateFileCondPolar moCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateCadFileDataPolarCond()
        {
            // The positions come from the field initializers, so no control overlaps another:
            // 4+180 is less than 190, and 190+187 is less than 383.
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.moInterpolation, this.moCadFileType, this.moFileOutputSelect });
            // The width of 790 covers the output control, which ends at 383+402=785. The height of
            // 212 covers the interpolation control, which ends at 4+204=208.
            this.Size = new Size(790, 212);
        }

        /// <summary>
        /// 設定条件の状態と画面表示状態を更新します。
        /// </summary>
        public override void InitData(CreateFileCondPolar obj)
        {
            this.moFileOutputSelect.InitData(obj.FileOutputSelectCond);
            this.moInterpolation.InitData(obj.InterpolationFileOutputPolarCond);
            this.moCadFileType.InitData(obj.CadFileTypeCond.CheckType);
            // Stored after the controls are filled. ApplyData dereferences it, so ApplyData must
            // not run before InitData.
            this.moCond = obj;
        }

        /// <summary>
        /// 選んだCAD形式のファイルフィルタにしてから出力ファイルを書き戻します（DXF 以外は IGES）。
        /// </summary>
        public override void ApplyData()
        {
            // The cast gives both branches a common type. For example, Dxf yields
            // CadDxfFileFilter, and every other value yields CadIgsFileFilter.
            IDialogFilter loFilter = this.moCadFileType.SelectValue.Equals(CadFileTypeCond.E_CadFileType.Dxf) ? (IDialogFilter)new CadDxfFileFilter() : new CadIgsFileFilter();
            // Runs before GetData, so the selected format's filter and ExtCad are set on the
            // output condition before the control writes into it.
            this.moCond.FileOutputSelectCond.InitFilter(loFilter, E_CreateFileType.ExtCad);
            this.moFileOutputSelect.GetData(this.moCond.FileOutputSelectCond);
        }
    }
}

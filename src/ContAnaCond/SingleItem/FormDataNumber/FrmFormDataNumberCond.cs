/*
 * A dialog hosting the shape selection control, bound to a condition object the dialog owns.
 * InitData fills that object from the caller's condition through Copy and binds the control to it,
 * so selections are written into the dialog's object. GetData uses Copy the other way to hand the
 * result back.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 対象形状データ選択ダイアログ
    /// </summary>
    public class FrmFormDataNumberCond : FormCondSetButtonBase
    {
        /// <summary>形状データ選択コントロール</summary>
        private readonly CtlFormDataNumberCond mctlFormDataNumber = new CtlFormDataNumberCond();

        /// <summary>編集中の合成形状データ条件</summary>
        private readonly FormDataNumberCond moFormDataNumberCond = new FormDataNumberCond();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmFormDataNumberCond()
        {
            this.SuspendLayout();
            this.mctlFormDataNumber.Location = new System.Drawing.Point(12, 12);
            this.mctlFormDataNumber.LabelResKey = "Res_CollationTargetForm";
            // The cancel button is shown so the dialog can be closed without taking the result.
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(260, 110);
            this.Controls.Add(this.mctlFormDataNumber);
            this.Name = "FrmFormDataNumberCond";
            this.ResKey = "Res_CollationTargetForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 条件画面表示初期化。条件の写しを編集する
        /// </summary>
        /// <param name="obj">合成形状データ条件</param>
        public void InitData(FormDataNumberCond obj)
        {
            // Copy fills the dialog's object before the control binds to it, so the control reads
            // the caller's values but writes only into the dialog's instance.
            this.moFormDataNumberCond.Copy(obj);
            this.mctlFormDataNumber.InitData(this.moFormDataNumberCond);
        }

        /// <summary>
        /// 条件取得
        /// </summary>
        /// <param name="obj">反映先の合成形状データ条件</param>
        public void GetData(FormDataNumberCond obj)
        {
            // Copy runs from the dialog's object into the caller's, carrying out whatever the
            // control selected.
            obj.Copy(this.moFormDataNumberCond);
        }

        /// <summary>
        /// OK押下時の値反映
        /// </summary>
        protected override void ApplyData()
        {
        }
    }
}

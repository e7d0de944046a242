/*
 * A label and drop-down list for picking one entry of a condition's shape resource-key collection.
 * The picked item's value is stored as the condition's CompositionFormNumber. InitData fills the
 * list from the collection and selects the entry whose value matches. The selection handler writes
 * into that same condition object and raises ChangeSelectedIndexEvent. Combo index i always stands
 * for collection item i.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

    /// <summary>
    /// 対象形状データ選択コントロールクラスです
    /// </summary>
    public class CtlFormDataNumberCond : UserControl
    {
        #region メンバ変数

        /// <summary>ラベル</summary>
        private readonly MLangLabel mlblFormData = new MLangLabel();

        /// <summary>形状データ選択コンボボックス</summary>
        private readonly ComboBox mcmbFormData = new ComboBox();

        /// <summary>合成形状データ条件</summary>
        private FormDataNumberCond moFormDataNumberCond;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化
        /// </summary>
        public CtlFormDataNumberCond()
        {
            this.SuspendLayout();
            this.mlblFormData.AutoSize = true;
            this.mlblFormData.Location = new System.Drawing.Point(0, 3);
            // DropDownList allows only listed items, keeping SelectedIndex a valid index into the
            // collection or -1.
            this.mcmbFormData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mcmbFormData.Location = new System.Drawing.Point(0, 18);
            this.mcmbFormData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mcmbFormData.Size = new System.Drawing.Size(140, 20);
            // Selection changes, including those made by InitData, go through this handler.
            this.mcmbFormData.SelectedIndexChanged += this.mcmbFormData_SelectedIndexChanged;
            this.Controls.Add(this.mlblFormData);
            this.Controls.Add(this.mcmbFormData);
            this.Size = new System.Drawing.Size(140, 40);
            this.ResumeLayout(false);
        }

        #endregion

        #region プロパティ・イベント

        /// <summary>
        /// ラベルのリソースキー
        /// </summary>
        [Category("MultiLanguage")]
        public string LabelResKey
        {
            // The label's resource key is exposed so a host can set it, as the dialog does.
            get { return this.mlblFormData.ResKey; }
            set { this.mlblFormData.ResKey = value; }
        }

        /// <summary>
        /// 選択形状変更イベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeSelectedIndexEvent;

        #endregion

        #region メソッド

        /// <summary>
        /// 形状データの候補を並べ、合成形状数の形状を選択する
        /// </summary>
        /// <param name="obj">合成形状データ条件</param>
        public void InitData(FormDataNumberCond obj)
        {
            // The held condition is cleared before the list is emptied, so the change events fired
            // by Clear return early instead of writing into the previous condition.
            this.moFormDataNumberCond = null;
            this.mcmbFormData.Items.Clear();
            int nSelect = -1;
            ResKeyCollection loItems = obj.FormDataCollectionList.FormResKeyCollection;
            for (int i = 0; i < loItems.Count; i++)
            {
                ResKeyListItem loItem = (ResKeyListItem)loItems[i];
                // Items are added in collection order, which the handler relies on to map the
                // index back to an item.
                this.mcmbFormData.Items.Add(ResManager.GetString(loItem.ResKey));
                // If several items carry the same value, the last one wins because nSelect is
                // overwritten.
                if ((int)loItem.Value == obj.CompositionFormNumber)
                {
                    nSelect = i;
                }
            }
            // The condition is attached only after the list is filled, so the selection set below
            // is the first change that reaches the handler.
            this.moFormDataNumberCond = obj;
            // 合成形状数の形状が候補にない時は先頭の候補を選択し、条件へ反映する
            this.mcmbFormData.SelectedIndex = (nSelect < 0 && loItems.Count > 0) ? 0 : nSelect;
        }

        /// <summary>
        /// 選択した形状を合成形状数へ反映し、変更を通知する
        /// </summary>
        private void mcmbFormData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This skips changes made while InitData is rebuilding the list and cleared
            // selections.
            if (this.moFormDataNumberCond == null || this.mcmbFormData.SelectedIndex < 0)
            {
                return;
            }
            ResKeyListItem loItem = (ResKeyListItem)this.moFormDataNumberCond.FormDataCollectionList.FormResKeyCollection[this.mcmbFormData.SelectedIndex];
            // The condition is updated before the event is raised, so listeners read the new
            // number.
            this.moFormDataNumberCond.CompositionFormNumber = (int)loItem.Value;
            this.ChangeSelectedIndexEvent?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}

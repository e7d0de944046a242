/*
 * A WinForms panel for viewing and editing the Q-DAS K-field output settings of a set of
 * parameters or collation entries. InitData deep-copies the caller's dictionary and builds one
 * tree node per entry; each node's Tag is the copy's QDasParamItem. The grid shows that item's
 * K-fields, filtered by the K-field definition singleton for ContactOptical measurement. Grid
 * edits, the remove-index checkbox and the Init button write into the Tag of every selected node.
 * GetData or GetCollationData then copies the edited items back into the caller's dictionary; each
 * InitData call leaves only one of the two private dictionaries filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.Document.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel
{
    /// <summary>
    /// Q-DAS出力設定パネル
    /// </summary>
    public class CtlQDasOutputSettingPanel : CondQDasOutputSettingPanelBase
    {
        #region Constants
        /// <summary>
        /// 項目名
        /// </summary>
        private const int DGVROW_ISOUTPUT = 0;              //出力ON・OFF
        /// <summary>
        /// Despite the DGVROW prefix, these values index grid columns, in the order the designer
        /// adds them: output check, key, description, type, setting.
        /// </summary>
        private const int DGVROW_KEY = 1;                   //Key
        private const int DGVROW_FIELDDESCRIPTION = 2;      //項目名
        private const int DGVROW_TYPE = 3;                  //型数値
        private const int DGVROW_SETTINGVALUE = 4;          //値
        private const int DGVROW_MAX = 5;                   //行数
        /// <summary>
        /// 入力最大文字数
        /// </summary>
        private const int MAX_WORD_LENGTH = 109;
        // 出力が必要な場合は「1」、必要でない場合は[2].
        // 但し「K2003」については、Posなのでデフォルトで出力を行わない
        const int STATUS_NEED = 1;

        /// <summary>
        /// フィールド説明の最大文字数
        /// </summary>
        const int FIELD_DESC_MAX_LEN = 60;
        #endregion
        #region Fields
        private System.ComponentModel.IContainer components;
        private MLangMultiSelectTreeView trvCharacteristicData;
        private MLangInputBool chkIsRemoveIndex;
        private MLangCheckMatrixDataGridView dgvQDasOutputSetting;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// These five columns are the ones added to the grid, and their order must match the DGVROW
        /// index constants used throughout the handlers.
        /// </summary>
        private DataGridViewCheckBoxColumn RowOutput;
        private DataGridViewTextBoxColumn RowKey;
        private DataGridViewTextBoxColumn RowFieldDescription;
        private DataGridViewTextBoxColumn RowTyp;
        private DataGridViewTextBoxColumn RowSetting;

        /// <summary>
        /// Private copies of the dictionary given to the parameter overload of InitData. Tree node
        /// Tags point at their QDasParamItem objects, so all edits land here until GetData copies
        /// them out.
        /// </summary>
        private Dictionary<E_ParameterType, ParameterValue> moDictionary
            = new Dictionary<E_ParameterType, ParameterValue>();
        /// <summary>
        /// Collation counterpart of moDictionary. It is filled only by the collation overload of
        /// InitData and read back by GetCollationData.
        /// </summary>
        private Dictionary<E_ParameterCollationType, ParameterCollationValue> moCollationDictionary
            = new Dictionary<E_ParameterCollationType, ParameterCollationValue>();
        #endregion
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlQDasOutputSettingPanel() {
            // Builds the tree, checkbox and grid and hooks up their handlers. The grid has no rows
            // until InitData runs.
            InitializeComponent();
        }
        #endregion
        #region Private Method
        /// <summary>
        /// 全インデックス削除チェックボックスのチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsRemoveIndex_Click(object sender, EventArgs e) {
            // Reads the state this click has just produced and applies it to every selected node,
            // not only to the one shown in the grid.
            bool isChecked = chkIsRemoveIndex.Checked;

            //全てのノードを配列に詰める
            List<TreeNode> nodeArray = new List<TreeNode>();
            foreach (TreeNode treeNode in trvCharacteristicData.SelectedNodes) {
                nodeArray.Add(treeNode);
            }

            //出力処理
            if (nodeArray.Count > 0) {
                foreach (TreeNode treeNode in nodeArray) {
                    // Untagged nodes are skipped. A tagged node holds a copied QDasParamItem, so
                    // the flag changes the panel's copy, not the caller's object.
                    if (treeNode.Tag != null) {
                        //設定をセット
                        QDasParamItem obj = (QDasParamItem)treeNode.Tag;

                        //末尾番号の有無を書き換え
                        obj.IsRemoveIndex = isChecked;
                    }
                }
            }
        }

        /// <summary>
        /// ツリービューで計測アイテム選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvCharacteristicData_MultiSelected(object sender, TreeViewEventArgs e) {
            // Only SelectedNode is shown in the grid, even when several nodes are selected; later
            // edits still go to all selected nodes.
            if (trvCharacteristicData.SelectedNode == null) {
                return;
            }

            TreeNode node = trvCharacteristicData.SelectedNode;

            if (node.Tag == null) {
                return;
            }

            QDasParamItem obj = (QDasParamItem)node.Tag;

            DisplayData(obj);
        }

        /// <summary>
        /// データグリッドビューのフォーカス変更直後に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvQDasOutputSetting_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // While the custom grid reports an input error, nothing is written back, so a value it
            // rejected never reaches the items.
            if(dgvQDasOutputSetting.IsError)
            {
                return;
            }

            //全てのノードを配列に詰める
            List<TreeNode> nodeArray = new List<TreeNode>();
            foreach (TreeNode treeNode in trvCharacteristicData.SelectedNodes) {
                nodeArray.Add(treeNode);
            }

            KfieldDefinitionInfo definition = KfieldDefinitionManager.GetInstance.KfieldDefine;

            //出力処理
            if (trvCharacteristicData.SelectedNodes.Count() > 0) {
                foreach (TreeNode treeNode in nodeArray) {
                    if (treeNode.Tag != null) {
                        //設定をセット
                        QDasParamItem obj = (QDasParamItem)treeNode.Tag;

                        // The key comes from the key column of the edited row and is matched by
                        // string against each item's Key in every selected node. One edit
                        // therefore reaches the same K-field of all selected parameters, and keys
                        // missing from the definition are ignored.
                        string key = (string)dgvQDasOutputSetting.Rows[e.RowIndex].Cells[1].Value;

                        int Col = e.ColumnIndex;

                        if (definition.GetKfieldItem.ContainsKey(key)) {
                            foreach (QDasKeyValueItem item in obj.QDasKeyValueItemList) {
                                if (item.Key.Equals(key)) {
                                    // The check column sets IsOutput. Any other column is treated
                                    // as the setting column, because the key, description and type
                                    // columns are read-only in the designer.
                                    if (Col == DGVROW_ISOUTPUT) {

                                        item.IsOutput = (bool)dgvQDasOutputSetting.Rows[e.RowIndex].Cells[DGVROW_ISOUTPUT].Value;
                                    }

                                    else {
                                        // A cleared cell yields null, which is stored as an empty
                                        // string.
                                        string Textname = (string)dgvQDasOutputSetting.Rows[e.RowIndex].Cells[DGVROW_SETTINGVALUE].Value;

                                        if (Textname == null) {
                                            Textname = string.Empty;
                                        }

                                        // For keys with a selection list, the chosen display text
                                        // is stored as its position in SelectionValueDisplay
                                        // rather than as text; DisplayData turns that index back
                                        // into text.
                                        if (definition.GetKfieldItem[key].SelectValue.SelectionValueDisplay.Count > 0) {
                                            item.SelectedIndex = definition.GetKfieldItem[key].SelectValue.SelectionValueDisplay.IndexOf(Textname);
                                        }

                                        else if (key.Equals("K2002")) {
                                            if (Textname.Equals(treeNode.Text)) {
                                                item.OutputValue = string.Empty;
                                            }

                                            else {
                                                item.OutputValue = Textname;
                                            }
                                        }
                                        else {
                                            item.OutputValue = Textname;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// データグリッドのエラーが起きたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvQDasOutputSetting_CellErrorTextChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While the custom grid reports an error, the tree is disabled and the OK and Init
            // button events are raised with false, so neither the selection nor the settings can
            // move on until the error clears. Once it clears, all three are enabled again.
            if(dgvQDasOutputSetting.IsError)
            {
                trvCharacteristicData.Enabled = false;
                OnEnabledOkButtonEvent(false);
                OnEnabledInitButtonEvent(false);
                return;
            }
            trvCharacteristicData.Enabled = true;
            OnEnabledOkButtonEvent(true);
            OnEnabledInitButtonEvent(true);
        }

        /// <summary>
        /// Enter時にComboボックスがクリックなく開くため、それを抑止する為の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvQDasOutputSetting_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // Entering an editable combo box cell starts editing at once and opens its list, so the user
            // does not need a second click. The cursor is then set back to the default.
            if (dgvQDasOutputSetting[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell))
                && !dgvQDasOutputSetting[e.ColumnIndex, e.RowIndex].ReadOnly) {
                // BeginEdit must come first, because EditingControl exists only while a cell is in
                // edit mode. The cast relies on the combo box cell check above.
                dgvQDasOutputSetting.BeginEdit(false);
                ((DataGridViewComboBoxEditingControl)dgvQDasOutputSetting.EditingControl).DroppedDown = true;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// パネルでの初期化作業用(条件文画面からBaseClass経由で条件文用の設定辞書を受け取りその後初期化する)
        /// </summary>
        /// <param name="oDic"></param>
        public void InitData(Dictionary<E_ParameterType, ParameterValue> oDic) {
            // Both dictionaries are emptied, so afterwards only parameter entries are shown and
            // GetCollationData writes nothing.
            moDictionary.Clear();
            moCollationDictionary.Clear();

            //ディクショナリの内容をコピー
            Dictionary<E_ParameterType, ParameterValue> oDicCopy
                = new Dictionary<E_ParameterType, ParameterValue>();
            Type paramValType;
            System.Reflection.ConstructorInfo ci;
            ParameterValue obj;

            // Each value is rebuilt as a new instance of its own runtime type and filled by Copy,
            // so edits in the panel leave the caller's objects alone until GetData. Every value
            // type therefore needs a public parameterless constructor.
            foreach(KeyValuePair<E_ParameterType, ParameterValue> item in oDic)
            {
                paramValType = item.Value.GetType();
                ci = paramValType.GetConstructor(Type.EmptyTypes);
                obj = (ParameterValue)ci.Invoke(null);
                obj.Copy(item.Value);
                oDicCopy.Add(item.Key, obj);
            }
            foreach (KeyValuePair<E_ParameterType, ParameterValue> item in oDicCopy) {
                moDictionary[item.Key] = item.Value;
            }
            // Rebuilds the tree and the grid from the new copies.
            InitQDasOutputSetting();
        }

        /// <summary>
        /// パネルでの初期化作業用(条件文画面からBaseClass経由で条件文用の設定辞書を受け取りその後初期化する)
        /// </summary>
        /// <param name="oDic"></param>
        public void InitData(Dictionary<E_ParameterCollationType, ParameterCollationValue> oDic) {
            // Same as the parameter overload, but fills moCollationDictionary. Because
            // moDictionary is left empty, InitTreeView lists collation entries.
            moDictionary.Clear();
            moCollationDictionary.Clear();

            //ディクショナリの内容をコピー
            Dictionary<E_ParameterCollationType, ParameterCollationValue> oDicCopy
                = new Dictionary<E_ParameterCollationType, ParameterCollationValue>();
            Type paramValType;
            System.Reflection.ConstructorInfo ci;
            ParameterCollationValue obj;

            foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> item in oDic) {
                paramValType = item.Value.GetType();
                ci = paramValType.GetConstructor(Type.EmptyTypes);
                obj = (ParameterCollationValue)ci.Invoke(null);
                obj.Copy(item.Value);
                oDicCopy.Add(item.Key, obj);
            }
            foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> item in oDicCopy) {
                moCollationDictionary[item.Key] = item.Value;
            }
            InitQDasOutputSetting();
        }

        /// <summary>
        /// 初期化ボタンによるデフォルト値を反映させる
        /// </summary>
        public override void ExecInit()
        {
            // The base step runs before the confirmation dialog, so it happens even when the user
            // answers No.
            base.ExecInit();

            //確認メッセージ
            if (!TimsMessageBox.ShowYesNoDialog("Res_Initialization", "Q0000040", false)) { 
                return;
            }

            //全てのノードを配列に詰める

            List<TreeNode> nodeArray = new List<TreeNode>();
            foreach (TreeNode treeNode in trvCharacteristicData.SelectedNodes) {
                nodeArray.Add(treeNode);
            }

            //出力処理
            if (nodeArray.Count > 0) {
                // i counts every node, tagged or not, so that only the last selected node is
                // redisplayed. Example: with three selected nodes lastIndex is 2, so DisplayData
                // runs only for the third node, and not at all if that node has no Tag.
                int i = 0;
                int lastIndex = nodeArray.Count - 1;
                foreach (TreeNode treeNode in nodeArray) {
                    if (treeNode.Tag == null) {
                        i++;
                        continue;
                    }

                    //設定をセット
                    //DicSetParamの変更だけでなく、DataGridViewにも変更を反映させる
                    QDasParamItem obj = (QDasParamItem)treeNode.Tag;

                    QDasParamItem objDefault;
                    // A default item is fetched for each node, and the node's list is filled with
                    // clones of its entries. IsRemoveIndex is reset to false as well.
                    objDefault = QDasOutputSettingUtility.GetCommonDeafultQDasParamItem(MeasurementType.ContactOptical, false);

                    //値をClear処理
                    obj.IsRemoveIndex = false;
                    // The existing QDasParamItem is emptied and refilled in place, so the node Tag
                    // and the dictionary copy, which both refer to it, see the defaults.
                    obj.QDasKeyValueItemList.Clear();

                    //初期化設定をセット
                    foreach (QDasKeyValueItem item in objDefault.QDasKeyValueItemList)
                    {
                        obj.QDasKeyValueItemList.Add(item.Clone());
                    }

                    if (i == lastIndex) {
                        DisplayData(obj);
                    }

                    i++;
                }
            }
        }

        /// <summary>
        /// 変更時にパネルから各種設定値をディクショナリ辞書に値を格納する
        /// </summary>
        /// <param name="oDic"></param>
        internal void GetData(Dictionary<E_ParameterType, ParameterValue> oDic)
        {
            // Only the QDasParamItem of each entry is copied back, into the caller's value under
            // the same key; the caller's other properties are left as they are. Every key held
            // here must also exist in oDic, or the dictionary indexer throws KeyNotFoundException.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> item in moDictionary)
            {
                ParameterValue oParam = oDic[item.Key];
                oParam.QDasParamItem.Copy(item.Value.QDasParamItem);
            }

        }
        /// <summary>
        /// Collation counterpart of GetData; it writes nothing if the last InitData call used the
        /// parameter overload.
        /// </summary>
        internal void GetCollationData(Dictionary<E_ParameterCollationType, ParameterCollationValue> oDic) {
            foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> item in moCollationDictionary) {
                ParameterCollationValue oParam = oDic[item.Key];
                oParam.QDasParamItem.Copy(item.Value.QDasParamItem);
            }
        }
        /// <summary>
        /// パネルの初期化処理
        /// </summary>
        private void InitQDasOutputSetting()
        {
            // The tree must be built first, because InitDataGrid reads the first node's Tag.
            InitTreeView();
            InitDataGrid();
        }

        /// <summary>
        /// TreeViewの初期化処理
        /// </summary>
        private void InitTreeView()
        {
            trvCharacteristicData.Nodes.Clear();

            // Parameter entries are listed when there are any; otherwise the collation entries are
            // listed.
            if (moDictionary.Count > 0) {
                // パラメータ
                foreach (KeyValuePair<E_ParameterType, ParameterValue> item in moDictionary) {

                    TreeNode trv = new TreeNode();

                    // Node text is the entry's Symbol. DisplayData compares that text with Symbol
                    // again to find the entry for the checkbox state.
                    trv.Text = item.Value.Symbol;
                    trv.Tag = item.Value.QDasParamItem;
                    trvCharacteristicData.Nodes.Add(trv);
                }
            }
            else {
                //コレーション
                foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> item in moCollationDictionary) {

                    TreeNode trv = new TreeNode();

                    trv.Text = item.Value.Symbol;
                    trv.Tag = item.Value.QDasParamItem;
                    trvCharacteristicData.Nodes.Add(trv);
                }
            }
            // Selecting Nodes[0] requires that the dictionary passed to InitData held at least one
            // entry.
            trvCharacteristicData.SelectedNode = trvCharacteristicData.Nodes[0];
            
        }

        /// <summary>
        /// DataGridの初期化処理
        /// </summary>
        private void InitDataGrid()
        {
            // The designer's English header texts are replaced by localized resource strings.
            dgvQDasOutputSetting.Columns[DGVROW_ISOUTPUT].HeaderText = ResManager.GetString("Res_QDas_Output");
            dgvQDasOutputSetting.Columns[DGVROW_KEY].HeaderText = ResManager.GetString("Res_QDas_Key");
            dgvQDasOutputSetting.Columns[DGVROW_FIELDDESCRIPTION].HeaderText = ResManager.GetString("Res_QDas_FieldDescription");
            dgvQDasOutputSetting.Columns[DGVROW_TYPE].HeaderText = ResManager.GetString("Res_QDas_Type");
            dgvQDasOutputSetting.Columns[DGVROW_SETTINGVALUE].HeaderText = ResManager.GetString("Res_QDas_Setting");

            //先頭のキーを呼び出す
            QDasParamItem tempParam = (QDasParamItem)trvCharacteristicData.Nodes[0].Tag;
            KfieldDefinitionInfo definition = KfieldDefinitionManager.GetInstance.KfieldDefine;

            //先頭に関する設定を呼び出す
            DisplayData(tempParam);
            //入力文字数の上限を設定する
            int[][] tempMaxInput = new int[dgvQDasOutputSetting.RowCount][];

            // Builds a row-by-column table of input length limits for the custom grid. Each row's
            // setting cell gets its K-field's Length, or 109 when that Length is zero or less;
            // every other cell gets 109. Example: a key with Length 32 limits its setting cell to
            // 32 characters. Each row must hold a key, so the number of shown items has to match
            // the row count set in DisplayData.
            for (int i = 0; i < tempMaxInput.Length; i++) {
                tempMaxInput[i] = new int[dgvQDasOutputSetting.ColumnCount];
                for (int j = 0; j < tempMaxInput[i].Length; j++) {
                    if (j == DGVROW_SETTINGVALUE) {
                        if (i < dgvQDasOutputSetting.RowCount) {
                            int len = definition.GetKfieldItem[(string)dgvQDasOutputSetting.Rows[i].Cells[DGVROW_KEY].Value].Length;
                            if (len <= 0) {
                                len = MAX_WORD_LENGTH;
                            }
                            tempMaxInput[i][j] = len;
                        }
                        else {
                            tempMaxInput[i][j] = MAX_WORD_LENGTH;
                        }
                    }
                    else {
                        tempMaxInput[i][j] = MAX_WORD_LENGTH;
                    }
                }
            }
            // The limit table is built only here, from the rows shown for the first node.
            dgvQDasOutputSetting.InitData(tempMaxInput);
            foreach (DataGridViewColumn col in dgvQDasOutputSetting.Columns){
                col.SortMode=DataGridViewColumnSortMode.NotSortable;
            }
            //出来ないようにする
            dgvQDasOutputSetting.AllowUserToResizeRows = false;
            dgvQDasOutputSetting.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// データを表示する
        /// </summary>
        /// <param name="oParam"></param>
        private void DisplayData(QDasParamItem oParam) {
            #region 全末尾番号削除チェックボックスの状態書き換え
            // The remove-index checkbox follows the last selected node, and only in parameter
            // mode; with collation entries it keeps its previous state.
            if (moDictionary.Count > 0 && trvCharacteristicData.SelectedNodes.Count() > 0) {
                string s = trvCharacteristicData.SelectedNodes.Last().Text;
                foreach (KeyValuePair<E_ParameterType, ParameterValue> item in moDictionary) {
                    if (s.Equals(item.Value.Symbol)) {
                        // A non-blank ParameterName in the entry's OutputCond forces IsRemoveIndex
                        // on and locks the checkbox. Otherwise the checkbox is enabled and shows
                        // the item's stored flag.
                        if (!string.IsNullOrEmpty(item.Value.OutputCond.ParameterName.Trim())) {
                            chkIsRemoveIndex.Enabled = false;
                            chkIsRemoveIndex.Checked = true;
                            //条件文情報には設定内容が保持できないので値はここで常に変更しておく
                            oParam.IsRemoveIndex = true;
                            break;
                        }

                        chkIsRemoveIndex.Enabled = true;
                        chkIsRemoveIndex.Checked = oParam.IsRemoveIndex;
                    }
                }
            }
            #endregion

            // The grid is cleared and given the fixed row count for ContactOptical. Rows are then
            // filled by index i, only for items whose key is defined, not deleted and not
            // Invisible for ContactOptical; a skipped item does not use up a row.
            int QDasRow = QDasOutputSettingUtility.QDasOutputSettingRowCount(MeasurementType.ContactOptical);
            //DataGridの行数を初期化する
            dgvQDasOutputSetting.Rows.Clear();
            dgvQDasOutputSetting.Rows.Add(QDasRow);

            //Kキーの解説情報を取得
            KfieldDefinitionInfo definition = KfieldDefinitionManager.GetInstance.KfieldDefine;

            int i = 0;
            foreach (QDasKeyValueItem item in oParam.QDasKeyValueItemList) {
                if (definition.GetKfieldItem.ContainsKey(item.Key) && definition.GetKfieldItem[item.Key].IsDelete == false
                    && definition.GetKfieldItem[item.Key].IsSelectQDasSetting[MeasurementType.ContactOptical]
                    != EnableOrDisable.Invisible) {
                    dgvQDasOutputSetting.Rows[i].Cells[DGVROW_ISOUTPUT].Value = item.IsOutput;
                    dgvQDasOutputSetting.Rows[i].Cells[DGVROW_KEY].Value = item.Key;

                    // Descriptions longer than 60 characters are cut to 60 plus "..." in the cell,
                    // while the tooltip keeps the full text. Example: a 75-character description
                    // shows its first 60 characters followed by three dots.
                    if (definition.GetKfieldItem[item.Key].FieldDescription.Length > FIELD_DESC_MAX_LEN) {
                        dgvQDasOutputSetting.Rows[i].Cells[DGVROW_FIELDDESCRIPTION].Value = definition.GetKfieldItem[item.Key].FieldDescription.Substring(0, FIELD_DESC_MAX_LEN) + "...";
                    }
                    else {
                        dgvQDasOutputSetting.Rows[i].Cells[DGVROW_FIELDDESCRIPTION].Value = definition.GetKfieldItem[item.Key].FieldDescription;
                    }
                    dgvQDasOutputSetting.Rows[i].Cells[DGVROW_FIELDDESCRIPTION].ToolTipText = definition.GetKfieldItem[item.Key].FieldDescription;
                    dgvQDasOutputSetting.Rows[i].Cells[DGVROW_TYPE].Value = definition.GetKfieldItem[item.Key].Typ;

                    // Keys with a selection list get a new combo box cell holding the display
                    // texts. The value shown is the entry at the item's SelectedIndex, so that
                    // index must lie within the list.
                    if (definition.GetKfieldItem[item.Key].SelectValue.SelectionValueDisplay.Count > 0) {
                        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                        using (cell) {
                            foreach (string infoStr in definition.GetKfieldItem[item.Key].SelectValue.SelectionValueDisplay) {
                                cell.Items.Add(infoStr);
                            }

                            dgvQDasOutputSetting.Rows[i].Cells[DGVROW_SETTINGVALUE] = cell;
                            dgvQDasOutputSetting.Rows[i].Cells[DGVROW_SETTINGVALUE].Value = definition.GetKfieldItem[item.Key].SelectValue.SelectionValueDisplay[item.SelectedIndex];
                        }//usingここまで
                    }

                    else {
                        string displayValue = item.OutputValue;
                        // An empty K2002 value is shown as the name of the last selected node, or
                        // of SelectedNode when SelectedNodes is empty. This pairs with
                        // CellEndEdit, which stores an empty value when the entered text equals
                        // the node name.
                        if (item.Key.Equals("K2002") && string.IsNullOrEmpty(item.OutputValue)) {
                            if (trvCharacteristicData.SelectedNodes.Count() > 0) {
                                TreeNode tree = trvCharacteristicData.SelectedNodes.Last();

                                displayValue = tree.Text;
                            }
                            else {
                                TreeNode vTree = trvCharacteristicData.SelectedNode;
                                displayValue = vTree.Text;
                            }
                        }

                        dgvQDasOutputSetting.Rows[i].Cells[DGVROW_SETTINGVALUE].Value = displayValue;
                    }

                    //Output time changing
                    if (definition.GetKfieldItem[item.Key].IsSelectQDasSetting[MeasurementType.ContactOptical]
                        == EnableOrDisable.SelectReadOnly) {
                        dgvQDasOutputSetting.Rows[i].Cells[DGVROW_SETTINGVALUE].ReadOnly = true;
                    }

                    else {
                        dgvQDasOutputSetting.Rows[i].Cells[DGVROW_SETTINGVALUE].ReadOnly = false;
                    }

                    i++;
                }
            }
            //先頭の行にカーソルがあった時にその文字を選択状態にする
            dgvQDasOutputSetting.Rows[0].Cells[DGVROW_KEY].Selected = true;
        }
        #endregion

        #region Designer
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only when disposing is true; the base call then
            // handles the control itself.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent() {
            this.dgvQDasOutputSetting = new MLangCheckMatrixDataGridView();
            this.RowOutput = new DataGridViewCheckBoxColumn();
            this.RowKey = new DataGridViewTextBoxColumn();
            this.RowFieldDescription = new DataGridViewTextBoxColumn();
            this.RowTyp = new DataGridViewTextBoxColumn();
            this.RowSetting = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.chkIsRemoveIndex = new MLangInputBool();
            this.trvCharacteristicData = new MLangMultiSelectTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQDasOutputSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvQDasOutputSetting
            // 
            this.dgvQDasOutputSetting.AllowUserToAddRows = false;
            this.dgvQDasOutputSetting.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQDasOutputSetting.Columns.AddRange(new DataGridViewColumn[] {
            this.RowOutput,
            this.RowKey,
            this.RowFieldDescription,
            this.RowTyp,
            this.RowSetting});
            this.dgvQDasOutputSetting.Location = new System.Drawing.Point(208, 50);
            this.dgvQDasOutputSetting.MultiSelect = false;
            this.dgvQDasOutputSetting.Name = "dgvQDasOutputSetting";
            this.dgvQDasOutputSetting.RowHeadersVisible = false;
            this.dgvQDasOutputSetting.RowTemplate.Height = 21;
            this.dgvQDasOutputSetting.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQDasOutputSetting.Size = new System.Drawing.Size(518, 462);
            this.dgvQDasOutputSetting.TabIndex = 4;
            this.dgvQDasOutputSetting.VerticalDtpEnabled = false;
            this.dgvQDasOutputSetting.CellEndEdit += new DataGridViewCellEventHandler(this.dgvQDasOutputSetting_CellEndEdit);
            this.dgvQDasOutputSetting.CellEnter += new DataGridViewCellEventHandler(this.dgvQDasOutputSetting_CellEnter);
            this.dgvQDasOutputSetting.CellErrorTextChanged += new DataGridViewCellEventHandler(this.dgvQDasOutputSetting_CellErrorTextChanged);
            // 
            // RowOutput
            // 
            this.RowOutput.HeaderText = "Output";
            this.RowOutput.Name = "RowOutput";
            this.RowOutput.Resizable = DataGridViewTriState.False;
            this.RowOutput.Width = 50;
            // 
            // RowKey
            // 
            this.RowKey.HeaderText = "Key";
            this.RowKey.Name = "RowKey";
            this.RowKey.ReadOnly = true;
            this.RowKey.Resizable = DataGridViewTriState.False;
            this.RowKey.Width = 60;
            // 
            // RowFieldDescription
            // 
            this.RowFieldDescription.HeaderText = "Field description";
            this.RowFieldDescription.Name = "RowFieldDescription";
            this.RowFieldDescription.ReadOnly = true;
            this.RowFieldDescription.Width = 172;
            // 
            // RowTyp
            // 
            this.RowTyp.HeaderText = "Type";
            this.RowTyp.Name = "RowTyp";
            this.RowTyp.ReadOnly = true;
            this.RowTyp.Resizable = DataGridViewTriState.False;
            this.RowTyp.Width = 60;
            // 
            // RowSetting
            // 
            this.RowSetting.HeaderText = "Setting";
            this.RowSetting.Name = "RowSetting";
            this.RowSetting.Width = 172;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Output";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Key";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Field description";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 172;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Type";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Setting";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 172;
            // 
            // chkIsRemoveIndex
            // 
            this.chkIsRemoveIndex.Location = new System.Drawing.Point(208, 0);
            this.chkIsRemoveIndex.Name = "chkIsRemoveIndex";
            this.chkIsRemoveIndex.ResKey = "Res_IsRemoveIndexK2002";
            this.chkIsRemoveIndex.Size = new System.Drawing.Size(518, 38);
            this.chkIsRemoveIndex.TabIndex = 2;
            this.chkIsRemoveIndex.Text = "Q-DAS出力のパラメータ(K2002 Characteristic Description)にインデックスを付加しない";
            this.chkIsRemoveIndex.UseVisualStyleBackColor = true;
            this.chkIsRemoveIndex.Click += new EventHandler(this.chkIsRemoveIndex_Click);
            // 
            // trvCharacteristicData
            // 
            this.trvCharacteristicData.HideSelection = false;
            this.trvCharacteristicData.Location = new System.Drawing.Point(0, 0);
            this.trvCharacteristicData.Name = "trvCharacteristicData";
            this.trvCharacteristicData.Size = new System.Drawing.Size(190, 512);
            this.trvCharacteristicData.TabIndex = 1;
            this.trvCharacteristicData.MultiSelected += new EventHandler<TreeViewEventArgs>(this.trvCharacteristicData_MultiSelected);
            // 
            // CtlQDasOutputSettingPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.dgvQDasOutputSetting);
            this.Controls.Add(this.chkIsRemoveIndex);
            this.Controls.Add(this.trvCharacteristicData);
            this.Name = "CtlQDasOutputSettingPanel";
            this.Size = new System.Drawing.Size(744, 512);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQDasOutputSetting)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

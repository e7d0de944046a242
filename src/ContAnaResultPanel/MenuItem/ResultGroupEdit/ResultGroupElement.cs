/*
 * Represents a named group in the result tree that gathers other result entries and answers the
 * same IResultCalcData interface as they do. Its status is derived from its members by MakeStatus,
 * and its label is held inside a CheckString input checker. Editing goes through a dialog that
 * yields an undo command. Members are not written to XML directly: SerializePreProcess turns them
 * into indices into the manager's process result list and SerializeAfterProcess resolves those
 * indices back, so the two must bracket saving and loading. Many interface members are fixed
 * answers or empty stubs for a group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ChangeCalcCond;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    /// <summary>
    /// 判定結果測定グループ要素
    /// </summary>
    [Serializable()]
    public class ResultGroupElement : IResultCalcData
    {
        /// <summary>
        /// 測定を管理しているContAnaManager
        /// </summary>
        private ContAnaManager moContAnaManager;

        /// <summary>
        /// 測定を管理しているContAnaManager
        /// </summary>
        [XmlIgnore]
        public virtual ContAnaManager ContAnaManager
        {
            get
            {
                return moContAnaManager;
            }
            set
            {
                // Also set by SerializeAfterProcess and Copy; XmlIgnore keeps the manager out of
                // saved XML.
                moContAnaManager = value;
            }
        }

        #region IResultCalcData メンバ
        /// <summary>
        /// Skipped by binary serialization through the attribute; XML serialization still writes
        /// the value through the public Expand property.
        /// </summary>
        [NonSerialized]
        private bool mtExpand = true;   ///< 展開
        /// <summary>
        /// 展開 (既定は展開)
        /// </summary>
        [XmlElement(ElementName = "Expand")]
        public bool Expand
        {
            get
            {
                return mtExpand;
            }
            set
            {
                mtExpand = value;
            }
        }


        /// <summary>
        /// 測定グループの処理名(インストール時のキー)
        /// </summary>
        public string ReskeyContAnaGroupName
        {
            // Same resource key as ResKeyContAnaProcessName; NameInfo uses it to look up the
            // localized group caption.
            get
            {
                return "Res_Group";
            }
        }

        /// <summary>
        /// 測定処理の処理名(インストール時のキー)(派生クラスで上書き)
        /// </summary>
        public string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_Group";
            }
        }

        public Icon Icon
        {
            get
            {
                // Every group element returns the one static icon.
                return ResultGroupElement.moIcon;
            }
        }

        /// <summary>
        /// 精密測定と判定結果での名称
        /// </summary>
        public string NameInfo
        {
            get
            {
                // Localized caption for the key followed by the label in brackets; with label "G1"
                // the result is the caption plus "[G1]".
                string _Result = ResManager.GetString(ReskeyContAnaGroupName);
                _Result += "[";
                _Result += Label;
                _Result += "]";

                return _Result;
            }
        }

		/// <summary>
        /// 判定結果の計算条件変更メニューを有効化するか
		/// </summary>
		public bool IsChangeCalcCondMenu
		{ 
			get
			{
				return true;
			}
		}

        /// <summary>
        /// 判定結果の再計算実行メニューを有効化するか
        /// </summary>
        public virtual bool IsRecalcExecuteMenu
        {
            // Virtual so a derived class can turn the recalc menu on; a plain group leaves it off.
            get
            {
                return false;
            }
        }

		/// <summary>
		/// 計算結果データを削除を有効化するか、削除するか
		/// </summary>
        public bool IsDeleteCalcDataMenu
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 計算処理の情報
		/// </summary>
        [XmlIgnore]
		public List<string> CalcInfo
		{
			get
			{
				// A group has no calculation info of its own, so callers get null.
				return null;
			}
		}

		/// <summary>
		/// 判定結果のフレーム結果表示を行うか
		/// </summary>
		public bool IsFrameResultVisible
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// 測定グループ情報であるか
        /// </summary>
        public bool IsGroupElement
        {
            // The undo command checks this flag before casting an entry to ResultGroupElement and
            // handling its label.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Label is read and written through this checker's Data, so the checker holds the only
        /// copy of the label; binary serialization skips it, while XML writes the label through the
        /// Label property.
        /// </summary>
        [NonSerialized]
        private CheckString moCheckLabel = new CheckStringRestrictSpace("ElementName", 1, 50);  ///< 入力チェッククラス(半角スペース入力不可、50文字以内、1文字以上) (既定は1文字以上50文字以内、半角スペースのみ入力不可)

        /// <summary>
        /// 入力チェッククラス(半角スペース入力不可、50文字以内、1文字以上) (既定は1文字以上50文字以内、半角スペースのみ入力不可)
        /// </summary>
        public CheckString CheckLabel
        {
            get
            {
                return moCheckLabel;
            }
        }

        /// <summary>
        /// 名称(登録名称)
        /// </summary>
        [XmlElement(ElementName = "Label")]
        public string Label
        {
            get
            {
                return moCheckLabel.Data;
            }
            set
            {
                moCheckLabel.Data = value;
            }
        }


        #endregion

        #region 自クラスメンバ
        /// <summary>
        /// stick付きのアイコン(シリアライズしない)
        /// </summary>
        private static Icon moIcon = new Icon(typeof(ResultGroupElement), "ResultGroupElement.ico");

        /// <summary>
        /// 判定結果を持ったリスト
        /// </summary>
        private List<IResultCalcData> moResultCalcDataList = new List<IResultCalcData>();



        /// <summary>
        /// 判定結果を持ったリスト
        /// </summary>
        [XmlIgnore]
        public List<IResultCalcData> ResultCalcDataList
        {
            // Returns the live list, so callers add and remove members directly; XML ignores it
            // and members are persisted through the index list instead.
            get
            {
                return moResultCalcDataList;
            }
        }

        /// <summary>
        /// 判定結果データの出力タイプ
        /// </summary>
        public E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                // A group reports the RectPolar output type, independent of its members.
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }


        /// <summary>
        /// 判定ステータス
        /// </summary>
        public E_ProcessCondition Status
        {
            get
            {
                // Computed from the current members on every read, not stored.
                return MakeStatus(ResultCalcDataList);
            }
        }


        /// <summary>
        /// ステータスを求める
        /// </summary>
        /// <param name="oResultCalcDataList"></param>
        /// <returns></returns>
        public static E_ProcessCondition MakeStatus(List<IResultCalcData> oResultCalcDataList)
        {
            // Distinct member statuses are gathered first, then checked in fixed priority:
            // CalcError, None, CollationError, CollationOk, otherwise Ok. An empty member list
            // therefore yields Ok.
            List<E_ProcessCondition> oProcessConditons = new List<E_ProcessCondition>();

            E_ProcessCondition e_CondTmp;

            foreach (IResultCalcData oResultCalcData in oResultCalcDataList)
            {
                e_CondTmp = oResultCalcData.Status;

                if (!oProcessConditons.Contains(e_CondTmp))
                {
                    oProcessConditons.Add(e_CondTmp);
                }
            }

            // 計算中エラー
            if (oProcessConditons.Contains(E_ProcessCondition.CalcError))
            {
                return E_ProcessCondition.CalcError;
            }

            // 処理していないものが含まれている
            if (oProcessConditons.Contains(E_ProcessCondition.None))
            {
                // Example: members with Ok, CollationOk and None have no CalcError, so None is
                // returned here before CollationOk is considered.
                return E_ProcessCondition.None;
            }

            // 集計エラー
            if (oProcessConditons.Contains(E_ProcessCondition.CollationError))
            {
                return E_ProcessCondition.CollationError;
            }

            // 集計OKが含まれているものが含まれている
            // (計算エラー、処理していないものが無い、集計エラーでない場合)
            if (oProcessConditons.Contains(E_ProcessCondition.CollationOk))
            {
                return E_ProcessCondition.CollationOk;
            }

            // 全て計算OK
            return E_ProcessCondition.Ok;
        }

        /// <summary>
        /// 測定グループ要素の設定画面表示)
        /// </summary>
        /// <param name="oFrameContAna">判定ツールフレーム</param>
        /// <returns></returns>
        public IUndoCommand GroupCondShow(ContAna.ContAnaFrame.FrameContAna oFrameContAna)
        {
            // 判定グループ要素の設定画面表示し、
            // ユーザが「OK」を押した場合はGroupElementが更新されています。
            // (キャンセルの場合必ずnullを返します)

            using (FrmGroupCond oFrmCond = new FrmGroupCond())
            {
                // The label is saved before InitData hands this element to the dialog, so a
                // cancelled edit can put it back.
                string sBackupOldLabel = Label;

                oFrmCond.InitData(this);

                // ユーザがキャンセルを押した際はrevival処理は行わなない(nullを返す)
                if (oFrmCond.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Both check states are read while the form is still open inside the using
                    // block, then handed to the command.
                    System.Windows.Forms.CheckState eGroupRecalcManualCheckState = oFrmCond.GroupRecalcManualCheckState;
                    System.Windows.Forms.CheckState eGroupRecalcDispSetRevivalCheckState = oFrmCond.GroupRecalcDispSetRevivalCheckState;
                    
                    IUndoCommand oUndoCmd = new CommandChangeGroupCalcCond(oFrameContAna, this, sBackupOldLabel, eGroupRecalcManualCheckState, eGroupRecalcDispSetRevivalCheckState);
                    // The command is executed here and returned so the caller can keep it for
                    // undo; on cancel nothing is executed and null is returned.
                    oUndoCmd.Execute();
                    return oUndoCmd;
                }
                // Reached for any dialog result other than OK; restores the label the dialog may
                // have changed.
                Label = sBackupOldLabel;
            }

            return null;
        }

        /// <summary>
        /// 判定結果表示のツリー要素として出力
        /// </summary>
        /// <param name="oList"></param>
        public void MakeResultTreeNode(ResultTreeNodeList oList)
        {
            // Only the group itself becomes a node; its members are not added here.
            ResultTreeNode oNode = new ResultTreeNode(this);

            oList.Add(oNode);
        }

        #endregion

        #region SerializeCollection用
        /// <summary>
        /// Holds member positions in the manager's ContAnaProcessResultList, filled by
        /// SerializePreProcess or by loading from XML.
        /// </summary>
        private SerializableCollection<int> moSerializeOnlyResultElementIndexList = new SerializableCollection<int>();

        /// <summary>
        /// シリアライズ用(シリアライズされる判定結果リスト)
        /// </summary>
        [XmlElement(ElementName = "SerializeOnlyResultElementIndexList")]
        public SerializableCollection<int> SerializeOnlyResultElementIndexList
        {
            get
            {
                return moSerializeOnlyResultElementIndexList;
            }
            set
            {
                moSerializeOnlyResultElementIndexList = value;
            }
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        /// <param name="oContAnaManager"></param>
        public void SerializePreProcess(ContAnaManager oContAnaManager)
        {
            // Cleared first so repeated saves do not pile up indices; one index is then added per
            // member, in member order.
            SerializeOnlyResultElementIndexList.Clear();

            foreach (IResultCalcData oResult in ResultCalcDataList)
            {
                // Each member must be a BaseContAnaProcess for this cast and must be in the
                // manager's list for its position to be found.
                SerializeOnlyResultElementIndexList.Add(oContAnaManager.ContAnaProcessResultList.IndexOf((BaseContAnaProcess)oResult));
            }
        }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        /// <param name="oContAnaManager"></param>
        public void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            // 判定結果
            ContAnaManager = oContAnaManager;
            // Members are appended without clearing, so this suits a freshly loaded element with
            // an empty member list. Each index must be valid in the manager's list; indices [2, 0]
            // add the third and then the first process result.
            foreach (int nIndex in SerializeOnlyResultElementIndexList)
            {
                ResultCalcDataList.Add((IResultCalcData)oContAnaManager.ContAnaProcessResultList[nIndex]);
            }
        }

        #endregion

        #region 代入、複製関数


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResultGroupElement()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResultGroupElement(string sLabel)
        {
            // Goes through the checker like any other label assignment.
            Label = sLabel;
        }

        /// <summary>
        /// 複製を作る
        /// </summary>
        /// <returns></returns>
        public ResultGroupElement Clone()
        {
            // Builds through Copy, so the clone shares the index collection, the manager and the
            // member objects with this element.
            ResultGroupElement oResultGroupElement = new ResultGroupElement();

            oResultGroupElement.Copy(this);

            return oResultGroupElement;
        }

        /// <summary>
        /// コピーする
        /// </summary>
        /// <param name="oResultGroupElement"></param>
        public void Copy(ResultGroupElement oResultGroupElement)
        {
            Label = oResultGroupElement.Label;
            // The manager is shared, not duplicated.
            ContAnaManager = oResultGroupElement.ContAnaManager;
            Expand = oResultGroupElement.Expand;
            // Assigns the same collection instance, so a later SerializePreProcess on either
            // element changes the indices seen by both.
            SerializeOnlyResultElementIndexList = oResultGroupElement.SerializeOnlyResultElementIndexList;
            // The member list gets new contents but the same member objects; clearing first makes
            // this a replacement rather than a merge.
            ResultCalcDataList.Clear();

            foreach (IResultCalcData oCalcData in oResultGroupElement.ResultCalcDataList)
            {
                ResultCalcDataList.Add(oCalcData);
            }
        }
        #endregion

        #region ダミー

        /// <summary>
        /// Interface stubs for a group. There is no process type, CondShow opens nothing, and there
        /// are no parameters, no created process and no display info; the setters ignore their
        /// input.
        /// </summary>
        public E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.None; } }
        public bool CondShow() { return false; }

        [XmlIgnore]
        public List<IResultParamData> ResultParameterList
        {
            get
            {
                return null;
            }
        }
      

        public BaseContAnaProcess CreateContAnaProcess() { return null; }
        public ParameterDisplayInfo MakeGetParameterDisplayInfo() { return null; }
        public void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo) { }
        public ElementDisplayInfo MakeGetElementDisplayInfo() { return null; }
        public void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo) { }
        public RecalcCond RecalcCond { get { return null; } }

        #endregion
    }
}

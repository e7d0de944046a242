/*
 * Keeps the list of results placed into result groups, where an entry is either a plain result or
 * a group element carrying its own child list. Add and Remove act only on RectPolar results, and
 * Remove searches depth-first into group elements. For XML, SerializePreProcess flattens the live
 * list into the group elements themselves plus an ordered list of type and index pairs. Each index
 * points either into that group collection or into the engine's ContAnaProcessResultList, and
 * SerializeAfterProcess replays the pairs to rebuild the list. Copy clones group elements and
 * shares plain results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
	#region 一般群

	/// <summary>結果グループ管理クラス</summary>
    [Serializable]
	public class ResultGroupManager
	{
	    #region メンバー変数

        /// <summary>グループ表示に設定するかどうかフラグ</summary>
        [NonSerialized]
        private bool mtIsGroupDisplay = true; 

	    /// <summary>エンジン</summary>
        [NonSerialized]
        private ContAnaManager moContAnaManager;

        /// <summary>結果グループ素子インデックスのリスト</summary>
        private SerializableCollection<ResultGroupListInfo> moSerializeOnlyResultElementGroupElementIndexList = new SerializableCollection<ResultGroupListInfo>();

        /// <summary>結果素子のリスト</summary>
        private SerializableCollection<ResultGroupElement> moSerializeOnlyGroupElementList = new SerializableCollection<ResultGroupElement>();

        /// <summary>グループに登録されている結果一覧</summary>
        [NonSerialized]
		private List<IResultCalcData> moResultGroupList = new List<IResultCalcData>();

		#endregion

        /// <summary>コンストラクタ</summary>
        public ResultGroupManager()
        {
        }

        #region プロパティ

	    /// <summary>エンジンクラス</summary>
	    [System.Xml.Serialization.XmlIgnore]
        public ContAnaManager ContAnaManager
	    {
            get { return moContAnaManager; }
	    }


        /// <summary>グループ表示に設定するかどうかプロパティ</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsGroupDisplay")]
        public bool IsGroupDisplay
        {
            get
            {
                return this.mtIsGroupDisplay;
            }
            set
            {
                this.mtIsGroupDisplay = value;
            }
        }

        /// <summary>結果グループ素子インデックスのリスト</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ResultElementGroupElementIndexList")]
        public SerializableCollection<ResultGroupListInfo> SerializeOnlyResultElementGroupElementIndexList
        {
            get { return this.moSerializeOnlyResultElementGroupElementIndexList; }
            set { this.moSerializeOnlyResultElementGroupElementIndexList = value; }
        }

        /// <summary>結果素子のリスト</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "GroupElementList")]
        public SerializableCollection<ResultGroupElement> SerializeOnlyGroupElementList
        {
            get { return this.moSerializeOnlyGroupElementList; }
            set { this.moSerializeOnlyGroupElementList = value; }
        }


        /// <summary>グループに登録されている結果一覧プロパティ</summary>
		[System.Xml.Serialization.XmlIgnore]
		public List<IResultCalcData> ResultGroupList
		{
			// Get-only: the list object is fixed for the manager's lifetime, and callers, Copy and
			// SerializeAfterProcess all change it in place.
			get { return moResultGroupList; }
		}
		#endregion

		#region publicメソッドリスト

        /// <summary>コンストラクタstring</summary>
        public ResultGroupManager(ContAnaManager oContAnaManager)
        {
            // The parameterless constructor leaves the engine null; Clone relies on Copy, and a
            // deserialized instance on SerializeAfterProcess, to set it.
            this.moContAnaManager = oContAnaManager;
		}

		/// <summary>入力データのチェックを行う</summary>
		public void CheckData()
		{
		}

		/// <summary>内容をコピーする</summary>
		public void Copy(ResultGroupManager oResultGroupManager)
		{
            // Takes the source's engine reference and display flag, then rebuilds the list: group
            // elements are cloned, and other results are shared by reference. The two
            // serialize-only collections are not copied.
            moContAnaManager = oResultGroupManager.ContAnaManager;
            this.IsGroupDisplay = oResultGroupManager.IsGroupDisplay;        
			
            ResultGroupList.Clear();

            foreach (IResultCalcData oResultCalcData in oResultGroupManager.ResultGroupList)
            {
                ResultGroupElement oGroupElement = oResultCalcData as ResultGroupElement;
                if (oGroupElement != null)
                {
                    ResultGroupList.Add(oGroupElement.Clone());
                }
                else
                {
                    ResultGroupList.Add(oResultCalcData);
                }
            }
		}
		/// <summary>クローンを作成する</summary>
		public ResultGroupManager Clone()
		{
            ResultGroupManager oResultGroupManager = new ResultGroupManager();

            oResultGroupManager.Copy(this);
            return oResultGroupManager;
		}
		/// <summary>結果グループに結果を登録する</summary>
		/// <param name="oResultCalcData">結果出力選択が「従属結果素子」であった場合</param>
		public void Add(IResultCalcData oResultCalcData)
		{
			// Only results whose output type is RectPolar are accepted. Any other result is
			// ignored without an error.
			if (oResultCalcData.ResultOutputType == E_CalcResultAreaOutputType.RectPolar)
			{
				this.ResultGroupList.Add(oResultCalcData);
			}
		}
		/// <summary>結果グループから結果を削除する</summary>
		public void Remove(IResultCalcData oResultCalcData)
		{
			// Mirrors Add: a result of any other output type is ignored, even if it sits in the
			// list.
			if (oResultCalcData.ResultOutputType == E_CalcResultAreaOutputType.RectPolar)
			{
                SearchRemove(oResultCalcData, ResultGroupList);
		    }
		}

        /// <summary>
        /// 結果グループから結果を削除する
        /// </summary>
        private bool SearchRemove(IResultCalcData oResultCalcData, List<IResultCalcData> oResultGroupList)
        {
            // Walks the list depth-first, descending into each group element's ResultCalcDataList.
            // Only the first entry that Equals the target is removed, from the list where it was
            // found; group elements are searched into but never matched themselves. Example: with
            // [A, G{B, C}] and target C, A fails, G is entered, B fails, C is removed from G's
            // list, and true bubbles up.
            foreach (var oCalculation in oResultGroupList)
            {
                if(oCalculation.IsGroupElement)
                {
                    if (SearchRemove(oResultCalcData, oCalculation.ResultCalcDataList))
                    {
                        return true;
                    }
                }
                else
                {
                    if (oCalculation.Equals(oResultCalcData))
                    {
                        // Returning right after Remove ends the foreach before it advances;
                        // continuing to enumerate a List that was just changed would throw
                        // InvalidOperationException.
                        oResultGroupList.Remove(oResultCalcData);
                        return true;
                    }
                }

            }
            return false;
        }


	    /// <summary>結果グループから結果を削除する</summary>
	    public void RemoveGroup(IResultCalcData oResultCalcData)
	    {
            // Removes a top-level entry as is, with no output-type filter and no search into group
            // elements, so a whole group element can be dropped along with its children.
            ResultGroupList.Remove(oResultCalcData);
	    }

	    /// <summary>結果グループから結果を全て削除する</summary>
	    public void RemoveAllGroup()
	    {
            ResultGroupList.Clear();
	    }

        /// <summary>
        /// Appends the node's result to the top level with no output-type or duplicate check. For a
        /// group element, its child list is rebuilt from the node's direct child nodes only, in
        /// tree order.
        /// </summary>
        public void EditResult(ResultTreeNode oResultTreeNode)
        {
            IResultCalcData oResultCalcData = oResultTreeNode.ResultCalcData;

            ResultGroupList.Add(oResultCalcData);

            if (oResultCalcData.IsGroupElement)
            {
                oResultCalcData.ResultCalcDataList.Clear();

                foreach (ResultTreeNode o in oResultTreeNode.Nodes)
                {
                    oResultCalcData.ResultCalcDataList.Add(o.ResultCalcData);                    
                }             
            }
        }

	    #region シリアライズ系メソッド

        /// <summary>シリアライズ前の処理を行う</summary>
        public void SerializePreProcess(ContAnaManager oContAnaManager)
        {
            // The group collection is built first because the index pass below stores each group
            // element's position in it. Example: a list [R4, G1, R0, G2], where Rn sits at
            // position n in the engine's result list, gives groups [G1, G2] and pairs (Result, 4),
            // (Group, 0), (Result, 0), (Group, 1).
            this.moSerializeOnlyGroupElementList.Clear();

            foreach (IResultCalcData oResultCalcData in ResultGroupList)
            {
                if (oResultCalcData.IsGroupElement)
                {
                    this.moSerializeOnlyGroupElementList.Add(oResultCalcData as ResultGroupElement);
                }
            }



            // Read through the stored engine, not the oContAnaManager argument. Plain results are
            // saved as positions in this list, so it must be in the same order when the file is
            // read back.
            List<ContAnaProcess.BaseContAnaProcess> oAllResultList = ContAnaManager.ContAnaProcessResultList;

            this.moSerializeOnlyResultElementGroupElementIndexList.Clear();

            foreach (IResultCalcData oResultCalcData in ResultGroupList)
            {
                // グループ素子である場合
                if (oResultCalcData.IsGroupElement)
                {
                    ResultGroupElement oGroupElement = oResultCalcData as ResultGroupElement;

                    oGroupElement.SerializePreProcess(oContAnaManager);

                    int Index = this.moSerializeOnlyGroupElementList.IndexOf(oGroupElement);

                    this.moSerializeOnlyResultElementGroupElementIndexList.Add(new ResultGroupListInfo(E_ResultType.GroupElement, Index));      // グループ素子のインデックスを登録指定おく
                }
                else
                {
                    int Index = oAllResultList.IndexOf((ContAnaProcess.BaseContAnaProcess)oResultCalcData);

                    this.moSerializeOnlyResultElementGroupElementIndexList.Add(new ResultGroupListInfo(E_ResultType.ResultElement,Index)); // 結果素子のインデックスを登録指定おく
                }
            }

        }

        /// <summary>シリアライズ後の処理を行う</summary>
        public void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            // The engine is stored first because the result list below is read through the
            // property. Pairs are replayed in saved order and appended without clearing
            // ResultGroupList, so the list is expected to start empty, as it does on a freshly
            // created manager.
            this.moContAnaManager = oContAnaManager;

            var oGroupElementList = this.moSerializeOnlyGroupElementList;
            var oAllResultList = this.ContAnaManager.ContAnaProcessResultList;

            foreach (ResultGroupListInfo oInfo in this.moSerializeOnlyResultElementGroupElementIndexList)
            {
                if (oInfo.ResultType == E_ResultType.GroupElement)
                {
                    // The index points into the deserialized group collection; each group element
                    // then restores its own links through the engine before it is added.
                    ResultGroupElement oGroupElement = oGroupElementList[oInfo.Index];

                    oGroupElement.SerializeAfterProcess(oContAnaManager);

                    this.ResultGroupList.Add(oGroupElement);
                }
                else
                {
                    this.ResultGroupList.Add(oAllResultList[oInfo.Index]);
                }
            }


        }



	    #endregion
		#endregion
	}


    /// <summary>結果グループ素子インデックスを保持して置くクラス</summary>
    [Serializable]
    public class ResultGroupListInfo
    {
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances; the fields are
        /// NonSerialized, but the public properties carry the type and index into XML.
        /// </summary>
        public ResultGroupListInfo()
        {
        }

        public ResultGroupListInfo(E_ResultType eResultType, int iIndex)
        {
            this.meResultType = eResultType;
            this.miIndex = iIndex;
        }

        #region メンバー変数

        /// <summary>種別</summary>
        [NonSerialized]
        private E_ResultType meResultType;

        /// <summary>結果素子のインデックス</summary>
        [NonSerialized]
        private int miIndex;
        #endregion
        
        #region プロパティ

	    /// <summary>種別プロパティ</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ResultType")]
        public E_ResultType ResultType
	    {
	        get { return meResultType; }
	        set { meResultType = value; }
	    }

	    /// <summary>結果素子インデックスプロパティ</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Index")]
        public int Index
	    {
	        get { return miIndex; }
	        set { miIndex = value; }
	    }
        #endregion

    }
	#endregion
}

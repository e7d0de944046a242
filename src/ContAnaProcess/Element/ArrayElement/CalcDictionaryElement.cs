/*
 * An abstract calculation element that owns a keyed set of child calculation elements and forwards
 * almost every operation to them after doing its own work. Most overrides call the base
 * implementation first, then repeat the call on each child in the dictionary's enumeration order.
 * The two searches and RecalcCondCheck stop at the first hit, checking the container before its
 * children. Copy, RecalcCondCheck and RecoveryDimensionLinePosition pair children by key with
 * another CalcDictionaryElement. The display-info Make and Set methods pair children by position,
 * so the same key order must hold between the two calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement
{
    /// <summary>
    /// CalcElementインターフェースのArray要素
    /// </summary>
    [Serializable()]
    public abstract class CalcDictionaryElement : CalcElement
    {
        #region フィールド
        /// <summary>
        /// The only store of child elements. The instance is created here and never replaced. The
        /// XML setter copies into existing entries and never adds keys, so every key that arrives
        /// from XML must already be present here before deserialization writes into it.
        /// </summary>
        private SerializableDictionary<E_ContAnaProcessType, CalcElement> moCalcElementList = new SerializableDictionary<E_ContAnaProcessType, CalcElement>();
        #endregion
                
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CalcDictionaryElement()
        {
        }
        #endregion

        #region 標準ラベルを得る
        /// <summary>
        /// 標準ラベルを得る
        /// </summary>
        public override void GetDefaultLabel()
        {
            // The container's label is set first, then each child's, so children are labelled even
            // when the container's base implementation does nothing for them.
            base.GetDefaultLabel();

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.GetDefaultLabel();
            }
        }
        #endregion



        #region シリアライズ・XML用プロパティ
        /// <summary>
        /// The XML-facing view of the child dictionary. The getter hands out the live dictionary
        /// for writing.
        /// </summary>
        [XmlElement(ElementName = "CalcElementList")]
        public SerializableDictionary<E_ContAnaProcessType, CalcElement> SerializeOnly_CalcElementList
        {
            get
            {
                return moCalcElementList;
            }
            set
            {
                foreach (E_ContAnaProcessType key in value.Keys)
                {
                    // Each incoming child is copied onto the child already stored under the same
                    // key. The child object is not replaced, so references to it stay valid. Keys
                    // present here but absent from the XML keep their current values.
                    moCalcElementList[key].Copy(value[key]);
                }
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// CalcElement要素リスト
        /// </summary>
        [XmlIgnore()]
        public SerializableDictionary<E_ContAnaProcessType, CalcElement> CalcElementList
        {
            // Returns the same live dictionary as SerializeOnly_CalcElementList. This property is
            // excluded from XML so the children are written only once, under the name
            // "CalcElementList".
            get
            {
                return moCalcElementList;
            }
        }
        #endregion

        /// <summary>
        /// 処理状態(結果)
        /// </summary>
        [XmlElement(ElementName = "Status")]
        public override ContAnaResultPanel.E_ProcessCondition Status
        {
            get
            {
                // The overall status is the largest value by enum order among the container and
                // all its children. For example, a base of 0 with children at 2 and 1 gives 2.
                // With no children the base status is returned.
                E_ProcessCondition status = base.Status;

                foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
                {
                    if (status < item.Value.Status)
                    {
                        status = item.Value.Status;
                    }
                }

                return status;
            }
            set
            {
                // The same value is pushed to the container and to every child. A later get
                // therefore returns that value unless a child's own getter reports something
                // larger.
                base.Status = value;

                foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
                {
                    item.Value.Status = value;
                }
            }
        }

        #region 描画する
        /// <summary>
        /// 描画する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">レイヤー(画面or外部プレビュー)</param>
        /// <param name="oCalcElementDisplayCond">描画条件</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {
            // The container draws before its children, and the children draw in enumeration order
            // with the same target, layer and display condition.
            base.Draw(obj, eLayer, oCalcElementDisplayCond);

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.Draw(obj, eLayer, oCalcElementDisplayCond);
            }
        }
        #endregion

		#region プレビュー（複製）する
		/// <summary>
		/// プレビュー（複製）する
		/// </summary>
		/// <param name="oResultDrawControl">解析処理結果描画先のオブジェクト</param>
		/// <param name="eLayer">レイヤー(外部プレビュー）</param>
		public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
		{
			// Same order as Draw: the container's preview first, then each child onto the same
			// control and layer.
			base.Preview(oResultDrawControl, eLayer);

			foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
			{
				item.Value.Preview(oResultDrawControl, eLayer);
			}
		}
		#endregion

        #region ツリー化
        /// <summary>
        /// ツリー化
        /// </summary>
        public override void CondTreeNode(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList oList)
        {
            // Adds the container's condition-tree entries to oList first, then each child appends
            // its own to the same list.
            base.CondTreeNode(oList);

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.CondTreeNode(oList);
            }
        }
        #endregion

        #region 集計リスト情報の初期化
        /// <summary>
        /// 集計リスト情報の初期化
        /// </summary>
        /// <remarks>
        /// 管理リストの情報も含めて初期化する
        /// </remarks>
        public override void InitCollationInfo()
        {
            // Resets the container's collation info first, then each child's, so every managed
            // child is cleared along with the parent.
            base.InitCollationInfo();

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.InitCollationInfo();
            }
        }
        #endregion

        #region 上下限初期値の設定
        /// <summary>
        /// 上下限初期値の設定
        /// </summary>
        /// <param name="oActiveDocument">ドキュメント</param>
        public override void InitUpperLowerLimit(DocumentControl oActiveDocument)
        {
            // Each child gets its upper and lower limit defaults from the same active document,
            // after the container does.
            base.InitUpperLowerLimit(oActiveDocument);

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.InitUpperLowerLimit(oActiveDocument);
            }
        }
        #endregion

        #region 寸法線のデフォルト位置を決める
        /// <summary>
        /// 寸法線のデフォルト位置を決める
        /// </summary>
        public override void InitDimensionLinePosition()
        {
            // Default dimension-line positions are set for the container first, then for each
            // child.
            base.InitDimensionLinePosition();

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.InitDimensionLinePosition();
            }
        }
        #endregion

        #region 要素検索
        /// <summary>
        /// 要素検索
        /// </summary>
        /// <param name="oElementSelection">選択状態操作</param>
        /// <param name="oSearchPoint">検索座標</param>
        /// <returns>IElement要素の検索結果（一致した要素なし：false）</returns>
        public override bool ElementSearch(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            // A hit on the container returns at once, and the children are not searched.
            bool bElementSearch = base.ElementSearch(oElementSelection, oSearchPoint);
            if (bElementSearch)
            {
                return bElementSearch;
            }

            // Children are tried in enumeration order and the first match ends the loop. With no
            // children, or no match, the result is false, which is the base result.
            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                bElementSearch = item.Value.ElementSearch(oElementSelection, oSearchPoint);
                if (bElementSearch)
                {
                    break;
                }
            }

            return bElementSearch;
        }
        #endregion



        #region 選択されたものをプレビューする
        /// <summary>
        /// 選択されたものをプレビューする
        /// </summary>
        /// <param name="oResultDrawControl">解析処理結果描画先のオブジェクト</param>
        /// <param name="eLayer">レイヤー(画面or外部プレビュー)</param>
        /// <param name="oColor">色</param>
        public override void SelectedPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor)
        {
            // The selection highlight is drawn with the same colour on the container and then on
            // every child.
            base.SelectedPreview(oResultDrawControl, eLayer, oColor);

            foreach(KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.SelectedPreview(oResultDrawControl, eLayer, oColor);
            }
        }
        #endregion

        #region ツリーノードの作成
        /// <summary>
        /// ツリーノードの作成
        /// </summary>
        public override void MakeResultTreeNode(ResultTreeNodeList oList)
        {
            // Unlike the other overrides, this one does not call the base. It builds a single node
            // for the container with one direct child node per dictionary entry. The children's
            // own MakeResultTreeNode is never called, so the tree is exactly two levels deep. Only
            // the parent node is added to oList.
            ResultTreeNode oNode = new ResultTreeNode(this);
            //子ツリー要素の追加
            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                ResultTreeNode oChildNode = new ResultTreeNode(item.Value);
                oNode.Nodes.Add(oChildNode);
            }
            oList.Add(oNode);
        }
        #endregion


        #region 結果処理にもとづく数値計算データリスト
        /// <summary>
        /// 結果処理にもとづく数値計算データリスト
        /// </summary>
        /// <remarks>子孫も含めた結果リスト(ツリーの要素リスト)</remarks>
        [XmlIgnore()]
        public override List<IResultCalcData> ResultCalcDataList
        {
            get
            {
                // Starts from the base list and appends each child element itself. Because the
                // children's own ResultCalcDataList is not consulted, any deeper descendants are
                // not added here.
                List<IResultCalcData> oList = base.ResultCalcDataList;

                // 子孫要素をリストに追加
                foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
                {
                    oList.Add(item.Value);
                }


                return oList;
            }
        }
        #endregion


        #region データチェック
        /// <summary>
        /// データチェックを行う
        /// </summary>
        public override void CheckData()
        {
            // The container's data is checked first, then each child's.
            base.CheckData();

            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.CheckData();
            }
        }
        #endregion

        #region コピー
        /// <summary>
		/// コピー
		/// </summary>
		/// <param name="oBaseContAnaProcess">オブジェクト</param>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);

			// The source must be a CalcDictionaryElement, or this explicit cast throws.
			CalcDictionaryElement oSource = (CalcDictionaryElement)oBaseContAnaProcess;

			// Keys are taken from this instance, and each is looked up in the source. The source
			// therefore needs every key this element has, while extra source keys are ignored.
			foreach (E_ContAnaProcessType key in CalcElementList.Keys)
			{
				CalcElementList[key].Copy(oSource.CalcElementList[key]);
			}
		}
		#endregion


        #region デフォルトファイルに保存する
        /// <summary>
        /// デフォルトファイルに保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Only the base save runs here; no child's SaveDefault is called from this method.
            base.SaveDefault();
        }
        #endregion

        #region 再計算判定チェック
        /// <summary>
        /// 再計算判定チェック
        /// </summary>
        /// <returns>true：再計算が必要</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // A recalculation need found in the container itself answers true without comparing
            // children.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // Compared children are paired by key, so obj must be a CalcDictionaryElement holding
            // every key of this instance. The first child that reports a difference returns true,
            // and false means no pair differed.
            CalcDictionaryElement oTarget = (CalcDictionaryElement)obj;
            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                if (item.Value.RecalcCondCheck(oTarget.CalcElementList[item.Key]))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion


        #region リコール対象の要素リストを作成する
        /// <summary>
        /// リコール対象の要素リストを作成する
        /// </summary>
        /// <param name="oResultElements">リコール対象の要素リスト</param>
        /// <param name="oActiveProcess">選択中の解析要素</param>
        /// <param name="oElementSelection">選択状態操作</param>
        /// <param name="oSearchPoint">検索座標</param>
        public override void MakeRecallList(List<BaseContAnaProcess> oResultElements, BaseContAnaProcess oActiveProcess, IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            // The container adds its recall candidates first, then each child adds to the same
            // list using the same selection and point.
            base.MakeRecallList(oResultElements, oActiveProcess, oElementSelection, oSearchPoint);

            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.MakeRecallList(oResultElements, oActiveProcess, oElementSelection, oSearchPoint);
            }
        }
        #endregion



        #region シリアライズ前処理
        /// <summary>
        /// シリアライズ前処理
        /// </summary>
        /// <remarks>
        /// ContAnaManager.ContAnaProcessResultList（解析リスト;
        /// 祖先-兄弟-子孫のツリー構造）をXMLファイルに直列化
        /// する前に各要素でする処理
        /// </remarks>
        public override void SerializePreProcess()
        {
            // Each child runs its pre-serialization step after the container's.
            base.SerializePreProcess();

            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.SerializePreProcess();
            }
        }
        #endregion

        #region デシリアライズ後処理
        /// <summary>
        /// デシリアライズ後処理
        /// </summary>
        /// <remarks>
        /// XMLファイルからContAnaManager.ContAnaProcessResultList
        /// （解析リスト;祖先-兄弟-子孫のツリー構造）に変換
        /// した後に各要素でする処理
        /// </remarks>
        /// <param name="oContAnaManager">解析クラス管理</param>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            base.SerializeAfterProcess(oContAnaManager);

            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                // The child's parent link is set to this container before the child's own
                // after-processing runs. That way the link is in place during that step, whatever
                // the deserialized child held.
                item.Value.ParentProcess = this;
                item.Value.SerializeAfterProcess(oContAnaManager);
            }
        }
        #endregion

        #region レイアウト対象検索
        /// <summary>
        /// レイアウト対象検索
        /// </summary>
        /// <param name="oElementSelector">選択状態操作</param>
        /// <param name="oClickPoint">検索座標</param>
        /// <returns>ILayoutTarget要素の検索結果（一致した要素なし：null）</returns>
        public override ILayoutTarget LayoutSearch(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            // A layout target found on the container itself wins, and children are only searched
            // when it returns null.
            ILayoutTarget oElement = base.LayoutSearch(oElementSelector, oClickPoint);
            if (oElement != null)
            {
                return oElement;
            }

            // The first child to return a non-null target ends the search. If no child matches,
            // the method returns null.
            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                oElement = item.Value.LayoutSearch(oElementSelector, oClickPoint);
                if (oElement != null)
                {
                    break;
                }
            }

            return oElement;
        }
        #endregion

        #region 依存関係のチェック
		/// <summary>
		/// 依存関係のチェックを行う
		/// </summary>
		/// <param name="oProcessList">依存している解析要素リスト（チェック要素含む）</param>
		/// <param name="oRemoveFormInfo">形状削除情報</param>
		/// <param name="oRemoveCoordinateInfo">座標削除情報(本メソッド内で削除対象リストを作成する）</param>
		/// <remarks>
		/// 解析前の形状・座標の有効チェックはDependenceCheckメソッドで行う
		/// （解析要素削除、ドキュメント削除、表示/非表示のチェックとは異なる。)
		/// </remarks>
		public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
		{
			// The children add no dependence result of their own; the returned value is only the
			// base check's.
			bool bDependence = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

			// 親要素が有効
			if (oProcessList.Contains(this))
			{
				// 子要素(この前の判定で、設定無効状態の子供は除外している)を追加
				foreach (E_ContAnaProcessType key in this.CalcElementList.Keys)
				{
					// Children are appended only when the container itself is in oList, so later
					// steps that walk the list also cover every child.
					oProcessList.Add(CalcElementList[key]);
				}
			}

			return bDependence;
		}
        #endregion

        #region ツリー表記キー(Xのように表記)
        /// <summary>
        /// ツリー表記キー(Xのように表記)
        /// </summary>
        /// <param name="oTargetProcess">対象テータ（X）</param>
        /// <param name="sSeparator">表記キー(Indexからのセパレータ）</param>
        /// <returns>引数で指定したオブジェクトへの完全パス下記</returns>
        public override string GetContAnaProcessResultIndex(BaseContAnaProcess oTargetProcess, string sSeparator)
        {
            // A non-empty base result means the target was matched at the container level and is
            // returned unchanged.
            string sReturn = base.GetContAnaProcessResultIndex(oTargetProcess, sSeparator);
            if (string.IsNullOrEmpty(sReturn))
            {
                foreach (E_ContAnaProcessType key in CalcElementList.Keys)
                {
                    // A child target gets the form "<container index><separator><key name>". For
                    // example, a container at index 3 of ContAnaProcessResultList, separator "."
                    // and key name K give "3.K". If no child equals the target, the base value is
                    // returned.
                    if (oTargetProcess.Equals(CalcElementList[key]))
                    {
                        sReturn = ContAnaManager.ContAnaProcessResultList.IndexOf(this).ToString();
                        sReturn = sReturn + sSeparator + key.ToString();
                        break;
                    }
                }
            }
            return sReturn;
        }
        #endregion

		#region ツリー表記キー(X.Y.Zのように表記)から取得する
		/// <summary>
		/// ツリー表記キー(X.Y.Zのように表記)から取得する
		/// </summary>
		/// <param name="sKey">表記キー</param>
		/// <returns>引数で指定した解析要素</returns>
		public override BaseContAnaProcess GetContAnaProcessResult(string sKey)
		{
			// The reverse of GetContAnaProcessResultIndex: sKey is only the final key segment. It
			// is parsed by name into E_ContAnaProcessType, with the enum type resolved from its
			// full name at runtime. A name that does not parse, or a key missing from the
			// dictionary, fails here instead of returning null.
			return CalcElementList[(E_ContAnaProcessType)Enum.Parse(Type.GetType("Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.E_ContAnaProcessType"), sKey)];
		}
        #endregion

        #region パラメータ表示設定情報を生成する
        /// <summary>
        /// パラメータ表示設定情報を生成する
        /// </summary>
        /// <returns>解析要素のパラメータ表示設定情報</returns>
        public override ParameterDisplayInfo MakeGetParameterDisplayInfo()
        {
            // One nested entry is appended per child in enumeration order. SetParameterDisplayInfo
            // reads them back by that position.
            ParameterDisplayInfo oParameterDisplayInfo = base.MakeGetParameterDisplayInfo();

            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                oParameterDisplayInfo.ContAnaProcessList.Add(item.Value.MakeGetParameterDisplayInfo());
            }

            return oParameterDisplayInfo;
        }
        #endregion

        #region パラメータ表示設定情報を設定する
        /// <summary>
        /// パラメータ表示設定情報を設定する
        /// </summary>
        /// <param name="oParameterDisplayInfo">解析要素のパラメータ表示設定情報</param>
        public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo)
        {
            base.SetParameterDisplayInfo(oParameterDisplayInfo);

            // iCount walks the nested list in step with the dictionary's enumeration. The info
            // must have come from a dictionary with the same keys in the same order. A list with
            // fewer entries than there are children fails at the indexer.
            int iCount = 0;
            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.SetParameterDisplayInfo(oParameterDisplayInfo.ContAnaProcessList[iCount]);
                iCount++;
            }
        }
        #endregion

        #region 要素情報を生成する
        /// <summary>
        /// 要素情報を生成する
        /// </summary>
        public override ElementDisplayInfo MakeGetElementDisplayInfo()
        {
            // Despite the variable name, this builds element display info. The children's entries
            // are appended in enumeration order for SetElementDisplayInfo to read back by
            // position.
            ElementDisplayInfo oParameterDisplayInfo = base.MakeGetElementDisplayInfo();

            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                oParameterDisplayInfo.ElementDisplayInfoList.Add(item.Value.MakeGetElementDisplayInfo());
            }

            return oParameterDisplayInfo;
        }
        #endregion

        #region 要素情報を設定する
        /// <summary>
        /// 要素情報を設定する
        /// </summary>
        /// <param name="oElementDisplayInfo">要素情報</param>
        public override void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo)
        {
            base.SetElementDisplayInfo(oElementDisplayInfo);

            // Entries are matched by position, not by key, so the same order and count rules as
            // SetParameterDisplayInfo apply.
            int iCount = 0;
            foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
            {
                item.Value.SetElementDisplayInfo(oElementDisplayInfo.ElementDisplayInfoList[iCount]);
                iCount++;
            }
        }
        #endregion

        #region 寸法位置の戻し
        /// <summary>
        /// 寸法位置の戻し
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元情報</param>
        public override void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.RecoveryDimensionLinePosition(oBaseContAnaProcess);

            // As in Copy, the source must be a CalcDictionaryElement, and each of this element's
            // keys is looked up in it to restore that child's dimension-line position.
            CalcDictionaryElement oSource = (CalcDictionaryElement)oBaseContAnaProcess;

            foreach (E_ContAnaProcessType key in CalcElementList.Keys)
            {
                CalcElementList[key].RecoveryDimensionLinePosition(oSource.CalcElementList[key]);
            }
        }
        #endregion

		#region 寸法線位置の座標を変換する
		/// <summary>
		/// 寸法線位置の座標を変換する
		/// </summary>
		/// <param name="oFormCoordinateInfo">座標形状情報</param>
		public override void ChangeDimensionLinePosition(FormCoordinateInfo oFormCoordinateInfo)
		{
			// The same coordinate conversion is applied to the container's dimension lines and
			// then to each child's.
			base.ChangeDimensionLinePosition(oFormCoordinateInfo);

			foreach (KeyValuePair<E_ContAnaProcessType, CalcElement> item in CalcElementList)
		    {
                item.Value.ChangeDimensionLinePosition(oFormCoordinateInfo);
		    }
		}
		#endregion
	}
}

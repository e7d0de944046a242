/*
 * Base class for arithmetic items: it owns the result parameters, builds the condition tree,
 * refreshes tolerance limits, saves defaults and migrates stored point indexes. The constructor
 * copies the saved defaults and registers either OperationResult (Standard) or the five
 * statistics. Subclasses fill CalcPointBuffer, and PreCalc runs their Execute, which then calls
 * ValueRangeCheck and SetParameter. ValueRangeCheck throws TimsErrorException with the caller's ID
 * when JudgeConstant.IsGreaterThan reports the value above 100000 or -100000 above the value;
 * 150000 fails. ReSetParamIndexUpdateVer visits only points that are InputParameterResult and
 * whose selected process is a Line or Circle recall type, then passes each to
 * JudgeProfileLineParam.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation
{
    using System;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
    using Brasanor.Selrazo.Calc2d.Calc.Common.StandardDeviation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCollation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementParameter;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
    using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
    using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
    using Brasanor.Selrazo.Tims.Document.Command;
    using Brasanor.Selrazo.Tims.Document.Control;
    using Brasanor.Selrazo.Tims.Document.Manager;
    using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
    using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
    using System.Collections.Generic;

    /// <summary>
    /// 演算項目の基底クラス
    /// </summary>
    [Serializable]
    public abstract class OperationElement : CalcParameterElement
    {
        /// <summary>
        /// 最大値
        /// </summary>
        public const double MaxValue = 100000d;

        /// <summary>
        /// 最小値
        /// </summary>
        public const double MinValue = -100000d;

        #region フィールド
        /// <summary>
        /// パラメータ項目のクラス
        /// </summary>
        private E_OperationParameterType meOperationParameterType;
        #endregion

        /// <summary>
        /// 演算値が項目の最大値、最小値の間かどうかのチェック
        /// </summary>
        /// <param name="sErrorId">エラーID</param>
        /// <param name="dValue">値</param>
        protected void ValueRangeCheck(string sErrorId, double dValue)
        {
            ///パラメータの最小値、最大値内に入っているかどうか
            if (JudgeConstant.IsGreaterThan(dValue, MaxValue) || JudgeConstant.IsGreaterThan(MinValue, dValue))
            {
                ///エラー
                throw new TimsErrorException(sErrorId);
            }
        }

        /// <summary>
        /// 解析項目属性を返します。
        /// </summary>
        public override bool IsDetail
        {
            get
            {
                // Operation items never expose a detail setting; DetailOnOff below is fixed off as
                // well.
                return false;
            }
        }

        /// <summary>
        /// 詳細表示設定を返します。
        /// </summary>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// 表示条件変更画面のツリービューを作成します。
        /// </summary>
        /// <param name="oList">木情報</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            ///表示条件出力をツリーに追加
            CondTreeNode oDisplay = ElementDisplayCondTreeNode();
            
            ///パラメータ情報があるかどうか
            if (0 < ParameterList.Count)
            {
                ///出力条件をツリーに追加
                OutputCondTreeNode(oDisplay);

                ///集計公差をツリーに追加
                CollationCondTreeNode(oDisplay);
            }

            ///再計算条件をツリーに追加
            RecalcCondTreeNode(oDisplay);

            // Children are attached before the node joins the list, in the order parameters,
            // tolerance, recalculation; with an empty ParameterList only the recalculation child
            // is attached.
            oList.Add(oDisplay);
        }

        /// <summary>
        /// 表示条件表示の表示設定のフラグ
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ツリーノード表示条件情報の作成
        /// </summary>
        /// <returns>ツリーノード</returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            ///メニューバーの表示設定
            ElementDisplayCondDisplaySetting();

            ///非同期で画面を作る
            CondTreeNode oTreeNode = new CondAsyncTreeNode
                                         {
                                             ///要素表示条件画面の作成
                                             MakePanel =
                                                 () =>
                                                     {
                                                         // This lambda runs only when the tree requests the
                                                         // panel, so CheckLabel, DisplayCondArray,
                                                         // ErrorBandCond and ParameterList are read at that
                                                         // moment, not when the node is created.
                                                         CtlElementDisplayCond oCtlElementDisplayCond = new CtlElementDisplayCond();
                                                         oCtlElementDisplayCond.InitData(CheckLabel, DisplayCondArray, ErrorBandCond, ParameterList);
                                                         return oCtlElementDisplayCond;
                                                     },
                                             ResKey = ResKeyContAnaProcessName
                                         };
            
            // ElementDisplayCondDisplaySetting has already run above, so the menu setup always
            // precedes any panel the node builds later.
            return oTreeNode;
        }

        /// <summary>
        /// 表示条件表示のパネルの表示、非表示の返す。
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get
            {
                // The display-condition panel stays hidden while the recalculation panel
                // (IsRecalcCondVisible) is shown.
                return false;
            }
        }

        /// <summary>
        /// 再計算条件表示の表示設定のフラグを返す。
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 出力条件変更画面のツリービューを作成します。
        /// </summary>
        /// <param name="uRootNode">表示条件出力の親ノード</param>
        private void OutputCondTreeNode(CondTreeNode uRootNode)
        {
            ///出力条件順序情報をツリーに追加
            CondTreeNode oParameterNode = new CondTreeNode();

            ///表示条件順序情報を表示
            CtlElementParameterCond oCtlParameterCond = new CtlElementParameterCond();
            // Unlike the display panel, this panel is built immediately when the tree is created,
            // from this item's current ParameterList.
            oCtlParameterCond.InitData(ParameterList);
            oParameterNode.PartnerCondTreeViewPanelControl = oCtlParameterCond;
            // The resource key supplies the node's caption; the node is then added under the
            // display node passed in.
            oParameterNode.ResKey = "Res_Parameter";

            uRootNode.Nodes.Add(oParameterNode);
        }

        /// <summary>
        /// 集計公差表示条件変更画面のツリービューを作成します。
        /// </summary>
        /// <param name="uRootNode">表示条件出力の親ノード</param>
        private void CollationCondTreeNode(CondTreeNode uRootNode)
        {
            ///集計公差条件をツリーに追加
            CondTreeNode oCollationNode = new CondTreeNode();

            ///集計公差条件を表示
            CtlElementCollationCond oCtlCollationCond = new CtlElementCollationCond();
            // Built eagerly like the parameter panel; both exist only when CondTreeNode found at
            // least one parameter.
            oCtlCollationCond.InitData(ParameterList);
            oCollationNode.PartnerCondTreeViewPanelControl = oCtlCollationCond;
            oCollationNode.ResKey = "Res_DesignCollation";

            uRootNode.Nodes.Add(oCollationNode);
        }

        /// <summary>
        /// ウィンドウ描画前処理
        /// </summary>
        public override void PreCalc()
        {
            // Runs the subclass calculation, so a TimsErrorException from Execute (zero divisor,
            // infinity, NaN, out of range) propagates out of PreCalc and no result is stored.
            Execute();
        }

        /// <summary>
        /// 上下限値の更新
        /// </summary>
        public override void InitCollationInfo()
        {
            ///集計公差の条件初期化
            ContAnaOptionCond oContAnaOptionCond = DocumentManager.ActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            // Reads the tolerance settings of the document that DocumentManager reports as active,
            // whereas InitUpperLowerLimit below uses the document passed in.
            ToleranceCond oToleranceCond = oContAnaOptionCond.ToleranceCond;

            ///パラメータ情報分処理を行う
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameterItem in ParameterList)
            {
                // Parameters without a collation condition are skipped and keep their current
                // limits.
                if (oParameterItem.Value.CalcCollationCond != null)
                {
                    ///集計条件の公差のグレード、上下限値の値を初期化
                    oParameterItem.Value.InitCollationInfo();
                    // The parameter's collation info is reset first, then the tolerance settings
                    // recompute its limits from the grade held by ContAnaManager; the cast
                    // requires each collated parameter to implement IToleranceParam.
                    oToleranceCond.InitUpperLowerLimit(ContAnaManager.ToleranceGradeCond, (IToleranceParam)oParameterItem.Value);
                }
            }
        }

        /// <summary>
        /// 上下限値の更新
        /// </summary>
        /// <param name="oActiveDocument">DocumentControl</param>
        public override void InitUpperLowerLimit(DocumentControl oActiveDocument)
        {
            ///集計公差の条件初期化
            ContAnaOptionCond oContAnaOptionCond = oActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            // Same lookup as in InitCollationInfo, but on the given document, so limits can be
            // refreshed for a document that is not active.
            ToleranceCond oToleranceCond = oContAnaOptionCond.ToleranceCond;

            ///パラメータ情報分処理を行う
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameterItem in ParameterList)
            {
                // Nothing is reset here; existing limits are only updated from the current grade,
                // so collation info set earlier is kept.
                if (oParameterItem.Value.CalcCollationCond != null)
                {
                    ///集計条件の公差より上下限値の更新
                    oToleranceCond.UpdateUpperLowerLimit(ContAnaManager.ToleranceGradeCond, oParameterItem.Value);
                }
            }
        }

        /// <summary>
        /// 解析項目演算結果を集計対象にするかどうかを取得します。
        /// True：集計対象にする
        /// False：集計対象にしない
        /// </summary>
        public override bool IsAddCalcResult
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 逆再計算を利用できるかどうかを返す。
        /// </summary>
        public override bool IsUndo
        { 
            get 
            { 
                return true; 
            } 
        }

        /// <summary>
        /// 逆再計算を実行するためのコマンドクラスの取得
        /// </summary>
        /// <param name="oFrameContAna">親画面の解析画面</param>
        /// <returns>コマンドクラス</returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // IsUndo returns true, so callers may request this command, which pairs the frame with
            // this item.
            return new CommandProcessElement(oFrameContAna, this);
        }

        /// <summary>
        /// 初期条件の保存
        /// </summary>
        public override void SaveDefault()
        {
            // Base defaults are saved first; the operation-specific defaults follow in a fresh
            // OperationDefaultCond.
            base.SaveDefault();

            ///項目ごとの初期条件の保存
            OperationDefaultCond oCond = OperationDefaultCond.NewDefault();
            // Copies this item's current recalculation, display and display-array conditions into
            // the new default object.
            oCond.RecalcCond.Copy(RecalcCond);
            oCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oCond.DisplayCondArray.Copy(DisplayCondArray);
            // The default object holds all six parameter types, since the constructor reads each
            // one from it, so this lookup succeeds whether the item holds only OperationResult or
            // the five statistics.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameterItem in ParameterList)
            {
                oCond.ParameterList[oParameterItem.Key].Copy(oParameterItem.Value);
            }

            // Saving happens only after every parameter has been copied, so the stored defaults
            // reflect the whole current state.
            oCond.SaveDefault();
        }

        /// <summary>
        /// 再計算条件の再計算の有無を返す。
        /// </summary>
        /// <param name="obj">再計算条件を持つ解析画面</param>
        /// <returns>再計算の有無</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            return base.RecalcCondCheck(obj);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eType">パラメータ項目種別</param>
        protected OperationElement(E_OperationParameterType eType)
        {
            ///項目の種類を登録
            this.meOperationParameterType = eType;

            ///初期条件の項目
            OperationDefaultCond oCond = OperationDefaultCond.NewDefault();

            ///計測条件の設定
            this.RecalcCond.Copy(oCond.RecalcCond);
            // Each new item starts from the default recalculation and display conditions.
            this.DisplayCondFrmElementCond.Copy(oCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oCond.DisplayCondArray);

            ///パラメータ情報を取得
            ParameterValue oOperationResult = new ValueOperationResult();
            // All six value objects are created and filled from the defaults whatever the
            // parameter type, although only some of them are registered below.
            ParameterValue oOperationAverage = new ValueOperationAverage();
            ParameterValue oOperationMax = new ValueOperationMax();
            ParameterValue oOperationMin = new ValueOperationMin();
            ParameterValue oOperationStd = new ValueOperationStd();
            ParameterValue oOperationSum = new ValueOperationSum();
            // Each value copies its matching default entry, so the default ParameterList must
            // contain every one of these six keys.
            oOperationResult.Copy(oCond.ParameterList[E_ParameterType.OperationResult]);
            oOperationAverage.Copy(oCond.ParameterList[E_ParameterType.OperationAverage]);
            oOperationMax.Copy(oCond.ParameterList[E_ParameterType.OperationMax]);
            oOperationMin.Copy(oCond.ParameterList[E_ParameterType.OperationMin]);
            oOperationStd.Copy(oCond.ParameterList[E_ParameterType.OperationStd]);
            oOperationSum.Copy(oCond.ParameterList[E_ParameterType.OperationSum]);

            ///パラメータ項目種別（Result and Standard)
            if (E_OperationParameterType.Standard == this.meOperationParameterType)
            {
                ///演算結果を項目に登録
                ParameterList.Add(E_ParameterType.OperationResult, oOperationResult);
            }
            else
            {
                ///演算結果を項目に登録（平均，最大，最小，標準偏差，総和）
                ParameterList.Add(E_ParameterType.OperationAverage, oOperationAverage);
                // A Statistics item holds the five statistics Average, Max, Min, Std and Sum; only a
                // Standard item holds OperationResult.
                ParameterList.Add(E_ParameterType.OperationMax, oOperationMax);
                ParameterList.Add(E_ParameterType.OperationMin, oOperationMin);
                ParameterList.Add(E_ParameterType.OperationStd, oOperationStd);
                ParameterList.Add(E_ParameterType.OperationSum, oOperationSum);
            }
        }

        /// <summary>
        /// 演算結果を設定
        /// </summary>
        /// <param name="dValue">結果値</param>
        public void SetParameter(double dValue)
        {
            // Needs the OperationResult entry, which only the Standard constructor path registers;
            // the division and modulus items use that path.
            ParameterList[E_ParameterType.OperationResult].Actual = dValue;
        }

        /// <summary>
        /// 演算結果を設定（平均、最大、最小、標準偏差、総和）
        /// </summary>
        /// <param name="oMaxMinAverage">平均、最大、最小、総和クラス</param>
        /// <param name="oCalcStandardDeviation">標準偏差のクラス</param>
        public void SetParameter(MaxMinAverage oMaxMinAverage, CalcStandardDeviation oCalcStandardDeviation)
        {
            ///平均、最大、最小、総和
            ParameterList[E_ParameterType.OperationAverage].Actual = oMaxMinAverage.Average();
            // Needs the five statistics entries from the non-Standard path; average, max, min and
            // sum come from one MaxMinAverage, and the deviation comes from StandardDeviationN of
            // the separate object.
            ParameterList[E_ParameterType.OperationMax].Actual = oMaxMinAverage.Max();
            ParameterList[E_ParameterType.OperationMin].Actual = oMaxMinAverage.Min();
            ParameterList[E_ParameterType.OperationStd].Actual = oCalcStandardDeviation.StandardDeviationN();
            ParameterList[E_ParameterType.OperationSum].Actual = oMaxMinAverage.Sum();
        }

        /// <summary>
        /// 解析項目名称と連動するラベルの名前のリソースキーを返します。
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get
            {
                return "Res_OperationElement";
            }
        }

        /// <summary>
        /// 解析項目の連動種別を返します。
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get
            {
                // With no recall type, IsElementRecall below also returns false and
                // IsFormAllSelect keeps the selection radio button unavailable, as its note
                // requires for items without a recall icon.
                return E_ElementRecallType.None;
            }
        }

        /// <summary>
        /// 解析項目名称に連動するラベルの種類を返します。
        /// </summary>
        public override E_Type LabelType
        {
            get
            {
                return E_Type.Calc;
            }
        }

        /// <summary>
        /// 解析項目に算出ポイント指定があるのかを返します。
        /// True：算出ポイント指定画面あり
        /// False：算出ポイント指定画面なし
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                // True means the item opens the calculation-point input, which fills the
                // CalcPointBuffer that Execute reads.
                return true;
            }
        }

        /// <summary>
        /// 算出ポイント機能使用時に、入力可能な算出ポイント情報の制限を返します。
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // A new InputTypeInfo is built on every read, so callers never share one instance.
                return new InputTypeInfo(true);
            }
        }

        /// <summary>
        /// 選要素連動のラジオボタンが使える型かを返します。
        /// ★ラジオボタンが使える場合、解析項目の作成でElementRecallTypeで定義したアイコンを設定する必要があります。
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再利用可能かを返します。
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算結果を出力項目に表示するかどうか。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 出力結果一覧に出力するかどうか
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 要素の再呼び出しかを返します。
        /// True：要素の再呼び出し
        /// False：通常の解析項目
        /// </summary>
        /// <param name="obj">判定を行う解析項目</param>
        /// <returns>
        /// True：要素の再呼び出し</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>
        /// 結果項目に表示するデータグラフィック出力タイプを返します。
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 算出のポイント取得
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.Generic.List<string> CalcInfo
        {
            get
            {
                // Computed from CalcPointBuffer on each read and excluded from XML serialization,
                // so the text is rebuilt rather than stored with the item.
                return CalcPointBuffer.CalcPointInfo();
            }
        }

        /// <summary>
        /// 表示条件変更が可能か取得。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// 実行結果削除のメニューを表示するかを返す。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 解析名称説明リソースキー取得
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_SelectParameter";
            }
        }

        /// <summary>
        /// 処理フォームが固定かどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 固有処理値のクリア
        /// </summary>
        public override void DataClear()
        {
        }

        /// <summary>
        /// フレーム結果に表示するかどうか
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// パラメータ表示条件の作成します。
        /// </summary>
        /// <returns>パラメータ表示条件</returns>
        public override ParameterDisplayInfo MakeGetParameterDisplayInfo()
        {
            ///パラメータ表示情報の作成
            ParameterDisplayInfo oParameterDisplayInfo = new ParameterDisplayInfo();

            ///パラメータ情報分計算する
            foreach (IResultParamData oItem in ResultParameterList)
            {
                // Records one visibility flag per result parameter, in ResultParameterList order;
                // SetParameterDisplayInfo applies the flags back by that same position.
                oParameterDisplayInfo.ParameterVisibleList.Add(oItem.Visible);
            }

            // With no result parameters the returned info has an empty visibility list.
            return oParameterDisplayInfo;
        }

        /// <summary>
        /// パラメータ表示条件の設定を行います。
        /// </summary>
        /// <param name="oParameterDisplayInfo">パラメータ表示条件</param>
        public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo)
        {
            ///パラメータ情報の取得
            List<IResultParamData> oResultParameterList = ResultParameterList;
            // The loop runs over this item's result parameters and indexes ParameterVisibleList
            // with the same counter, so the info must hold at least that many flags in the same
            // order MakeGetParameterDisplayInfo produced.
            for (int iCount = 0; iCount < oResultParameterList.Count; iCount++)
            {
                ///判定
                oResultParameterList[iCount].Visible = oParameterDisplayInfo.ParameterVisibleList[iCount];
            }
        }



        /// <summary>
        /// 算出ポイントのIndexの再セットするメソッド（ｖ３．１．０．６以上アップ対象）
        /// </summary>
        public void ReSetParamIndexUpdateVer()
        {
            ///算出ポイント情報をEachで実施
            foreach (CalcPointInputTypeResult oResult in CalcPointBuffer.CalcPointList)
            {
                ///InputParameterResult情報の取得
                InputParameterResult oInputParam = oResult as InputParameterResult;

                ///InputParameterResult情報が存在する場合
                if (null != oInputParam)
                {
                    ///エリアシンプル、円切り出し以外の場合
                    if ((E_ElementRecallType.Line != oInputParam.SelectProcess.ElementRecallType) && (E_ElementRecallType.Circle != oInputParam.SelectProcess.ElementRecallType))
                    {
                        ///指定なしのため、次の要素へ
                        continue;
                    }

                    ///ProfileLine情報判定
                    JudgeProfileLineParam(oInputParam);
                }
            }
        }

        /// <summary>
        /// Profileの情報判定
        /// </summary>
        /// <param name="oInputParam">InputParameterResult情報</param>
        private void JudgeProfileLineParam(InputParameterResult oInputParam)
        {
            ///初期処理
            int iCount = 0;
            // Stays -1 when no ValueProfileLine is found, and then the check below leaves the index
            // as it is.
            int iProfileLineIndex = -1;

            ///シンプルまたは円切り取りの結果情報
            foreach (IResultParamData oParam in oInputParam.SelectProcess.ResultParameterList)
            {
                ///ValueProfileLine情報の取得
                ValueProfileLine oProfile = oParam as ValueProfileLine;
                // Only the first ValueProfileLine counts; the loop stops there, so iCount holds
                // its position in ResultParameterList.
                if (null != oProfile)
                {
                    ///indexの取得
                    iProfileLineIndex = iCount;
                    break;
                }

                // Advanced only for entries that are not a profile line; a profile in third place
                // leaves iProfileLineIndex at 2.
                iCount++;
            }

            ///前VerでProfileが途中でない場合（ｖ３．１．０．６以上アップ対象）
            if (-1 < iProfileLineIndex && iProfileLineIndex <= oInputParam.SerializeParameterIndex)
            {
                ///indexの再セット
                oInputParam.SerializeParameterIndex += 1;
                // Stored indexes at or after the profile position shift up by one before the
                // parameter is re-resolved against ContAnaManager and the owning process; with the
                // profile at 2, stored index 3 becomes 4 and stored index 1 is left unchanged.
                oInputParam.SerializeAfterProcess(ContAnaManager, CalcPointBuffer.BaseContAnaProcess);
            }
        }
    }
}

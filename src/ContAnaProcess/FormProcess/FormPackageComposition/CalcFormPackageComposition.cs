/*
 * Joins the rectangular-coordinate points of a target form and a set of other forms into one point
 * array, stores it as the result of a form process, and then marks every joined form as hidden.
 * Init fills the composition list from the forms the execute tool reports and takes the selected
 * form as the target. IsProcessExec and IsExecute decide whether a run may start. Execute orders
 * the forms by the smaller of their two end coordinates on the pattern's axis and appends each
 * form forward or reversed so its smaller end comes first. It also moves each form's discontinuity
 * indices to their places in the joined array.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

using System.Drawing;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPackageComposition
{
    /// <summary>
    /// フォーム集約処理を表すクラス
    /// </summary>
    [SerializableAttribute]
    public class CalcFormPackageComposition : FormProcessElement
    {
        #region フィールド

        /// <summary>
        /// Shared by every instance. The Icon(Type, string) constructor loads the icon from the
        /// assembly's embedded resources under this type's namespace, so the resource name must
        /// match the embedded .ico file.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcFormPackageComposition), "CalcFormPackageComposition.ico");

        /// <summary>
        /// Working list that each Execute builds afresh: the target form plus the composition
        /// forms, in joining order. It is set back to null once the result is stored.
        /// </summary>
        private List<int> moExecuteFormList;

        /// <summary>
        /// Binary serialization skips this field. XML reaches the condition through the
        /// FormPackageCompositionCond property.
        /// </summary>
        [NonSerialized()]
        private FormPackageCompositionCond moFormPackageCompositionCond = new FormPackageCompositionCond();

        /// <summary>
        /// Backing store for TargetFormNumber. Binary serialization skips it, and its value reaches
        /// XML only through the TargetFormNumber property.
        /// </summary>
        [NonSerialized()]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <returns>フォーム集約の計算処理</returns>
        public CalcFormPackageComposition()
        {
            // 引いて表示の場合
            FormProcessDefaultCond oDefaultCond = FormProcessDefaultCond.NewDefault();
            // Starts each new instance with the saved default display conditions. SaveDefault
            // writes the same DisplayCondFrmElementCond back, so the two must stay in step.
            this.DisplayCondFrmElementCond.Copy(oDefaultCond.DisplayCondFrmElementCond);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 計算処理をグループ別けするための項目名取得
        /// </summary>
        /// <value></value>
        /// <returns>グループ別けするための項目名</returns>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.ProfileOperation; }
        }

        /// <summary>
        /// 表示条件
        /// </summary>
        /// <value>表示条件</value>
        /// <returns>表示条件</returns>
        [XmlElement(ElementName="ProjectionCond")]
        public FormPackageCompositionCond FormPackageCompositionCond
        {
            // XML stores this under the element name ProjectionCond, not the property name, so
            // saved data must use that element to map back here.
            get { return moFormPackageCompositionCond; }

            // The setter replaces the whole condition object, as XML deserialization does. Code
            // that still holds the old object keeps seeing the old pattern and list.
            set { moFormPackageCompositionCond = value; }
        }


        #endregion

        #region 子クラス通知

        /// <summary>
        /// 計算の初期化
        /// </summary>
        public override void Init()
        {
            // REDO後ここに入る

            ClearResult();
            // Builds the collection of forms currently drawn. Each entry's Value is cast to int
            // and used as a form number below.
            FormDataCollectionList oFormDataCollectionList = ContAnaProcessExecuteTool.MakeFormDataCollectionList(ContAnaManager);
            //引いているフォームが存在しているかを確認
            this.FormPackageCompositionCond.FormCompositionList.Clear();
            
            // The composition list was cleared just above and is refilled in collection order, so
            // a second Init replaces the form numbers rather than appending to them.
            for(int i = 0; i < oFormDataCollectionList.FormResKeyCollection.Count; i++)
            {
                this.FormPackageCompositionCond.FormCompositionList.Add((int)oFormDataCollectionList.FormResKeyCollection[i].Value);
            }

            //引いているフォーム番号と表示しているフォーム番号を確認
            //非表示なら表示しているフォームにする
            if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
            {
                // A selected form number of 0 leaves TargetFormNumber unchanged, for example the
                // value set by Copy or read from XML. IsProcessExec then reports false.
                TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
            }
        }

        /// <summary>
        /// 計算が実行可能な状態であるか
        /// 計算実行が可能であればtrue
        /// 計算実行が出来なければfalse
        /// </summary>
        public override bool IsProcessExec
        {
            // Both tests must pass. A selected form number of 0, or an empty composition list,
            // makes the process not runnable. TargetFormNumber itself is not tested here.
            get
            {
                // 表示しているフォームと引いているフォームをチェック
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0
                    && this.FormPackageCompositionCond.FormCompositionList.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 計算のタイプ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.FormPackageComposition; }
        }

        /// <summary>
        /// 項目名のリソースキー取得
        /// </summary>
        /// <value></value>
        /// <returns>項目名のリソースキー</returns>
        public override string ResKeyContAnaProcessName
        {
            // ElementDisplayCondTreeNode in the base class uses the same resource key to label the
            // condition tree node.
            get { return "Res_FormPackageComposition"; }
        }

        /// <summary>
        /// 画像
        /// </summary>
        /// <value></value>
        /// <returns>Imageオブジェクト</returns>
        public override System.Drawing.Icon Icon
        {
            // Returns the single static icon, so every instance hands out the same Icon object.
            get { return moIcon; }
        }

        /// <summary>
        /// 計算処理の作成
        /// </summary>
        /// <returns>計算処理</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance has only default display conditions. Copy or Init fills in its
            // composition condition and target form.
            return new CalcFormPackageComposition();
        }
        #endregion

        #region 計算点入力パネルに必要な物

        /// <summary>
        /// 計算点入力が必要であるか
        /// </summary>
        /// <value>計算点入力が必要であるか</value>
        /// <returns>計算点入力が必要であるか</returns>
        public override bool HasCalcPointInput
        {
            // Point input is reported as needed, while InputTypeInfo below asks for input type
            // None with all five flags false.
            get { return true; }
        }

        /// <summary>
        /// 計測点入力の種類
        /// </summary>
        /// <value>InputType</value>
        /// <returns>InputType</returns>
        public override Tims.ContAna.CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo (E_InputType.None, false, false, false, false, false); }
        }

        /// <summary>
        /// [全て選択]ボタン
        /// </summary>
        /// <value></value>
        /// <returns>false:[全て選択]ボタンを表示しない</returns>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再入力可能か
        /// </summary>
        /// <value>再入力可能か</value>
        /// <returns>再入力可能か</returns>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        #endregion

        #region 計算結果にかかわる部分

        /// <summary>
        /// 計算結果表示前にデータを表示予約する。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点オフセットの表示・非表示
        /// </summary>
        /// <value></value>
        /// <returns>true:表示 false:非表示</returns>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 計算後の値を変更後した変更
        /// </summary>
        /// <param name="obj">BaseContAnaProcess</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // nothing
        }

        /// <summary>
        /// 計算の連結条件
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // No other process can be linked to this one, which matches ElementRecallType None in
            // the base class.
            return false;
        }

        /// <summary>
        /// 結果データを出力タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return (E_CalcResultAreaOutputType.RectPolar); }
        }

        /// <summary>
        /// 表示中の計算条件の変更計算条件メニューの有効無効
        /// </summary>
        /// <value></value>
        /// <returns>false:グレー表示</returns>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算の削除
        /// </summary>
        /// <value></value>
        /// <returns>false:グレー表示</returns>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }


        /// <summary>
        /// 処理実行中
        /// </summary>
        public override bool IsExecute
        {
            // This getter has a side effect. It clears
            // ContAnaMenuTool.SetFormCompositoinSelectMode first and sets it again only on the
            // path that returns true, so after each read the flag equals the returned value.
            get
            {
                ContAnaMenuTool.SetFormCompositoinSelectMode = false;
                if (IsProcessExec)
                {
                    // A PatternReset pattern stops the run even when forms are ready. Every other
                    // pattern passes, including patterns other than AxisX and AxisZ, for which
                    // Execute leaves both keys at 0.
                    if (this.FormPackageCompositionCond.FormPackageCompositionPatternCond.PatternType
                        == FormPackageCompositionPatternCond.E_FormPackageCompositionPatternType.PatternReset)
                    {
                        return false;
                    }
                    ContAnaMenuTool.SetFormCompositoinSelectMode = true;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 計算の実行
        /// </summary>
        protected override void Execute()
        {
            // 表示するフォーム番号など
            moExecuteFormList = new List<int>();

            // 対象フォームを一番始めに格納する
            moExecuteFormList.Add(this.TargetFormNumber);

            // 集約したフォームは格納していく
            foreach (int iFormDataNumber in this.FormPackageCompositionCond.FormCompositionList)
            {
                // Each composition form is inserted by its smaller end coordinate, so the target,
                // added first, can end up at any position. Example with AxisX: target 1 with ends
                // 5.0 and 8.0 gives [1]. Form 3 with ends 2.0 and 4.0 goes before it, giving [3,
                // 1]. Form 2 with a key of 5.0 ties with form 1, but 2 is not less than 1, so it
                // is appended, giving [3, 1, 2].
                this.AddInsertExecuteFormList(iFormDataNumber);
            }

            // 集約したフォームのもっとも左か右にあるかの情報でページングの計算方向を決定する
            double dMasterDataKey;
            double dSlaveDataKey;
            // Collects the points of every form in list order. Its PointsLength is the running
            // total used for the size limit and for the discontinuity offsets.
            PointArray2dMaker oArrayMaker = new PointArray2dMaker();
            // Number of points appended before the current form. It is added to that form's
            // discontinuity indices.
            int iBeforeFormLastLength = 0;
            foreach (int iDataFormNumber in this.moExecuteFormList)
            {
                // Reset for each form, so a pattern other than AxisX or AxisZ gives equal keys and
                // the form is appended unreversed.
                dMasterDataKey = 0;
                dSlaveDataKey = 0;
                // The [0] and [Length() - 1] reads below assume the form has at least one point.
                IRPointArray2d oBasePointList = ContAnaManager.FormDataManager.FormPointList(E_ContAnaCoordinateMode.RectCoord, iDataFormNumber);
                switch (this.FormPackageCompositionCond.FormPackageCompositionPatternCond.PatternType)
                {
                    case FormPackageCompositionPatternCond.E_FormPackageCompositionPatternType.AxisX:
                        dMasterDataKey = oBasePointList[0].X;
                        dSlaveDataKey = oBasePointList[oBasePointList.Length() - 1].X;
                        break;
                    case FormPackageCompositionPatternCond.E_FormPackageCompositionPatternType.AxisZ:
                        dMasterDataKey = oBasePointList[0].Z;
                        dSlaveDataKey = oBasePointList[oBasePointList.Length() - 1].Z;
                        break;
                }

                // 格納するフォームの始まり、終わりの上下関係を確認
                if (dMasterDataKey <= dSlaveDataKey)
                {
                    // The first end is not after the last on the chosen axis, so the points are
                    // appended in stored order.
                    oArrayMaker.Add(oBasePointList);
                }
                else
                {
                    // Otherwise the points are appended from the last index down to index 0, so
                    // the joined array runs from this form's smaller end to its larger end.
                    oArrayMaker.Add(oBasePointList, oBasePointList.Length() - 1, 0);
                }

                // プロファイル長オーバーするなら終了とする
                if (oArrayMaker.PointsLength > 450000)
                {
                    // Checked after each form, so the run stops as soon as the joined array holds
                    // more than 450000 points, before the joined points reach the result.
                    throw new TimsErrorException("E0118600");
                }


                // 不連続点情報格納データの格納準備
                try
                {
                    // Moves each discontinuity index of this form to its position in the joined
                    // array and records it together with the current total PointsLength.
                    List<int> oDiscontinuityList = ContAnaManager.ConnectDataDiscontinuityPoint(iDataFormNumber).DiscontinuityList;
                    foreach (int iDiscontinuityIndex in oDiscontinuityList)
                    {
                        int iTargetDiscontinuityIndex = 0;
                        
                        // 現在の座標配列格納数と加算分を合わせる
                        if (dMasterDataKey <= dSlaveDataKey)
                        {
                            // Forward case: the index shifts by the number of points already
                            // appended. Example: with 100 points before, index 10 becomes 110.
                            iTargetDiscontinuityIndex = iBeforeFormLastLength + iDiscontinuityIndex;
                        }
                        else
                        {
                            // Reversed case: the position is counted back from this form's far
                            // end. Example: with 100 points before, a 50-point form and index 10
                            // give 100 + 50 - 10 = 140.
                            iTargetDiscontinuityIndex = iBeforeFormLastLength + oBasePointList.Length() - iDiscontinuityIndex;
                        }

                        // 座標配列の該当位置の格納
                        this.ResultFormDataContAna.DiscontinuityPointData.AddDicontinuityPoint(iTargetDiscontinuityIndex, oArrayMaker.PointsLength);
                    }
                }
                catch (TimsErrorException ex)
                {
                    // 計算に失敗('ContAnaProxyからスルーしてきたエラーの格納)
                    ex.ShowMessage();
                    // The message is shown here, and the same exception is rethrown so the caller
                    // still sees the failure. Only TimsErrorException is caught.
                    throw;
                }
                // Advanced after the discontinuities are mapped, so the next form's offsets start
                // where this form ends.
                iBeforeFormLastLength = oArrayMaker.PointsLength;
            }

            // 計算結果を出力
            {
                PointArray2d oPointList = oArrayMaker.PointsArray();
                // A joined array that fails FormDataContAna.CheckEffectivePointList throws before
                // it can replace the result's measured points.
                if (!FormDataContAna.CheckEffectivePointList(oPointList))
                {
                    throw new TimsErrorException("E0118601");
                }

                // Only the measured point data of the result is set here.
                // ResultFormDataContAna.PointList is not assigned by this method.
                this.ResultFormDataContAna.MeasureData.Point2d = oPointList;

                // 集約したフォームは裏返す
                this.HideFormNumberList.Clear();
                // Every form in the working list, the target included, goes into
                // HideFormNumberList. The Clear above makes this replace any list left by an
                // earlier run.
                foreach (int iFormDataNumber in this.moExecuteFormList)
                {
                    this.HideFormNumberList.Add(iFormDataNumber);
                }

                // Released so the list is not kept between runs. The next Execute builds a new
                // one.
                this.moExecuteFormList = null;
            }
        }

        /// <summary>
        /// 削除計算で使用する計算条件の表示する計算結果
        /// </summary>
        internal override List<int> DispFormNumberList_DeleteProcess
        {
            // Lists the target first and then the composition forms in their stored order, not in
            // the joining order that Execute uses.
            get 
            {
                List<int> oDispFormList = new List<int>();
                oDispFormList.Add(TargetFormNumber);

                // 集約したフォーム
                foreach (int iFormDataNumber in this.FormPackageCompositionCond.FormCompositionList)
                {
                    oDispFormList.Add(iFormDataNumber);
                }

                return oDispFormList;
            }
        }
        #endregion

        #region 計算の説明
        public override string ExplanationResKey{ get { return "Res_SelectCompositionPattern"; } }
        #endregion

        #region その他

        /// <summary>
        /// データのチェック
        /// </summary>
        public override void CheckData()
        {
            //パラメータの変更が禁止されているかいないか
            base.CheckData();
            // Runs after the base checks. The condition checks only its pattern, not its form
            // list.
            this.FormPackageCompositionCond.CheckData();
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <param name="oBaseContAnaProcess">複製元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // 処理条件
            CalcFormPackageComposition oFormPackageComposition = (CalcFormPackageComposition)oBaseContAnaProcess;
            // The cast above throws InvalidCastException if the source is another process type.
            // The condition's Copy copies into the existing pattern object and gives this instance
            // its own list of form numbers.
            this.FormPackageCompositionCond.Copy(oFormPackageComposition.FormPackageCompositionCond);

            // フォーム     
            this.TargetFormNumber = oFormPackageComposition.TargetFormNumber;
        }

        /// <summary>
        /// デフォルトのデータを保存する。
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // 表示設定条件
            FormProcessDefaultCond oProcessDefault = FormProcessDefaultCond.NewDefault();
            // Stores this instance's display conditions as the new default, which the constructor
            // copies from.
            oProcessDefault.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oProcessDefault.SaveDefault();
        }

        /// <summary>
        /// 再計算条件にチェックがあるか
        /// </summary>
        /// <param name="obj">比較要素</param>
        /// <returns>false:チェックなし</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            //同じクラスなので必ずキャストできる
            if (base.RecalcCondCheck(obj))
            {
                // A change found by the base comparison is enough to require recalculation.
                return true;
            }

            // The cast throws InvalidCastException if obj is another process type.
            CalcFormPackageComposition oCalcFormPackageComposition = (CalcFormPackageComposition)obj;

            //固有項目を比較する
            if (this.FormPackageCompositionCond.RecalcCondCheck(oCalcFormPackageComposition.FormPackageCompositionCond))
            {
                // The condition compares only the pattern type, so a different set of composition
                // forms alone does not count as a change here.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表示中の計算条件に追加される条件表示パネルを創る
        /// </summary>
        /// <value></value>
        /// <returns>計算条件の確認パネル</returns>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new panel is built on every read, initialised from the current condition
                // object.
                CtlFormPackageCompositionCondview oCtlFormPackageCompositionCondview = new CtlFormPackageCompositionCondview();
                oCtlFormPackageCompositionCondview.InitData(FormPackageCompositionCond);
                return oCtlFormPackageCompositionCondview;
            }
        }

        public override string InfoLogId { get { return "I0119600"; } }
        #endregion

        #region 集約専用

        /// <summary>
        /// 計測点入力後にフォームの選択ができるかどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 対象フォーム
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            get { return moCheckTargetFormNumber; }
        }

        /// <summary>
        /// 対象フォーム
        /// </summary>
        [XmlElement(ElementName="TargetFormNumber")]
        public int TargetFormNumber
        {
            // The value lives in moCheckTargetFormNumber, so reads and writes go through
            // CheckInt.Data. Saved XML must use the TargetFormNumber element to map back here.
            get { return this.moCheckTargetFormNumber.Data; }
            set { this.moCheckTargetFormNumber.Data = value; }
        }
        #endregion

        /// <summary>
        /// The base DependenceCheck tests RectList[FormNumber], so removing the target form makes
        /// this process dependent.
        /// </summary>
        public override int FormNumber { get { return this.TargetFormNumber; } }

        #region CalcParameterElementより

        /// <summary>
        /// プロセス固有の表示中の計算条件のツリー
        /// </summary>
        /// <param name="uRootNode"></param>
        protected override void RecalcCondTreeNode(System.Windows.Forms.TreeNode uRootNode)
        {
        }

        #endregion

        /// <summary>
        /// 手動入力が可能か
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// HelpMapIDを取得する
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607120900; }
        }



        /// <summary>
        /// 依存関係チェック
        /// プロセスを引いたときに実行できなくなる場合は true
        /// </summary>
        /// <param name="oProcessList">プロセス一覧</param>
        /// <param name="oRemoveFormInfo">引いていくフォーム</param>
        /// <param name="oRemoveCoordinateInfo">引いていく座標</param>
        /// <returns></returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData.RemoveFormInfo oRemoveFormInfo, Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // The base result comes first, and it already includes the target-form check in
            // FormProcessElement. The composition forms are checked only when the base found no
            // dependence.
            bool blDepe = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            // 集約したフォームを依存関係としてチェックする
            if(!blDepe )
            {
                foreach (int iFormDataNumber in this.FormPackageCompositionCond.FormCompositionList)
                {
                    // When any composition form is being removed, this process is queued for
                    // removal and its added form is marked too. The loop keeps going, so this
                    // process is added once for each removed composition form.
                    if (oRemoveFormInfo.RectList[iFormDataNumber])
                    {
                        oProcessList.Add(this);
                        oRemoveFormInfo.RectList[this.AddFormNumber] = true;
                        blDepe = true;
                    }
                }
            }
            return blDepe;
        }

        /// <summary>
        /// 集約するフォームを種類別で格納する
        /// </summary>
        /// <param name="iFormDataNumber">挿入するフォーム番号</param>
        private void AddInsertExecuteFormList(int iFormDataNumber)
        {
            // 格納数が0なら後はもう格納するだけで良い
            if (moExecuteFormList.Count <= 0)
            {
                // An empty list takes the form without reading any points.
                moExecuteFormList.Add(iFormDataNumber);
                return;
            }

            // 計算する軸ごとの座標配列の格納
            IRPointArray2d oInsertForm = ContAnaManager.FormDataManager.FormPointList(E_ContAnaCoordinateMode.RectCoord, iFormDataNumber);
            // Sort key of the form being placed: the smaller of its two end coordinates on the
            // pattern's axis.
            double dInsertFormMin = this.GetFormDataMin(oInsertForm);

            // 格納フォームの求め方を開始して格納するリストへ追加するかどうか
            for(int i = 0; i < this.moExecuteFormList.Count; i++)
            {
                // The points of each listed form are fetched again for every comparison. Nothing
                // is cached between calls.
                IRPointArray2d oCheckRectForm = ContAnaManager.FormDataManager.FormPointList(E_ContAnaCoordinateMode.RectCoord, this.moExecuteFormList[i]);
                double dCheckMin = this.GetFormDataMin(oCheckRectForm);
                // Order and ties follow JudgeConstant.IsLessThan and IsEqual rather than the plain
                // < and == operators.
                if (JudgeConstant.IsLessThan(dInsertFormMin, dCheckMin))
                {
                    // Inserted before the first listed form with a larger key, which keeps the
                    // list in ascending key order.
                    this.moExecuteFormList.Insert(i, iFormDataNumber);
                    return;
                }
                else if (JudgeConstant.IsEqual(dInsertFormMin, dCheckMin))
                {
                    // 比較フォームを始まり同じならフォーム番号が小さい順で挿入
                    if (iFormDataNumber < this.moExecuteFormList[i])
                    {
                        // On equal keys the smaller form number goes first. A larger number keeps
                        // scanning and lands after the tied forms it exceeds.
                        this.moExecuteFormList.Insert(i, iFormDataNumber);
                        return;
                    }
                }
            }

            // ここまで来たなら最後に追加するものと考えて良い
            this.moExecuteFormList.Add(iFormDataNumber);
            return;
        }

        /// <summary>
        /// フォームの左か右かを調べて左なら左、右なら右を返す
        /// </summary>
        /// <param name="oForm">座標配列</param>
        /// <returns>左又は右の座標</returns>
        private double GetFormDataMin(IRPointArray2d oForm)
        {
            // Both keys stay 0 for patterns other than AxisX and AxisZ. Every form's key is then
            // 0, so form numbers alone decide the order.
            double dMehod_MasterDataKey = 0;
            double dMehod_SlaveDataKey = 0;

            // Only the first and last points are read. The result is the smaller end coordinate,
            // not the minimum over all of the form's points.
            switch (this.FormPackageCompositionCond.FormPackageCompositionPatternCond.PatternType)
            {
                case FormPackageCompositionPatternCond.E_FormPackageCompositionPatternType.AxisX:
                    dMehod_MasterDataKey = oForm[0].X;
                    dMehod_SlaveDataKey = oForm[oForm.Length() - 1].X;
                    break;
                case FormPackageCompositionPatternCond.E_FormPackageCompositionPatternType.AxisZ:
                    dMehod_MasterDataKey = oForm[0].Z;
                    dMehod_SlaveDataKey = oForm[oForm.Length() - 1].Z;
                    break;
            }

            double dMinimumData;
            // フォームの左右端を確認してそこから小さい方を
            if (dMehod_MasterDataKey <= dMehod_SlaveDataKey)
            {
                // Example with AxisX: ends 8.0 and 3.0 give 3.0. Ends 2.0 and 2.0 give 2.0 through
                // the <= branch.
                dMinimumData = dMehod_MasterDataKey;
            }
            else
            {
                dMinimumData = dMehod_SlaveDataKey;
            }

            return dMinimumData;
        }
    }
}

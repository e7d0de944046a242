/*
 * Provides the shared behavior of form collation analysis conditions. Subclasses build on it and
 * say which display conditions they support. The constructor fills the recalculation, display and
 * error band conditions from FormCollationDefaultCond.NewDefault(). SaveDefault puts the current
 * values into a fresh FormCollationDefaultCond and saves that. The target form number is held in a
 * CheckInt and also serves as FormNumber. A deletion dependency check uses that number to decide
 * whether removing a form or collation data pulls this element in. DependenceCheck runs the base
 * rules, then its own form rule, then the overridable DependenceOriginCheck hook, and last marks
 * the removal info as touching collation.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw
{
    /// <summary>
    /// フォーム照合のベースクラス
    /// </summary>
    [System.Serializable]
    public abstract class FormCollationElement : CalcParameterElement
    {
        #region プロパティ
        /// <summary>得意な表示条件</summary>
        protected abstract DisplayCondArray ElementDisplayEnabled { get; }

        /// <summary>解析条件出力グループ名</summary>
        public override string ReskeyContAnaGroupName
        {
            get
            {
                return "Res_FormEvaluation";
            }
        }

        /// <summary>解析条件編集管理タイプ</summary>
        public override E_ElementRecallType ElementRecallType
        {
            get
            {
                return E_ElementRecallType.None;
            }
        }

        /// <summary>照合結果表示一時情報</summary>
        public FormCollationInfo ResultFormCollationInfo
        {
            get
            {
                return moResultFormCollationInfo;
            }
        }

        /// <summary>対象フォーム番号条件のチェック値</summary>
        public CheckInt CheckTargetFormNumber
        {
            get
            {
                return moCheckTargetFormNumber;
            }
        }

        /// <summary>対象フォーム条件表示番号</summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            get
            {
                // The CheckInt field is readonly and built once, so every read and write of
                // TargetFormNumber goes through the same checked value. XML stores it under the
                // element name TargetFormNumber.
                return moCheckTargetFormNumber.Data;
            }
            set
            {
                moCheckTargetFormNumber.Data = value;
            }
        }

        /// <summary>
        /// 選択しているフォーム表示番号
        /// </summary>
        public override int FormNumber
        {
            get
            {
                // FormNumber always equals TargetFormNumber here, so the dependency check and
                // subclasses read the same value the user selected.
                return TargetFormNumber;
            }
        }
        #endregion 

        #region メソッド
        /// <summary>
        /// 編集条件を表示
        /// </summary>
        /// <param name="oList">メインメニュー全体のツリー</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // The display condition node is built first. RecalcCondTreeNode then attaches the
            // recalculation condition to it, which IsRecalcCondVisible allows. Only the finished
            // node is added to the menu tree.
            CondTreeNode tNewNode = ElementDisplayCondTreeNode();
            RecalcCondTreeNode(tNewNode);
            oList.Add(tNewNode);
        }

        /// <summary>
        /// 表示条件の付加条件のﾒﾆｭｰ表示設定
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 表示条件を表示
        /// </summary>
        /// <returns>表示条件ツリーノード</returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // The display setting is applied before the node is built. The panel itself is made
            // later, when the CreateCondPanel delegate runs. Because the delegate captures this,
            // it reads CheckLabel, DisplayCondArray and ErrorBandCond as they are at that moment.
            ElementDisplayCondDisplaySetting();

            return new CondAsyncTreeNode()
            {
                MakePanel = new CreateCondPanel(delegate
                {
                    CtlElementDisplayCond tControl = new CtlElementDisplayCond();
                    tControl.InitData(CheckLabel, this.DisplayCondArray, ErrorBandCond);
                    // After InitData has loaded the current values, this call restricts the
                    // control to the display conditions the subclass reports as supported.
                    tControl.DisplayCondEnabledSettings(ElementDisplayEnabled);
                    return tControl;
                }),
                ResKey = ResKeyContAnaProcessName
            };
        }

        /// <summary>
        /// 再計算条件をツリーノードに追加するか
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>照合結果表示一時情報</summary>
        [NonSerialized]
        private FormCollationInfo moResultFormCollationInfo = new FormCollationInfo();

        /// <summary>対象フォーム番号条件のチェック値</summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 0, 10, "");
        #endregion

        #region コンストラクタ
        /// <summary>
        /// フォーム照合クラスのコンストラクタ
        /// </summary>
        protected FormCollationElement()
        {
            // Each of the four condition objects takes its values from the default set through
            // Copy. Copy fills the receiver from the argument, and SaveDefault relies on the same
            // direction.
            FormCollationDefaultCond oDefaultCond = FormCollationDefaultCond.NewDefault();

            this.RecalcCond.Copy(oDefaultCond.RecalcCond);
            this.DisplayCondFrmElementCond.Copy(oDefaultCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oDefaultCond.DisplayCondArray);
            this.ErrorBandCond.Copy(oDefaultCond.ErrorBandCond);
        }
        #endregion コンストラクタ

        #region 解析条件の規定出力
        /// <summary>
        /// 解析条件の規定出力
        /// </summary>
        public override void SaveDefault()
        {
            // Base defaults are saved first. The collation conditions then go into a fresh default
            // object, which is saved at the end.
            base.SaveDefault();
            FormCollationDefaultCond oDefaultCond = FormCollationDefaultCond.NewDefault();

            oDefaultCond.RecalcCond.Copy(this.RecalcCond);
            oDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            // When the subclass supports calc point display, the whole display array is taken
            // over. Otherwise the default's calc point flag survives the copy. Example: the
            // default has the flag on and this element has it off, and the saved default still has
            // it on. So an element that cannot show calc points leaves that setting alone.
            if (ElementDisplayEnabled.CalcPoint.DisplayFlag)
            {   // 得意
                oDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            }
            else
            {   // 不得意なﾃﾞｨｽﾌﾟﾚｲ条件の保存
                bool tCalcPoint = oDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag;//保存前退避
                oDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
                oDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag = tCalcPoint;//保存前に戻す
            }
            oDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);

            oDefaultCond.SaveDefault();
        }
        #endregion 規定出力

        #region 各種チェック
        /// <summary>
        /// 各種チェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // The base conditions are checked first, then the temporary collation result info.
            ResultFormCollationInfo.CheckData();
        }
        #endregion 各種チェック

        #region この解析条件を解析映像デバイスにコピーする
        /// <summary>
        /// この解析条件を解析映像デバイスにコピーする
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー先</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The hard cast throws InvalidCastException when the argument is not a
            // FormCollationElement. It runs after base.Copy has already processed the argument.
            FormCollationElement tCalcElement = (FormCollationElement)oBaseContAnaProcess;
            ResultFormCollationInfo.Copy(tCalcElement.ResultFormCollationInfo);
            // The target form number is read from the argument into this element through the
            // CheckInt setter.
            TargetFormNumber = tCalcElement.TargetFormNumber;
        }
        #endregion この解析条件を解析映像デバイスにコピーする

        #region 解析結果編集ステータス情報
        /// <summary>
        /// 解析結果を描画出来る（表示対象）
        /// </summary>
        /// <returns>true:解析結果を描画出来る</returns>
        public override bool IsAddCalcResult
        {
            get
            {
                return true;
            }
        }

        /// <summary>外部管理入力解除ﾌﾗｸﾞ</summary>
        public override bool IsUndo { get { return false; } }

        #region 参照型の保存
        /// <summary>
        /// 参照型を保存するUNDOコマンドを作成する
        /// </summary>
        /// <param name="oFrameContAna">親ドキュメント</param>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // The undo command receives this element itself, together with the owning frame.
            return new CommandFormCollation(oFrameContAna, this);
        }
        #endregion 参照型の保存
        #endregion 解析結果編集ステータス情報

        #region 解析結果表示エリア出力設定
        /// <summary>
        /// 解析結果の出力設定を行う。
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion 解析結果表示エリア出力設定

        #region この解析条件編集項目メニューの変更再描画可否
        /// <summary>
        /// この解析条件編集項目メニューの変更再描画の可否
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        #endregion この解析条件編集項目メニューの変更再描画可否

        #region 解析データ（スケーリングを除く）削除可否
        /// <summary>
        /// 解析データ（スケーリングを除く）削除可否
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion 解析データ（スケーリングを除く）削除可否

        #region 前処理
        /// <summary>
        /// 前処理
        /// </summary>
        public override void PreCalc()
        { }
        #endregion 前処理

        #region 再描画確認
        /// <summary>
        /// 再描画可能か確認する
        /// </summary>
        /// <param name="obj">再描画する解析条件データ</param>
        /// <returns>true:再描画可能 false:再描画不能</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Collation elements return false for every argument, so they are never redrawn by
            // this path.
            return false;
        }
        #endregion 再描画確認

        #region 解析データを削除
        /// <summary>
        /// 照合の解析データを削除する
        /// </summary>
        public override void DataClear()
        {
            // This clears the collation data held by the manager's form data manager, not fields
            // of this element.
            ContAnaManager.FormDataManager.ClearCollationData();
        }
        #endregion 解析データを削除

        #region 依存関係チェック(解析条件アナログ・ﾃﾞｨｼﾞﾀﾙ)
        /// <summary>
        /// 解析条件アナログ・ﾃﾞｨｼﾞﾀﾙを除く依存関係ﾁｪｯｸ
        /// </summary>
        /// <remarks>
        /// サブクラス内でそれぞれの依存関係を追加する
        /// 実際の削除処理は新データ作成時に行う
        /// </remarks>
        /// <param name="oProcessList">削除対象ﾌﾟﾛｾｽ番号ﾘｽﾄ</param>
        /// <param name="oRemoveFormInfo">除外するフォーム挿入に関する情報</param>
        /// <param name="oRemoveCoordinateInfo">座標値削除に関する情報</param>
        /// <returns>true:他のﾌﾟﾛｾｽと依存関係があり削除に適さない</returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // Base dependencies come first. The later checks run only while nothing has flagged
            // the element yet, so the first rule that matches decides the result.
            bool tReset = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            if (tReset == false)
            {
                // Three cases pull this element in: removing form 0, removing this element's own
                // form, or a collation removal already flagged. With FormNumber 0 the first two
                // tests read the same entry.
                if (oRemoveFormInfo.RectList[0] || oRemoveFormInfo.RectList[FormNumber] || oRemoveFormInfo.Collation)
                {
                    oProcessList.Add(this);
                    tReset = true;
                }
            }

            if (tReset == false)
            {// 下に別依存関係があるかどうか
                // This calls the subclass hook for further dependencies. It always receives false
                // here, because it is reached only when nothing above matched.
                tReset = this.DependenceOriginCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo, tReset);
            }

            // Contains is tested rather than tReset because the base check may also have added
            // this element. Setting Collation on the shared removal info makes the Collation test
            // above true for collation elements checked afterwards with the same info. Removing
            // one collation element therefore carries the others along.
            if (oProcessList.Contains(this))
            {
                oRemoveFormInfo.Collation = true;
            }

            return tReset;
        }

        /// <summary>
        /// 別の依存関係（下に依存する要素用）チェック
        /// </summary>
        /// <param name="oProcessList">削除対象ﾌﾟﾛｾｽ番号ﾘｽﾄ</param>
        /// <returns>true:他のﾌﾟﾛｾｽと依存関係があり削除に適さない</returns>
        public virtual bool DependenceOriginCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo, bool tRet)
        {
            // The default hook adds no dependency and returns the incoming value unchanged.
            return tRet;
        }
        #endregion 依存関係チェック(解析条件アナログ・ﾃﾞｨｼﾞﾀﾙ)

        #region フレームの解析結果を表示
        /// <summary>
        /// フレームの解析結果を表示することが出来るを出力
        /// </summary>
        /// <returns>表示の可否</returns>
        public override bool IsFrameResultVisible
        {
            get
            {
                return false;
            }
        }
        #endregion フレームの解析結果を表示

        #region 各種オプション存在チェック
        /// <summary>
        /// 各種オプション存在チェック
        /// </summary>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            // When OptionManager reports the contour option unavailable, it is recorded as missing
            // in oDocumentOption. Nothing is added when the option is present.
            if (OptionManager.IsContour(E_Option_ContAna.Option_Cont) == false)
            {
                oDocumentOption.Add(E_Option_ContAna.Option_Cont);
            }
        }
        #endregion 各種オプション存在チェック

        #region この解析条件１つが完了してから行う内容
        /// <summary>
        /// After base processing, the coordinate info at index 0 of this element's
        /// FormCoordinateInfo is copied into the manager's CollationCoordinateInfo, so that index
        /// must exist.
        /// </summary>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            base.SerializeAfterProcess(oContAnaManager);
            this.ContAnaManager.CollationCoordinateInfo.Copy(this.FormCoordinateInfo.CoordinateInfoList[0]);
        }
        #endregion
    }
}

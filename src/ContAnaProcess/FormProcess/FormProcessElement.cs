/*
 * Abstract base for form processes whose result becomes an added rectangular form. It holds the
 * result data, the number of the added form and the forms to hide after a run. Subclasses supply
 * Execute, which PreCalc calls, and the form list shown for deletion. This class provides undo
 * commands, preview drawing, the condition tree, the form-count test before running, clearing of
 * the added form, and removal dependences. Copy carries over the hide list and the added form
 * number, and makes both instances share one result data object.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using Brasanor.Selrazo.Calc2d.Element;

using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess
{
    /// <summary>
    /// フォーム計算処理を表す抽象クラス
    /// </summary>
    [SerializableAttribute]
    public abstract class FormProcessElement : CalcParameterElement
    {
        #region フィールド

        /// <summary>
        /// 隠面にするフォームリスト 
        /// </summary>
        private List<int> miHideFormNumberList = new List<int>();

        /// <summary>
        /// 結果のフォームデータ(表示用)
        /// </summary>
        [Using]
        private FormDataContAna moResultFormDataContAna;

        /// <summary>
        /// 追加する番号 
        /// </summary>
        [NonSerialized()]
        private readonly CheckInt moCheckAddFormNumber = new CheckInt(0, 0, 10);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected FormProcessElement()
        {
            // UNDO/REDO対応
            // 結果表示データはundo/redoでも結果を更新しないため、ポインタで保持しない
            moResultFormDataContAna = new ProcessDataNoPool(this);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 隠面にするフォームリストの取得
        /// </summary>
        [XmlIgnore()]
        public List<int> HideFormNumberList
        {
            // Returns the live list, which callers fill and clear directly. XmlIgnore keeps it out
            // of XML, while the field itself is still binary-serialized.
            get { return this.miHideFormNumberList; }
        }

        /// <summary>
        /// 結果のフォームデータ(表示用)の取得
        /// </summary>
        public FormDataContAna ResultFormDataContAna
        {
            // Returns the stored object itself. After Copy it is the same object as the source's,
            // so writes through either instance affect both.
            get
            {
                // UNDO/REDO対応
                // 結果表示データはundo/redoでも結果を更新しないため、ポインタで保持しない
                return moResultFormDataContAna;
            }
        }

        /// <summary>
        /// 追加する番号
        /// </summary>
        [XmlElement(ElementName="AddFormNumber")]
        public int AddFormNumber
        {
            // Backed by moCheckAddFormNumber, which binary serialization skips. XML carries the
            // value in the AddFormNumber element.
            get { return this.moCheckAddFormNumber.Data; }
            set { this.moCheckAddFormNumber.Data = value; }
        }

        /// <summary>
        /// 削除計算で使用する計算条件の表示する計算結果
        /// </summary>
        internal abstract List<int> DispFormNumberList_DeleteProcess
        {
            get;
        }

        #endregion

        #region プロパティのオーバーライド

        /// <summary>
        /// 計算条件の取得
        /// </summary>
        /// <value></value>
        /// <returns>計算条件</returns>
        public override string ReskeyContAnaGroupName 
        {
            get { return "Res_ProfileOperation"; }      // プロファイル操作
        }


        /// <summary>
        /// 下位は不許可、上位専用
        /// null なら指定不可
        /// </summary>
        /// <value></value>
        /// <returns>E_ElementRecallType</returns>
        public override E_ElementRecallType ElementRecallType
        {
            // None means no process can be linked to a form process. The composition subclass's
            // IsElementRecall, which returns false, agrees with this.
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 表示中の計算条件 再計算表示フラグ
        /// </summary>
        /// <value></value>
        /// <returns>再計算条件表示フラグ</returns>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 表示中の計算条件 表示条件ボタン表示フラグ
        /// </summary>
        /// <value></value>
        /// <returns>表示条件ボタン表示フラグ</returns>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果を追加するか
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// UNDO可能か
        /// </summary>
        public override bool IsUndo
        {
            get { return true; }
        }

        /// <summary>
        /// 詳細表示があるか
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細表示のON/OFF
        /// </summary>
        public override bool DetailOnOff
        {
            get { return true; }
        }

        /// <summary>
        /// 計算結果をフレームに表示するか
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get { return false; }
        }

        #endregion

        #region メソッドのオーバーライド

        /// <summary>
        /// 表示中の計算条件のツリー作成
        /// </summary>
        /// <param name="oList">表示中の計算条件のツリー格納コレクション</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            //共通設定条件
            CondTreeNode oNode = ElementDisplayCondTreeNode();

            // Process-specific children are added first and recalculation children after, both
            // under the common display node. That node is then placed in oList.
            this.CalcCondTreeNode(oNode);

            //再計算条件
            RecalcCondTreeNode(oNode);

            // 共通設定 ～ 内部で生成されたノードを追加
            oList.Add(oNode);
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="oResultDrawControl">結果描画コントロール</param>
        /// <param name="eLayer">レイヤー</param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // Always draws onto the Selection layer, whatever eLayer is passed, as a solid
            // 2.0-wide curve of the result's PointList in the common preview colour.
            oResultDrawControl.DrawCurve(E_TargetLayer.Selection, ResultFormDataContAna.PointList, DashStyle.Solid, 2.0F, ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor);
        }

        /// <summary>
        /// 事前計算
        /// </summary>
        public override void PreCalc()
        {
            // The pre-calculation is the full subclass Execute, so any exception it throws reaches
            // the caller of PreCalc.
            Execute();
        }

        /// <summary>
        /// 再計算条件にチェックがあるか
        /// </summary>
        /// <param name="obj">比較要素</param>
        /// <returns>false:チェックなし</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            return base.RecalcCondCheck(obj);
        }

        /// <summary>
        /// 表示中の計算条件のツリーの表示条件 表示設定の一部
        /// </summary>
        /// <value></value>
        /// <returns>表示条件 表示設定フラグ</returns>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        /// <summary>
        /// UNDOコマンドの作成
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <returns>UNDOコマンド</returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // The undo command receives this process itself, not a copy.
            return new CommandFormProcess(oFrameContAna, this);
        }

        /// <summary>
        /// 計算実行前のメッセージ出力
        /// </summary>
        /// <returns>false:実行しない</returns>
        public override bool ExecuteMessageOutput()
        {
            int iRectFormCount = 0;
            List<FormDataInfo> oFormDataInfoList = ContAnaManager.FormDataManager.FormDataInfoList;
            // Starts at index 1, so entry 0 is never counted.
            for (int i = 1; i < oFormDataInfoList.Count; i++)
            {
                if (oFormDataInfoList[i].IsRectFormData)
                {
                    iRectFormCount++;
                }
            }

            // フォーム数が上限に達している場合は実行しない
            if (iRectFormCount == 10)
            {
                // A count of exactly 10 rectangular forms blocks the run. For example, entries 1
                // to 10 all rectangular give a count of 10, and the method returns false after
                // showing the information dialog.
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0122200");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 追加したフォームのデータをクリアする
        /// </summary>
        public override void DataClear()
        {
            // The added form's data is looked up by AddFormNumber and cast to FormDataContAna. The
            // cast throws if ConnectData returns another type.
            FormDataContAna oFormDataContAna = (FormDataContAna)ContAnaManager.ConnectData(AddFormNumber);
            oFormDataContAna.MeasureData.Point2d = null;
            oFormDataContAna.PointList = null;
            oFormDataContAna.DiscontinuityPointData.Clear();
            // Called after the three clears, so the recalculation sees the emptied form.
            ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
        }

        /// <summary>
        /// 依存関係チェック
        /// プロセスを引いたときに実行できなくなる場合は true
        /// </summary>
        /// <param name="oProcessList">プロセス一覧</param>
        /// <param name="oRemoveFormInfo">引いていくフォーム</param>
        /// <param name="oRemoveCoordinateInfo">引いていく座標</param>
        /// <returns></returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            bool blDepe = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            // 対象フォームを引く場合は依存する
            if (!blDepe && oRemoveFormInfo.RectList[FormNumber])
            {
                // Dependence on the target form is tested only when the base check found none, so
                // this step does not add the process a second time.
                oProcessList.Add(this);
                blDepe = true;
            }

            // 引かれるプロセスなら追加したフォームも引く
            if (oProcessList.Contains(this))
            {
                // Runs whether this process was added here, by the base check, or by a caller. Any
                // form process whose FormNumber equals this added form then sees that form as
                // removed in its own check.
                oRemoveFormInfo.RectList[AddFormNumber] = true;
            }
            return blDepe;
        }

        #endregion

        #region 自身の汎用メソッド


        /// <summary>
        /// 表示中の計算条件のツリーの表示条件 表示設定の一部
        /// </summary>
        /// <returns>表示条件 表示設定ツリー</returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // Runs on every tree build, before the node is created. The panel itself is built only
            // when MakePanel is invoked.
            this.ElementDisplayCondDisplaySetting();

            return new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    CtlElementDisplayCond ctlOneElementCond
                        = new CtlElementDisplayCond();
                    // CheckLabel, DisplayCondArray and ErrorBandCond are read when the panel is
                    // built, not when the node was created.
                    ctlOneElementCond.InitData(CheckLabel, DisplayCondArray, ErrorBandCond);

                    return ctlOneElementCond;
                },
                ResKey = this.ResKeyContAnaProcessName
            };
        }

        // 必要なら各プロセスクラスで本メソッドをオーバーライド
        /// <summary>
        /// 表示中の計算条件のツリーの表示条件 表示設定の一部
        /// </summary>
        /// <param name="uRootNode">ツリーのルートノード</param>
        protected virtual void CalcCondTreeNode(CondTreeNode uRootNode)
        {
        }


        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <param name="oBaseContAnaProcess">複製元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException if the source is not a FormProcessElement.
            FormProcessElement oFormProcessHight = (FormProcessElement)oBaseContAnaProcess;

            //隠面計算で表示を拒否するフォームリストを保持
            HideFormNumberList.Clear();
            // The hide list is copied element by element, so each instance keeps its own list
            // object.
            foreach (int iFormNumber in oFormProcessHight.HideFormNumberList)
            {
                HideFormNumberList.Add(iFormNumber);
            }

            AddFormNumber = oFormProcessHight.AddFormNumber;

            // UNDO/REDO対応
            // 結果表示データはundo/redoでも結果を更新しないため、ポインタで保持しない
            moResultFormDataContAna = oFormProcessHight.ResultFormDataContAna;
        }

        /// <summary>
        /// デフォルトのデータを保存する。
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
        }

        /// <summary>
        /// 結果データのクリア
        /// </summary>
        protected void ClearResult()
        {
            // Empties the shared result's measured points, point list and discontinuity data. The
            // composition subclass's Init calls this before rebuilding its form list.
            ResultFormDataContAna.MeasureData.Point2d = null;
            ResultFormDataContAna.PointList = null;
            ResultFormDataContAna.DiscontinuityPointData.Clear();
        }

        #endregion
    }
}

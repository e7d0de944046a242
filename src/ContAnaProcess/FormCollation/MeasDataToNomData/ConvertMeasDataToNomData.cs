/*
 * Converts the measured profile data of the selected form into a new nominal form over ranges the
 * user picks. Points clicked in the point-input step arrive through AddCalcPoint and are held in
 * CalcPointBuffer. PreCalc rebuilds moInputPoints from that buffer as sorted start/end pairs and
 * rejects ranges that have no width or that touch or overlap. Execute passes those pairs, the
 * conversion condition and the form's coordinate info to CalcConvertMeasureToNominal, then adds
 * the result to the active frame's document and brings that frame up. Execute depends on PreCalc
 * having run first, because only PreCalc fills moInputPoints.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using C1.Win.C1Command;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.Document;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Control.FrameSelection;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData
{
    /// <summary>
    /// 計測データの公称化変換要素クラス
    /// </summary>
    [Serializable]
    public class ConvertMeasDataToNomData : CalcParameterElement
    {
        #region プロパティ
        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }
        /// <summary>
        /// アイコン
        /// </summary>
        static private Icon moIcon = new Icon(typeof(ConvertMeasDataToNomData), "ConvertMeasDataToNomData.ico");

        /// <summary>
        /// ラベルの種類
        /// </summary>
        public override E_Type LabelType
        {
            get
            {
                return E_Type.ProfileOperation;
            }
        }

        /// <summary>
        /// 公称値
        /// </summary>
        [XmlElement(ElementName = "ConvertCond")]
        public MeasDataToNomDataCond ConverCond
        {
            get { return moConverCond; }
            set { moConverCond = value; }
        }
        /// <summary>
        /// The backing field is left out of binary serialization, so the condition is persisted
        /// only through the ConvertCond XML element of the ConverCond property.
        /// </summary>
        [NonSerialized]
        private MeasDataToNomDataCond moConverCond = MeasDataToNomDataCond.NewDefault();

        /// <summary>
        /// 計算点のリスト
        /// </summary>
        private List<int> moInputPoints = new List<int>();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertMeasDataToNomData()
            : base()
        {
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 要素を実行可能かを返す。
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // A selected form number of 0 means no target form is selected, so the element is
                // not offered for execution.
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
                {
                    //ターゲットフォームが存在していれば、実行でき
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 要素種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get 
            {
                return E_ContAnaProcessType.MeasDataToNomData;
            }
        }

        /// <summary>
        /// 要素名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_MeasureDataToNomData"; }
        }

        #endregion

        /// <summary>
        /// 本要素の新しいインスタンスを生成する。
        /// </summary>
        /// <returns>本要素の新しいインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new ConvertMeasDataToNomData();
        }

        #region リコール情報
        /// <summary>
        /// 直前の要素 計算点入力
        /// true 有り
        /// false 無し
        /// </summary>
        public override bool HasCalcPointInput
        {
            // A point-input step comes before this element, and the ranges it produces arrive here
            // through AddCalcPoint.
            get { return true; }
        }

        /// <summary>
        /// CalcPointInputの実行情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // The FormScope input type makes the user pick ranges within a form, which matches
            // IsFormAllSelect returning true below.
            get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
        }

        /// <summary>
        /// フォーム全体処理の場合true
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 計算点再入力区間設定の表示有無
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算開始前の結果の表示可不可
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点オフセット指定ダイアログボックスの表示可不可
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細表示 文字列をtrue
        /// </summary>
        public override bool IsDetail
        {
            get { return true; }
        }

        /// <summary>
        /// 詳細表示 文字列
        /// </summary>
        public override bool DetailOnOff
        {
            // The value follows the shared operation setting held by the system condition
            // singleton, not a value stored in this element.
            get { return ContAnaSystemCond.GetInstance.OperationCond.Detail; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 計算対象データのリストを生成
        /// </summary>
        /// <param name="iStart">ポイント間の始点</param>
        /// <param name="iEnd">ポイント間の終点</param>
        private void AddStartEndPoint(int iStart, int iEnd)
        {
            // 数値の小さい方を始点に大きい方を終点として格納
            if (iStart < iEnd)
            {
                // Pairs are stored flat: even indexes hold range starts and odd indexes hold range
                // ends, which is the layout PreCalc walks two at a time. For example,
                // AddStartEndPoint(9, 4) stores 4 and then 9.
                moInputPoints.Add(iStart);
                moInputPoints.Add(iEnd);
            }
            else
            {
                // This branch is also taken when iStart equals iEnd, which stores two equal
                // values; PreCalc then rejects that pair as a range with no width.
                moInputPoints.Add(iEnd);
                moInputPoints.Add(iStart);
            }

        }

        /// <summary>
        /// CalcPointInputで入力された点を格納する。
        /// </summary>
        /// <param name="obj">CalcPointInput画面で入力した情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Points only accumulate here. They become start/end pairs only when PreCalc calls
            // CreateStartEndPointIndex.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 計算対象データの配列を生成
        /// </summary>
        private void CreateStartEndPointIndex()
        {
            // The list is cleared first, so running PreCalc again rebuilds the pairs from the
            // buffer instead of adding duplicates to the old ones.
            moInputPoints.Clear();

            // 各ポイント間の始点と終点を格納
            for (int i = 0; i < CalcPointBuffer.Count; i++)
            {
                // ポインタを型指定
                var rangeIndex = CalcPointBuffer.CalcPointList[i] as IRangeIndex;
                // Each buffered entry is expected to be an IRangeIndex. Its MinIndex and MaxIndex
                // become one start/end pair, in buffer order.
                AddStartEndPoint(rangeIndex.MinIndex, rangeIndex.MaxIndex);
            }
        }

        /// <summary>
        /// 要素情報リコール時に既存の要素かそうでないかを判定
        /// </summary>
        /// <param name="obj">比較する要素</param>
        /// <returns>同じ要素ならtrue,そうでないならfalse</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // This always returns false, so recall never treats an earlier element as this same
            // element.
            return false;
        }

        /// <summary>
        /// 解析結果領域の出力形式
        /// </summary>
        /// <returns>戻り値の値は、直交表示・極座標表示</returns>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 計算条件変更メニューの使用・不使用
        /// </summary>
        /// <returns>true で使用、false で不使用</returns>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 格納データ情報を削除メニューの使用・不使用
        /// </summary>
        /// <returns>true で使用、false で不使用</returns>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        #region プロシジャ
        /// <summary>
        /// 解析ガイドで［実行］ボタン押下時に行うプロシージャ
        /// 計算点入力形式毎に独自作成
        /// プロセス開始前の前処理をまとめておく
        /// </summary>
        public override void PreCalc()
        {
            // 計算対象ポイントリストを生成
            CreateStartEndPointIndex();

            // 入力点が重なっていないかチェック
            for(int iList = 0; iList < moInputPoints.Count; iList += 2)
            {
                // A range whose start equals its end has no width. It is rejected with the same
                // error code as an overlap.
                if (moInputPoints[iList] == moInputPoints[iList + 1])
                {
                    throw new TimsErrorException("E0118500");
                }
                // 最初のポイント開始点
                int iNowStartPoint = moInputPoints[iList];

                // 最初のポイント終了点
                int iNowEndPoint = moInputPoints[iList + 1];

                // Each range is compared with every other range, so each pair of ranges is tested
                // twice, once from each side. That is why the three tests below also catch
                // containment in either direction.
                for (int iListOrg = 0; iListOrg < moInputPoints.Count; iListOrg += 2)
                {

                    // The check skips comparing a range with itself, which would always match the
                    // overlap tests.
                    if (iList != iListOrg)
                    {
                        // 比較元ポイント開始点
                        int iOrgStartPoint = moInputPoints[iListOrg];

                        // 比較元ポイント終了点
                        int iOrgEndPoint = moInputPoints[iListOrg + 1];

                        // 開始点が他のポイント領域に入っていないかチェック
                        if (((iNowStartPoint <= iOrgStartPoint) && (iNowEndPoint >= iOrgStartPoint)) ||
                            ((iNowStartPoint <= iOrgEndPoint) && (iNowEndPoint >= iOrgEndPoint)) ||
                            ((iOrgStartPoint <= iNowStartPoint) && (iOrgEndPoint >= iNowEndPoint)))
                        {
                            // The tests look for three cases: the other range's start lies inside
                            // this range, the other range's end lies inside it, or this range lies
                            // inside the other. Shared endpoints count as overlap, so [2,5]
                            // against [5,8] fails because 5 >= 5. For containment, take [3,4]
                            // against [1,10]: the third test holds because 1 <= 3 and 10 >= 4.
                            throw new TimsErrorException("E0118500");
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 実行できるかどうか
        /// </summary>
        /// <returns>実行できる場合true</returns>
        public override bool IsExecute
        {
            // Execution is allowed once at least one point has been input. With an empty buffer it
            // is refused.
            get {
                // CalcPointInputで点をクリックされたかチェック
                if (CalcPointBuffer.Count >= 1)
                {
                    // 実行できる場合True
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// プロシージャ
        /// </summary>
        protected override void Execute()
        {
            // FormNumber picks which form's data is converted. It also indexes FormDataInfoList to
            // fetch that form's coordinate info for the converter.
            var targetFormData = ContAnaManager.ConnectData(FormNumber) as FormDataContAna;

            // 公称変換
            var semiMakeDataCalc = new CalcConvertMeasureToNominal();
            // moInputPoints must already hold the pairs built by PreCalc. If PreCalc has not run,
            // the converter gets an empty list or the pairs from an earlier run.
            var oNominalData = semiMakeDataCalc.Convert(targetFormData, moInputPoints, this.moConverCond,
                ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].CoordinateInfo);

            // The frame is captured once here and then reused to select and activate it after the
            // new form data has been added.
            var activeFrame = ContAnaManager.ActiveFrame;

            // 変換したフォームデータを登録する。
            ContAnaManager.ActiveFrame.Document.DocumentControl.CheckMakeFormDataCond();
            // CheckMakeFormDataCond is called on the document control before the converted nominal
            // data is registered as new form data in the active frame's document.
            ContAnaManager.ActiveFrame.Document.DocumentControl.AddFormData(oNominalData);
            // フレームを選択してNL表示する。
            activeFrame.Document.DocumentControl.SelectFrame(activeFrame, E_FrameStateType.Active);
            // The frame is first selected as active, and then its double-click action runs on that
            // same frame so the new data is shown.
            activeFrame.Document.DocumentControl.ActiveDblClickFrame(activeFrame);

            // The completion message appears only when conversion, registration and frame
            // activation all finished without throwing.
            TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0118500");
        }

        /// <summary>
        /// 表示可能なの解説リソースキーを返す
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_CalcPointInput";
            }
        }
        #endregion

        /// <summary>
        /// 設定条件の値をチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            // The base checks run first, and then the conversion condition checks its own values.
            ConverCond.CheckData();
        }

        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast throws InvalidCastException when an element of another type is passed, so
            // Copy only pairs elements of this class. The base part is copied before the
            // condition.
            ConvertMeasDataToNomData oCopy = (ConvertMeasDataToNomData)oBaseContAnaProcess;

            ConverCond.Copy(oCopy.ConverCond);
        }

        /// <summary>
        /// デフォルトの計算条件を保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // The current conversion condition is stored as the default. CondShow calls this right
            // after the dialog returns OK.
            ConverCond.SaveDefault();
        }

        /// <summary>
        /// 計算条件の再計算が必要かどうかをチェック
        /// </summary>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // This always returns false, so a change of condition never requests a recalculation
            // of this element.
            return false;
        }

        /// <summary>
        /// 条件の表示有無を取得する
        /// </summary>
        public override bool IsDisplayCondEditAlwaysVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 条件編集
        /// </summary>
        public override bool CondShow()
        {
            // The using block disposes the dialog whether it is accepted or cancelled.
            using (FrmMeasDataToNomDataCond uFrmMeasDataToNomCond = new FrmMeasDataToNomDataCond())
            {
                // The dialog is filled from the current condition object. GetData writes back to
                // that same object only on OK; on cancel, GetData is not called and false is
                // returned.
                uFrmMeasDataToNomCond.InitData(this.ConverCond);

                if (uFrmMeasDataToNomCond.ShowDialog() == DialogResult.OK)
                {
                    uFrmMeasDataToNomCond.GetData(this.ConverCond);

                    // 条件保存
                    SaveDefault();
                    return true;
                }
            }

            return false;
        }

        #region ログ
        /// <summary>
        /// 要素起動時ログ文字列ID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118500"; }
        }
        #endregion

        #region IContAnaProcessElement メンバ
        /// <summary>
        /// 必要なフォームが選択されているかどうか
        /// </summary>
        public override bool ProcessFormFixed { get { return true; } }

        /// <summary>
        /// プレビュー処理
        /// </summary>
        /// <param name="oResultDrawControl"></param>
        /// <param name="eLayer"></param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// 計算条件編集画面の再計算ボタンの表示有無を取得する
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 解析結果エリアに表示する文字列を返却するかどうかを取得する
        /// </summary>
        public override bool IsAddCalcResult { get { return false; } }


        /// <summary>
        /// IUndoCommandの判断
        /// </summary>
        public override bool IsUndo { get { return false; } }

        /// <summary>
        /// 要素単位のコマンド作成
        /// </summary>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // The returned command wraps both the given frame and this element.
            return new CommandProcessElement(oFrameContAna, this);
        }

        /// <summary>
        /// 要素実行処理
        /// </summary>
        public override bool ExecuteMessageOutput()
        {
            // メッセージなし
            return true;
        }

        /// <summary>
        /// 計算条件メニューを動作ガイドに常時表示するか否かを取得する
        /// </summary>
        /// <returns>true：常時表示 / false：常時表示しない</returns>
        public new bool DisplayCalcCondAlwaysVisible
        {
            get
            {
                // This member is declared with new, so it hides the base member instead of
                // overriding it. A call made through a base-class reference does not reach this
                // getter.
                return false;
            }
        }

        /// <summary>
        /// 要素開始時に実行すべき処理を
        /// 共通で行うプロパティに機能を付与する
        /// </summary>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
        }

        /// <summary>
        /// 計算要素別キー文字
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_FormEvaluation"; }
        }

        /// <summary>
        /// 計算条件メニューの表示有無を取得する
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 要素情報リコールの区分
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get
            {
                return E_ElementRecallType.None;
            }
        }

        /// <summary>
        /// データクリア
        /// </summary>
        public override void DataClear()
        {
        }

        /// <summary>
        /// 直前の要素の計算種別で依存性チェック
        /// </summary>
        /// <param name="oProcessList">削除予定要素リスト</param>
        /// <param name="oRemoveFormInfo">削除予定フォーム情報収納用</param>
        /// <param name="oRemoveCoordinateInfo">削除予定座標系情報収納用</param>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // This always returns false, whatever elements, forms or coordinate systems are queued
            // for removal.
            return false;
        }

        /// <summary>
        /// 同期フレーム設定画面での結果の表示可否
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 表示オプションチェック
        /// </summary>
        /// <param name="oDocumentOption">チェック結果格納</param>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            if (OptionManager.IsContour(E_Option_ContAna.OptProfile) == false)
            {
                // The profile option is recorded in the check result only when it is not enabled.
                oDocumentOption.Add(E_Option_ContAna.OptProfile);
            }
        }

        #endregion

        #region IContAnaProcessElement メンバ
        /// <summary>
        /// ヘルプボタンの移動先のMapIDを返す
        /// </summary>
        public override int HelpMapId
        {
            get { return -1; }
        }
        #endregion
    }
}

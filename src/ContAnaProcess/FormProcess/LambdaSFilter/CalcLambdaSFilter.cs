/*
 * Applies a lambda-S filter to the points of one target form and writes the filtered points into
 * this element's result form data. SaveExecuteInfo captures the target from the current selection,
 * and FormNumber reads it back, so Execute works on the form chosen at save time rather than on a
 * later selection. Execute picks the robust spline or the plain spline routine from the filter
 * type, turns calculation errors into message keys, and hides the source form after success. The
 * condition is edited through a panel built on demand, and it is checked, copied, saved as default
 * and compared for recalculation after the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using C1.Win.C1Command;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter;
using Brasanor.Selrazo.Tims.Document;
using System.Xml.Serialization;
using System.Xml;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LambdaSFilter
{
    /// <summary>
    /// ラムダーＳフィルタリング要素クラス
    /// </summary>
    [Serializable]
    public class CalcLambdaSFilter : FormProcessElement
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
        static private Icon moIcon = new Icon(typeof(CalcLambdaSFilter), "CalcLambdaSFilter.ico");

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
        /// ラムダーＳフィルタリング
        /// </summary>
        [XmlElement(ElementName = "LambdaSFilterCond")]
        public LambdaSFilterCond LambdaSFilterCond
        {
            get { return moLambdaSFilterCond; }
            set { moLambdaSFilterCond = value; }
        }
        /// <summary>
        /// The backing field is excluded from binary serialization; the condition is persisted only
        /// through the XmlElement property. After binary deserialization it is re-created with its
        /// default.
        /// </summary>
        [NonSerialized]
        private LambdaSFilterCond moLambdaSFilterCond = LambdaSFilterCond.NewDefault();

        /// <summary>
        /// Binary deserialization skips field initializers, so this callback rebuilds the
        /// condition. Without it, the non-serialized field would stay null after deserialization.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedLambdaSFilter(StreamingContext context)
        {
            moLambdaSFilterCond = LambdaSFilterCond.NewDefault();
        }

        
        #region ログ

        /// <summary>
        /// 要素起動時ログ文字列ID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0115400"; }
        }
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcLambdaSFilter()
            : base()
        {
        }

        #endregion


        #region プロパティ
        /// <summary>
        /// 要素種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get 
            {
                return E_ContAnaProcessType.LambdaSFilter;
            }
        }

        /// <summary>
        /// 要素名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RamdaSFilter"; }
        }
        #endregion

        /// <summary>
        /// 要素実行処理
        /// </summary>
        public override bool ExecuteMessageOutput()
        {
            // 基底クラスのチェック
            if (base.ExecuteMessageOutput() == false)
            {
                // The base-class conditions are checked first. If they fail, this method adds no
                // message of its own.
                return false;
            }

            // ターゲットフォームが未選択
            if (ContAnaManager.FormDataManager.SelectFormNumber == 0)
            {
                // メッセージ表示
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0115400");
                // A selected form number of 0 means no target form is selected. The user is told,
                // and execution stops.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 本要素の新しいインスタンスを生成する。
        /// </summary>
        /// <returns>本要素の新しいインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcLambdaSFilter();
        }

        /// <summary>
        /// 計算条件 選択中の要素がCondTreeNodeに返す。
        /// </summary>
        /// <param name="uRootNode">CondTreeNode</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // The panel is created lazily by the MakePanel delegate. It binds to whatever
            // LambdaSFilterCond object the element holds when the panel is built, not when the
            // node is added.
            CondAsyncTreeNode uCalculationCondNode = new CondAsyncTreeNode();
            // Note：新規作成時に、dataExにBaseContAnaProcess.YYYY.DataExを指定して、PreLoadCondメソッドで初期値を設定してください。
            uCalculationCondNode.MakePanel = delegate { CtlLambdaSFilterCond uPanel = new CtlLambdaSFilterCond(); uPanel.InitData(LambdaSFilterCond); return uPanel; };
            uCalculationCondNode.ResKey = "Res_CalculationCond";
            uRootNode.Nodes.Add(uCalculationCondNode);
        }

        #region リコール情報
        /// <summary>
        /// 直前の要素 計算点入力
        /// true 有り
        /// false 無し
        /// </summary>
        public override bool HasCalcPointInput
        {
            // No point input comes before this element. It works on the whole target form, which
            // matches the None input type below.
            get { return false; }
        }

        /// <summary>
        /// CalcPointInputの実行情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
        }

        /// <summary>
        /// フォーム全体処理の場合true
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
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
        /// 計算点を表示要素に引き渡す
        /// </summary>
        /// <param name="obj">CalcPointInput画面で入力した情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
        }

        /// <summary>
        /// 要素情報リコール時に既存の要素かそうでないかを判定
        /// </summary>
        /// <param name="obj">比較する要素</param>
        /// <returns>同じ要素ならtrue,そうでないならfalse</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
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

        /// <summary>
        /// 実行できるかどうか
        /// </summary>
        public override bool IsExecute
        {
            // This is always true. The check for a selected target form is made in
            // ExecuteMessageOutput instead.
            get { return true; }
        }

        /// <summary>
        /// 実行情報の保存
        /// </summary>
        public override void SaveExecuteInfo()
        {
            base.SaveExecuteInfo();

            // The target is fixed at save time. FormNumber returns TargetFormNumber, so Execute
            // and the hide list keep using this form even if the selection changes later.
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }
        #endregion

        #region プロシジャ
        /// <summary>
        /// 要素実行処理
        /// </summary>
        protected override void Execute()
        {
            // 計算入力点情報取得
            var dataRef = ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber) as IRPointArray2d;

            // dataRef holds the target form's points in the current CoordinateMode. Both filter
            // routines read it and return a new point array.
            try
            {
                PointArray2d resultFormData;
                // RSpline selects the robust routine, which takes the robust coefficient as well
                // as the cut-off value and the bend coefficient. Every other type uses the plain
                // spline routine, which takes only the cut-off value and the bend coefficient.
                if (LambdaSFilterCond.TypeCond.Type == LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)
                {
                    resultFormData = Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter.LSFilter_PointArray.CalcLSFilterRobust(LambdaSFilterCond.CutOffCond.CutOffValue, LambdaSFilterCond.RobustSplineCond.BendCoef, LambdaSFilterCond.RobustSplineCond.RobustCoef, dataRef);
                }
                else
                {
                    resultFormData = Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter.LSFilter_PointArray.CalcLSFilterSpline(LambdaSFilterCond.CutOffCond.CutOffValue, LambdaSFilterCond.RobustSplineCond.BendCoef, dataRef);
                }

                // The filtered points replace the measured points of this element's result form
                // data. The source form's data is not written.
                ResultFormDataContAna.MeasureData.Point2d = resultFormData;
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException ex)
            {
                string strMessage = "";

                // Each known filter error code maps to its own message ID, and the four branches
                // are exclusive.
                if (ex.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.StartEndOverData))
                {
                    strMessage = "E0115400";
                }
                else if (ex.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.LSFilterError))
                {
                    strMessage = "E0115401";
                }
                else if (ex.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error1Dto2D))
                {
                    strMessage = "E0115402";
                }
                else if (ex.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error2Dto1D))
                {
                    strMessage = "E0115403";
                }
                // The original calculation exception is kept as the inner exception of the
                // rethrown error.
                throw new TimsErrorException(strMessage, ex);
            }
            // ターゲットフォームを非表示にする
            HideFormNumberList.Clear();
            // This is reached only after a successful filter run, because the catch always
            // rethrows. The list is cleared first, so the source form ends up as the only hidden
            // form.
            HideFormNumberList.Add(FormNumber);
        }

        internal override List<int> DispFormNumberList_DeleteProcess
        {
            get
            {
                // Each read returns a new single-item list holding the target form number, so
                // changes a caller makes to it do not reach the element.
                return new List<int>() { FormNumber };
            }
        }

        /// <summary>
        /// 要素説明テキスト
        /// </summary>
        public override string ExplanationResKey
        {
            get 
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// 計算条件のチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            // The base checks run first, and then the filter condition checks its own values.
            LambdaSFilterCond.CheckData();

        }

        /// <summary>
        ///  条件を呼び出し元の同じ要素種別にコピーする
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException for an element of another type. After the base
            // copy, the condition copy runs and the target form number is taken over from the
            // other element.
            CalcLambdaSFilter oCopy = (CalcLambdaSFilter)oBaseContAnaProcess;
            LambdaSFilterCond.Copy(oCopy.LambdaSFilterCond);

            // Taking over the target form keeps FormNumber of both elements pointing at the same
            // form.
            TargetFormNumber = oCopy.TargetFormNumber; 
        }

        /// <summary>
        /// デフォルトの計算条件を保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // The base defaults are stored first, and then the filter condition is stored as the
            // new default.
            LambdaSFilterCond.SaveDefault();
        }

        /// <summary>
        /// 計算条件の再計算が必要かどうかをチェック
        /// </summary>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            if (base.RecalcCondCheck(obj) == true)
            {
                return true;
            }

            // Recalculation is needed when either the base check or the filter condition
            // comparison reports a change. The cast throws for an element of another type.
            CalcLambdaSFilter oCalcLambdaSFilter = (CalcLambdaSFilter)obj;

            if (LambdaSFilterCond.RecalcCondCheck(oCalcLambdaSFilter.LambdaSFilterCond) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///必要なフォームが選択されているかどうかを取得する
        /// </summary>
        public override bool ProcessFormFixed { get { return true; } }

        #region 未使用
        /// <summary>
        /// プレビュー処理
        /// </summary>
        /// <param name="oResultDrawControl"></param>
        /// <param name="eLayer"></param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// プレビュー前処理
        /// </summary>
        public override void PreCalc()
        {
        }

        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {
        }

        /// <summary>
        /// 手入力データの再計算が可能かどうかを取得する
        /// </summary>
        internal override bool IsRecalcManualInputAvailable { get { return false; } }

        #endregion

        /// <summary>
        /// 計算対象フォームの選択：チェック部分生成
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");

        /// <summary>
        /// 計算対象フォームの選択：チェック部分
        /// </summary>
        public CheckInt CheckTargetFormNumber { get { return moCheckTargetFormNumber; } }

        /// <summary>
        /// 計算対象フォームの選択
        /// </summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            // The value lives in moCheckTargetFormNumber's Data. The XML-serialized value and the
            // value seen through CheckTargetFormNumber are therefore the same.
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>
        /// 実際のフォーム番号
        /// オーバーロードして使用
        /// </summary>
        public override int FormNumber
        {
            // This override makes every use of FormNumber in this class, including Execute and the
            // hide list, resolve to the saved target form.
            get { return TargetFormNumber; }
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

        #region IContAnaProcessElement メンバ
        /// <summary>
        /// ヘルプボタンの移動先のMapIDを返す
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607120800; }
        }
        #endregion
    }
}

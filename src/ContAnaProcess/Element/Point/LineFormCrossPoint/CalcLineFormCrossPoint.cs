/*
 * Computes where one recalled line element crosses the outline of a form, and stores one of those
 * crossings as this point element's coordinates. AddCalcPoint keeps the picked line as the single
 * buffered entry, and IsExecute turns true once exactly one entry is held. PreCalc takes the
 * currently selected form as TargetFormNumber, which FormNumber returns, then runs CalcExecute and
 * builds one clone per crossing as candidates in PreResultList. Execute repeats CalcExecute,
 * applies the crossing at SelectIndex and empties the candidate list. Calculation errors are
 * rethrown as message-coded TimsErrorException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LineFormCrossPoint
{
    /// <summary>
    /// 直線とフォームの交点を求める
    /// </summary>
    [Serializable]
    public class CalcLineFormCrossPoint : PointElement
    {

        /// <summary>
        /// Count limit handed to CrossPoint_PointArrayLine.Calc as its last argument in
        /// CalcExecute, shared by every instance.
        /// </summary>
        private const int CalcPointMaxCount = 50;
        /// <summary>
        /// CondWindowsのLabel用
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Point;
            }
        }
        /// <summary>
        /// 求める線が所属するフォーム番号のチェック
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(0, 0, 10, "");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcLineFormCrossPoint() : base(E_PointParameterType.Absoluteness) 
        {
            // Registers Line as an accepted recall type. IsElementRecall requires the picked
            // element's ElementRecallType to be in ElementList, so without this entry a line could
            // not be picked.
            ElementList.Add(E_ElementRecallType.Line);
        }

        /// <summary>
        /// Element表示制御
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            //X,Z,H,V,Aの順
            get { return new DisplayCondArray(true, true, true, false, false); }
        }

        /// <summary>
        /// この測定法の種類を返す
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.LineFormCrossPoint; }
        }

        /// <summary>
        /// このクラスのリソースキーを返す
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_LineFormCrossPoint"; }
        }

        /// <summary>
        /// オペレーションパネルに表示するアイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                //アイコン
                return moIcon;
            }
        }

        /// <summary>
        /// ContAnaProcessを作成して返す
        /// </summary>
        /// <returns>ContAnaProcessを返す</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance built by the constructor; neither TargetFormNumber nor
            // buffered input is carried over from this instance.
            return new CalcLineFormCrossPoint();
        }

        /// <summary>
        /// 座標値収集情報があるかどうかを返す
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 入力情報を返す
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // Element recall is the input mode, which is how the line read from CalcPointBuffer[0]
            // in CalcExecute is obtained.
            get
            {
                //物理要素呼出のON設定
                return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
            }
        }

        /// <summary>
        /// フォーム全て選択かどうか
        /// </summary>
        public override bool IsFormAllSelect { get { return false; } }

        /// <summary>
        /// 再入可能フラグ
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果格納場所の使用可能可否フラグ
        /// 計算結果が入る予定で作成予定している処理かどうか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点位置情報の使用可能可否フラグ
        /// False：セットされた座標値をそのまま使う
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細が表示されるか・値が入力されるか
        /// </summary>
        public override bool IsDetail { get { return false; } }

        /// <summary>
        /// 詳細のON、OFFが変更出来るか
        /// </summary>
        public override bool DetailOnOff { get { return false; } }

        #region Methods

        /// <summary>
        /// 補助点を追加する
        /// </summary>
        /// <param name="obj">要素情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // With one entry already held, that entry is dropped so the new pick replaces it; from
            // an empty buffer the pick is simply added. Starting from zero or one entry, the
            // buffer ends with exactly one, which is what IsExecute requires.
            if (CalcPointBuffer.Count == 1)
            {
                CalcPointBuffer.Clear();
            }

            CalcPointBuffer.Add(obj);
        }

        #endregion Methods

        #region 要素呼び出し

        /// <summary>
        /// 要素呼出のリストに追加しているかを返す
        /// </summary>
        /// <param name="obj">判定要素を指定</param>
        /// <returns>追加しているかを判断する</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base check runs first. Only when it accepts the element is the element's
            // ElementRecallType matched against ElementList, which the constructor filled with
            // Line.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            return ElementList.Contains(obj.ElementRecallType);
        }

        #endregion

        #region 計算結果

        /// <summary>
        /// 計算結果格納場所への出力タイプを返す
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType { get { return E_CalcResultAreaOutputType.RectPolar; } }

        /// <summary>
        /// 計算結果格納場所に表示する計算結果情報を返す
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override List<string> CalcInfo { get { return CalcPointBuffer.CalcPointInfo(); } }

        #endregion

        #region 右クリックメニュー

        /// <summary>
        /// 右クリックメニューから[測定条件の変更]を表示するかどうかを返す
        /// </summary>
        public override bool IsChangeCalcCondMenu { get { return true; } }

        #endregion

        #region 計算データ削除

        /// <summary>
        /// 右クリックメニューから[計算データ削除]を表示するかどうかを返す
        /// </summary>
        public override bool IsDeleteCalcDataMenu { get { return true; } }

        #endregion

        #region 取得データチェック

        /// <summary>
        /// 計算条件情報保持クラスのチェック有りの変数全てのチェックを行う
        /// </summary>
        public override void CheckData()
        {
            //親保有
            base.CheckData();
        }

        #endregion

        #region コピー

        /// <summary>
        /// コピーを行う
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            //親保有
            base.Copy(oBaseContAnaProcess);

            // Explicit cast: a source process of another type throws InvalidCastException, after
            // base.Copy has already run.
            CalcLineFormCrossPoint obj = (CalcLineFormCrossPoint)oBaseContAnaProcess;
            // TargetFormNumber is the value this class adds. Copying it also changes FormNumber,
            // which returns it.
            TargetFormNumber = obj.TargetFormNumber;
        }

        #endregion

        #region 演算 

        /// <summary>
        /// 演算が実行出来るかどうかを返す
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Ready only with exactly one buffered line. With zero entries there is nothing to
                // intersect, and CalcExecute reads entry 0 only.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 演算前の取得データからの計算処理
        /// </summary>
        public override void PreCalc()
        {
            //一度クリアする
            PreResultList.Clear();

            //FormNumberは使われていないので自動セットで使われているフォームを検知して使う
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;

             List<Point2d> cPointList = new List<Point2d>();

            // TargetFormNumber has to be set before this call, because CalcExecute fetches the
            // form's points through FormNumber, which returns TargetFormNumber.
            cPointList = this.CalcExecute();

            CalcLineFormCrossPoint cCalcLineFormCrossPoint = null;
            // Each crossing becomes its own candidate: a clone of this process that receives that
            // point through SetParameter, while this instance's parameter is left untouched in the
            // loop. For three crossings, PreResultList ends with three clones in the order Calc
            // returned the points.
            foreach (IRPoint2d crossPoint in cPointList)
            {
                cCalcLineFormCrossPoint = (CalcLineFormCrossPoint)Clone();
                cCalcLineFormCrossPoint.SetParameter(crossPoint);

                PreResultList.Add(cCalcLineFormCrossPoint);
            }

            // With a single crossing there is nothing to choose, so this instance takes that point
            // at once. With two or more, it keeps its previous parameter until Execute applies
            // SelectIndex.
            if (cPointList.Count == 1)
            {
                this.SetParameter(cPointList[0]);
            }
        }

        /// <summary>
        /// 計算処理実行
        /// </summary>
        /// <returns>交点リスト</returns>
        private List<Point2d> CalcExecute()
        {
            // 交点を探す直線とフォームの交点探索しきい値取得 
            double threshold = ContAnaInputSearchThreshold.GetInstance.Threshold;

            // Assigned by Calc; on a TimsCalcException the catch rethrows instead of returning.
            List<Point2d> cPointList = null;

            // 交点を探す直線とフォームの交点を算出する
            try
            {
                // Intersects the point list of form FormNumber, in the current CoordinateMode,
                // with the Coord2Line of the buffered line, passing the threshold and
                // CalcPointMaxCount through unchanged. Entry 0 must hold a LineElement: the cast
                // otherwise throws InvalidCastException, which is not caught here.
                cPointList = CrossPoint_PointArrayLine.Calc(ContAnaManager.FormDataManager.FormPointList(this.CoordinateMode, this.FormNumber),
                                                         ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line, threshold, CalcLineFormCrossPoint.CalcPointMaxCount);
            }
            // 数値演算例外を処理する
            catch (TimsCalcException cTimsCalcException)
            {
                // Stays empty when the error code matches none of the four below. The
                // TimsErrorException is still thrown, with the original exception as its inner
                // exception.
                string errorCode = string.Empty;

                // Each known calculation error code maps to its own message code. E0121404 is
                // raised separately by Execute for a selection outside the list.
                if (cTimsCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.NoCrossPoint))
                {
                    errorCode = "E0121400";     // 交点なし
                }
                else if (cTimsCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.ParameterError))
                {
                    errorCode = "E0121401";     // パラメーターエラー
                }
                else if (cTimsCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.DataOverFlow))
                {
                    errorCode = "E0121402";     // データオーバー
                }
                else if (cTimsCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.DataUnderFlow))
                {
                    errorCode = "E0121403";     // データアンダー
                }

                // Only TimsCalcException is translated; any other exception from Calc leaves the
                // method as it is.
                throw new Tims.SysCond.TimsExceptions.TimsErrorException(errorCode, cTimsCalcException);
            }

        
            return cPointList;
        }

        /// <summary>
        /// 演算を行う
        /// </summary>
        protected override void Execute()
        {
            // Recomputes the crossings instead of reusing PreResultList, so the result follows the
            // buffered line, TargetFormNumber and the threshold at execution time.
            List<Point2d> cPointList = this.CalcExecute();

            // SelectIndex must point inside the list. With three crossings, indices 0 to 2 pass,
            // while SelectIndex 3 gives 3 < 4 and raises E0121404 rather than an index error.
            if (cPointList.Count < this.SelectIndex + 1)
            {
                throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0121404");
            }

            this.SetParameter(cPointList[this.SelectIndex]);
            // Candidates are dropped once a point is applied, which also returns ExplanationResKey
            // to Res_SelectLine.
            this.PreResultList.Clear();

        }

        /// <summary>
        /// 選択要素の説明文用のリソースキーを返す
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Res_SelectPluralElement is returned only when a line is buffered and PreCalc
                // left two or more candidates, so a choice among crossings is needed. Otherwise
                // the prompt asks for a line.
                if (CalcPointBuffer.Count == 0 || this.PreResultList.Count < 2)
                {
                    return "Res_SelectLine";
                }

                return "Res_SelectPluralElement";
            }
        }

        /// <summary>
        /// 情報ログIDを返す
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0121400"; }
        }

        #endregion

        #region ContAnaフォーム運用 

        /// <summary>
        /// 総合座標設定でフォーム移動した際にフォーム番号に応じて移動される処理か
        /// </summary>
        public override bool ProcessFormFixed { get { return true; } }

        /// <summary>
        /// 求める線が所属するフォーム番号
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            // Exposes the check object that holds TargetFormNumber. The field itself is excluded
            // from serialization, and in XML the number is stored under the TargetFormNumber
            // element.
            get { return moCheckTargetFormNumber; }
        }

        /// <summary>
        /// 求める線が所属するフォーム番号
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            // There is no separate backing field: the value lives inside moCheckTargetFormNumber.
            // PreCalc overwrites it with the form selected in FormDataManager.
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>
        /// 処理番号
        /// </summary>
        public override int FormNumber
        {
            // FormNumber is tied to TargetFormNumber, so CalcExecute and any reader of FormNumber
            // follow whatever form PreCalc or Copy last set.
            get { return TargetFormNumber; }
        }
        #endregion

        #region バージョンアップ・シリアライズ対応

        /// <summary>
        /// ヘルプID取得処理
        /// </summary>
        /// <returns>ヘルプID</returns>
        public override int HelpMapId
        {
            get { return 1607021100; }
        }

        #endregion

        /// <summary>
        /// 引数 フォーム番号にフォームを使用する
        /// </summary>
        public override void MakeUseFormList() 
        {
            base.MakeUseFormList();

            // Marks the target form for rectangle display after the base list is built.
            // TargetFormNumber indexes FormDataInfoList directly, so it must be a valid index into
            // that list.
            ContAnaManager.FormDataManager.FormDataInfoList[TargetFormNumber].RectDisplayFlag = true;
        }

        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcLineFormCrossPoint), "CalcLineFormCrossPoint.ico");

    }
}

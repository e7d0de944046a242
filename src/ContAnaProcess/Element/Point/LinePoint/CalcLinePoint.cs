/*
 * Turns one recalled line into a point by intersecting it with an axis-parallel line defined by a
 * stored coordinate condition. AddCalcPoint keeps only the latest pick in CalcPointBuffer, and
 * IsExecute requires exactly one point from it. Execute builds either a line at X = XValue or one
 * at Z = ZValue, depending on the condition's coordinate type, and stores the crossing through
 * SetParameter. The condition starts as a copy of a shared default. SaveDefault writes it back to
 * that default, and Copy moves its values into this instance's own condition object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointCoordinate;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LinePoint
{
    /// <summary>
    /// 直線を取得して線の接点の座標値を算出
    /// </summary>
    [Serializable]
    public class CalcLinePoint : PointElement
    {
        #region Fields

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
        /// 点取得条件のX座標値or,Z座標値を何に設定するかの状態
        /// </summary>
        [System.NonSerialized]
        private LinePointCoordinateCond moLinePointCoordinateCond = LinePointCoordinateCond.NewDefault();

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcLinePoint() : base(E_PointParameterType.Absoluteness)
        {
            // Registers Line as an accepted recall type. IsElementRecall looks up the picked
            // element's type in ElementList, so lines would be rejected without this entry.
            ElementList.Add(E_ElementRecallType.Line);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Element表示制御
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            //X,Z,H,V,Aの順
            get { return new DisplayCondArray(true, true, true, false, false); }
        }

        /// <summary>
        /// CondWindowsのパネル
        /// </summary>
        protected override CreateCondPanel PointCalcCondPanel
        {
            get
            {
                // Returns null, so no point-calculation panel is supplied. The coordinate
                // condition is presented through the view built in ConditionviewPanel.
                return null;
            }
        }

        /// <summary>
        /// この測定法の種類を返す
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.LinePoint; }
        }

        /// <summary>
        /// このクラスのリソースキーを返す
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_LinePoint"; }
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
            // Returns a new instance whose condition is a copy of the shared default as it stands
            // at that moment, not of this instance's condition.
            return new CalcLinePoint();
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
            // Element recall is the input mode that fills CalcPointBuffer with the line read in
            // Execute.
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

        #endregion

        #region Methods

        /// <summary>
        /// 補助点を追加する
        /// </summary>
        /// <param name="obj">要素情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Any earlier pick is discarded, so after this call the buffer holds just the new
            // entry, which Execute reads as entry 0.
            if (CalcPointBuffer.Count > 0)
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
            // The base check runs first. Its ElementRecallType is matched against ElementList only
            // if that check accepts the element.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            return ElementList.Contains(obj.ElementRecallType);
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
                // Readiness is judged from the point array produced by GetCalcPoint, not from the
                // buffer's Count; exactly one point is required.
                IRPointArray2d size = CalcPointBuffer.GetCalcPoint();

                if (size.Length() == 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 演算を行う
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // Entry 0 must be a LineElement whose Coord2Line is a Line2d. Either explicit cast
                // otherwise throws InvalidCastException, which the catch below does not handle.
                Line2d coordLine = (Line2d)((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line;

                Line2d line = null;

                // X builds a vertical line at X = XValue, pointing along Z. Any other type
                // builds a horizontal line at Z = ZValue, pointing along X. For example, with
                // X and XValue 5 the result is where the chosen line crosses X = 5.
                if (this.LinePointCoordinateCond.PointCoordinateCond.Type == PointCoordinateCond.E_CoordinateType.X)
                {
                    line = new Line2d(new Point2d(this.LinePointCoordinateCond.XValue, 0), SerializableVector2d.Vector2dZAxis());
                }
                else
                {
                    line = new Line2d(new Point2d(0, this.LinePointCoordinateCond.ZValue), SerializableVector2d.Vector2dXAxis());
                }

                // Intersects the picked line with the constructed axis line. A ParallelLine error
                // from Calc, for example for a picked line that is itself vertical while the type
                // is X, is mapped to E0111100 in the catch.
                Point2d p = CrossPoint_LineLine.Calc(coordLine, line);

                // Reached only when Calc succeeds, so a failed calculation leaves the previous
                // parameter in place.
                this.SetParameter(p);
            }
            catch (TimsCalcException ex)
            {
                // Stays empty for any error other than ParallelLine. The exception is rethrown
                // either way, with the original as its inner exception.
                string ersId = string.Empty;

                if (ex.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.ParallelLine))
                {
                    ersId = "E0111100";      // 考えられる原因は平行線
                }

                throw new Tims.SysCond.TimsExceptions.TimsErrorException(ersId, ex);
            }
        }

        /// <summary>
        /// 選択要素の説明文用のリソースキーを返す
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_SelectLine";
            }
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

            //座標値取得条件
            this.LinePointCoordinateCond.CheckData();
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

            // Explicit cast: a source of another type throws InvalidCastException after base.Copy
            // has run. The values are copied into this instance's own condition object, so the two
            // processes do not end up holding the same condition reference.
            CalcLinePoint cCalcLinePoint = (CalcLinePoint)oBaseContAnaProcess;


            //座標値取得条件
            this.LinePointCoordinateCond.Copy(cCalcLinePoint.LinePointCoordinateCond);
        }

        #endregion

        #region 計算条件を保存する

        /// <summary>
        /// 計算条件を保存する
        /// </summary>
        public override void SaveDefault()
        {
            //親保有
            base.SaveDefault();

            //座標値取得条件
            this.LinePointCoordinateCond.SaveDefault();
        }

        #endregion

        /// <summary>
        /// Serialized under the LinePointCoordinateCond element. The backing field is marked
        /// NonSerialized, so this property is the XML path for the condition. The setter swaps in
        /// another object and replaces the one created from the default.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "LinePointCoordinateCond")]
        public LinePointCoordinateCond LinePointCoordinateCond
        {
            get { return moLinePointCoordinateCond; }
            set { moLinePointCoordinateCond = value; }
        }

        /// <summary>
        /// パネル特有の条件視
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is built on every read and initialised from the current condition;
                // nothing is cached between calls.
                CtlLinePointCoordinateCondview objAbsoluteCond = new CtlLinePointCoordinateCondview();

                objAbsoluteCond.InitData(this.LinePointCoordinateCond);

                return objAbsoluteCond;
            }
        }

        #region バージョンアップ・シリアライズ対応

        /// <summary>
        /// 情報ログIDを返す
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0111100"; }
        }

        /// <summary>
        /// 総合座標設定でフォーム移動した際にフォーム番号に応じて移動される処理か
        /// </summary>
        public override bool ProcessFormFixed { get { return false; } }

        /// <summary>
        /// 詳細が表示されるか・値が入力されるか
        /// </summary>
        public override bool IsDetail { get { return false; } }

        /// <summary>
        /// 詳細のON、OFFが変更出来るか
        /// </summary>
        public override bool DetailOnOff { get { return false; } }

        /// <summary>
        /// ヘルプID取得処理
        /// </summary>
        /// <returns>ヘルプID</returns>
        public override int HelpMapId
        {
            get { return 1607021300; }
        }

        #endregion

        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcLinePoint), "CalcLinePoint.ico");
    }
}

/*
 * Defines a point element that finds an inflection point from two buffered inputs, using a pitch
 * and an angle-change value. Input arrives through AddCalcPoint into the inherited
 * CalcPointBuffer, and IsExecute allows a run once two entries are held. Execute splits the buffer
 * into its first entry and the remaining ones, and passes both, with the condition values, to the
 * Calc2d InflectionPointAngleChange.Calc routine. It then stores the returned point with
 * SetParameter, or turns a calculation error into a message code on a TimsErrorException. Each
 * element owns its own condition object, which starts as a clone of the shared default and is
 * carried by Copy, SaveDefault, CheckData and XML serialization.
 */
#region 使用定義
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

using Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngleChange
{
    #region 変曲点直線角度変化率要素：CalcInflectionPointAngleChange
    /// <summary>
    /// Marked serializable for the binary formatter, which skips the condition field below; the
    /// condition is carried in XML through the public InflectionPointAngleChangeCond property
    /// instead.
    /// </summary>
    [Serializable]
    public class CalcInflectionPointAngleChange : PointElement
    {
        #region 要素ラベル名情報
        /// <summary>要素ラベル名情報の取得</summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Point; }
        }
        #endregion

        #region MemberVariable -メンバ変数-

        /// <summary>
        /// NewDefault gives each new element its own clone of the shared default, so editing this
        /// object does not change other elements until SaveDefault copies it back.
        /// </summary>
        [NonSerialized]
        private InflectionPointAngleChangeCond moInflectionPointAngleChangeCond = InflectionPointAngleChangeCond.NewDefault();

        #endregion

        /// <summary>Constructor -コンストラクタ-</summary>
        public CalcInflectionPointAngleChange() : base(E_PointParameterType.Absoluteness) { }

        #region 表示設定
        /// <summary>表示設定の取得</summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, false, true); }
        }

        #endregion

        #region CondPanel
        //条件設定パネル
        /// <summary>条件設定パネルを取得します。</summary>
        protected override CreateCondPanel PointCalcCondPanel
        {
            get { return null; }
        }
        #endregion

        #region プロセス情報
        #region プロセス種類

        /// <summary>プロセス種類情報を取得します。</summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.InflectionPointAngleChange; }
        }
        #endregion
        #endregion

        #region リソースキー
        //リソースキー：処理名
        /// <summary>処理名のリソースキーを取得します。</summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_InflectionPointAngleChange"; }
        }

        #endregion

        /// <summary>
        /// The icon is loaded once from the embedded resource of that name next to this type and
        /// shared by every instance; the Icon getter returns this same object each time.
        /// </summary>
        private static System.Drawing.Icon moIcon
            = new System.Drawing.Icon(typeof(CalcInflectionPointAngleChange), "CalcInflectionPointAngleChange.ico");
        /// <summary>アイコンを取得します。</summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                return moIcon;
            }
        }

        #region Function

        /// <summary>CalcInflectionPointAngleChangeクラスのインスタンスを作成して返す。</summary>
        /// <returns>CalcInflectionPointAngleChangeクラスのインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcInflectionPointAngleChange();
        }

        #region 入力制御
        /// <summary>計算に使用する座標があるかどうかを取得します。</summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }
        /// <summary>計算に使用する座標の取得方法を取得します。</summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.FormScope, false
                         , true, false, false, false);
            }
        }

        /// <summary>使用する座標が選択具合を取得します。true:常時全て選択</summary>
        /// <value>true:常時全て選択</value>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>再度入力可能かどうかを取得します。</summary>
        /// <value>再度入力可能かどうか</value>
        public override bool EnabledReentry
        {
            get { return false; }
        }
        #endregion

        #region 計算結果制御
        /// <summary>計算結果を表示する前に計算結果の一時項目を表示するかどうかを取得します。</summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }//true:表示、false:非表示
        }

        /// <summary>原点の表示の有無を取得します。</summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>使用する座標を追加します。</summary>
        /// <param name="obj">追加する座標</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Once two or more entries are held, Undo runs before the new input is added, so the
            // new input takes the freed place instead of becoming a further entry; with zero or
            // one entry it simply appends.
            if (CalcPointBuffer.CalcPointList.Count >= 2)
            {
                CalcPointBuffer.Undo();
                CalcPointBuffer.Add(obj);
            }
            else
            {
                CalcPointBuffer.Add(obj);
            }
        }
        #endregion

        #region 呼び出し時に呼ばれるメソッド

        /// <summary>
        /// 相手要素の選択・非選択の制限を行います。
        /// 本要素では制限を行わず、常に false を返します。
        /// </summary>
        /// <param name="obj">チェック対象</param>
        /// <returns>常に false</returns>
        public override Boolean IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }
        #endregion

        #region 実行

        #region 実行基礎条件

        /// <summary>処理を実行可能か判定します。</summary>
        public override bool IsExecute
        {
            get
            {
                // Two entries are needed because Execute takes entry 0 as the base and the entries
                // from index 1 on as the data to search; with fewer, one side of that split would
                // be empty.
                if (CalcPointBuffer.Count >= 2) return true;
                else return false;
            }
        }
        #endregion

        #region 計算
        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // Two separate copies are made so that the element's own buffer is not trimmed by
                // the RemoveRange calls below; each copy is bound to this process.
                CalcPointBuffer FirstPoint = new CalcPointBuffer((BaseContAnaProcess)this);
                CalcPointBuffer SecondPoint = new CalcPointBuffer((BaseContAnaProcess)this);

                FirstPoint.Copy(CalcPointBuffer);
                SecondPoint.Copy(CalcPointBuffer);

                // With Count 2, FirstPoint removes one entry starting at index 1 and keeps entry
                // 0, while SecondPoint removes index 0 and keeps entry 1. With Count 3, FirstPoint
                // still keeps only entry 0 and SecondPoint keeps entries 1 and 2. The count is
                // read from the original buffer, which matches the copies right after Copy.
                FirstPoint.RemoveRange(1, CalcPointBuffer.Count - 1);
                SecondPoint.RemoveRange(0, 1);

                // Each trimmed buffer becomes a point array: the first is passed to Calc as the
                // base and the second as the data in which the point is searched, followed by the
                // pitch and the angle change in radians.
                IRPointArray2d BasePoint = FirstPoint.GetCalcPoint();
                IRPointArray2d CalcPoint = SecondPoint.GetCalcPoint();

                // 変曲点直線角度変化率
                Point2d InflectionPoint = Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint.InflectionPointAngleChange.
                Calc(BasePoint,
                     CalcPoint,
                     this.InflectionPointAngleChangeCond.PitchValue,
                     this.InflectionPointAngleChangeCond.AngleChangeValue
                   );

                // The result is stored only when Calc returns; if Calc throws, this line is
                // skipped and the previous parameter is left as it was.
                SetParameter(InflectionPoint);
            }
            catch (TimsCalcException oException)
            {
                // Each calculation error code is mapped to a message code, and the original
                // exception is kept as the inner exception of the TimsErrorException. A code not
                // matched below leaves the string empty and is still rethrown, and exceptions
                // other than TimsCalcException pass through uncaught.
                string strErrorCode = string.Empty;

                if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.BaseLineDataUnderFlow))
                {
                    strErrorCode = "E0111505";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.BaseLineDataOverFlow))
                {
                    strErrorCode = "E0111506";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointIntervalDataUnderFlow))
                {
                    strErrorCode = "E0111507";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointIntervalDataOverFlow))
                {
                    strErrorCode = "E0111508";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.ZeroPitch))
                {
                    strErrorCode = "E0111502";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.WrongAngleValue))
                {
                    strErrorCode = "E0111501";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PitchTooBig))
                {
                    strErrorCode = "E0111500";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointNotFound))
                {
                    strErrorCode = "E0111504";
                }
                else if (oException.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PitchTooSmall))
                {
                    strErrorCode = "E0111503";
                }

                // TimsErrorException
                throw new TimsErrorException(strErrorCode,
                                             oException);
            }
        }

        #endregion

        /// <summary>ExplanationResKeyの取得</summary>
        public override string ExplanationResKey
        {
            get
            {
                // While nothing is buffered, the prompt asks for the first (base) input. After one
                // entry, and also after two, it shows the second prompt.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SetStandardLineCalcLength";
                }
                else
                {
                    return "Res_SetInflectionPointCalcLength";
                }
            }
        }

        #region 要素結果：結果領域出力タイプ
        /// <summary>要素結果：結果領域出力タイプの取得</summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion

        #endregion

        #region 変更に関する制御

        /// <summary>
        /// 計算処理の条件変更のメニューを表示するか取得します。
        /// falseのとき、計算処理の条件を変更できません。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        /// <summary>計算データの削除を行うか取得します。falseのとき、計算データを削除しません。</summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        #endregion

        #region 条件チェック

        /// <summary>計算処理の条件が間違っていないかチェックをします。</summary>
        public override void CheckData()
        {
            // The base checks run first, then the condition object's own check; an exception from
            // either one reaches the caller.
            base.CheckData();

            this.InflectionPointAngleChangeCond.CheckData();
        }

        #endregion

        #region 複製

        /// <summary>内部変数のコピー</summary>
        /// <param name="oBaseContAnaProcess">コピー元のインスタンス</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast throws InvalidCastException when the source is a different process type, so
            // callers must pass the same element type.
            CalcInflectionPointAngleChange Temp = (CalcInflectionPointAngleChange)oBaseContAnaProcess;

            // Values are copied into this element's existing condition object rather than sharing
            // the source's object, so later edits to either element stay separate.
            this.InflectionPointAngleChangeCond.Copy(Temp.InflectionPointAngleChangeCond);
        }

        #endregion

        /// <summary>既定のデフォルト値を上書き保存します。</summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // This overwrites the static default shared by all elements. Elements created
            // afterwards start with these pitch and angle values, while existing elements keep
            // their own.
            this.InflectionPointAngleChangeCond.SaveDefault();
        }


        #region 条件プロパティ
        #region Xml

        /// <summary>条件の取得/設定を行います。</summary>
        [XmlElement(ElementName = "InflectionPointAngleChangeCond")]
        public InflectionPointAngleChangeCond InflectionPointAngleChangeCond
        {
            // XML serialization reads and writes the condition through this property, which is why
            // the backing field can stay excluded from binary serialization.
            get { return this.moInflectionPointAngleChangeCond; }
            // Assigning stores the given reference, so this element then shares that object with
            // whoever supplied it.
            set { this.moInflectionPointAngleChangeCond = value; }
        }
        #endregion
        #endregion

        #region Preview
        #region CondviewPanel
        //条件表示パネル
        /// <summary>条件表示パネルを取得します。</summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is built on every get and filled from the current condition, so it
                // shows the values as they are at the time of the call.
                CtlInflectionPointAngleChangeCondview oConditionview = new CtlInflectionPointAngleChangeCondview();
                oConditionview.InitData(this.InflectionPointAngleChangeCond);
                return oConditionview;
            }
        }
        #endregion
        #endregion

        #region ログ関連の情報取得
        #region プロセスに関するログ
        /// <summary>プロセスに関するログ情報取得する。</summary>
        public override string InfoLogId
        {
            get { return "I0111500"; }
        }
        #endregion
        #endregion

        #region プロセスフォームの表示
        /// <summary>プロセスフォームを表示するかどうかを取得します。</summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }
        #endregion

        #region ヘルプコンテキストID
        /// <summary>ヘルプコンテキストIDを取得する。</summary>
        public override int HelpMapId
        {
            get
            {
                return 1607021700;
            }
        }
        #endregion
    }
    #endregion
}

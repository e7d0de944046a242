/*
 * Runs the X-axis pitch calculation on a single contour input. The buffered points, a threshold
 * and a peak/valley search order go to XAxisPitch_PointArray.Calc. Each returned PeakValleyInfo
 * becomes a Width parameter, and each consecutive pair of results becomes a PP parameter.
 * ParameterList is the shared state: it is rebuilt as SumPitch, SumMount, PP1, PP2 … and Width1,
 * Width2 … on consecutive enum values, and every loop that walks it stops at the first missing
 * key. PP1 and Width1 act as templates: AfterCondEdit copies their conditions to the
 * higher-numbered entries, SaveDefault stores only those two, and the dimension-line helpers place
 * every other line relative to them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArray;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.Connection;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Calc.PeakValley;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SerializationTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch
{
    /// <summary>
    /// X軸ピッチ
    /// </summary>
    [Serializable]
    public class CalcXAxisPitch : CalcElement
    {
        #region プロパティ

        /// <summary>
        /// [NonSerialized] keeps this field out of binary serialization, so XML serialization
        /// reaches it only through the XAxisPitchCond property. The constructor copies the saved
        /// default into it.
        /// </summary>
        [NonSerialized]
        XAxisPitchCond moXAxisPitchCond = new XAxisPitchCond();
        /// <summary>座標系1の幾何要素点</summary>
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint { get { return null; } }

        /// <summary>
        /// 要素名キーを取得する
        /// </summary>
        /// <returns>要素名キー</returns>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Pitch;
            }
        }

        /// <summary>
        /// X軸ピッチ演算条件
        /// </summary>
        [XmlElement(ElementName = "XAxisPitchCond")]
        public XAxisPitchCond XAxisPitchCond
        {
            get
            {
                return this.moXAxisPitchCond;
            }
            set
            {
                // Replacing the object also changes what CalcCondPanel and ConditionviewPanel bind
                // to later, because both read the property only when they run.
                this.moXAxisPitchCond = value;
            }
        }

        /// <summary>
        /// 演算条件ツリーノードに演算条件を追加する
        /// </summary>
        /// <param name="uRootNode">ツリーノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // CalcCondPanel builds a fresh factory delegate on each read; the tree node only
            // stores it in MakePanel, and no panel is built until that delegate is invoked.
            CreateCondPanel oCondPanel = this.CalcCondPanel;
            if (oCondPanel != null)
            {
                CondAsyncTreeNode oCond = new CondAsyncTreeNode();
                oCond.MakePanel = oCondPanel;
                oCond.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oCond);
            }
        }

        /// <summary>
        /// 演算条件変換
        /// </summary>
        CreateCondPanel CalcCondPanel
        {
            get
            {
                // The delegate reads XAxisPitchCond at invocation time, so the panel edits
                // whichever condition object is current then; each invocation creates a new panel.
                return new CreateCondPanel(delegate()
                {
                    CtlXAxisPitchCondPanel oXAxisPitchPanel = new CtlXAxisPitchCondPanel();
                    oXAxisPitchPanel.InitData(XAxisPitchCond);
                    oXAxisPitchPanel.TabStop = false;
                    return oXAxisPitchPanel;
                });
            }
        }

        /// <summary>
        ///  要素測定表示条件初期値取得
        /// </summary>
        protected override ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Of the five display flags, only the last is enabled for this element.
                return new ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(false, false, false, false, true);
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Backing store for BaseLengthExecute, with an initial value of 0; the property reads and
        /// writes its Data. Binary serialization skips the field, while XML serialization persists
        /// the value through the property.
        /// </summary>
        [NonSerialized]
        CheckDoubleDimension0ToPlusLimit moCheckBaseLengthExecute = new CheckDoubleDimension0ToPlusLimit(0);

        /// <summary>
        /// Upper bound on Width entries and the result limit passed to the search. Every loop over
        /// Width1 + i stops at this cap or at the first missing key.
        /// </summary>
        const int MaxWidthCount = 100;
        /// <summary>
        /// Upper bound on PP entries. Each PP covers two results, so a 100-result limit gives at
        /// most 50 PP entries.
        /// </summary>
        const int MaxPPCount = 50;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcXAxisPitch()
        {
            // Loads the saved defaults and copies each condition group from them into this
            // element.
            XAxisPitchDefaultCond oDefaultPitchCond = XAxisPitchDefaultCond.NewDefault();
            this.XAxisPitchCond.Copy(oDefaultPitchCond.XAxisPitchCond);
            RecalcCond.Copy(oDefaultPitchCond.RecalcCond);
            ErrorBandCond.Copy(oDefaultPitchCond.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(oDefaultPitchCond.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oDefaultPitchCond.DisplayCondArray);

            // パラメータ
            ParameterList.Add(E_ParameterType.SumPitch, new ValueSumPitch());
            // Together with SumPitch, a new element holds four parameters: the two sums, one PP
            // entry and one Width entry. Execute later adds PP2, Width2 and so on according to the
            // result count.
            ParameterList.Add(E_ParameterType.SumMount, new ValueSumMount());
            ParameterList.Add(E_ParameterType.PP1, new ValueZDiff_PP());
            ParameterList.Add(E_ParameterType.Width1, new ValueWidth());
            // The new parameter objects take their values from the templates in the saved
            // defaults.
            ParameterList[E_ParameterType.SumPitch].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.SumPitch]);
            ParameterList[E_ParameterType.SumMount].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.SumMount]);
            ParameterList[E_ParameterType.PP1].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.PP1]);
            ParameterList[E_ParameterType.Width1].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.Width1]);
        }

        #region CalcElementインターフェース

        /// <summary>
        /// プロセスタイプを取得する
        /// </summary>
        /// <returns>プロセスタイプ</returns>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.XAxisPitch;
            }
        }

        /// <summary>
        /// 輪郭測定プロセス名キーを取得する
        /// </summary>
        /// <returns>輪郭測定プロセス名キー</returns>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_XAxisPitch";
            }
        }

        /// <summary>
        /// Loaded once per type from the embedded resource CalcXAxisPitch.ico, which is resolved
        /// against the type's namespace, and shared by every instance.
        /// </summary>
        static Icon moIcon = new Icon(typeof(CalcXAxisPitch), "CalcXAxisPitch.ico");
        /// <summary>
        /// アイコンを取得する
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }

        /// <summary>
        /// プロセスを生成する
        /// </summary>
        /// <returns>輪郭測定プロセス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The constructor already fills four parameters from the defaults; clearing them lets
            // the list be rebuilt to mirror this element's PP and Width count.
            CalcXAxisPitch CalcXAxisPitch = new CalcXAxisPitch();
            CalcXAxisPitch.ParameterList.Clear();
            XAxisPitchDefaultCond oDefaultPitchCond = XAxisPitchDefaultCond.NewDefault();

            // パラメータ
            CalcXAxisPitch.ParameterList.Add(E_ParameterType.SumPitch, new ValueSumPitch());
            // SumPitch and SumMount are recreated exactly once and seeded from the defaults.
            CalcXAxisPitch.ParameterList[E_ParameterType.SumPitch].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.SumPitch]);// 条件反映
            CalcXAxisPitch.ParameterList.Add(E_ParameterType.SumMount, new ValueSumMount());
            CalcXAxisPitch.ParameterList[E_ParameterType.SumMount].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.SumMount]);// 条件反映
            // Adds one default-valued PP entry for each consecutive PP key this element has. For
            // example, with PP1..PP3 present, i = 0, 1 and 2 add three entries and i = 3 breaks.
            for (int i = 0; i < MaxPPCount; i++)
            {
                if (!this.ParameterList.ContainsKey(E_ParameterType.PP1 + i))
                {
                    break;
                }

                CalcXAxisPitch.ParameterList.Add(E_ParameterType.PP1 + i, new ValueZDiff_PP());
                // Every PP entry, not just the first, is seeded from the PP1 default template.
                CalcXAxisPitch.ParameterList[E_ParameterType.PP1 + i].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.PP1]); // 条件反映
            }
            // Mirrors the Width entries the same way, capped at MaxWidthCount, with each one
            // seeded from the Width1 template.
            for (int i = 0; i < MaxWidthCount; i++)
            {
                if (!this.ParameterList.ContainsKey(E_ParameterType.Width1 + i))
                {
                    break;
                }

                CalcXAxisPitch.ParameterList.Add(E_ParameterType.Width1 + i, new ValueWidth());
                CalcXAxisPitch.ParameterList[E_ParameterType.Width1 + i].Copy(oDefaultPitchCond.ParameterList[E_ParameterType.Width1]); // 条件反映
            }

            return CalcXAxisPitch;
        }

        /// <summary>
        /// 輪郭測定点データ入力使用フラグを取得する
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 使用する輪郭測定点データ入力形式現在情報を取得する
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false);
            }
        }

        public override bool IsFormAllSelect
        {
            get
            {
                return true;
            }
        }

        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算結果表示前に表示するかのを取得する
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 原点表示有無フラグを取得する
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 輪郭測定点データを設定する
        /// </summary>
        /// <param name="obj">輪郭測定点データ</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // An entry already in the buffer is undone before the new one is added, which matches
            // IsExecute: it accepts exactly one buffered input.
            if (CalcPointBuffer.Count >= 1)
            {
                CalcPointBuffer.Undo();
            }

            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 特定の輪郭測定プロセスの呼び出し対象判定
        /// </summary>
        /// <param name="obj">判定対象のプロセス</param>
        /// <returns>常にfalse（呼び出し対象外）</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>
        /// 演算結果エリアの出力状態を取得する
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 演算条件変更メニューが使用できるかを取得する
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算データ削除メニューを使用可能かどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// プロセスをコピーする（デ－タ破損を防ぐ為に参照渡しは再生成して渡す、非公開領域はコピーしない）
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // After the base copy, SortParameterList rebuilds the list as SumPitch, SumMount,
            // PP1.., Width1..; it throws if either sum key is missing.
            base.Copy(oBaseContAnaProcess);
            SortParameterList();

            // The cast throws InvalidCastException when the source is not an X-axis pitch element.
            CalcXAxisPitch CalcXAxisPitch = (CalcXAxisPitch)oBaseContAnaProcess;
            this.XAxisPitchCond.Copy(CalcXAxisPitch.XAxisPitchCond);

            // Copied explicitly so the base length recorded for dimension-line placement travels
            // with the copy.
            this.BaseLengthExecute = CalcXAxisPitch.BaseLengthExecute;
        }


        #endregion

        #region CalcElement実装メソッド

        /// <summary>
        /// デフォルト値を保存する。
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Starts from the current saved defaults and overwrites each group with this element's
            // values before writing them back.
            XAxisPitchDefaultCond oDefaultPitchCond = XAxisPitchDefaultCond.NewDefault();
            oDefaultPitchCond.XAxisPitchCond.Copy(XAxisPitchCond);
            oDefaultPitchCond.RecalcCond.Copy(RecalcCond);
            oDefaultPitchCond.ErrorBandCond.Copy(ErrorBandCond);
            oDefaultPitchCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oDefaultPitchCond.DisplayCondArray.Copy(DisplayCondArray);
            //パラメータ
            oDefaultPitchCond.ParameterList[E_ParameterType.SumPitch].Copy(ParameterList[E_ParameterType.SumPitch]); // 条件反映
            oDefaultPitchCond.ParameterList[E_ParameterType.SumMount].Copy(ParameterList[E_ParameterType.SumMount]); // 条件反映
            // Only PP1 and Width1 are saved. When defaults are loaded again, these two seed every
            // PP and Width entry.
            oDefaultPitchCond.ParameterList[E_ParameterType.PP1].Copy(ParameterList[E_ParameterType.PP1]); // 条件反映
            oDefaultPitchCond.ParameterList[E_ParameterType.Width1].Copy(ParameterList[E_ParameterType.Width1]); // 条件反映
            oDefaultPitchCond.SaveDefault();
        }

        /// <summary>
        /// 再演算条件比較
        /// </summary>
        /// <param name="obj">再演算直前条件保持演算要素</param>
        /// <returns>比較結果</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Returns true as soon as the base comparison or the pitch-condition comparison
            // reports true, and false only when neither does.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }
            CalcXAxisPitch oCalcXAxisPitch = (CalcXAxisPitch)obj;

            // 演算条件比較
            if (this.XAxisPitchCond.RecalcCondCheck(oCalcXAxisPitch.XAxisPitchCond))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 輪郭演算実行可能フラグを取得する
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Calculation needs exactly one buffered input; an empty buffer or more than one
                // entry disables it.
                if (this.CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// X軸ピッチ演算
        /// </summary>
        /// <returns>演算結果</returns>
        List<PeakValleyInfo> CalcExecute()
        {
            E_PeakValley eSearchStart;
            // Maps the judgment order onto the search start: PeakValley starts at Peak_Valley, and
            // any other order starts at Valley_Peak.
            if (this.XAxisPitchCond.PeakValleyCond.JudgmentOrder == PeakValleyCond.E_JudgmentOrder.PeakValley)
            {
                eSearchStart = E_PeakValley.Peak_Valley;
            }
            else
            {
                eSearchStart = E_PeakValley.Valley_Peak;
            }

            try
            {
                double dThreshold = this.XAxisPitchCond.Threshold;

                List<PeakValleyInfo> oResult = null;
                // The search receives the buffered points, the threshold, the start order and
                // MaxWidthCount as its limit; its calculation errors are translated below.
                oResult = XAxisPitch_PointArray.Calc(CalcPointBuffer.GetCalcPoint(), dThreshold, eSearchStart, MaxWidthCount);

                return oResult;
            }
            catch (Calc2d.Exception.TimsCalcException oTimsCalcEx)
            {

                // Each known search error code maps to a message resource key. An unmatched code
                // leaves the key empty and is still rethrown.
                string strResKey = string.Empty;
                if (oTimsCalcEx.ErrorCode.Equals(CalcPeakValleySearchErrorCode.FirstCrossPointError))
                {
                    //演算中に交点のないデータが入力された場合は｢ﾋﾟｯﾁが見つかりませんでした｣を表示
                    strResKey = "E0130003";
                }
                else if (oTimsCalcEx.ErrorCode.Equals(CalcPeakValleySearchErrorCode.PeakValleyError))
                {
                    //演算中に交点が１つで次がない場合は｢ﾋﾟｯﾁが見つかりませんでした｣を表示
                    strResKey = "E0130003";
                }
                else if (oTimsCalcEx.ErrorCode.Equals(CalcPeakValleySearchErrorCode.PeakValleyOverFlow))
                {
                    //ﾋﾟｯﾁの数が100超えた場合は｢ﾋﾟｯﾁの数が100以下の形状を測定して下さい｣を表示
                    strResKey = "E0130004";
                }
                else if (oTimsCalcEx.ErrorCode.Equals(CalcPeakValleySearchErrorCode.BackCrossPoint))
                {
                    //ﾀｰｹﾞｯﾄ検索の終点探索に問題がある場合は｢ﾋﾟｯﾊﾞﾚｰが見つかりませんでした｣を表示
                    strResKey = "E0130005";
                }

                // The original calculation exception is attached as the inner exception of the
                // rethrown error.
                throw (new SysCond.TimsExceptions.TimsErrorException(strResKey, oTimsCalcEx));

            }

        }

        /// <summary>
        /// プロセス実行
        /// </summary>
        protected override void Execute()
        {
            List<PeakValleyInfo> rCalcResult = CalcExecute();
            // Fewer than two results cannot form a peak-to-peak pair, so the run fails with the
            // same key used when no pitch is found.
            if (rCalcResult.Count < 2)
            {
                throw (new SysCond.TimsExceptions.TimsErrorException("E0130003", null));
            }

            //パラメータ値のコピー
            Dictionary<Parameter.E_ParameterType, Parameter.ParameterValue> oParameterTemp = CondEditParameterList();

            //全パラメータ値の退避
            Dictionary<E_ParameterType, ParameterValue> oOldParameterList = new Dictionary<E_ParameterType, ParameterValue>();
            // oParameterTemp holds references to the current SumPitch, SumMount, PP1 and Width1
            // objects, and this snapshot holds every entry. Both survive the Clear below.
            foreach (Parameter.E_ParameterType eParameterType in ParameterList.Keys)
            {
                oOldParameterList.Add(eParameterType, ParameterList[eParameterType]);
            }

            bool bCompareResult = false;
            // SumPitch.Actual still holds the previous result count. When it differs, the snapshot
            // is emptied, so every new PP and Width entry starts from the templates and the lines
            // are repositioned at the end. For example, 6 previous results and 4 now clears it.
            if (rCalcResult.Count != oOldParameterList[E_ParameterType.SumPitch].Actual)
            {
                //前回ピッチ数と今回ピッチ数が異なる場合は寸法線移動位置をクリア
                bCompareResult = true;
                oOldParameterList.Clear();
            }

            //パラメータリストの再作成
            this.ParameterList.Clear();
            // Rebuilds the list in the order SumPitch, SumMount, PPs, Widths, which is the same
            // order SortParameterList produces.
            this.ParameterList.Add(E_ParameterType.SumPitch, new ValueSumPitch());
            this.ParameterList[E_ParameterType.SumPitch].Copy(oParameterTemp[E_ParameterType.SumPitch]);// 条件反映
            // SumPitch is the result count and SumMount is half of it as a double, so 5 results
            // give 2.5.
            this.ParameterList[E_ParameterType.SumPitch].Actual = rCalcResult.Count;
            this.ParameterList.Add(E_ParameterType.SumMount, new ValueSumMount());
            this.ParameterList[E_ParameterType.SumMount].Copy(oParameterTemp[E_ParameterType.SumMount]);// 条件反映
            this.ParameterList[E_ParameterType.SumMount].Actual = rCalcResult.Count / 2d;

            //ＰＰ演算公称毎
            int iPPNominal = 0;
            // Pairs results (0,1), (2,3) and so on, leaving an odd last result out. With 5
            // results, index takes 0 and 2 to give PP1 and PP2, and index 4 fails 4 < 4.
            for (int index = 0; index < rCalcResult.Count - 1; index += 2)
            {
                // Relies on the PP enum values following PP1 consecutively.
                E_ParameterType eID = E_ParameterType.PP1 + iPPNominal;
                ParameterValue oParam = new ValueZDiff_PP();

                //前回条件呼出し
                if (oOldParameterList.ContainsKey(eID))
                {
                    // With an unchanged count, the previous entry is reused, keeping its condition
                    // and dimension-line position; otherwise the PP1 template is used.
                    oParam.Copy(oOldParameterList[eID]);
                }
                else
                {
                    // Whichever source is copied, Actual is then overwritten with |Z| of the first
                    // peak plus |Z| of the second, so 0.3 and -0.2 give 0.5. The line is drawn
                    // between both peaks converted to coordinate system 1.
                    oParam.Copy(oParameterTemp[E_ParameterType.PP1]);
                }

                //実測値
                oParam.Actual = Math.Abs(rCalcResult[index].PeakPoint.Z) + Math.Abs(rCalcResult[index + 1].PeakPoint.Z);

                // 寸法線描画
                oParam.DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ_PP((IRPoint2d)CoordinateC2toC1(rCalcResult[index].PeakPoint), (IRPoint2d)CoordinateC2toC1(rCalcResult[index + 1].PeakPoint), Coord1ZAxisCosine));

                //演算結果値入力
                ParameterList.Add(eID, oParam);

                // The PP counter advances once per pair, half as fast as index.
                iPPNominal++;
            }

            //Width呼出し
            for (int index = 0; index < rCalcResult.Count; index++)
            {
                // Each result gets its own Width entry, starting with Width1 for index 0, so Width
                // keys run one higher than result indexes.
                E_ParameterType eID = E_ParameterType.Width1 + index;
                ParameterValue oParam = new ValueWidth();

                if (oOldParameterList.ContainsKey(eID))
                {
                    // Follows the same reuse rule as the PP entries. Actual becomes the result's
                    // Width, and the line spans its first and last cross points in coordinate
                    // system 1.
                    oParam.Copy(oOldParameterList[eID]);
                }
                else
                {
                    oParam.Copy(oParameterTemp[E_ParameterType.Width1]);
                }

                //実測値
                oParam.Actual = rCalcResult[index].Width;

                // 寸法線描画
                oParam.DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX((IRPoint2d)CoordinateC2toC1(rCalcResult[index].FirstCrossPoint), (IRPoint2d)CoordinateC2toC1(rCalcResult[index].LastCrossPoint), Coord1XAxisCosine));

                //演算結果値入力
                ParameterList.Add(eID, oParam);
            }

            // 寸法線の位置補正
            if (bCompareResult)
            {
                // Only a change in result count repositions the lines; otherwise the reused
                // entries keep their previous positions.
                InitDimensionLinePosition_Execute();
            }
        }

        #region Option
        /// <summary>
        /// 要素呼出し時のテキスト表示用名称
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get
            {
                return "Res_XAxisPitch";
            }
        }

        /// <summary>
        /// 要素呼出し対象
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get
            {
                return E_ElementRecallType.None;
            }
        }
        #endregion

        #region Explanation

        /// <summary>
        /// 輪郭測定処理の説明リソースキーを取得する
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_CalcPointInput";
            }
        }
        #endregion

        #region 非同期表示メッセージ

        /// <summary>
        /// 情報ログＩＤを取得する
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0130002";
            }
        }

        #endregion

        /// <summary>
        /// プロセス画面固定フラグを取得する
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ヘルプマップ番号を取得する
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607050300;
            }
        }

        /// <summary>
        /// 輪郭測定演算の演算条件変更パネルを取得する
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is built each time the property is read, bound to the current
                // XAxisPitchCond.
                CtlXAxisPitchConditionview oConditionview = new CtlXAxisPitchConditionview();
                oConditionview.InitData(XAxisPitchCond);
                return oConditionview;
            }
        }

        /// <summary>
        /// 公称パラメータ値を取得する。
        /// </summary>
        /// <returns>公称パラメータリスト</returns>
        protected override Dictionary<E_ParameterType, ParameterValue> CondEditParameterList()
        {
            // Returns the live template objects from the list, so Execute's snapshot points at the
            // same entries the list held before it was cleared. The indexer throws if any of the
            // four keys is missing.
            return new Dictionary<E_ParameterType, ParameterValue>()
            {
                {E_ParameterType.SumPitch,this.ParameterList[E_ParameterType.SumPitch]},
                {E_ParameterType.SumMount,this.ParameterList[E_ParameterType.SumMount]},
                {E_ParameterType.PP1,this.ParameterList[E_ParameterType.PP1]},
                {E_ParameterType.Width1,this.ParameterList[E_ParameterType.Width1]},
            };
        }
        /// <summary>
        /// 演算条件変更の実行後処理
        /// </summary>
        protected override void AfterCondEdit()
        {
            // PPパラメータの条件をデータ部に反映
            for (int i = 1; i < MaxPPCount; i++)
            {
                // Starts at 1 because PP1 is the source; conditions go to PP2, PP3 and onward
                // until the first missing key.
                if (!this.ParameterList.ContainsKey((Parameter.E_ParameterType)(E_ParameterType.PP1 + i)))
                {
                    break;
                }
                this.ParameterList[E_ParameterType.PP1 + i].CondCopy(this.ParameterList[E_ParameterType.PP1]);
            }

            // Widthパラメータの条件をデータ部に反映
            for (int i = 1; i < MaxWidthCount; i++)
            {
                // Does the same for Width2 onward, with Width1 as the source.
                if (!this.ParameterList.ContainsKey((Parameter.E_ParameterType)(E_ParameterType.Width1 + i)))
                {
                    break;
                }
                this.ParameterList[E_ParameterType.Width1 + i].CondCopy(this.ParameterList[E_ParameterType.Width1]);
            }
        }

        /// <summary>
        /// 演算要素のオプション関係チェック
        /// </summary>
        /// <param name="oDocumentOption">要素オプションを取得します。</param>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            if (!OptionManager.IsContour(E_Option_ContAna.X軸ピッチ))
            {
                //X軸ピッチオプションが無効の場合、ドキュメントの必要オプションに登録する
                oDocumentOption.Add(E_Option_ContAna.X軸ピッチ);
            }
        }

        /// <summary>
        /// パラメーターを並び替える
        /// </summary>
        protected override void SortParameterList()
        {
            // Snapshots every entry so the list can be cleared and refilled in a fixed order.
            Dictionary<E_ParameterType, ParameterValue> oParameterTemp = new Dictionary<E_ParameterType, ParameterValue>();
            foreach (Parameter.E_ParameterType eParameterType in this.ParameterList.Keys)
            {
                oParameterTemp.Add(eParameterType, this.ParameterList[eParameterType]);
            }
            this.ParameterList.Clear();
            // A missing SumPitch or SumMount throws KeyNotFoundException.
            this.ParameterList.Add(E_ParameterType.SumPitch, oParameterTemp[E_ParameterType.SumPitch]);
            this.ParameterList.Add(E_ParameterType.SumMount, oParameterTemp[E_ParameterType.SumMount]);
            for (int i = 0; i < MaxPPCount; i++)
            {
                // Entries after a gap in the PP or Width numbering, or beyond the caps, are not
                // re-added and so drop out of the list.
                if (!oParameterTemp.ContainsKey((Parameter.E_ParameterType)(E_ParameterType.PP1 + i)))
                {
                    break;
                }
                this.ParameterList.Add(E_ParameterType.PP1 + i, oParameterTemp[E_ParameterType.PP1 + i]);
            }
            for (int i = 0; i < MaxWidthCount; i++)
            {
                if (!oParameterTemp.ContainsKey((Parameter.E_ParameterType)(E_ParameterType.Width1 + i)))
                {
                    break;
                }
                this.ParameterList.Add(E_ParameterType.Width1 + i, oParameterTemp[E_ParameterType.Width1 + i]);
            }
        }

        #endregion

        /// <summary>
        /// プロセスのクローン
        /// </summary>
        /// <returns>複製したプロセス</returns>
        public override BaseContAnaProcess Clone()
        {
            // CreateContAnaProcess yields an element with the same PP and Width keys as this one,
            // so the clone's key set already matches before Copy fills in the values.
            BaseContAnaProcess oDestBaseContAnaProcess = this.CreateContAnaProcess();
            oDestBaseContAnaProcess.Copy(this);
            return oDestBaseContAnaProcess;
        }

        #region 寸法線表示関連
        /// <summary>
        /// 入力されたパラメータか否か
        /// </summary>
        internal override bool IsInputParameter
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 寸法線移動位置座標の初期化処理
        /// </summary>
        public override void InitDimensionLinePosition()
        {
            // During recalculation the stored execution base length is kept; otherwise it takes
            // the current BaseLength.
            if (!this.ContAnaManager.IsRecalculation)
            {
                this.BaseLengthExecute = this.BaseLength;
            }


            // Widthパラメータ 初期化処理
            this.ParameterList[E_ParameterType.Width1].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);

            // PPパラメータ 初期化処理
            this.ParameterList[E_ParameterType.PP1].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);

            // Moves PP1's line sideways to Width1's second dimension point while keeping its own
            // height.
            CopyCardinalPoint_PP(E_ParameterType.PP1, E_ParameterType.Width1);

            // Then places the remaining Width and PP lines relative to Width1 and PP1.
            SetDimensionLinePosition();
        }

        void InitDimensionLinePosition_Execute()
        {
            // Re-initializes Width1 and then PP1 while keeping each one's previous height in
            // coordinate system 2. The old Z is read, the line is reinitialized, and the new X
            // combined with the old Z is converted back to coordinate system 1.
            Point2d oTempPoint = ParameterList[E_ParameterType.Width1].DimensionLineDraw.Coord2CardinalPoint(this);
            this.ParameterList[E_ParameterType.Width1].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);
            Point2d oTempPointNextMove = ParameterList[E_ParameterType.Width1].DimensionLineDraw.Coord2CardinalPoint(this);
            oTempPointNextMove.Z = oTempPoint.Z;
            // X and Z of the cardinal point are both taken from the converted point, rather than
            // writing Z alone.
            ParameterList[E_ParameterType.Width1].DimensionLineDraw.CardinalPoint.X = CoordinateC2toC1(oTempPointNextMove).X;
            ParameterList[E_ParameterType.Width1].DimensionLineDraw.CardinalPoint.Z = CoordinateC2toC1(oTempPointNextMove).Z;

            oTempPoint = ParameterList[E_ParameterType.PP1].DimensionLineDraw.Coord2CardinalPoint(this);

            // PPパラメータ 初期化処理
            this.ParameterList[E_ParameterType.PP1].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);

            oTempPointNextMove = ParameterList[E_ParameterType.PP1].DimensionLineDraw.Coord2CardinalPoint(this);
            oTempPointNextMove.Z = oTempPoint.Z;
            ParameterList[E_ParameterType.PP1].DimensionLineDraw.CardinalPoint.X = CoordinateC2toC1(oTempPointNextMove).X;
            ParameterList[E_ParameterType.PP1].DimensionLineDraw.CardinalPoint.Z = CoordinateC2toC1(oTempPointNextMove).Z;

            // Must run after Width1 is reinitialized, because PP1's X is taken from Width1's new
            // dimension point.
            CopyCardinalPoint_PP(E_ParameterType.PP1, E_ParameterType.Width1);

            SetDimensionLinePosition();
        }

        void SetDimensionLinePosition()
        {
            // Width2 onward are reinitialized and then given Width1's height, so all width lines
            // sit on one level.
            for (int i = 1; i < MaxWidthCount; i++)
            {
                if (!this.ParameterList.ContainsKey((Parameter.E_ParameterType)(E_ParameterType.Width1 + i)))
                {
                    break;
                }
                this.ParameterList[E_ParameterType.Width1 + i].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);
                CopyCardinalPoint_PointZ(E_ParameterType.Width1 + i, E_ParameterType.Width1);
            }

            // PP2 onward take PP1's height and the X of Width1 + 2i, the width of the first result
            // in each pair: PP2 aligns with Width3 and PP3 with Width5. This loop runs last, so
            // return ends the method just as break would.
            for (int i = 1; i < MaxPPCount; i++)
            {
                if (!this.ParameterList.ContainsKey((Parameter.E_ParameterType)(E_ParameterType.PP1 + i)))
                {
                    return;
                }
                this.ParameterList[E_ParameterType.PP1 + i].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);
                CopyCardinalPoint_PointZ(E_ParameterType.PP1 + i, E_ParameterType.PP1);
                CopyCardinalPoint_PP(E_ParameterType.PP1 + i, E_ParameterType.Width1 + (i * 2));
            }
        }

        /// <summary>
        /// パラメータの寸法線描画情報をコピーする。
        /// </summary>
        /// <param name="eParam">パラメータ</param>
        /// <param name="eBaseParam">移動位置にするパラメータ</param>
        void CopyCardinalPoint_PointZ(E_ParameterType eParam, E_ParameterType eBaseParam)
        {
            // Works in coordinate system 2: it takes the base line's cardinal Z, keeps this line's
            // own X, and converts the combined point back to coordinate system 1 for the stored
            // cardinal point.
            double dZ = this.ParameterList[eBaseParam].DimensionLineDraw.Coord2CardinalPoint(this).Z;
            Point2d oTempPoint = this.ParameterList[eParam].DimensionLineDraw.Coord2CardinalPoint(this);
            oTempPoint.Z = dZ;
            this.ParameterList[eParam].DimensionLineDraw.CardinalPoint.X = CoordinateC2toC1(oTempPoint).X;
            this.ParameterList[eParam].DimensionLineDraw.CardinalPoint.Z = CoordinateC2toC1(oTempPoint).Z;
        }
        /// <summary>
        /// パラメータの寸法線描画情報をコピーする。Xにターゲットのキー、Zに自身の移動座標を設定する
        /// </summary>
        /// <param name="eParam">パラメータ</param>
        /// <param name="eBaseParam">移動位置にするパラメータ</param>
        void CopyCardinalPoint_PP(E_ParameterType eParam, E_ParameterType eBaseParam)
        {
            // X comes from the base's DimensionLinePoint2 converted into coordinate system 2,
            // while Z stays this line's own. The cast requires the base to draw with
            // DimensionLineDrawX, as the Width entries built in Execute do.
            Point2d oTempPoint = this.ParameterList[eParam].DimensionLineDraw.Coord2CardinalPoint(this);
            oTempPoint.X = CoordinateC1toC2(((DimensionLineDrawX)this.ParameterList[eBaseParam].DimensionLineDraw).DimensionLinePoint2.Point2d()).X;
            this.ParameterList[eParam].DimensionLineDraw.CardinalPoint.X = CoordinateC2toC1(oTempPoint).X;
            this.ParameterList[eParam].DimensionLineDraw.CardinalPoint.Z = CoordinateC2toC1(oTempPoint).Z;
        }

        /// <summary>
        /// 寸法線表示位置の復元
        /// </summary>
        /// <param name="oBaseContAnaProcess">復元値ソースとなるオブジェクト</param>
        public override void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The cast throws if the source is not a CalcElement.
            CalcElement oSourceElement = (CalcElement)oBaseContAnaProcess;

            // A different parameter count means the entries do not match one to one. In that case
            // only PP1 and Width1 are restored from the source and the rest are rebuilt from them;
            // equal counts use the base restore.
            if (oSourceElement.ParameterList.Count != this.ParameterList.Count)
            {
                this.ParameterList[E_ParameterType.PP1].RecoveryDimensionLinePosition(oSourceElement.ParameterList[E_ParameterType.PP1].DimensionLineDraw);
                this.ParameterList[E_ParameterType.Width1].RecoveryDimensionLinePosition(oSourceElement.ParameterList[E_ParameterType.Width1].DimensionLineDraw);
                InitDimensionLinePosition_Execute();
            }
            else
            {
                base.RecoveryDimensionLinePosition(oBaseContAnaProcess);
            }
        }

        #endregion

        /// <summary>
        /// 演算実行時のベースの長さ
        /// </summary>
        [XmlElement(ElementName = "BaseLengthExecute")]
        public double BaseLengthExecute
        {
            get
            {
                // Reads and writes go through the wrapper's Data. The value is set from BaseLength
                // in InitDimensionLinePosition outside recalculation and is carried over by Copy.
                return this.moCheckBaseLengthExecute.Data;
            }
            set
            {
                this.moCheckBaseLengthExecute.Data = value;
            }
        }
    }
}

/*
 * Measures the total length along a set of points picked by a form-scope selection, and reports it
 * with an anchor point. AddCalcPoint keeps the buffer to the newest selection, and IsExecute
 * allows a run only when exactly one input is held. Execute reads the buffer's point array and
 * adds up the straight distances between neighbouring points. It takes the anchor from the last
 * input's StartPoint when that input is a form-scope result, and from the first point otherwise,
 * then passes both to SetParameter. Picking existing elements is turned off for this process.
 */
using System;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.MeasureLength
{
    using Calc2d = Brasanor.Selrazo.Calc2d;
    using ContAnaOpe = ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
    using ContAnaResult = Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
    using ContAnaDisplayArray = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

    /// <summary>
    /// 寸法測定計算処理
    /// </summary>
    [Serializable]
    public class CalcMeasureLength : DistanceElement
    {
        #region Init
        /// <summary>
        /// Makes the element label use the Distance label kind.
        /// </summary>
        public override ContAnaOpe.ElementLabelNameCond.E_Type LabelType
        {
            get { return ContAnaOpe.ElementLabelNameCond.E_Type.Distance; }
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CalcMeasureLength()
            : base(E_DistanceParameterType.MeasureLength)
        {
        }
        #endregion

        #region Property
        /// <summary>
        /// 表示可能かを取得します。
        /// </summary>
        protected override ContAnaDisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Only the fifth display flag is enabled; the other four are off.
                return new ContAnaDisplayArray.DisplayCondArray(false, false, false, false, true);
            }
        }

        #region IContAnaProcess メンバ

        /// <summary>
        /// プログラム種別出力処理
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.MeasureLength;
            }
        }

        /// <summary>
        /// プログラム名称取得処理
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_DistanceMeasureLength";
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }

        /// <summary>
        /// 新規プログラムを取得します。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcMeasureLength();
        }

        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override ContAna.CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get
            {
                // Input is a form-scope selection, not a pick of existing elements.
                return new ContAna.CalcPointInput.InputTypeInfo(ContAna.CalcPointInput.E_InputType.FormScope,
                    false, true, false, false, false);
            }
        }

        /// <summary>
        /// 全選択を行うか
        /// </summary>
        public override bool IsFormAllSelect
        {
            // The input form starts with everything selected.
            get { return true; }
        }

        public override bool EnabledReentry
        {
            get { return false; }
        }

        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// If an input is already held, the buffer's Undo runs before the new input is added. This
        /// keeps the count at the single entry that IsExecute requires, so a new selection takes
        /// the place of the earlier one.
        /// </summary>
        public override void AddCalcPoint(ContAna.CalcPointInput.CalcPointInputTypeResult obj)
        {
            if (this.CalcPointBuffer.Count >= 1)
            {
                this.CalcPointBuffer.Undo();
            }
            this.CalcPointBuffer.Add(obj);
        }
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Never accepts picking an existing element; input comes only from the form-scope
            // selection.
            return false;
        }

        #region ResultOutputType
        /// <summary>
        /// 演算結果出力タイプを取得します。
        /// </summary>
        public override ContAnaResult.E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return ContAnaResult.E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion



        #region IsChangeCalcCondMenu
        /// <summary>
        /// 演算用設定変更メニュー有効か取得します。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region IsDeleteCalcDataMenu
        /// <summary>
        /// 演算データ削除メニュー有効か取得します。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region IsExecute
        /// <summary>
        /// 計算処理を実施可能かどうか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Exactly one input must be present; Execute reads the point array from it.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #endregion
        #endregion

        #region Processresult

        //計算処理を実施します。
        protected override void Execute()
        {

            Calc2d.Element.IRPointArray2d obj = CalcPointBuffer.GetCalcPoint();

            double value = 0.0;


            // With fewer than two points, no segment exists and the length stays 0.0.
            if (2 <= obj.Length())
            {
                // Sums neighbouring pairs as an open path, without closing back to the first
                // point. For example, (0,0), (3,4), (3,10) gives 5 + 6 = 11.
                for (int i = 0; i < obj.Length() - 1; ++i)
                {
                    var point0 = obj[i];
                    var point1 = obj[i + 1];
                    value += point0.Distance(point1);
                }
            }

            // 点座標を取得(直線始点)
            ContAna.CalcPointInput.IFormScopeResult o = CalcPointBuffer.LastInputTypeResult as ContAna.CalcPointInput.IFormScopeResult;

            Calc2d.Element.IRPoint2d point;
            // A form-scope result supplies its own start point as the anchor; any other input
            // falls back to the first point of the array.
            if (null != o)
            {
                point = o.StartPoint.Point2d();
            }
            else
            {
                point = obj[0];
            }

            // Stores the anchor point and the summed length as the result.
            SetParameter(point, value);
        }


        #endregion
        #region prompt

        #region Override



        /// <summary>
        /// 説明文定義キーを取得します。
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Resource key for the prompt asking for point input.
                return "Res_CalcPointInput";
            }
        }

        /// <summary>
        /// 情報ログメッセージIDを取得します。
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                // Message ID written to the information log for this process.
                return "I0113400";
            }
        }
        #endregion

        #endregion

        #region processFormFixed
        /// <summary>
        /// 処理内部の図形が固定表示かを取得します。
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;     // fixedではない
            }
        }
        #endregion

        #region ContAnaProcessHelp

        /// <summary>
        /// ヘルプ画面のマップＩＤを返します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                // Help screen map ID for this process.
                return 1607060400;
            }
        }
        #endregion

        #region 著者定義
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcMeasureLength), "CalcMeasureLength.ico");
        #endregion
    }
}

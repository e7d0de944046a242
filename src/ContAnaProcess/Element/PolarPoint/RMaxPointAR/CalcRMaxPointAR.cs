/*
 * Polar point element that finds the points with the largest and smallest radius (Z) among the
 * input points and keeps the largest as its result. It is built as MaxMin, so its parameters are
 * PolarA, PolarR and PolarPP. Points collect in CalcPointBuffer through AddCalcPoint, and
 * IsExecute allows a run only once at least two are present. Execute takes the max and min from
 * MaxMinPoint_PointArray.CalcWithDirZ and records the max point and the Z difference through
 * SetParameter. It turns overflow and underflow calculation errors into TimsErrorException codes.
 * Most other members are fixed flags and resource keys for the UI.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Log;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.RMaxPointAR
{
    /// <summary>
    /// 極座標R最大最小点計算
    /// </summary>
    [System.Serializable]
    public class CalcRMaxPointAR
        : PointARElement
    {
        #region ◆static private -------------------------
        /// <summary>
        /// Loaded once from an embedded resource in this type's assembly and shared by all
        /// instances.
        /// </summary>
        static private System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcRMaxPointAR), "CalcRMaxPointAR.ico");
        #endregion

        #region ◇◆public protected private method -------------------------
        /// <summary>
        /// 計算要素ラベル名称タイプ
        /// </summary>
        public override E_Type LabelType
        {
            get { return E_Type.Point; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public CalcRMaxPointAR()
            : base(E_PolarPointParameterType.MaxMin)
        {
            // Point is the only recallable element type registered here, and IsElementRecall
            // checks against this list.
            ElementList.Add(E_ElementRecallType.Point);
        }
        #endregion

        #region ◆protected -------------------------
        /// <summary>
        /// 表示変更可能条件
        /// </summary>
        override protected DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, false, true); }
        }
        #endregion

        #region ◇◆public protected private method -------------------------
        /// <summary>
        /// リソースキー: 計算処理名
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.RMaxPointAR; }
        }

        /// <summary>
        /// 計算処理名
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RMaxPoint"; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 対象要素の作成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh element built from the saved defaults, not a copy of this one.
            return new CalcRMaxPointAR();
        }

        /// <summary>
        /// 計算座標をマウス入力によって取得するかどうか
        /// trueの場合はエレメントダイアログ表示時にマウス入力を行う
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 計算点の入力方式
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormPoint, true, true, true, true, true, false, false, true); }
        }

        /// <summary>
        /// フォームからの入力対象（表面、裏面）（フォーム入力の選択状態が初期状態で全選択状態となるかどうか）が変更できるかどうか
        /// フォーム入力の場合で必要
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 再入力の有効・無効
        /// </summary>
        public override bool EnabledReentry
        {
            get { return true; }
        }

        /// <summary>
        /// MENU-EXECAuto設定
        /// SIDE1MENU-EXECAutoに表示するかどうか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// Originポイントで入力上げを使用するかどうか
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        #endregion

        #region ◆public -------------------------
        /// <summary>
        /// 計算用座標バッファに値を追加する
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Every input result is appended as is; no filtering or deduplication happens here.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// このオブジェクトが再呼出しの対象物かどうか
        /// </summary>
        /// <param name="obj">対象物</param>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base rules must pass first. After that, the other element's type must be one
            // registered in the constructor.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            return ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 計算結果出力タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 計算条件変更メニュー: 有効・無効
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算結果クリアメニュー: 有効・無効
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算実行可能チェック
        /// </summary>
        /// <returns></returns>
        public override bool IsExecute
        {
            get
            {
                IRPointArray2d oPointArray = CalcPointBuffer.GetCalcPoint();
                // Fewer than two points cannot give a maximum and a minimum, so Execute relies on
                // this guard.
                if (oPointArray.Length() >= 2) return true;
                return false;
            }
        }
        #endregion

        #region ◆protected override  -------------------------
        /// <summary>
        /// 計算を実行する
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // The cast assumes the buffer returns a PointArray2d; an InvalidCastException is
                // not caught by the handler below.
                PointArray2d oPointArray = (PointArray2d)CalcPointBuffer.GetCalcPoint();
                Point2d oPoint2dMax = null;
                Point2d oPoint2dMin = null;

                // Index 0 is taken as the largest-Z point and index 1 as the smallest.
                List<Point2d> oCalcPoint2d = MaxMinPoint_PointArray.CalcWithDirZ(oPointArray);
                oPoint2dMax = oCalcPoint2d[0];
                oPoint2dMin = oCalcPoint2d[1];

                // The max point becomes the element's point, and PP is max Z minus min Z. For
                // example, radii 25.4 and 25.1 give 0.3.
                SetParameter(oPoint2dMax, oPoint2dMax.Z - oPoint2dMin.Z, E_PolarPointParameterType.MaxMin);
            }
            catch (TimsCalcException oCalcException)
            {
                // Any error code other than overflow or underflow leaves this empty. A
                // TimsErrorException wrapping the original is still thrown.
                string strErrorCode = string.Empty;
                if (oCalcException.ErrorCode.Equals(CalcPointErrorCode_MaxMinPoint.DataOverFlow))
                {
                    strErrorCode = "E0119200";
                }
                else if (oCalcException.ErrorCode.Equals(CalcPointErrorCode_MaxMinPoint.DataUnderFlow))
                {
                    strErrorCode = "E0119201";
                }
                throw new TimsErrorException(strErrorCode, oCalcException);
            }
        }
        #endregion

        #region ◆◇public protected private static-------------------------
        /// <summary>
        /// リソースキー: 入力エレメントのエクスプレーション
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// 情報ログ出力ログID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0119200"; }
        }

        /// <summary>
        /// ProcessFormを固定化するかどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607020600; }
        }
        #endregion
    }
}

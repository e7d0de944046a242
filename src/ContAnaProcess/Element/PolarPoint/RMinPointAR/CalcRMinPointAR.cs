/*
 * Finds a minimum point among the input form points and reports it as a polar-coordinate result.
 * Input results go into CalcPointBuffer through AddCalcPoint. IsExecute and Execute read that same
 * buffer through GetCalcPoint. Execute asks MaxMinPoint_PointArray.CalcWithDirZ for a maximum and
 * a minimum point. It then hands the minimum point and the Z difference between the two points to
 * SetParameter. Calculation errors are rethrown as TimsErrorException with a message ID, and most
 * other members return constants that configure input, display and menus.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.RMinPointAR
{
    /// <summary>
    /// 点群から最小半径点（極座標）を求める解析処理クラス。
    /// </summary>
    [Serializable]
    public class CalcRMinPointAR : PointARElement
    {
        #region メンバ変数
        /// <summary>サムネイルアイコン</summary>
        private static Icon moIcon = new Icon(typeof(CalcRMinPointAR), "CalcRMinPointAR.ico");
        #endregion

        #region プロパティ

        /// <summary>
        /// ラベルタイプ
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Point; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRMinPointAR() : base(E_PolarPointParameterType.MaxMin)
        {
            // Puts Point into ElementList when the object is built; IsElementRecall checks a
            // candidate's ElementRecallType against this list, so adding types here widens which
            // earlier results can be recalled.
            ElementList.Add(E_ElementRecallType.Point);
        }

        /// <summary>
        /// 解析結果表示有効状態
        /// </summary>
        protected override ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // The five flags are passed by position, and a new DisplayCondArray is built on
                // every get, so callers never receive a shared instance.
                return new ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(true, true, true, false, true);
            }
        }

        /// <summary>
        /// プロセス判定
        /// </summary>
        /// <remarks>
        /// RMinPointであるとの識別は、<see cref="E_ContAnaProcessType"/>の値を返す。
        /// </remarks>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.RMinPointAR; }
        }

        /// <summary>
        /// プロセスリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RMinPoint"; }
        }

        /// <summary>
        /// プロセスアイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理生成
        /// </summary>
        /// <returns><see cref="CalcRMinPointAR"/>インスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance built through the constructor, so its ElementList starts with
            // only Point and nothing is copied from this object.
            return new CalcRMinPointAR();
        }

        /// <summary>
        /// 解析ポイント入力状態
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 解析ポイント入力情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // Builds a new InputTypeInfo on every get with form points as the input type; the two
            // profile flags are the only ones set to false.
            get
            {
                //フォームポイント入力のみ
                return new InputTypeInfo(E_InputType.FormPoint,
                                         true, // IsEnabled
                                         true, // IsFormAllPointEnabled
                                         true, // IsExVisible
                                         true, // IsGravityCenterEnabled
                                         true, // IsProfileStartEnabled
                                         false, // IsProfileResultDisplay,
                                         false, // IsProfileNextCalcInputClear
                                         true); // IsTargetSelect
            }
        }

        /// <summary>
        /// フォーム全体入力選択状態
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }
        /// <summary>
        /// 再検出有効状態
        /// </summary>
        public override bool EnabledReentry
        {
            get { return true; }
        }

        /// <summary>
        /// 計算前結果表示有効状態
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点表示有効状態
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 解析ポイント入力追加処理
        /// </summary>
        /// <param name="obj">追加入力情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Each added result goes into the buffer that IsExecute and Execute read, so what
            // arrives here decides both whether the process may run and which points it works on.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 解析結果呼出し判定
        /// </summary>
        /// <param name="obj">評価情報</param>
        /// <returns>解析処理リストが<see cref="BaseContAnaProcess.ElementRecallType"/>の値を含んでいる場合はtrue、上記以外の場合はfalseを返す。</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base check runs first and short-circuits, so ElementList is consulted only for
            // candidates the base class accepts.
            if (!base.IsElementRecall(obj)) return false;

            //解析対象
            return ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 解析結果エリア出力タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            // Results are written to the result area in the RectPolar output form.
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 解析条件メニュー変更状態
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 解析データ削除メニュー状態
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 実行状態
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                IRPointArray2d pts = CalcPointBuffer.GetCalcPoint();
                // At least two buffered points are required; with one input point Length() is 1
                // and the property returns false, and an empty buffer also gives false.
                if (pts.Length() >= 2)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 解析処理実行
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // The cast to PointArray2d sits inside the try block, but only TimsCalcException
                // is caught, so a failed cast propagates unchanged as InvalidCastException.
                PointArray2d pts = (PointArray2d)CalcPointBuffer.GetCalcPoint();
                Point2d maxPt = null;
                Point2d minPt = null;

                // Element 0 of the returned array is taken as the maximum and element 1 as the
                // minimum, so the order in which CalcWithDirZ fills the array decides which point
                // is reported.
                var ans = MaxMinPoint_PointArray.CalcWithDirZ(pts);
                maxPt = ans[0];
                // The minimum point is stored with the Z difference maxPt.Z - minPt.Z. For
                // example, a maximum Z of 5.0 and a minimum Z of 2.0 pass 3.0, and the parameter
                // type matches the MaxMin value given to the base constructor.
                minPt = ans[1];

                // 最小点の設定
                SetParameter(minPt, maxPt.Z - minPt.Z, E_PolarPointParameterType.MaxMin);
            }
            catch (TimsCalcException te)
            {
                //エラーコード抽出用
                string errID = string.Empty;

                // 数値範囲エラー
                if (te.ErrorCode.Equals(CalcPointErrorCode_MaxMinPoint.DataOverFlow))
                {
                    // The overflow error code from the max/min calculation maps to this message
                    // ID.
                    errID = "E0119300";
                }
                // 数値近似エラー
                else if (te.ErrorCode.Equals(CalcPointErrorCode_MaxMinPoint.DataUnderFlow))
                {
                    // The underflow error code maps to a separate message ID, so the two numeric
                    // failures can be told apart in the message shown.
                    errID = "E0119301";
                }

                // The original calculation exception is kept as the inner exception, so its error
                // code and stack stay available to whoever handles the TimsErrorException.
                throw new TimsErrorException(errID, te);
            }
        }

        /// <summary>
        /// プロセス説明
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// 情報ログID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0119300"; }
        }
        #region IContAnaProcessインターフェース

        /// <summary>
        /// プロセスが固定数で構成されているか否かを取得する。
        /// </summary>
        /// <value>true = 固定数である、false = 固定数ではない。</value>
        public override bool ProcessFormFixed
        {
            // Returning false marks the process as not built from a fixed number of items.
            get { return false; }
        }

        /// <summary>
        /// ヘルプマップIDを取得する。
        /// </summary>
        /// <value>ヘルプマップID。</value>
        public override int HelpMapId
        {
            get { return 1607020700; }
        }
        #endregion

    }
}

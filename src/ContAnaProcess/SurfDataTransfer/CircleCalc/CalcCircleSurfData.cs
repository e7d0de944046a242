/*
 * Fits a circle to the selected points, unrolls the points along that circle and hands the result
 * on as surface form data. Each point becomes (arc length from the first point, distance from the
 * centre minus the radius), so the Z values are signed radial deviations with outside positive.
 * AddCalcPoint keeps only the latest input, and IsExecute requires that input to hold points.
 * PreCalc fits the circle ahead of time so that fit errors show before Execute. The fitted circle
 * stays in moCircle for Preview. Execute fits again, optionally cuts the run at the set arc
 * length, requires at least five points, turns a decreasing run into an increasing one from zero,
 * and then stores Result.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CalcPointInputCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.CircleCalc
{
    /// <summary>
    /// 表面形態データ転送のCircle演算：選択点群に円を当てはめ、円周に沿って展開した
    /// 半径方向の偏差を表面形態データとして転送する
    /// </summary>
    [Serializable]
    public class CalcCircleSurfData : SurfDataCalcElement
    {
        #region フィールド

        /// <summary>当てはめた円</summary>
        private Circle2d moCircle;

        /// <summary>条件群</summary>
        private CalcSurfDataCond moCalcSurfDataCond = CalcSurfDataCond.NewDefault();

        /// <summary>アイコン情報</summary>
        private static Icon moIcon = new Icon(typeof(CalcCircleSurfData), "CalcCircleSurfData.ico");

        #endregion

        #region プロパティ

        /// <summary>
        /// 条件群
        /// </summary>
        [XmlElement(ElementName = "CalcCircleSurfDataCond")]
        public CalcSurfDataCond CalcCircleSurfDataCond
        {
            get { return this.moCalcSurfDataCond; }
            set { this.moCalcSurfDataCond = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 条件の整合性チェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            this.CalcCircleSurfDataCond.CheckData();
        }

        /// <summary>
        /// 処理条件データ　コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">同じ処理形態のコピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast requires the source to be a CalcCircleSurfData; any other process type
            // throws InvalidCastException before the conditions are copied.
            this.CalcCircleSurfDataCond.Copy(((CalcCircleSurfData)oBaseContAnaProcess).CalcCircleSurfDataCond);
        }

        /// <summary>
        /// デフォルト登録
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            this.CalcCircleSurfDataCond.SaveDefault();
        }

        #endregion

        #region 実装

        /// <summary>処理形態取得</summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.CircleSurfDataTransfer; }
        }

        /// <summary>リソースキー（処理名）取得</summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CircleSurfData"; }
        }

        /// <summary>アイコン情報</summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 処理生成
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcCircleSurfData();
        }

        /// <summary>
        /// 条件ツリーノード作成
        /// </summary>
        /// <param name="uRootNode">処理形態ルートノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // The panel is built only when MakePanel is invoked, and it is given this process's
            // condition object as it is at that moment.
            CondAsyncTreeNode cycle = new CondAsyncTreeNode();
            cycle.MakePanel = (() =>
            {
                CalcSurfDataCondPanel panel = new CalcSurfDataCondPanel();
                panel.InitDataArc(this.CalcCircleSurfDataCond);
                return panel;
            });
            cycle.ResKey = ResID.E_ResID.Res_CalculationCond;
            uRootNode.Nodes.Add(cycle);
        }

        /// <summary>
        /// 入力点群取得種類：測定領域内座標（Form全体指定）
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, true, true, false, false, false); }
        }

        /// <summary>全解析描画範囲取得</summary>
        public override bool IsFormAllSelect { get { return true; } }

        /// <summary>再投入可否</summary>
        public override bool EnabledReentry { get { return false; } }

        /// <summary>計算結果算出前の表示制御</summary>
        public override bool VisibleBeforeCalcResult { get { return false; } }

        /// <summary>Origin設定　可/不可</summary>
        public override bool VisibleOrigin { get { return false; } }

        /// <summary>
        /// Buffer追加：最新の入力だけを保持する
        /// </summary>
        /// <param name="obj">入力結果</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer is cleared first, so a second call replaces the earlier input and index 0
            // is always the newest.
            CalcPointBuffer.Clear();
            CalcPointBuffer.Add(obj);
            // The calculation scope is switched on only for inputs that implement
            // IFormPointResult; every other input type turns it off.
            this.CalcCircleSurfDataCond.UseCalcScope = obj is IFormPointResult;
        }

        /// <summary>Execute()実行可否チェック</summary>
        public override bool IsExecute
        {
            get { return CalcPointBuffer.CalcPointList.Count != 0; }
        }

        /// <summary>
        /// プレビュー：当てはめた円を描く
        /// </summary>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            base.Preview(oResultDrawControl, eLayer);
            // moCircle stays null until CalcElement has fitted a circle in PreCalc or Execute, so
            // before that only the base preview is drawn.
            if (this.moCircle != null)
            {
                oResultDrawControl.DrawFigureCircle(eLayer, this.moCircle.CenterPoint, this.moCircle.Radius, Color.Red, 1, DashStyle.Dash);
            }
        }

        /// <summary>
        /// 事前にエラー検出
        /// </summary>
        public override void PreCalc()
        {
            DocumentManager.ActiveDocument.CheckMakeFormDataCond();
            // This throws E0000218 when this is not a recalculation and the document link key is
            // anything other than -1.
            if (!ContAnaManager.IsRecalculation && ContAnaManager.DocumentLinkKey != -1)
            {
                throw new TimsErrorException("E0000218");
            }
            // Fitting here brings fit errors out before Execute and leaves moCircle set for
            // Preview.
            this.CalcElement(this.GetCalcPoints(this.CalcCircleSurfDataCond));
        }

        /// <summary>
        /// 円の当てはめ
        /// </summary>
        /// <param name="oPoints">計算点</param>
        private void CalcElement(IRPointArray2d oPoints)
        {
            // This check runs with FormNumber and key E0115801 before any fitting, so anything it
            // throws stops the process before moCircle changes.
            this.CheckEnableContDataTrans(this.FormNumber, "E0115801");
            try
            {
                this.moCircle = Calc2d.Calc.Circle.Circle.Circle_PointArray.Calc(oPoints);
            }
            catch (TimsCalcException oTimsCalcException)
            {
                // Only TimsCalcException is wrapped, as E0115800 with the original as the inner
                // exception; on failure the assignment is skipped and moCircle keeps its previous
                // circle.
                throw new TimsErrorException("E0115800", oTimsCalcException);
            }
        }

        /// <summary>
        /// 演算処理：点ごとに円周上の長さ(先頭点からの角度×半径)をX、
        /// 半径の偏差(外側が正)をZとして並べ、Xが増える向きに揃える
        /// </summary>
        protected override void Execute()
        {
            // The points are fetched and the circle is fitted again here, so the result does not
            // depend on PreCalc having run first.
            IRPointArray2d oPoints = this.GetCalcPoints(this.CalcCircleSurfDataCond);
            this.CalcElement(oPoints);

            IRPoint2d oCenter = this.moCircle.CenterPoint;
            double dRadius = this.moCircle.Radius;
            int nLength = oPoints.Length();
            PointArray2d loResult = new PointArray2d(nLength);
            // The reference angle is taken from the first point, so that point's step is zero and
            // its X is 0.
            double dPrevAngle = Math.Atan2(oPoints[0].Z - oCenter.Z, oPoints[0].X - oCenter.X);
            double dArc = 0.0;
            for (int i = 0; i < nLength; i++)
            {
                double dDX = oPoints[i].X - oCenter.X;
                double dDZ = oPoints[i].Z - oCenter.Z;
                double dAngle = Math.Atan2(dDZ, dDX);
                // 角度差は -π～π に畳んで累積し、±π をまたいでも連続させる
                double dStep = dAngle - dPrevAngle;
                // Example: previous angle 3.0 rad and new angle -3.0 rad give a raw step of -6.0,
                // and -6.0/2π ≈ -0.955 rounds to -1, so the step becomes -6.0 + 6.283 = 0.283 and
                // the arc keeps growing instead of jumping back.
                dStep -= 2 * Math.PI * Math.Round(dStep / (2 * Math.PI));
                // The arc length is signed, so points that run counterclockwise in the X-Z plane
                // give rising X and clockwise points give falling X.
                dArc += dStep * dRadius;
                dPrevAngle = dAngle;
                // Example: with radius 10, a point 10.02 from the centre gives Z = 0.02, and a
                // point 9.97 away gives Z = -0.03.
                loResult[i] = new Point2d(dArc, Math.Sqrt(dDX * dDX + dDZ * dDZ) - dRadius);
            }

            // 円弧指定の時は、先頭の点から円弧の長さに届いた点までを転送する
            if (this.CalcCircleSurfDataCond.UseArc)
            {
                int nArcEnd = -1;
                // The loop stops at the first point whose |X| reaches Arc; the absolute value lets
                // clockwise runs with negative X be cut the same way.
                for (int i = 0; i < nLength && nArcEnd < 0; i++)
                {
                    if (Math.Abs(loResult[i].X) >= this.CalcCircleSurfDataCond.Arc)
                    {
                        nArcEnd = i;
                    }
                }
                if (nArcEnd < 0)
                {
                    // E0130000 is thrown when no point gets as far as the set arc length.
                    throw new TimsErrorException("E0130000");
                }
                loResult = PointArray2d.FromToPoint(loResult, 0, nArcEnd);
                // nLength is updated so that the reversal below indexes only the trimmed points.
                // Example: Arc 5 with X values 0, 2, 4, 6, 8 gives nArcEnd 3 and nLength 4.
                nLength = nArcEnd + 1;
            }
            // The five-point minimum is checked after trimming, so a short arc setting can raise
            // E0272803 even when many points were selected.
            if (loResult.Length() < 5)
            {
                throw new TimsErrorException("E0272803");
            }
            // 時計回りに並んだ点群は反転して、先頭を原点にXが増える並びにする
            if (loResult[0].X > loResult[nLength - 1].X)
            {
                PointArray2d loReverse = new PointArray2d(nLength);
                for (int i = nLength - 1, j = 0; i >= 0; i--, j++)
                {
                    // The points are reversed and shifted by the old last X so that the new first
                    // point is at 0. Example: X 0, -2, -4 becomes -4, -2, 0 minus -4, giving 0, 2,
                    // 4.
                    loReverse[j] = new Point2d(loResult[i].X - loResult[nLength - 1].X, loResult[i].Z);
                }
                loResult = loReverse;
            }
            // Result is set before CheckXDiff checks it, and MakeTranslateFormData runs only after
            // that check returns.
            Result = loResult;

            this.CheckXDiff(Result);
            this.MakeTranslateFormData();
        }

        /// <summary>説明追記リソースキー取得</summary>
        public override string ExplanationResKey
        {
            get { return ResID.E_ResID.Res_CalcPointInput; }
        }

        /// <summary>処理成功時に出力する情報ログのログID</summary>
        public override string InfoLogId
        {
            get { return "I0115800"; }
        }

        /// <summary>処理形態固定可否取得</summary>
        public override bool ProcessFormFixed { get { return false; } }

        /// <summary>形態処理条件変更メニュー表示可否取得</summary>
        public override bool IsChangeCalcCondMenu { get { return true; } }

        /// <summary>形態処理削除メニュー表示可否取得</summary>
        public override bool IsDeleteCalcDataMenu { get { return true; } }

        /// <summary>
        /// 再計算条件判定
        /// </summary>
        /// <param name="obj">判定比較対象工程データ</param>
        /// <returns>true:再計算条件一致</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The result is true when either the base check or the condition check reports a
            // match; obj must be a CalcCircleSurfData or the cast throws.
            return base.RecalcCondCheck(obj)
                || this.CalcCircleSurfDataCond.RecalcCondCheck(((CalcCircleSurfData)obj).CalcCircleSurfDataCond);
        }

        /// <summary>要素表示設定の有効項目</summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, false, false, true); }
        }

        /// <summary>ヘルプのマップID（表面形態データ転送）</summary>
        public override int HelpMapId
        {
            get { return 1607130100; }
        }

        /// <summary>
        /// コンディションビュー：円弧設定を含む計算条件
        /// </summary>
        protected override ContAnaFrame.Conditionview.CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new control is created on every read of this property.
                ContAnaFrame.Conditionview.CtlCalcSurfConditionview control = new ContAnaFrame.Conditionview.CtlCalcSurfConditionview();
                control.InitDataArc(this.CalcCircleSurfDataCond);
                return control;
            }
        }

        /// <summary>
        /// 測定データ方向を使うかどうかの判定に使う入力
        /// </summary>
        [XmlIgnore]
        protected override IFormScopeAllResult MeasureCalcPointBuffer
        {
            // AddCalcPoint keeps a single entry, so index 0 is the latest input; an input that is
            // not an IFormScopeAllResult makes this cast throw.
            get { return (IFormScopeAllResult)CalcPointBuffer[0]; }
        }

        #endregion
    }
}

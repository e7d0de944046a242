/*
 * Provides the shared base for ball-screw elements, which fit a pair of circles to left and right
 * point groups and publish the results through six child calculation elements. The constructor
 * loads defaults and registers the children in CalcElementList: left and right circles, left and
 * right contact points, an axis difference and a sample circle. Each child gets this element as
 * its parent. Input runs in two operations tracked by OperationMode and FirstOperationCount.
 * IsExecute and ExplanationResKey follow the current mode, and PreCalc calls the subclass's
 * Execute only in the second mode. SetParameter distributes a BallScrewCircle result to the
 * children, and the default, copy and recalculation methods extend the base ones with
 * BallscrewCalcCond.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.BallScrew;

using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    /// <summary>
    /// ボールスクリュー要素 共通
    /// </summary>
    [Serializable]
    public abstract class BallscrewElement : CalcDictionaryElement
    {
        /// <summary>
        /// オペレーションモード
        /// </summary>
        private E_OperationMode meOperationMode;

        #region プロパティ

        /// <summary>
        /// 要素出力座標取得（形状データ用）
        /// </summary>
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get
            {
                // No single output point is given for geometry data. The results live in the child
                // elements filled by SetParameter.
                return null;
            }
        }
        /// <summary>
        /// オペレーションモードプロパティ
        /// </summary>
        [XmlIgnore]
        public E_OperationMode OperationMode
        {
            get
            {
                // OperationMode is marked XmlIgnore, while FirstOperationCount is written to XML.
                // A loaded element therefore keeps its split point, but takes its mode from the
                // field's default value rather than from the file.
                return this.meOperationMode;
            }
            set
            {
                this.meOperationMode = value;
            }
        }
        /// <summary>
        /// 第1オペレーション回数
        /// </summary>
        private int miFirstOperationCount;
        /// <summary>
        /// 第1オペレーション回数プロパティ
        /// </summary>
        [XmlElement(ElementName = "FirstOperationCount")]
        public int FirstOperationCount
        {
            get
            {
                return this.miFirstOperationCount;
            }
            set
            {
                this.miFirstOperationCount = value;
            }
        }
        /// <summary>
        /// ボールスクリュー要素 計算条件
        /// </summary>
        [NonSerialized]
        private BallscrewCalcCond moBallscrewCalcCond = new BallscrewCalcCond();
        /// <summary>
        /// 計算条件
        /// </summary>
        [XmlElement(ElementName = "BallscrewCalcCond")]
        public BallscrewCalcCond BallscrewCalcCond
        {
            get
            {
                return this.moBallscrewCalcCond;
            }
            set
            {
                this.moBallscrewCalcCond = value;
            }
        }
        #endregion



        #region 計算条件パネル
        /// <summary>
        /// 計算条件パネルタブ作成
        /// </summary>
        /// <param name="uRootNode">ルートノード</param>
        override protected void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // BallscrewCalcCondPanel always returns a new delegate, so the calculation condition
            // node is always added.
            CreateCondPanel uCalcCondPanel = this.BallscrewCalcCondPanel;
            if (uCalcCondPanel != null)
            {
                CondAsyncTreeNode uCalcCond = new CondAsyncTreeNode();
                // The node receives the creation delegate rather than a built panel, so the
                // control is created only when the delegate is invoked.
                uCalcCond.MakePanel = uCalcCondPanel;
                uCalcCond.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(uCalcCond);
            }
        }
        /// <summary>
        /// 計算条件パネル
        /// </summary>
        private CreateCondPanel BallscrewCalcCondPanel
        {
            get
            {
                // パネル作成処理を保持
                return new CreateCondPanel(() =>
                {
                    // The lambda reads BallscrewCalcCond when it runs, so the control is bound to
                    // the condition object current at that moment, not to the one present when the
                    // node was created.
                    CtlBallscrewCalcCond ctrl = new CtlBallscrewCalcCond();
                    ctrl.InitData(this.BallscrewCalcCond);
                    return ctrl;
                });
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            // 基底クラスのデータチェック
            base.CheckData();
            // ボールスクリュー要素 計算条件のチェック
            this.BallscrewCalcCond.CheckData();
        }
        /// <summary>
        /// 値の複製を行います
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Base state is copied first, then the ball-screw condition. The cast throws
            // InvalidCastException if the source is not a BallscrewElement.
            base.Copy(oBaseContAnaProcess);
            // 作成元要素
            BallscrewElement obj = (BallscrewElement)oBaseContAnaProcess;
            // ボールスクリュー要素 計算条件
            this.BallscrewCalcCond.Copy(obj.BallscrewCalcCond);
        }
        /// <summary>
        /// デフォルトに値の複製を行います
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Works on a new copy of the defaults and fills it from this element's conditions and
            // children. That copy then becomes the default that the constructor reads through
            // NewDefault.
            BallscrewDefaultCond moDefaultCond = BallscrewDefaultCond.NewDefault();
            // 演算条件
            moDefaultCond.RecalcCond.Copy(this.RecalcCond);
            // 誤差帯条件
            moDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
            // 要素表示
            moDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            // 演算表示
            moDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            // Each child's settings are copied into the default object's child stored under the
            // same key.
            foreach (E_ContAnaProcessType eKey in this.CalcElementList.Keys)
            {
                moDefaultCond.CalcElementList[eKey].Copy(this.CalcElementList[eKey]);
            }
            // ボールスクリュー要素 計算条件
            moDefaultCond.BallscrewCalcCond.Copy(this.BallscrewCalcCond);
            // The filled copy is stored as the default only after every condition has been copied
            // into it.
            moDefaultCond.SaveDefault();

        }
        /// <summary>
        /// 演算再実行可能な条件が変更されたかどうか
        /// </summary>
        /// <param name="obj">処理リスト</param>
        /// <returns>true:演算再実行可能な条件が変更された false 演算再実行可能な条件が変更されていない</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Returns true as soon as the base check finds a change. The ball-screw condition is
            // compared only when the base check reports none.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }
            // 自身をキャスト
            BallscrewElement oBallscrewElement = (BallscrewElement)obj;
            // ボールスクリュー要素 計算条件の演算再実行可能チェック
            if (this.BallscrewCalcCond.RecalcCondCheck(oBallscrewElement.BallscrewCalcCond))
                return true;

            return false;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BallscrewElement()
        {
            // The defaults are read once and applied to the inherited conditions before any child
            // is created.
            BallscrewDefaultCond moDefaultCond = BallscrewDefaultCond.NewDefault();
            // 演算条件
            this.RecalcCond.Copy(moDefaultCond.RecalcCond);
            // 誤差帯条件
            this.ErrorBandCond.Copy(moDefaultCond.ErrorBandCond);
            // 要素表示
            this.DisplayCondFrmElementCond.Copy(moDefaultCond.DisplayCondFrmElementCond);
            // 演算表示
            this.DisplayCondArray.Copy(moDefaultCond.DisplayCondArray);
            // ボールスクリュー要素 計算条件
            this.BallscrewCalcCond.Copy(moDefaultCond.BallscrewCalcCond);

            // 円（左）
            this.CalcElementList.Add(E_ContAnaProcessType.LeftCircle, new Circle.BallscrewLeftCircle.CalcBallscrewLeftCircle());
            // 円（右）
            this.CalcElementList.Add(E_ContAnaProcessType.RightCircle, new Circle.BallscrewRightCircle.CalcBallscrewRightCircle());
            // 接触点（左）
            this.CalcElementList.Add(E_ContAnaProcessType.LeftContactPoint, new Point.BallscrewLeftContactPoint.CalcBallscrewLeftContactPoint());
            // 接触点（右）
            this.CalcElementList.Add(E_ContAnaProcessType.RightContactPoint, new Point.BallscrewRightContactPoint.CalcBallscrewRightContactPoint());
            // 差分
            this.CalcElementList.Add(E_ContAnaProcessType.Difference, new Difference.BallscrewAxisDiff.CalcBallscrewAxisDiff());
            // サンプル円
            this.CalcElementList.Add(E_ContAnaProcessType.SampleCircle, new Circle.BallscrewSampleCircle.CalcBallscrewSampleCircle());
            // 要素を初期化
            foreach (E_ContAnaProcessType eKey in this.CalcElementList.Keys)
            {
                // Each child is initialized from the default child with the same key, so the
                // default object must hold all six keys.
                this.CalcElementList[eKey].Copy(moDefaultCond.CalcElementList[eKey]);
                this.CalcElementList[eKey].ParentProcess = this;
            }
        }
        /// <summary>
        /// 演算結果要素の設定
        /// </summary>
        /// <param name="oBallScrewCircle">ボールスクリュー座標円算出結果</param>
        /// <param name="oLeftArray">左点列</param>
        /// <param name="oRightArray">右点列</param>
        public void SetParameter(BallScrewCircle oBallScrewCircle, IRPointArray2d oLeftArray, IRPointArray2d oRightArray)
        {
            try
            {
                // X座標が小さい方を左円とする
                IRPoint2d minPointLeft = FindXMinPoint(oLeftArray);
                // Left and right are decided by the minimum X of each array, not by input order.
                // For example, if the left array's smallest X is 12.0 and the right array's is
                // 3.5, the arrays are swapped. Equal minima leave them as given.
                IRPoint2d minPointRight = FindXMinPoint(oRightArray);
                // スワップ用
                IRPointArray2d swap;
                // Xが小さい方を左とする
                if (minPointLeft.X > minPointRight.X)
                {
                    swap = oLeftArray;
                    oLeftArray = oRightArray;
                    oRightArray = swap;
                }

                // Each deviation is measured for the array that ends up on that side, against the
                // center of the matching circle in the result.
                Deviation oLeftCircle = StandardDeviationCircle.Calc(oLeftArray, oBallScrewCircle.LeftCircle.CenterPoint);
                Deviation oRightCircle = StandardDeviationCircle.Calc(oRightArray, oBallScrewCircle.RightCircle.CenterPoint);
                // Every SetParameter call overwrites the difference child's absolute display flag
                // to match this element's flag.
                if (this.BallscrewCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
                {
                    ((DifferenceElement)this.CalcElementList[E_ContAnaProcessType.Difference]).
                    DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag = true;
                }
                else
                {
                    ((DifferenceElement)this.CalcElementList[E_ContAnaProcessType.Difference]).
                     DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag = false;
                }
                // 円（左）
                ((CircleElement)this.CalcElementList[E_ContAnaProcessType.LeftCircle]).SetParameter(oBallScrewCircle.LeftCircle, oLeftCircle, oBallScrewCircle.SampleCircle.CenterPoint);
                // 円（右）
                ((CircleElement)this.CalcElementList[E_ContAnaProcessType.RightCircle]).SetParameter(
                    oBallScrewCircle.RightCircle,
                    oRightCircle,
                    oBallScrewCircle.SampleCircle.CenterPoint);
                // 接触点（左）
                ((PointElement)this.CalcElementList[E_ContAnaProcessType.LeftContactPoint]).SetParameter(
                    oBallScrewCircle.LeftContactPoint,
                    oBallScrewCircle.LeftContactAngle,
                    oBallScrewCircle.SampleCircle.CenterPoint);
                // 接触点（右）
                ((PointElement)this.CalcElementList[E_ContAnaProcessType.RightContactPoint]).SetParameter(
                   oBallScrewCircle.RightContactPoint,
                   oBallScrewCircle.RightContactAngle,
                    oBallScrewCircle.SampleCircle.CenterPoint);
                // 差分
                ((DifferenceElement)this.CalcElementList[E_ContAnaProcessType.Difference]).SetParameter(
                    oBallScrewCircle.Difference);
                // サンプル円
                ((CircleElement)this.CalcElementList[E_ContAnaProcessType.SampleCircle]).SetParameter(
                    oBallScrewCircle.SampleCircle);
            }
            catch (Calc2d.Exception.TimsCalcException e)
            {
                // Only the two deviation error codes are mapped. Any other code is rethrown with
                // an empty code, and the original exception is kept as the inner exception.
                string strCode = string.Empty;
                // エラーコードの詳細を取得してコードに設定する
                //データアンダーフロー
                if (e.ErrorCode.Equals(StandardDeviationErrorCode_Circle.DataUnderFlow))
                {
                    strCode = "E0121500";
                }
                //データオーバーフロー
                else if (e.ErrorCode.Equals(StandardDeviationErrorCode_Circle.DataOverFlow))
                {
                    strCode = "E0121501";
                }
                throw new TimsErrorException(strCode, e);
            }
        }
        #region FindXMinPointメソッド
        /// <summary>
        /// X座標のPointを探すメソッド(ローカルメソッド)
        /// </summary>
        /// <param name="oPointArray">探したいPointが入っている配列</param>
        /// <returns>X座標の最小値をもったPoint2d</returns>
        private IRPoint2d FindXMinPoint(IRPointArray2d oPointArray)
        {
            // The array must hold at least one point, because index 0 is read before the loop.
            IRPoint2d tmpMinPoint = oPointArray[0];

            for (int i = 1; i < oPointArray.Length(); i++)
            {
                // The strict less-than keeps the first point on ties. For X values 5, 2, 2, the
                // point at index 1 is returned.
                if (oPointArray[i].X < tmpMinPoint.X)
                {
                    tmpMinPoint = oPointArray[i];
                }
            }

            return tmpMinPoint;
        }
        #endregion
        #endregion

        #region プロパティ
        /// <summary>
        /// リソースのプロセスグループ文言名称
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get
            {
                return "Res_Ballscrew";
            }
        }
        /// <summary>
        /// 要素の取込タイプ取得
        /// </summary>
        /// <returns>要素の取込タイプを返す</returns>
        public override E_ElementRecallType ElementRecallType
        {
            get
            {
                return E_ElementRecallType.None;
            }
        }
        /// <summary>
        /// 表示条件
        /// </summary>
        override protected DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new DisplayCondArray(
                            false, // 移動変化量
                            false, // 絶対位置
                            false, // 判定値
                            false, // 誤差帯
                            true // 演算結果
                    );
            }
        }

        #region 計算ポイント入力

        /// <summary>
        /// 計算ポイントを入力可能では　 true を返します
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 計算ポイント入力タイプを返す
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // The FormScope input type is what lets CalcBSConstCircle.Execute treat buffered
                // points as IFormScopeResult and read their start and end indices.
                return new InputTypeInfo(
                    E_InputType.FormScope, // 取得領域
                    false, // 矩形取得限定
                    true, // 始点指定
                    false, // 基本座標入力可
                    false, // 予約座標入力可
                    false // 抽出条件設定
                );
            }
        }
        /// <summary>
        /// 等間隔領域のみで有効かどうか
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 特殊計算時、演算再実行機能を可能とする
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 途中結果を出力しないので false
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 原点を抽出不可
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 渡されたプロセスと同じ要素がデータベースにあるか判定を行う
        /// </summary>
        /// <param name="obj">判定元の処理</param>
        /// <returns>
        /// true : 同じ要素がある
        /// false: ない
        /// </returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Always false, so no existing element is ever matched for recall. This agrees with
            // the ElementRecallType of None.
            return false;
        }
        /// <summary>
        /// 演算結果リストの右クリックメニューで出力できる出力先　と出力形式の種類
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// この要素から演算条件へ開けるかどうか判断
        /// this.IsChangeConforMenu / this.IsDeleteConforMenu どっちか true かを判定する
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// この要素から演算条件へ移動して削除できるかどうか判断
        /// this.IsChangeConProcessMenu / this.IsDelConProcessListMenu どっちか　true かを判定する
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 計算前に実行するメソッド
        /// </summary>
        public override void PreCalc()
        {
            // Nothing is calculated during the first operation. Once the mode is Second, every
            // PreCalc call runs the subclass's Execute.
            if (this.OperationMode == E_OperationMode.Second)
            {
                this.Execute();
            }
        }
        /// <summary>
        /// 計算実行可能かどうか
        /// </summary>
        public override bool IsExecute
        {
            // The first operation needs only one point. The second needs at least one point beyond
            // the first operation's count: with FirstOperationCount 3, a buffer of 3 gives false
            // and a buffer of 4 gives true.
            get
            {
                // 第一オペレーション
                if (this.meOperationMode == E_OperationMode.First)
                {
                    // 計算点が１つ以上のとき
                    return (this.CalcPointBuffer.Count >= 1);
                }

                return this.CalcPointBuffer.Count > this.FirstOperationCount;
            }
        }

        /// <summary>
        /// 計算実行説明リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The prompt asks for left-side input in the first operation and for right-side
                // input in any other mode.
                if (this.meOperationMode == E_OperationMode.First)
                {
                    return "Res_InputLeftElement";
                }

                return "Res_InputRightElement";
            }
        }
        #endregion

        #region 演算処理
        /// <summary>
        /// バージョン検査 自身のメンバー変数の更新
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);
            // Only documents older than ver_2_2_6 pass the update on to the left and right circle
            // children.
            if (oVersionInfo.IsOld(E_DocumentVersion.ver_2_2_6))
            {
                Circle.BallscrewLeftCircle.CalcBallscrewLeftCircle moLCircle = (Circle.BallscrewLeftCircle.CalcBallscrewLeftCircle)CalcElementList[E_ContAnaProcessType.LeftCircle];
                moLCircle.UpdateVersion(oVersionInfo);

                Circle.BallscrewRightCircle.CalcBallscrewRightCircle moRCircle = (Circle.BallscrewRightCircle.CalcBallscrewRightCircle)CalcElementList[E_ContAnaProcessType.RightCircle];
                moRCircle.UpdateVersion(oVersionInfo);
            }
        }

        /// <summary>
        /// バージョン検査 要素クラス内の先に初期化化されるオブジェクトのアップデートを行う
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            if (oVersionInfo.IsOld(E_DocumentVersion.ver_2_2_6))
            {
                // If the left circle throws TimsErrorException, the right circle's call is
                // skipped. The exception is discarded, so this method returns normally.
                try
                {
                    ((Circle.BallscrewLeftCircle.CalcBallscrewLeftCircle)CalcElementList[E_ContAnaProcessType.LeftCircle])
                        .SetProfileLineParameter();
                    ((Circle.BallscrewRightCircle.CalcBallscrewRightCircle)CalcElementList[E_ContAnaProcessType.RightCircle])
                        .SetProfileLineParameter();
                }
                catch (TimsErrorException)
                {
                }
            }
        }
        #endregion
    }
}

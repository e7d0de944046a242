/*
 * Defines a ball-screw element that fits left and right circles to two groups of input points,
 * using a sample circle radius and an arc radius. Points are gathered in two operations: the first
 * collects the left group, NextOperation records how many points it holds, and the second collects
 * the right group. Execute splits the point buffer at that count and passes both groups to
 * BallScrew_PointArray.CalcCircleWithArc, together with the form's point list and the scope's
 * start and end indices. It hands the result to the base class's SetParameter. Calculation error
 * codes are mapped to message codes and rethrown. Copying, defaults and recalculation checks
 * extend the base class with the radius condition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.BallScrew;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSConstCircle
{
    /// <summary>
    /// ボールスクリュー座標円
    /// </summary>
    [Serializable]
    public class CalcBSConstCircle : BallscrewElement
    {
        /// <summary>
        /// ボールスクリュー円計算条件
        /// </summary>
        [NonSerialized]
        private BSConstCircleArcRadiusCond moBSConstCircleArcRadiusCond = BSConstCircleArcRadiusCond.NewDefault();

        #region プロパティ
        /// <summary>
        /// 要素の表示ラベルを取得
        /// </summary>
        public override E_Type LabelType
        {
            get
            {
                return E_Type.BallScrew;
            }
        }
        /// <summary>
        /// 円の半径と円弧の半径
        /// </summary>
        [XmlElement(ElementName = "BSConstCircleArcRadiusCond")]
        public BSConstCircleArcRadiusCond BSConstCircleArcRadiusCond
        {
            get
            {
                // The backing field is NonSerialized, so the condition is persisted through this
                // XmlElement property. The setter replaces the whole condition object.
                return this.moBSConstCircleArcRadiusCond;
            }
            set
            {
                this.moBSConstCircleArcRadiusCond = value;
            }
        }
        #endregion

        #region 計算条件パネル
        /// <summary>
        /// 計算条件パネル
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // Each read of this property creates a new panel and initializes it with the
                // current condition.
                CtlBSConstCircleArcRadiusCondview ctrl = new CtlBSConstCircleArcRadiusCondview();
                ctrl.InitData(this.BSConstCircleArcRadiusCond);
                return ctrl;
            }
        }

        #endregion
        /// <summary>
        /// 処理 ID取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.BSConstCircle;
            }
        }
        /// <summary>
        /// リソースに設定された文字を返却
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_BallScrewContactCircle";
            }
        }
        /// <summary>
        /// 要素作成時、演算対象のインフォログ取得
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0114200";
            }
        }

        /// <summary>
        /// プロパティウィンドウの移動取込条件情報の取込方法"トレース情報"をFixedにする
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                // This element always reports true, which fixes the capture method to trace
                // information.
                return true;
            }
        }

        /// <summary>
        /// アイコンビットマップを取得
        /// </summary>
        public override Icon Icon
        {
            get
            {
                // Returns the one static icon, loaded from the CalcBSConstCircle.ico resource that
                // belongs with this type.
                return CalcBSConstCircle.moIcon;
            }
        }

        #region メソッド
        /// <summary>
        /// 要素のクローンを作成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance that holds only constructor defaults. No values are taken
            // from this instance; Copy does that.
            return new CalcBSConstCircle();
        }
        /// <summary>
        /// 計算元ポイント追加
        /// </summary>
        /// <param name="obj">要素の入力タイプ入力結果</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // 計算元ポイント追加
            this.CalcPointBuffer.Add(obj);
        }
        /// <summary>
        /// 第2オペレーションの可能性があるか
        /// </summary>
        /// <returns>true　第2オペレーションの可能性がある false　第2オペレーションの可能性はない</returns>
        public override bool MultiOperation()
        {
            // Only the first operation can be followed by another one. Once NextOperation has
            // switched the mode to Second, this returns false.
            if (this.OperationMode == E_OperationMode.First)
                return true;

            return false;
        }
        /// <summary>
        /// 第2オペレーションへ
        /// </summary>
        public override void NextOperation()
        {
            // 無条件で数値を格納する
            this.FirstOperationCount = this.CalcPointBuffer.Count;
            // FirstOperationCount becomes the split point between the left and right groups in
            // Execute. For example, with 3 points in the buffer, indices 0 to 2 form the left
            // group and every later point belongs to the right group.
            this.OperationMode = E_OperationMode.Second;
        }
        /// <summary>
        /// 計算カラー足跡戻しの前に行う処理
        /// </summary>
        public override void CalcPointUndo()
        {
            // 第Operation目の場合
            if (this.OperationMode == E_OperationMode.First)
            {
                // 取込に失敗した数値を戻す
                this.CalcPointBuffer.Undo();
            }
            else // 第2Operation目の場合
            {
                // 取込に失敗した数値を戻す
                this.CalcPointBuffer.Undo();
                // 演算は行われないので　プレビューは　誤動作にならないように消して置く
                this.PreviewVisibled = false;
                // 必要取込数未満になった場合
                if (this.CalcPointBuffer.Count < this.FirstOperationCount)
                {
                    // 第1オペレーションへ戻す
                    this.OperationMode = E_OperationMode.First;
                    // 第1オペレーション入力数初期化
                    this.FirstOperationCount = 0;
                }
            }
        }
        /// <summary>
        /// 計算を実行
        /// </summary>
        override protected void Execute()
        {
            try
            {
                //　左計算点 右計算点　を切り分ける
                CalcPointBuffer oLeftCalcPointBuffer = new CalcPointBuffer(this);
                CalcPointBuffer oRightCalcPointBuffer = new CalcPointBuffer(this);

                // Both copies start with every point, and the two RemoveRange calls then leave
                // complementary parts. With 5 points and FirstOperationCount 2, the left buffer
                // drops indices 2 to 4 and keeps 0 and 1, while the right buffer drops 0 and 1 and
                // keeps 2, 3 and 4.
                oLeftCalcPointBuffer.Copy(this.CalcPointBuffer);
                oRightCalcPointBuffer.Copy(this.CalcPointBuffer);

                oLeftCalcPointBuffer.RemoveRange(this.FirstOperationCount, this.CalcPointBuffer.Count - this.FirstOperationCount);
                oRightCalcPointBuffer.RemoveRange(0, this.FirstOperationCount);

                IRPointArray2d oLeftArray = oLeftCalcPointBuffer.GetCalcPoint();
                IRPointArray2d oRightArray = oRightCalcPointBuffer.GetCalcPoint();

                // The scope runs from the start index of the first left input to the end index of
                // the last right input. Both inputs are cast to IFormScopeResult, which matches
                // the FormScope input type. Both buffers must be non-empty for these index lookups
                // to succeed.
                BallScrewCircle oBallScrewCircle = BallScrew_PointArray.CalcCircleWithArc(
                    this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList,
                    ((IFormScopeResult)oLeftCalcPointBuffer[0]).StartIndex, //最初計算入力領域始点位置（インデックス）
                   ((IFormScopeResult)oRightCalcPointBuffer[oRightCalcPointBuffer.Count - 1]).EndIndex, //最後計算入力領域終点位置（インデックス）
                    oLeftArray,
                    oRightArray,
                    this.BSConstCircleArcRadiusCond.SampleCircleRadius,
                    this.BSConstCircleArcRadiusCond.ArcRadius);
                // SetParameter may swap the two arrays, so that the group with the smaller minimum
                // X is treated as left when deviations are computed.
                this.SetParameter(oBallScrewCircle, oLeftArray, oRightArray);
            }
            catch (Calc2d.Exception.TimsCalcException e)
            {
                // An error code that matches none of the cases below leaves this string empty. The
                // exception is still rethrown, with that empty code.
                string strCode = string.Empty;
                // エラーコードの詳細を取得してコードに設定する
                //左円算出失敗
                if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.NoLeftCircle))
                {
                    strCode = "E0114200";
                }
                //右円算出失敗
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.NoRightCircle))
                {
                    strCode = "E0114201";
                }
                //算出範囲の失敗
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.FailRange))
                {
                    strCode = "E0114202";
                }
                //計算に失敗しました。つまり内部的に何かのエラーで演算が失敗した場合こちら
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.NoCalc))
                {
                    strCode = "E0114203";
                }
                //不当なサンプル円計算点と判断した場合
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.WrongSampleRadius))
                {
                    strCode = "E0114204";
                }
                //不当なサンプル円計算点と判断した場合
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.WrongSampleCenter))
                {
                    strCode = "E0114205";
                }
                //左右の座標が逆の場合エラー
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.WrongLeftRightCirclePosition))
                {
                    strCode = "E0114206";
                }
                //不当なサンプル円円弧計算点
                else if (e.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.WrongSampleConstRadius))
                {
                    strCode = "E0114207";
                }
                // The original calculation exception is kept as the inner exception of the
                // rethrown error.
                throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException(strCode, e);
            }
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            // 基底クラスのデータチェック
            base.CheckData();
            // ボールスクリュー円計算条件
            this.BSConstCircleArcRadiusCond.CheckData();
        }
        /// <summary>
        /// 値の複製を行います
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base class copies its shared state first. The cast then throws
            // InvalidCastException if the source is not a CalcBSConstCircle.
            base.Copy(oBaseContAnaProcess);
            // 作成元要素
            CalcBSConstCircle CalcBSConstCircle = (CalcBSConstCircle)oBaseContAnaProcess;
            // ボールスクリュー円
            this.BSConstCircleArcRadiusCond.Copy(CalcBSConstCircle.BSConstCircleArcRadiusCond);

        }
        /// <summary>
        /// デフォルトに値の複製を行います
        /// </summary>
        public override void SaveDefault()
        {
            // The base class saves the shared ball-screw defaults first, then the radius condition
            // saves its own default.
            base.SaveDefault();
            // ボールスクリュー円デフォルト
            this.BSConstCircleArcRadiusCond.SaveDefault();
        }
        /// <summary>
        /// 演算再実行可能な条件が変更されたかどうか
        /// </summary>
        /// <returns>true:演算再実行可能な条件が変更された false 演算再実行可能な条件が変更されていない</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // A change to the sample circle radius or arc radius also counts as a
            // recalculation-relevant change.
            if (base.RecalcCondCheck(obj) == true)
            {
                return true;
            }
            // The cast assumes obj is the same element type. The two radii are compared with
            // Equals, so any difference counts as a change, however small.
            CalcBSConstCircle oCalcBSConstCircle = (CalcBSConstCircle)obj;
            if (!this.BSConstCircleArcRadiusCond.SampleCircleRadius.Equals(oCalcBSConstCircle.BSConstCircleArcRadiusCond.SampleCircleRadius)
                || !this.BSConstCircleArcRadiusCond.ArcRadius.Equals(oCalcBSConstCircle.BSConstCircleArcRadiusCond.ArcRadius))
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// アイコンビットマップ
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcBSConstCircle), "CalcBSConstCircle.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcBSConstCircle() : base() { }

        internal override void CheckContOption(SysCond.OptionManage.CheckDocumentOption oDocumentOption)
        {
            // The option is added to the document list only when OptionManager reports it as not
            // enabled. The list therefore holds only options this element needs that are not yet
            // enabled.
            if (OptionManager.IsContour(E_Option_ContAna.Usershapedataimport) == false)
            {
                oDocumentOption.Add(E_Option_ContAna.Usershapedataimport);
            }
        }

        public override int HelpMapId
        {
            get
            {
                return 1607070300;
            }
        }
    }
}

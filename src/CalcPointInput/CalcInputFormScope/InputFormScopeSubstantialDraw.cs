/*
 * Collects a measurement range on the substantial drawing by clicking near design or measured
 * points. It hands the chosen indices and the cursor movement direction to
 * InputFormScopeSubstantialDrawResult. Each click is first matched against design points within
 * the cursor input band and, failing that, against the measured points; a click that matches
 * neither is ignored. The same First, Last and End modes as the line-draw input decide whether a
 * pick sets the start index, sets the end index and adds the result, or adds again. In Last mode
 * the start point is drawn and can be stepped or undone.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.CadConvert;

using Brasanor.Selrazo.Tims.Dtp;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
    /// <summary>
    /// InputFormScopeSubstantialDraw.cs
    /// 実描画範囲入力のクラスを提供します。
    /// </summary>
    public class InputFormScopeSubstantialDraw : CalcPointInputType
    {

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"> 解析画面 </param>
        public InputFormScopeSubstantialDraw(FrameContAna oFrameContAna) : base(oFrameContAna)
        {
        }

        #endregion

        #region プロパティ処理

        /// <summary>
        /// マウスカーソル
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get
            {
                //カーソルの移動方向を取得
                if(this.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical)
                {
                    // A Vertical setting selects the CollationSubstancePointHorizontal cursor; any
                    // other setting selects CollationSubstancePointVertical.
                    return E_CursorType.CollationSubstancePointHorizontal;
                }
                else
                {
                    return E_CursorType.CollationSubstancePointVertical;
                }
            }
        }

        /// <summary>
        /// 計算機の表示
        /// </summary>
        public override bool IsCalculator
        {
            // No calculator: points come only from clicks here.
            get { return false; }
        }

        /// <summary>
        /// 移動方法
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            // True makes the vertical/horizontal direction apply; CreateResult passes it on so the
            // result can rebuild its search band.
            get { return true; }
        }

        /// <summary>
        /// カーソルの移動方向の制限
        /// </summary>
        public override bool IsCursorStandardLimitless
        {
            // False, as in the line-draw input.
            get { return false; }
        }

        /// <summary>
        /// 移動、元に戻すの有無
        /// </summary>
        public override bool IsMove
        {
            get
            {
                // Stepping is offered only in Last mode, between the start and end picks.
                if(meInputMode == E_InputMode.Last)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 移動、元に戻すの有無
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                // Undo is offered only in Last mode, where it returns to First.
                if(meInputMode == E_InputMode.Last)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region 描画処理

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="obj"> 解析結果を描画するオブジェクト </param>
        /// <param name="eLayer"> 描画レイヤ </param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Marks the start index; IsDraw reports true only in Last mode.
            obj.DrawCollationCalcPoint(eLayer, miStartIndex, SelectMark, SelectColor);
        }

        /// <summary>
        /// 描画処理の有無
        /// </summary>
        public override bool IsDraw
        {
            get
            {
                // Drawing is wanted only between the first and second pick.
                if(meInputMode == E_InputMode.Last)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region 計測範囲指定子説明処理

        /// <summary>
        /// 計測範囲指定子説明
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                if(meInputMode == E_InputMode.First)
                {
                    // First asks for the start point; Last and End share the end-point prompt.
                    return "Res_InputFormScope_InputStart_Explanation";
                }
                else
                {
                    return "Res_InputFormScope_InputEnd_Explanation";
                }
            }
        }

        #endregion

        #region 変数定義

        /// <summary>
        /// アクティブ点
        /// </summary>
        private int miActivePoint = 0;

        /// <summary>
        /// 計測開始計測点
        /// </summary>
        private int miStartIndex = 0;

        /// <summary>
        /// 計測終計測点
        /// </summary>
        private int miEndIndex = 0;

        /// <summary>
        /// 計測点入力モード
        /// </summary>
        private E_InputMode meInputMode = E_InputMode.First;

        #endregion

        #region 解析結果生成

        /// <summary>
        /// 解析結果生成
        /// </summary>
        /// <returns> 解析結果 </returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // The result constructor reads DesignData at both indices, so miStartIndex and
            // miEndIndex must be valid design-point indices when this is called.
            return new InputFormScopeSubstantialDrawResult(
                                            FrameContAna, CursorVerticalHorizontal, miStartIndex, miEndIndex);
        }

        #endregion

        #region マウス処理

        /// <summary>
        /// 前へ移動
        /// </summary>
        /// <returns>
        /// 実行可否
        /// </returns>
        public override bool MoveBefore()
        {
            // Works on a copy, so a failed step leaves the start index untouched.
            int iStepPoint = miStartIndex;
            
            //矢印キーで移動したインデックスを返す
            if(ContAnaManager.BeforeSearchIteractionPoint(ref iStepPoint))
            {
                // Start and active point move together, so the drawn mark and GetSelectPoint
                // agree.
                this.miStartIndex = iStepPoint;
                this.miActivePoint = iStepPoint;

                //グラフを再描画
                this.OnCalcPointDraw();
                //コメントを更新
                this.OnChangeComment();

                // メニューのツールバー更新
                ContAnaMenuTool.OnInputCalcPointStateEvent();

                return true;
            }

            return false;
        }

        /// <summary>
        /// 戻る
        /// </summary>
        /// <returns> 実行可否 </returns>
        public override bool MoveBack()
        {
            int iStepPoint = miStartIndex;
            // Same as MoveBefore, stepping the other way.
            if(ContAnaManager.BackSearchIteractionPoint(ref iStepPoint))
            {
                this.miStartIndex = iStepPoint;
                this.miActivePoint = iStepPoint;

                //グラフを再描画
                this.OnCalcPointDraw();
				//コメントを更新
                this.OnChangeComment();

                // メニューのツールバー更新
                ContAnaMenuTool.OnInputCalcPointStateEvent();


                return true;
            }

            return false;
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void Undo()
        {
            // Only the mode goes back; the next click sets a new start point and overwrites the
            // stored start index.
            meInputMode = E_InputMode.First;
            ContAnaMenuTool.SetFormScopeLastMode = false;
        }

        /// <summary>
        /// マウス処理（マウスが押された時）,
        /// 設計値のマウスが押された地点から最も近い箇所、実測値のマウスが押された地点から最も近い箇所、
        /// のどちらかが範囲内ならクリックされたとして計算する
        /// </summary>
        /// <param name="oDisplayController"> 操作対象の画面 </param>
        /// <param name="oClickPoint"> クリックされた座標値 </param>
        /// <param name="oCursorInputBand"> カーソル取り込み範囲 </param>
        [System.Security.Permissions.SecurityPermissionAttribute(
                 System.Security.Permissions.SecurityAction.LinkDemand, 
                 UnmanagedCode=true)]
        public override void MouseDown(IDisplayController oDisplayController,
                            IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Base handling runs before the last-result check.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            //最終計測結果では変更できない
            if(IsLastResultModified)
            {
                return;
            }

            //解析用計測点のインデックスを求める
            miActivePoint = ContAnaManager.SearchDesignPoint(oClickPoint,oCursorInputBand);

            //点が拾えない場合があるので、-1の時はもう一度検索する
            if(miActivePoint == -1)
            {

                //設計値から最も近い位置が、クリックされた位置の外
                //実測値を指定
                miActivePoint = ContAnaManager.SearchIteractionPoint(oClickPoint,oCursorInputBand);

                //互いに点が拾えない場合が発生は、点を指定した中での最も近い位置が
                //クリックされた位置の外
                if(miActivePoint == -1)
                {
                    // Both searches returned -1, which stays in miActivePoint; the mode and
                    // indices are left unchanged.
                    return;
                }

            }



            // Whichever search found the point, its index feeds the same three-step mode handling.
            switch(this.meInputMode)
            {
                case E_InputMode.First:

                    // The mode goes to Last before OnMenuUpdate, so anything it reads from IsMove
                    // or IsUndo sees true.
                    this.meInputMode = E_InputMode.Last;
                    ContAnaMenuTool.SetFormScopeLastMode = true;

                    this.miStartIndex = this.miActivePoint;
                    OnMenuUpdate();
                    this.OnCalcPointDraw();
                    this.OnChangeComment();

                    break;

                case E_InputMode.Last:

                    // The end index is stored before OnCalcPointAdd; the result built from these
                    // indices copies DesignData at both of them.
                    this.meInputMode = E_InputMode.End;
                    this.miEndIndex = this.miActivePoint;

                    this.OnCalcPointAdd();

                    break;

                case E_InputMode.End:

                    // Further clicks update only miActivePoint and add again with the stored
                    // indices.
                    this.OnCalcPointAdd();

                    break;

                default:
                    break;
            }
        }

        #endregion

        #region 選択した点データ取得

        /// <summary>
        /// 描画への表示時の計測点座標を取得する
        /// X→指定したの計測点
        /// Z→周波数特性の計算結果
        /// </summary>
        internal override Point2d GetSelectPoint
        {
            get
            {
                Point2d oWork = new Point2d();
                // miActivePoint must lie within PointReturnDataList; it is 0 until a click or step
                // sets it.
                PointReturnData oReturnData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[miActivePoint];

                //マウスで指定した箇所の配列の番号を大体とする
                oWork.X = this.miActivePoint;
                // X is the index and Z its Deviation, e.g. index 8 with a deviation of -0.01 gives
                // (8, -0.01).
                oWork.Z = oReturnData.Deviation;

                return oWork;

            }
        }

        #endregion
    }
}

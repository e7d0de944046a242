/*
 * Rectangle-range input mode: the user drags a rectangle on the display, and the last rectangle
 * accepted is kept as the selected area. CreateResult wraps that area in an
 * InputRectangleScopeResult. The mode reports false for calculator, vertical/horizontal cursor,
 * limitless cursor, move, undo and draw support, and its Draw does nothing. MouseDown acts only
 * while the last result is unmodified. It runs the rectangle tracker, stores the rectangle, and
 * searches the selected form points inside it. It requests a calculation-point add only when at
 * least one point lies within the area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope
{ 
    /// <summary>
    /// 四角形範囲入力クラス
    /// </summary>
    public class InputRectangleScope : CalcPointInputType
    {
        /// <summary> 
        /// 選択領域
        /// </summary>
        private RectangleD moSelectedArea = new RectangleD();

        /// <summary>
        /// 四角形範囲入力のインスタンスを初期化します。
        /// </summary>
        /// <param name="oFrameContAna">対象のフレーム</param>
        public InputRectangleScope(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        /// <summary>
        /// MousePointerType
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get { return E_CursorType.CursorFormPointSet; }
        }

        /// <summary>
        /// IsCalculator
        /// </summary>
        public override bool IsCalculator
        {
            get { return false; }
        }

        /// <summary>
        /// Cursor垂直水平有効?
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            get { return false; }
        }

        /// <summary>
        /// IsCursorStandardLimitless
        /// </summary>
        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        /// <summary>
        /// 演算に移動処理があるか体現
        /// IsMove
        /// </summary>
        public override bool IsMove
        {
            // Unlike the form-vertex result, this mode reports no stepwise cursor movement.
            get { return false; }
        }

        /// <summary>
        /// IsUndo
        /// </summary>
        public override bool IsUndo
        {
            get { return false; }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        public override void Draw(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IResultDrawControl obj, E_TargetLayer eLayer)
        {
            //「演算可能状態も表示」切り替え用の再表示処理
            //このメニュー項目については、表示なし
        }

        /// <summary>
        /// IsDraw
        /// </summary>
        /// <returns></returns>
        public override bool IsDraw
        {
            get { return false; }
        }

        /// <summary>
        /// 結果情報生成
        /// </summary>
        public override CalcPointInputTypeResult CreateResult()
        {
            // The area passed here is the one stored by the last successful MouseDown, or the
            // empty RectangleD created with the field if none has happened yet.
            return new InputRectangleScopeResult(FrameContAna, moSelectedArea);
        }

        /// <summary>
        /// 説明文リソースキーを取得します。
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_InputRectangleScope_InputRectangle_Explanation"; }
        }

        /// <summary>
        /// マウスダウン
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, 
                                            IRPoint2d oClickPoint,
                                            CursorInputBand oCursorInputBand)
        {
            // マウスをクリックした際に勝手にマウスカーソルを変えることがあるので、
            // クリック時にカーソルを綺麗サックリ元に戻す。
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);
            // 演算結果変更がない場合のみ処理実行
            if (!IsLastResultModified)
            {
                // The tracker starts from the click point with a center-center base and zero width
                // and height. Its returned rectangle becomes the selected area.
                ContainRectangleD oRectangleD;
                // NOTE:同一座標系（行った場合）の表示がずれるので極小の範囲を補正。
                oRectangleD = oDisplayController.RectTracker(oClickPoint, E_BasePointLocation.CenterCenter, oClickPoint.X, oClickPoint.Z, 0, 0);
                // A null tracker result ends the handler early, so the previously stored area is
                // kept and no add is requested.
                if (oRectangleD == null)
                {
                    return;
                }

                //マウスダウン
                //選択領域
                moSelectedArea = oRectangleD.RectangleD;
                
                //今表示している図形データの中にその範囲内で収まれるデータがあるか探索
                List<int> iFormPointList = new List<int>();
                // The search uses the rectangle's X, Y, Right and Bottom as bounds over the
                // currently selected form points. Its result replaces the empty list created just
                // above.
                iFormPointList = ContAnaManager.SearchFormPointsArea(ContAnaManager.FormDataManager.SelectFormPointList(), 
                                                                moSelectedArea.X, 
                                                                moSelectedArea.Y, 
                                                                moSelectedArea.Right, 
                                                                moSelectedArea.Bottom);

                //演算に使用できる図形頂点が存在する場合は頂点演算開始
                if (iFormPointList.Count() != 0)
                {
                    // The indices that were found are not passed on here; it is the stored
                    // moSelectedArea that CreateResult later hands to the result object.
                    OnCalcPointAdd();
                }
            }
        }
        /// <summary>
        /// マウス移動
        /// </summary>
        public override void MouseMove(IDisplayController oDisplayController,
                                                IRPoint2d oClickPoint,
                                                CursorInputBand oCursorInputBand)
        {
            //マウスをクリックした際に勝手にマウスカーソルを変えることがあるので、
            //クリック時にカーソルを綺麗サックリ元に戻す。
            base.MouseMove(oDisplayController, oClickPoint, oCursorInputBand);
        }

    }
}

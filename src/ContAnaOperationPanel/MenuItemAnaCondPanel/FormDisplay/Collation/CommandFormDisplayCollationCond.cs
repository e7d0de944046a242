/*
 * Applies a new collation-line condition to the analysis manager as an undoable command. The
 * constructor clones the manager's current condition as the undo state and captures the current
 * collation view point list once. Execute passes the new condition into the manager's own
 * instance, saves it as the default, recomputes the collation line pitch from the captured points
 * and refreshes form visibility. Undo runs the same steps with the cloned old condition, so the
 * command must be constructed before the condition is changed.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 照合線条件の保存、読み出し操作を行う Command
    /// </summary>
    public class CommandFormDisplayCollationCond : AbstractUndoCommand
    {
        #region フィールド

        /// <summary>
        /// ロギング用インスタンス
        /// </summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>解析数値のフレームクラス</summary>
        private readonly FrameContAna moFrameContAna;

        /// <summary>元のデフォルト照合線条件</summary>
        private readonly FormDisplayCollationCond moOldFormDisplayCollationCond;

        /// <summary>新しく生成したデフォルト照合線条件</summary>
        private readonly FormDisplayCollationCond moNewFormDisplayCollationCond;

        /// <summary>変更前の照合線ピッチ算出点座標</summary>
        private List<PointD> moCurrentViewPointList;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">解析データ設定フレーム</param>
        /// <param name="oNewFormDisplayCollationCond">新しいデフォルト照合線条件</param>
        public CommandFormDisplayCollationCond(
            FrameContAna oFrameContAna,
            FormDisplayCollationCond oNewFormDisplayCollationCond)
        {
            moFrameContAna = oFrameContAna;
            moNewFormDisplayCollationCond = oNewFormDisplayCollationCond;
            // Cloned rather than referenced, because Execute passes the new values into this same
            // manager instance through Copy.
            moOldFormDisplayCollationCond = moFrameContAna.ContAnaManager.FormDisplayCollationCond.Clone();

            // Taken once here and reused by both Execute and Undo, so the pitch is recomputed on
            // the same points in each direction.
            moCurrentViewPointList =
                moFrameContAna.ContAnaManager.GetCollationDrawCurrentViewPointList();
        }

        #endregion コンストラクタ

        #region Command実装

        /// <summary>
        /// Command実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            //照合線条件を書き換える
            moFrameContAna.ContAnaManager.FormDisplayCollationCond
                .Copy(moNewFormDisplayCollationCond);

            //書き換えた照合線条件を保存
            moFrameContAna.ContAnaManager.FormDisplayCollationCond.SaveDefault();

            moFrameContAna.ContAnaManager.SetCollationDrawLinePitch(moCurrentViewPointList);

            //規定書フォームデータ表示処理
            moFrameContAna.ContAnaManager.FormDataManager.OnChangeFormVisible();
        }

        /// <summary>
        /// Commandを取り消す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // Same steps and order as Execute, using the cloned original condition, so the saved
            // default is also put back.
            moFrameContAna.ContAnaManager.FormDisplayCollationCond
                .Copy(moOldFormDisplayCollationCond);

            //書き換えた照合線条件を保存
            moFrameContAna.ContAnaManager.FormDisplayCollationCond.SaveDefault();

            moFrameContAna.ContAnaManager.SetCollationDrawLinePitch(moCurrentViewPointList);

            //規定書フォームデータ表示処理
            moFrameContAna.ContAnaManager.FormDataManager.OnChangeFormVisible();
        }

        /// <summary>
        /// Command編集可能かどうか？
        /// </summary>
        /// <returns>編集可能の場合true, 否false</returns>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// 他のフレームの描画処理をクリアするかどうかのフラグ
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// 対象フレームを返す。
        /// </summary>
        public override Frame TargetFrame
        {
            get { return moFrameContAna; }
        }

        #endregion Command実装
    }
}

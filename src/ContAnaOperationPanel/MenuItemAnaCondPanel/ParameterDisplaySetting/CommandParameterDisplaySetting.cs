/*
 * Undoable command that applies edited parameter-display defaults to the analysis frame and sets
 * back the earlier defaults on undo. When the edited settings turn parameter display on, the
 * constructor snapshots the display info of each process in the manager's result list, in list
 * order. Execute saves the edited per-type display defaults and the edited ApplyCalcResultCond as
 * shared defaults, then, under the same flag, gives each process with a non-null snapshot fresh
 * display info. Undo saves the old defaults back and reinstates the snapshots. Both end with the
 * same three manager calls: redraw the result layer, then MakeSameActiveProcess, then
 * OnChangeProcessList.
 */
using System.Collections.Generic;
using System.Reflection;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting
{
    /// <summary>
    /// 解析ウィンドウ上のパラメータ表示にコマンド
    /// </summary>
    public class CommandParameterDisplaySetting : AbstractUndoCommand
    {
        /// <summary>
        /// ログ用のモジュール
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
          MethodInfo.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// 親フレーム
        /// </summary>
        private readonly FrameContAna moFrameContAna;

        /// <summary>
        /// 編集後のデフォルトのパラメータ
        /// </summary>
        private readonly List<ContAnaProcessDefaultCond> moEditDefaultCondList;

        /// <summary>
        /// 編集前のデフォルトのパラメータ
        /// </summary>
        private readonly List<ContAnaProcessDefaultCond> moOldDefaultCondList;

        /// <summary>
        /// ApplyCalcResult情報（編集後）
        /// </summary>
        private readonly ApplyCalcResultCond moNewApplyCalcResultCond;

        /// <summary>
        /// ApplyCalcResult情報（編集前）
        /// </summary>
        private readonly ApplyCalcResultCond moOldApplyCalcResultCond;

        /// <summary>
        /// 表示パラメータ情報
        /// </summary>
        private List<ParameterDisplayInfo> moOldParameterDisplayInfoList = new List<ParameterDisplayInfo>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oFrameContAna">親フレーム</param>
        /// <param name="oDefaultCondList">編集前のデフォルトのパラメータ</param>
        /// <param name="oEditCondList">編集後のデフォルトのパラメータ</param>
        /// <param name="oDefaultApplyCalcResultCond">ApplyCalcResult情報（編集前）</param>
        /// <param name="oEditApplyCalcResultCond">ApplyCalcResult情報（編集後）</param>
        public CommandParameterDisplaySetting( FrameContAna oFrameContAna,
                                               List<ContAnaProcessDefaultCond> oDefaultCondList,
                                               List<ContAnaProcessDefaultCond> oEditCondList,
                                               ApplyCalcResultCond oDefaultApplyCalcResultCond, ApplyCalcResultCond oEditApplyCalcResultCond )
        {
            moFrameContAna = oFrameContAna;
            moEditDefaultCondList = oEditCondList;
            moOldDefaultCondList = oDefaultCondList;
            moNewApplyCalcResultCond = oEditApplyCalcResultCond;
            moOldApplyCalcResultCond = oDefaultApplyCalcResultCond;

            // The snapshot is taken only when the edited settings turn parameter display on.
            // Execute and Undo test this same flag before indexing the list, so it is filled
            // whenever they read it.
            if( moNewApplyCalcResultCond.ParameterDisplay )
            {
                foreach( var oContAnaProcess in moFrameContAna.ContAnaManager.ContAnaProcessResultList )
                {
                    // Entries follow the order of ContAnaProcessResultList and may be null; later
                    // loops match them to processes by position.
                    moOldParameterDisplayInfoList.Add( oContAnaProcess.MakeGetParameterDisplayInfo() );
                }
            }
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug( "Execute" );

            // Only the display part of each edited default is saved here, whereas Undo calls the
            // full SaveDefault on the pre-edit conditions.
            foreach( var oDefaultCond in moEditDefaultCondList )
            {
                //デフォルトのパラメータ表示情報を保存する
                oDefaultCond.SaveDefaultParameterDisplay();
            }

            //ApplyCalcResul情報を保存する
            moNewApplyCalcResultCond.SaveDefault();
            //ParameterDisplayが処理されていれば
            if (moNewApplyCalcResultCond.ParameterDisplay)
            {
                //表示している解析要素の判定項目を設定し直す
                int i;
                // Index i pairs each process with the snapshot taken at the same position in the
                // constructor, so the result list must have the same count and order as when the
                // command was built.
                for (i = 0; i < moFrameContAna.ContAnaManager.ContAnaProcessResultList.Count; i++)
                {
                    // A null snapshot means the process gave no display info when the command was
                    // built, and that process is left unchanged.
                    if (moOldParameterDisplayInfoList[i] != null)
                    {
                        var oContAnaProcess = moFrameContAna.ContAnaManager.ContAnaProcessResultList[i];
                        //解析要素と判定項目を新規作成
                        BaseContAnaProcess oNewContAnaProcess = oContAnaProcess.CreateContAnaProcess();
                        //判定項目情報取得
                        ParameterDisplayInfo oParameterDisplayInfo = oNewContAnaProcess.MakeGetParameterDisplayInfo();
                        // The newly built process is used only to read display info; the displayed
                        // process keeps its other state. For example, with snapshots [a, null, c],
                        // the first and third processes are updated and the second is not.
                        oContAnaProcess.SetParameterDisplayInfo(oParameterDisplayInfo);
                    }
                }
            }

            // These run after the defaults and process info have changed, so the redraw and the
            // notifications see the new state.
            moFrameContAna.ContAnaManager.OnUpdateLayerDraw( E_LayerDrawFlag.ResultLayer );
            moFrameContAna.ContAnaManager.MakeSameActiveProcess();
            moFrameContAna.ContAnaManager.OnChangeProcessList();
        }

        /// <summary>
        /// Undoをサポートするコマンドかどうか
        /// </summary>
        /// <returns>
        /// trueの場合にはUNDO対象。
        /// falseの場合には、UNDO対象にしない。
        /// </returns>
        public override bool IsEdit()
        {
            // Returning true keeps this command as an undo target.
            return ( true );
        }

        /// <summary>
        /// Undoコマンド
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug( "Undo" );

            // These are the NewDefault copies the menu item took before the dialog opened, so the
            // whole default of each type is set back, not only its display part.
            foreach( var oDefaultCond in moOldDefaultCondList )
            {
                //デフォルトのパラメータを保存する
                oDefaultCond.SaveDefault();
            }
         

            //ApplyCalcResul情報を保存する
            moOldApplyCalcResultCond.SaveDefault();
            //表示している解析要素のパラメータ表示を設定し直す
               int i;
               // The flag is read from the edited settings, as in the constructor that decided
               // whether the snapshot list was filled; the old settings' flag is not consulted.
               if (moNewApplyCalcResultCond.ParameterDisplay)
                   {
                       for (i = 0; i < moFrameContAna.ContAnaManager.ContAnaProcessResultList.Count; i++)
                           {
                               // Every snapshot is put back, null entries included, using the same
                               // index pairing as Execute.
                               moFrameContAna.ContAnaManager.ContAnaProcessResultList[i].SetParameterDisplayInfo(moOldParameterDisplayInfoList[i]);
                           }
                   }

            moFrameContAna.ContAnaManager.OnUpdateLayerDraw( E_LayerDrawFlag.ResultLayer );
            moFrameContAna.ContAnaManager.MakeSameActiveProcess();
            moFrameContAna.ContAnaManager.OnChangeProcessList();
        }

        /// <summary>
        /// frameを重ね選択しているとき、同一frameの選択をクリアするかどうか。
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 処理対象のframe。
        /// Editコマンドでない場合でもFrameを返しておく
        /// </summary>
        public override Frame TargetFrame
        {
            get
            {
                return moFrameContAna;
            }
        }
    }
}

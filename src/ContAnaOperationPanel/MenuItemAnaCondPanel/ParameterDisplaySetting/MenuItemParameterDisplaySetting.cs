/*
 * Menu entry that opens the parameter display setting dialog and, on confirmation, builds and runs
 * the undoable command for the chosen settings. GetCommand loads the dialog with fresh default
 * copies of each analysis type's condition plus the ApplyCalcResultCond default, then reads the
 * edits back into separate objects. Both the before and after sets go to
 * CommandParameterDisplaySetting, which is executed here before being returned. Cancelling returns
 * null and changes nothing.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarDifference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.StepDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.ProfileLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting
{
    /// <summary>
    /// パラメータ表示設定要素のコマンド生成用クラス
    /// </summary>
    public class MenuItemParameterDisplaySetting : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        /// <summary>
        /// ログ用のモジュール
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
          MethodInfo.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemParameterDisplaySetting() :
          base( "Res_ParameterDisplaySetting", "", true, "I0108560" ) { }

        /// <summary>
        /// Commandを生成する
        /// </summary>
        /// <param name="oFrameContAna">親Frame</param>
        /// <returns>生成したCommand、生成できなかった場合はnull</returns>
        public IUndoCommand GetCommand( FrameContAna oFrameContAna )
        {
            moTimsLog.Debug( "GetCommand" );

            // The using block disposes the dialog on both exits, including the return from inside
            // it.
            using( FrmParameterDisplaySetting oForm = new FrmParameterDisplaySetting() )
            {
                //フォームに渡すIContAnaProcessDefaultCondリスト
                List<ContAnaProcessDefaultCond> oDefaultCondList = new List<ContAnaProcessDefaultCond>();
                //フォームから受けるIContAnaProcessDefaultCondリスト
                List<ContAnaProcessDefaultCond> oEditCondList = new List<ContAnaProcessDefaultCond>();
                //フォームに渡すApplyCalcResultクラス
                ApplyCalcResultCond oDefaultApplyCalcResultCond = ApplyCalcResultCond.NewDefault();
                //フォームから受けるApplyCalcResultクラス
                ApplyCalcResultCond oEditApplyCalcResultCond = ApplyCalcResultCond.NewDefault();
               

                //DefaultCondリストにパラメータ表示条件新規作成を追加
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)PointDefaultCond.NewDefault() );
                // Each NewDefault result is cast so all types share one list; the cast throws
                // InvalidCastException if a NewDefault returns some other type. These copies,
                // taken before the dialog opens, are what Undo later saves back. A type left out
                // of this list of twenty-three is not passed to the dialog and is never restored
                // by Undo.
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)PointARDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)LineDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)CircleDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)EllipseDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)LinePitchDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)CircleCenterPitchDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)XAxisPitchDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)DistanceDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)CrossAngleDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)DifferenceDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)DifferenceARDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)StepDiffDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)AreaDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)DistanceAndRatioDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)ScrewDiameterDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)BallscrewDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)OperationDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)CalcSurfDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)DualSurfDataDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)BestFitDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)ProfileLineDefaultCond.NewDefault() );
                oDefaultCondList.Add( (ContAnaProcessDefaultCond)DeviationPointDefaultCond.NewDefault() );


                //表示条件の初期値
                oForm.InitData( oDefaultCondList, oDefaultApplyCalcResultCond );

                //OKでダイアログを閉じたとき
                if( oForm.ShowDialog() == DialogResult.OK )
                {
                    //フォームから表示条件を取得する
                    oForm.GetData( oEditCondList, oEditApplyCalcResultCond );

                    // The edit objects were created apart from the default copies, so after
                    // GetData the command holds distinct states. Undo saves back the before set,
                    // and Execute saves the after set.
                    IUndoCommand oCommandParameterDisplaySetting
                      = new CommandParameterDisplaySetting( oFrameContAna, oDefaultCondList, oEditCondList, oDefaultApplyCalcResultCond, oEditApplyCalcResultCond );
                    //解析情報設定のコマンドを実行する
                    oCommandParameterDisplaySetting.Execute();

                    // Execute has already run at this point, so the new defaults are in place
                    // before the caller receives the command.
                    return ( oCommandParameterDisplaySetting );
                }
            }

            // Reached when the dialog closes with anything other than OK; the copies built above
            // are dropped and no shared default is touched.
            return ( null );
        }
    }
}

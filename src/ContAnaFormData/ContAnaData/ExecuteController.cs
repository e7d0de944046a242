/*
 * Two strategies for registering a contour analysis process, both holding the ContAnaManager
 * reference passed to the abstract base. ExecuteNormalController builds the active process from
 * the given process, runs pre-calculation and collation setup, executes the process's undo command
 * and registers it with the active document's undo manager. ExecuteManualController copies the
 * process into the manager's ManualBaseContAnaProcess, stops its command from creating undo
 * entries, recalculates and then recreates an active process. MenuExecute drives registration from
 * the frame, and InitDimensionLine resets dimension line positions, with the normal controller
 * also resetting collation info.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplaySetRevival;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>
    /// 処理登録処理を仕様切り替えするためのコントローラ
    /// </summary>
    public abstract class ExecuteController
    {
        /// <summary>コンタ解析管理クラス</summary>
        private ContAnaManager moContAnaManager;

        /// <summary>
        /// コンタ解析管理クラスを取得する
        /// </summary>
        protected ContAnaManager ContAnaManager
        {
            get { return moContAnaManager; }
        }

        /// <summary>
        /// Subclasses reach the manager only through the protected ContAnaManager property; the
        /// reference is set once here.
        /// </summary>
        protected ExecuteController(ContAnaManager oContAnaManager)
        {
            moContAnaManager = oContAnaManager;
        }

        /// <summary>
        /// Each abstract operation below is implemented by both the normal and the manual
        /// controller.
        /// </summary>
        public abstract void MakeActiveProcess(E_ContAnaCoordinateMode eCoordinateMode, IContAnaProcessExecute oProcess);
        public abstract bool ProcessCondEdit(IContAnaProcessExecute oProcess);
        public abstract void ExecuteProcess(IDisplayController oDisplayController, IContAnaProcessExecute oProcess);
        public abstract void MenuExecute(FrameContAna oFrameContAna);
        public abstract void InitDimensionLine(IContAnaProcessExecute oProcess);

    }

    /// <summary>
    /// 仕様1:新規登録処理のコントローラ
    /// </summary>
    public class ExecuteNormalController : ExecuteController
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oContAnaManager">コンタ解析管理クラス</param>
        public ExecuteNormalController(ContAnaManager oContAnaManager)
            : base(oContAnaManager)
        {

        }

        /// <summary>
        /// Normalな場合の処理
        /// 作業中の処理を表すプロパティの作成を行う
        /// </summary>
        public override void MakeActiveProcess(E_ContAnaCoordinateMode eCoordinateMode,
            IContAnaProcessExecute oProcess)
        {
            // 入力した処理のメンバにコンタ解析管理への参照を渡す
            this.ContAnaManager.ActiveProcess = oProcess.CreateContAnaProcess();
            // コンタ解析管理に選択した座標モードを渡す
            this.ContAnaManager.ActiveProcess.CoordinateMode = eCoordinateMode;

            // フォームデータに入力した処理の座標モードを渡す
            this.ContAnaManager.FormDataManager.ActiveProcessCoordinateMode = eCoordinateMode;

            //ユーザが座標系を変更した場合にはコンタ解析管理が持つ現在の処理の参照先と
            //メニューが持つ現在の処理の参照先が違うので代入する
            this.ContAnaManager.ActiveProcess.ContAnaManager = this.ContAnaManager;
        }


        /// <summary>
        /// Normalな場合の事前処理
        /// </summary>
        public override bool ProcessCondEdit(IContAnaProcessExecute oProcess)
        {
            // 事前計算メソッドを呼ぶ
            oProcess.PreCalc();

            // 合否設定情報を初期化
            try
            {
                // Runs after PreCalc; a CheckValueException raised here is wrapped as
                // TimsErrorException with code E0125000, so callers see only the Tims error type.
                oProcess.InitCollationInfo();
            }
            catch (CheckValueException oEx)
            {
                throw new TimsErrorException("E0125000", oEx);
            }

            // Returns CondEdit's result as is; the manual controller skips all of this and always
            // returns true.
            return oProcess.CondEdit();
        }


        /// <summary>
        /// Normalな場合の処理登録処理
        /// </summary>
        public override void ExecuteProcess(IDisplayController oDisplayController, IContAnaProcessExecute oProcess)
        {
            // Dimension line positions are reset before the undo command is created and executed.
            oProcess.InitDimensionLinePosition();

            // Undoコマンド作成
            IUndoCommand oUndoCommand = oProcess.CreateUndoCommand(((DisplayController)oDisplayController).FrameContAna);

            // Undoコマンド実行
            if (oUndoCommand != null)
            {
                // Executing the command applies the change; when CreateUndoCommand returns null,
                // nothing is applied, recorded or marked as changed.
                oUndoCommand.Execute();

                // Undoマネージャーに格納する
                if (oProcess.IsUndo)
                {
                    // Only processes with IsUndo set are registered for undo. Otherwise, a command
                    // whose IsEdit is true marks the document changed and clears the redo buffer
                    // while keeping the existing undo history.
                    IUndoCommand oFinishCommand;
                    // 付属級数を作成した場合はアンドゥコマンドを合成して追加
                    IList<IUndoCommand> holdCommand = oProcess.CreateHoldCommand(oUndoCommand);
                    // Without hold commands, the single command is registered directly.
                    if (holdCommand != null)
                    {
                        // The main command is added first, then each hold command in list order,
                        // and the composite is registered as one undo entry so that all of them
                        // are undone together.
                        CommandArray comp_command = new CommandArray(true);
                        comp_command.Add(oUndoCommand);
                        foreach (IUndoCommand command in holdCommand)
                        {
                            comp_command.Add(command);
                        }

                        oFinishCommand = comp_command;
                    }
                    else
                    {
                        oFinishCommand = oUndoCommand;
                    }
                    // アンドゥ登録
                    DocumentManager.ActiveDocument.AddUndoCommand(oFinishCommand);
                }
                else if (oUndoCommand.IsEdit())
                {
                    // アンドゥ管理クリアはしない
                    DocumentManager.ActiveDocument.SetDocumentChanged();
                    // リドゥ処理クリアを行う
                    DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
                }
            }
        }

        /// <summary>
        /// Normalな場合の処理登録処理
        /// </summary>
        /// <param name="oFrameContAna"></param>
        public override void MenuExecute(FrameContAna oFrameContAna)
        {

            // Both casts throw InvalidCastException if the manager's processes are not
            // BaseContAnaProcess instances.
            BaseContAnaProcess oBaseContAnaProcess = (BaseContAnaProcess)oFrameContAna.ContAnaManager.ActiveProcess;
            // The hold process reference is taken before ExecuteProcess runs, so the revival info
            // below goes to the hold process as it was on entry.
            BaseContAnaProcess oHoldBaseProcess = (BaseContAnaProcess)oFrameContAna.ContAnaManager.HoldProcess;
            //最初から強調するので、強調を復活するようにしておかないと問題が発生するから、強調復活は持っておくべき。
            RecalcDisplaySetRevivalCond oRecalcDisplay = new RecalcDisplaySetRevivalCond();

            // A false result skips registration entirely and also skips capturing the display
            // revival info.
            bool isMeasurements = oBaseContAnaProcess.ExecuteMessageOutput();
            // 計測結果が出てなかった時にはコンタ解析を追加、変更を行わない
            if (isMeasurements)
            {
                // 解く画像の拡大後、表示設定、強調を復活するために値を取得する
                oRecalcDisplay.SetRecalcDisplayRevivalInfo(oFrameContAna);
                // 再計算を行わせて処理を登録する
                isMeasurements = oFrameContAna.ContAnaManager.ExecuteProcess(oFrameContAna.ActiveController);
            }
            // 計測結果がでてなかった時には同じ処理を生成しなおす
            if (!isMeasurements)
            {
                // Reached when no measurement result came out or when the manager's ExecuteProcess
                // returned false, since the flag is reassigned above; the same process is rebuilt
                // only when it has no calc point input, otherwise the current active process
                // stays.
                if (!oBaseContAnaProcess.HasCalcPointInput)
                {
                    oFrameContAna.ContAnaManager.MakeSameActiveProcess();
                }
            }
            else
            {
                //最初から強調するので、強調を復活するようにしておかないと問題が発生するから、強調復活は持っておくべき。
                RecalcDisplaySetRevivalCond oHoldRecalcDisplay = oHoldBaseProcess.RecalcDisplaySetRevivalCond;
                // The revival info is copied into the hold process only once; after IsSetting
                // becomes true, later runs leave it unchanged.
                if (!oHoldRecalcDisplay.IsSetting)
                {
                    oHoldBaseProcess.RecalcDisplaySetRevivalCond.Copy(oRecalcDisplay);
                    oHoldBaseProcess.RecalcDisplaySetRevivalCond.IsSetting = true;
                }

            }
        }


        /// <summary>
        /// Normalな場合の事前処理
        /// </summary>
        public override void InitDimensionLine(IContAnaProcessExecute oProcess)
        {
            // 合否設定情報を初期化
            try
            {
                // Same wrapping as in ProcessCondEdit: a CheckValueException becomes
                // TimsErrorException E0125000.
                oProcess.InitCollationInfo();
            }
            catch (CheckValueException oEx)
            {
                throw new TimsErrorException("E0125000", oEx);
            }

            // Runs only when collation init did not throw.
            oProcess.InitDimensionLinePosition(); //ここでは寸法線や注釈は考慮しない。
        }
    }

    /// <summary>
    /// 仕様2：手動追加処理のコントローラ
    /// </summary>
    public class ExecuteManualController : ExecuteController
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oContAnaManager">コンタ解析管理クラス</param>
        public ExecuteManualController(ContAnaManager oContAnaManager)
            : base(oContAnaManager)
        {

        }

        /// <summary>
        /// 手動の場合の処理
        /// </summary>
        public override void MakeActiveProcess(E_ContAnaCoordinateMode eCoordinateMode,
            IContAnaProcessExecute oProcess)
        {
            // メニューからは、座標系を指定して呼ぶことがないので、前回のものを使います。
            if ((oProcess as ContAnaProcessEmpty) == null)
            {
                // For any process other than ContAnaProcessEmpty, the given process is not used:
                // the new active process is created from ManualBaseContAnaProcess and takes its
                // settings through Copy.
                this.ContAnaManager.ActiveProcess = this.ContAnaManager.ManualBaseContAnaProcess.CreateContAnaProcess();
                this.ContAnaManager.ActiveProcess.Copy(this.ContAnaManager.ManualBaseContAnaProcess);
                // The copied calc point buffer is cleared so that each manual process starts with
                // no points.
                this.ContAnaManager.ActiveProcess.CalcPointBuffer.Clear();
            }
            else
            {
                // 入力した処理のメンバにコンタ解析管理への参照を渡す
                this.ContAnaManager.ActiveProcess = oProcess.CreateContAnaProcess();
                //ユーザが座標系を変更した場合にはコンタ解析管理が持つ現在の処理の参照先と
                //メニューが持つ現在の処理の参照先が違うので代入する
                this.ContAnaManager.ActiveProcess.ContAnaManager = this.ContAnaManager;
            }
        }

        /// <summary>
        /// 手動の場合の事前処理
        /// こちらでは何もしない
        /// </summary>
        public override bool ProcessCondEdit(IContAnaProcessExecute oProcess)
        {
            // No pre-calculation or collation setup is done for manual processes, and this method
            // always reports success.
            return true;
        }

        /// <summary>
        /// 手動の場合の処理登録処理
        /// </summary>
        public override void ExecuteProcess(IDisplayController oDisplayController, IContAnaProcessExecute oProcess)
        {
            // Throws InvalidCastException unless the process is a BaseContAnaProcess.
            BaseContAnaProcess oContAnaProcessExecute = (BaseContAnaProcess)oProcess;

            // コンタ解析図形管理としての設定をそのままコピーする
            this.ContAnaManager.ManualBaseContAnaProcess.Copy(oContAnaProcessExecute);

            // フォームデータ製作部分とその他の処理に分割。これはコマンド作成のための処理を呼んでいます。
            ICommandProcess oCommandProcess = this.ContAnaManager.ManualBaseContAnaProcess.CreateUndoCommand(((DisplayController)oDisplayController).FrameContAna) as ICommandProcess;
            // UpdateProcess(false) is called only when the command also implements
            // ICommandProcess; this method neither executes the command nor adds it to the undo
            // manager.
            if (oCommandProcess != null)
            {
                //アンドゥコマンドを作成しないように変更する
                oCommandProcess.UpdateProcess(false);
            }

            // 再計算を行わせて処理を登録する
            this.ContAnaManager.RecalculationLoop(((DisplayController)oDisplayController).FrameContAna, false);

            // ActiveProcessが存在しない場合は、とりあえずCreateコマンドでActiveProcessを生成しておく
            if (this.ContAnaManager.ManualBaseContAnaProcess != null)
            {
                // A fresh active process is made from the manual base when it exists; otherwise an
                // empty process is made in the executed process's coordinate mode.
                this.ContAnaManager.MakeSameActiveProcess();
            }
            else
            {
                this.ContAnaManager.MakeActiveProcess(oContAnaProcessExecute.CoordinateMode, new ContAnaProcessEmpty());
            }
        }

        /// <summary>
        /// 手動の場合の処理登録処理
        /// </summary>
        /// <param name="oFrameContAna"></param>
        public override void MenuExecute(FrameContAna oFrameContAna)
        {
            // Manual execution skips the measurement message and display revival steps of the
            // normal controller and ignores the manager's result.
            oFrameContAna.ContAnaManager.ExecuteProcess(oFrameContAna.ActiveController);
        }

        /// <summary>
        /// 手動の場合の事前処理
        /// </summary>
        public override void InitDimensionLine(IContAnaProcessExecute oProcess)
        {
            // Unlike the normal controller, collation info is not reinitialized here.
            oProcess.InitDimensionLinePosition(); //ここでは寸法線や注釈は考慮しない。
        } 
    }
}

using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{


    /// <summary>
    /// コンタナライズプロセス実行に使用するインターフェース
    /// </summary>
    public interface IContAnaProcessExecute
    {
        /// <summary>
        /// 取得したポイントバッファ
        /// </summary>
        CalcPointBuffer CalcPointBuffer { get; set; }

        /// <summary>
        /// コンタナライズプロセスの種類を取得
        /// </summary>
        E_ContAnaProcessType ProcessType { get; }

        /// <summary>
        /// 説明の文字列を取得する
        /// </summary>
        string ExplanationResKey { get; }

        /// <summary>
        /// プレビューの表示状態
        /// </summary>
        bool PreviewVisibled { get; set; }

        /// <summary>
        /// プレビューを描画する
        /// </summary>
        /// <param name="oResultDrawControl">描画を行う描画コントロール</param>
        /// <param name="eLayer">描画を行うレイヤーの位置種類</param>
        void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer);

        /// <summary>
        /// プログレスを描画する
        /// </summary>
        /// <param name="oResultDrawControl">描画を行う描画コントロール</param>
        /// <param name="eLayer">描画を行うレイヤーの位置種類</param>
        void ProgressPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer);

        /// <summary>
        /// 複数の演算結果を持つプロセスかどうか
        /// </summary>
        bool HasMultiResult { get; }

        /// <summary>
        /// 複数のプレビュー結果を描画する
        /// </summary>
        /// <param name="oResultDrawControl">描画を行う描画コントロール</param>
        /// <param name="eLayer">描画を行うレイヤーの位置種類</param>
        void PreviewResult(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer);

        /// <summary>
        /// 点入力を持つプロセスかを取得
        /// </summary>
        bool HasCalcPointInput { get; }

        /// <summary>
        /// 座標系情報 取得/設定
        /// </summary>
        E_ContAnaCoordinateMode CoordinateMode { get; set; }

        /// <summary>
        /// Manager shared with the process; settable so it can be attached after construction.
        /// </summary>
        ContAnaManager ContAnaManager { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        void Init();

        /// <summary>
        /// Form coordinate information used by the process; settable and assigned from outside.
        /// </summary>
        FormCoordinateInfo FormCoordinateInfo { get; set; }

        /// <summary>
        /// プロセス生成
        /// </summary>
        /// <returns>生成されたプロセス</returns>
        BaseContAnaProcess CreateContAnaProcess();

        /// <summary>
        /// 選択を変更する
        /// </summary>
        void SelectResult(int index);

        /// <summary>
        /// 入力につける新しい結果
        /// </summary>
        void AddCalcPoint(CalcPointInputTypeResult obj);

        /// <summary>
        /// 検出点の編集を行うか
        /// </summary>
        bool ProcessFormFixed { get; }
        /// <summary>
        /// プレビュー表示用/実行用の算出
        /// </summary>
        bool IsExecute { get; }
        /// <summary>
        /// Input type information, the same property shape as in IContAnaProcessCalcPointInput, so
        /// one class can implement both interfaces.
        /// </summary>
        InputTypeInfo InputTypeInfo { get; }

        /// <summary>
        /// Pitchの事前算出用のメソッド
        /// </summary>
        void PreCalc();

        /// <summary>
        /// プロセスが複数結果を出力するかどうか
        /// </summary>
        bool MultiOperation();

        /// <summary>
        /// コンディションダイアログ編集用
        /// </summary>
        bool CondEdit();

        /// <summary>
        /// Id
        /// </summary>
        string InfoLogId { get; }

        /// <summary>
        /// 算出通過点を保存する
        /// </summary>
        void SaveExecuteInfo();
        /// <summary>
        /// プロセスを実行する
        /// </summary>
        void ProcessExecute();

        /// <summary>
        /// 寸法線位置リセット
        /// </summary>
        void InitDimensionLinePosition();

        /// <summary>
        /// 後で元に戻すためのアンドゥコマンド作成
        /// </summary>
        /// <returns>アンドゥコマンド作成</returns>
        IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna);

        /// <summary>
        /// UndoCommand一覧取得
        /// </summary>
        /// <param name="oUndoCommand">UndoCommand</param>
        /// <returns>UndoCommand一覧</returns>
        System.Collections.Generic.IList<IUndoCommand> CreateHoldCommand(IUndoCommand oUndoCommand);


        /// <summary>
        /// Read-only flag a caller can check before relying on undo for this process.
        /// </summary>
        bool IsUndo { get; }

        /// <summary>
        /// 呼出要素判定
        /// </summary>
        /// <returns>判定結果</returns>
        bool IsElementRecall(BaseContAnaProcess obj);

        /// <summary>
        /// コンディションダイアログ取得
        /// </summary>
        CtlConditionview ConditionPanel();

        /// <summary>
        /// 判定情報の初期化
        /// </summary>
        void InitCollationInfo();

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        void Copy(BaseContAnaProcess oBaseContAnaProcess);

        /// <summary>
        /// 詳細ボタンがクリックされているかの判定
        /// </summary>
        bool DetailOnOff { get; }

        /// <summary>
        /// 情報パネルの更新
        /// </summary>
        bool IsUpdateInformationView { get; }

        /// <summary>
        /// 詳細パネルの表示
        /// </summary>
        bool VisiblePanelDetail { get; }

        /// <summary>
        /// 点の取消し
        /// </summary>
        void CalcPointUndo();
        /// <summary>
        /// コンダイ→プロセス宅の更新
        /// </summary>
        void UpdateCond(bool tFrmConditionview);

        /// <summary>
        /// 演算前のプレビュー結果をクリアするかを確認するためのもの
        /// </summary>
        void ClearPreResult();

        /// <summary>
        /// AI-related flags; the caller reads them to decide whether the AI calculation path
        /// applies.
        /// </summary>
        bool IsAI { get; }
        bool IsAICalcProcessSelect { get; }
        /// <summary>
        /// 手動演算前動作
        /// </summary>
        void BeforeManualRecalc();
        /// <summary>
        /// Counterpart to BeforeManualRecalc, called before an AI calculation rather than a manual
        /// recalculation.
        /// </summary>
        void BeforeAICalcProcess();
    }
}

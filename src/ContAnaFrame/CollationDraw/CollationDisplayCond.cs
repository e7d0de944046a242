/*
 * Stores the collation display settings (NG-only display, thin-out step, difference zoom,
 * auto-zoom flag) in Check* wrappers and exposes each as a plain property so XML can save it.
 * CommandChangeCollationDisplayCond applies a new set of these settings to a
 * CollationDrawController as an undoable step. Its constructor copies both the requested settings
 * and the controller's current settings. Execute and Undo each write one of those copies into the
 * controller, copy the result back into the caller's object, redraw, refresh the calculated points
 * when the zoom changed, notify the manager, save defaults and refresh the frame.
 */
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw
{
    /// <summary>
    /// 照合表示設定
    /// </summary>
    [Serializable]
    public class CollationDisplayCond
    {
        /// <summary>
        /// Also the count above which InitThinOut changes the thin-out step, and the third argument
        /// when the thin-out CheckInt is built.
        /// </summary>
        private const int AutoThinOutThreshold = 10000;
        /// <summary>
        /// Divisor InitThinOut uses to turn a point count into a thin-out step.
        /// </summary>
        private const int AutoThinOutCalcValue = 100;

        /// <summary>
        /// チェック付きのNG点表示モード データ取得のみ読み取り専用
        /// </summary>
        public CheckBool CheckNGOnlyDisplay
        {
            // Returns the wrapper itself, so a caller can still change Data through it even though
            // the property has no setter.
            get { return this.moCheckNgOnlyDisplay; }
        }

        /// <summary>
        /// NG点表示モード
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "NGOnlyDisplay")]
        public bool NGOnlyDisplay
        {
            // Backing wrappers are NonSerialized, so XML round-trips go through these plain
            // properties.
            get { return this.moCheckNgOnlyDisplay.Data; }
            set { this.moCheckNgOnlyDisplay.Data = value; }
        }

        /// <summary>
        /// チェック付きの間引率 データ取得のみ読み取り専用
        /// </summary>
        public CheckInt CheckThinOut
        {
            get { return this.moCheckThinOut; }
        }

        /// <summary>
        /// 間引く率
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ThinOut")]
        public int ThinOut
        {
            // Used as the modulus when diff lines are thinned out, so it must stay at least 1. The
            // wrapper is built with 1, 1 and AutoThinOutThreshold.
            get { return this.moCheckThinOut.Data; }
            set { this.moCheckThinOut.Data = value; }
        }

        /// <summary>
        /// 差分表示倍率 チェック付きの差分表示倍率 データ取得のみ読み取り専用 
        /// </summary>
        public CheckDouble CheckDiffZoom
        {
            get { return this.moCheckDiffZoom; }
        }

        /// <summary>
        /// 差分表示倍率
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DiffZoom")]
        public double DiffZoom
        {
            // Scale applied to deviations when the bands and difference points are drawn. The
            // wrapper is built with 1, 0.01, 10000000 and two decimal places.
            get { return this.moCheckDiffZoom.Data; }
            set { this.moCheckDiffZoom.Data = value; }
        }

        /// <summary>
        /// チェック付きの差分自動ズームフラグ データ取得のみ読み取り専用
        /// </summary>
        public CheckBool CheckDiffAutoZoomFlag
        {
            get { return this.moCheckDiffAutoZoomFlag; }
        }

        /// <summary>
        /// 差分自動ズームフラグ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DiffAutoZoomFlag")]
        public bool DiffAutoZoomFlag
        {
            // When true, Execute in the command calls DiffAutoZoom on the controller and treats
            // the zoom as changed.
            get { return this.moCheckDiffAutoZoomFlag.Data; }
            set { this.moCheckDiffAutoZoomFlag.Data = value; }
        }

        #region メンバー変数
        /// <summary>
        /// NG点表示制御用
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckNgOnlyDisplay = new CheckBool(false);

        /// <summary>
        /// 間引く率
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckThinOut = new CheckInt(1, 1, AutoThinOutThreshold, "");

        /// <summary>
        /// 差分表示倍率
        /// </summary>
        [NonSerialized]
        private readonly CheckDouble moCheckDiffZoom = new CheckDouble(1, 0.01, 10000000, 2, UnitManager.E_ValueType.LongMul100);

        /// <summary>
        /// 差分自動ズームフラグ
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckDiffAutoZoomFlag = new CheckBool(false);
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationDisplayCond()
        {
        }

        /// <summary>
        /// データチェック処理
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// データコピーを行う
        /// </summary>
        /// <param name="obj">相手先データ</param>
        public void Copy(CollationDisplayCond obj)
        {
            // Copies all four values through the public setters, so each value passes through its
            // wrapper. obj must not be null.
            this.DiffZoom = obj.DiffZoom;
            this.ThinOut = obj.ThinOut;
            this.NGOnlyDisplay = obj.NGOnlyDisplay;
            this.DiffAutoZoomFlag = obj.DiffAutoZoomFlag;
        }

        /// <summary>
        /// Integer division, for example 25000 points gives 25000 / 100 = 250, so every 250th
        /// displayed point gets a diff line. A count of 10000 or fewer leaves ThinOut as it was.
        /// </summary>
        internal void InitThinOut(int iNomDataCount)
        {
            if (iNomDataCount > AutoThinOutThreshold)
            {
                this.ThinOut = iNomDataCount / AutoThinOutCalcValue;
            }
        }
    }

    /// <summary>
    /// 照合データ表示条件を変更するクラス
    /// </summary>
    public class CommandChangeCollationDisplayCond : AbstractUndoCommand
    {
        /// <summary>
        /// 設定Log出力クラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region -------------- メンバ変数 --------------
        /// <summary>
        /// 参照元の照合表示設定
        /// </summary>
        private CollationDisplayCond moRefCond;

        /// <summary>
        /// コピー設定
        /// </summary>
        private CollationDisplayCond moDoCond;

        /// <summary>
        /// 前の情報
        /// </summary>
        private CollationDisplayCond moUndoCond;

        /// <summary>
        /// リファレンス
        /// </summary>
        private CollationDrawController moRefference;

        /// <summary>
        /// 画面表示状態のプロセス
        /// </summary>
        private IContAnaProcessExecute moProcess; // 実算値ポイント再採取の判定
        
        /// <summary>
        /// 差分表示倍率の変動の有無
        /// </summary>
        private bool mtChangeDiffZoom;
        #endregion
        #region ------------ public メソッド ------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oRefference">照合表示クラスへのリファレンス</param>
        /// <param name="oCond">変更情報</param>
        public CommandChangeCollationDisplayCond(CollationDrawController oRefference, CollationDisplayCond oCond)
        {
            // The controller reference is used by every step of Execute and Undo.
            moRefference = oRefference;
            moRefCond = oCond;
            // Private copy of the requested settings, so changes to oCond after construction do
            // not alter what Execute applies.
            moDoCond = new CollationDisplayCond();
            moDoCond.Copy(moRefCond);
            // 変更前の設定を保持する
            moUndoCond = new CollationDisplayCond();
            // Undo snapshot is taken here from the controller's live settings, so the command
            // restores the state at construction time and not at execution time.
            moUndoCond.Copy(moRefference.CollationDisplayCond);
            // 断面解析処理の取得
            moProcess = this.moRefference.FrameContAna.ContAnaManager.ActiveProcess;
            // ターゲットデータ更新 TIMS-18 ここから
            if (JudgeConstant.IsEqual(this.moDoCond.DiffZoom, this.moUndoCond.DiffZoom) == false) 
            {
                // Set only when JudgeConstant.IsEqual reports the new zoom differs from the old
                // one; otherwise it stays false.
                mtChangeDiffZoom = true;
            }
            // ターゲットデータ更新 TIMS-18 ここまで
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        public override void Execute()
        {
            CommandChangeCollationDisplayCond.moTimsLog.Debug("Execute");
            
            // The live settings are replaced first, so the auto-zoom check and the redraw below
            // work on the new values.
            this.moRefference.CollationDisplayCond.Copy(this.moDoCond);
            if (this.moRefference.CollationDisplayCond.DiffAutoZoomFlag)
            {
                // With auto zoom on, the zoom counts as changed whatever the constructor found.
                // The flag stays true, so a later Undo also refreshes the calculated points.
                this.moRefference.DiffAutoZoom();
                this.mtChangeDiffZoom = true;
            }

            // Writes the applied settings, including any change DiffAutoZoom made, back into the
            // caller's object so it matches what is shown.
            this.moRefCond.Copy(this.moRefference.CollationDisplayCond);
            // Draw data is rebuilt before the calculated points are refreshed.
            this.moRefference.UpdateDrawData();
            if (this.mtChangeDiffZoom == true) // 差分倍率変更時のみ実算ポイントを更新
            {
                // moProcess is the process that was active when the command was built, not
                // necessarily the one active now.
                this.moProcess.CalcPointBuffer.UpdataDrawCalcPoint();
            }

            // Lets the manager refresh the judgement button colours from the new settings.
            this.moRefference.FrameContAna.ContAnaManager.OnUpdateCollationCond(); // 判定ボタンの色更新

            // Every layer is flagged for redraw, then defaults are saved and the frame is
            // refreshed.
            this.moRefference.FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.AllLayer);
            this.moRefference.FrameContAna.SaveDefault();
            this.moRefference.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// Undo スタックを積む必要があるかどうかを示す
        /// </summary>
        /// <returns>true ならば Undo スタックに積む、それ以外ならば積まない</returns>
        public override bool IsEdit()
        {
            // Every change of display settings goes on the undo stack.
            return true;
        }

        /// <summary>
        /// コマンドの取り消し
        /// </summary>
        public override void Undo()
        {
            CommandChangeCollationDisplayCond.moTimsLog.Debug("Undo");
            
            // Restores the snapshot taken in the constructor and mirrors it into the caller's
            // object, as Execute does.
            this.moRefference.CollationDisplayCond.Copy(this.moUndoCond);
            this.moRefCond.Copy(this.moRefference.CollationDisplayCond);
            this.moRefference.UpdateDrawData();
            // Depends on the flag from the constructor or from an earlier Execute that used auto
            // zoom.
            if (this.mtChangeDiffZoom == true) // 差分倍率変更時のみ実算ポイントを更新
            {
                this.moProcess.CalcPointBuffer.UpdataDrawCalcPoint();
            }

            // Same notifications and refresh order as Execute.
            this.moRefference.FrameContAna.ContAnaManager.OnUpdateCollationCond(); // 判定ボタンの色更新

            this.moRefference.FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.AllLayer);
            this.moRefference.FrameContAna.SaveDefault();
            this.moRefference.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 他枠選択クリアの有無
        /// </summary>
        public override bool IsSelectFrameClear
        {
            // Running this command clears selections in other frames.
            get { return true; }
        }

        /// <summary>
        /// 操作対象枠取得
        /// </summary>
        public override Document.Elements.Frame TargetFrame
        {
            // The frame owned by the controller is reported as the command's target.
            get { return this.moRefference.FrameContAna; }
        }
        #endregion
    }
}

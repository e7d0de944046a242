/*
 * Defines the ball-screw left-circle element, a circle element built with the Average circle
 * parameter type. It takes its calculation points from a form scope and computes nothing itself.
 * Execute is empty and IsExecute is false, so the class only collects input through AddCalcPoint
 * into CalcPointBuffer. Most menu, reentry and display switches are fixed constants. FormNumber
 * and ContAnaManager are read from the parent process that the one-argument constructor sets.
 * After the base version update, UpdateVersion hides the profile-line parameter and resets its
 * dimension-line drawing.
 */
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.BallscrewLeftCircle{

    /// <summary>
    /// 可変変数クラス（ボールネジ左円）
    /// </summary>
    /// <remarks>
    /// </remarks>
    [Serializable]
    public class CalcBallscrewLeftCircle : CircleElement {
        /// <summary>
        /// The icon is loaded once per type from an embedded resource and shared by every instance.
        /// </summary>
        static Icon moIcon = new Icon(typeof(CalcBallscrewLeftCircle), "CalcBallscrewLeftCircle.ico");        // アイコン

        /// <summary>
        /// ラベル種類
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType {
            // The right-circle class differs from this one only in label type, ProcessType,
            // resource key and icon.
            get { return ElementLabelNameCond.E_Type.LeftCircle; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcBallscrewLeftCircle()
            : base(E_CircleParameterType.Average) {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="obj">親処理</param>
        public CalcBallscrewLeftCircle(BaseContAnaProcess obj)
            : base(E_CircleParameterType.Average) {
            // The parent supplies FormNumber and ContAnaManager. The parameterless constructor
            // does not set a parent.
            ParentProcess = obj;
        }

        /// <summary>
        /// 機能の表示許可条件
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled {
            // Five display flags: the first four are enabled and the last is disabled.
            get { return new DisplayCondArray(true, true, true, true, false); }
        }

        /// <summary>
        /// [解析条件変更]メニューを有効にするかを判断
        /// </summary>
        protected override bool IsRecalcCondVisible {
            get { return false; }
        }

        /// <summary>
        /// 処理クラスの識別タイプ
        /// </summary>
        public override E_ContAnaProcessType ProcessType {
            get { return E_ContAnaProcessType.LeftCircle; }
        }

        /// <summary>
        /// リソースキー（処理名）
        /// </summary>
        public override string ResKeyContAnaProcessName {
            get { return "Res_LeftCircle"; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon {
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理クラスを作成
        /// </summary>
        /// <returns>生成したアナライズ処理クラス</returns>
        public override BaseContAnaProcess CreateContAnaProcess() {
            // The new instance comes from the parameterless constructor, so it has no parent
            // process until one is assigned.
            return new CalcBallscrewLeftCircle();
        }

        /// <summary>
        /// 演算点を入力するか
        /// </summary>
        public override bool HasCalcPointInput {
            get { return true; }
        }

        /// <summary>
        /// 演算点入力条件
        /// </summary>
        public override InputTypeInfo InputTypeInfo {
            // Points are taken from a form scope, with the five remaining InputTypeInfo options
            // all set to true.
            get { return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true); }
        }

        /// <summary>
        /// 形状トータルが選択不可かを判定
        /// </summary>
        public override bool IsFormAllSelect {
            get { return true; }
        }

        /// <summary>
        /// 再入可能か
        /// </summary>
        public override bool EnabledReentry {
            get { return true; }
        }

        /// <summary>
        /// 演算前結果ラベル表示を許可するか
        /// </summary>
        public override bool VisibleBeforeCalcResult {
            get { return false; }
        }

        /// <summary>
        /// 図面原点の使用可能かを判定
        /// </summary>
        public override bool VisibleOrigin {
            get { return false; }
        }

        /// <summary>
        /// 演算点を追加
        /// </summary>
        /// <param name="obj">演算点項目</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj) {
            // Each input result is appended to CalcPointBuffer without any check. This class never
            // reads the buffer itself.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 処理クラス作成を判定
        /// </summary>
        /// <param name="obj">演算対象の処理クラス</param>
        /// <returns>処理を作成するか</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj) {
            // Returns false for any process passed in, so this element never asks to be created
            // again.
            return false;
        }

        /// <summary>
        /// 演算結果表示エリアの出力形式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 解析条件の変更が有効か
        /// </summary>
        public override bool IsChangeCalcCondMenu {
            get { return false; }
        }

        /// <summary>
        /// 再計算の実行を行うか
        /// </summary>
        public override bool IsRecalcExecuteMenu {
            get { return false; }
        }

        /// <summary>
        /// 演算データの削除致すか
        /// </summary>
        /// <remarks>
        /// 演算データフォルダを持つ好かんすの場合、演算データフォルダを削除するか
        /// </remarks>
        public override bool IsDeleteCalcDataMenu {
            get { return false; }
        }

        /// <summary>
        /// 内部での演算が必要か
        /// </summary>
        /// <remarks>
        /// プロパティ演算が必要な際はtrue
        /// </remarks>
        public override bool IsExecute {
            // False, together with the empty Execute, means this element runs no calculation of
            // its own.
            get { return false; }
        }

        /// <summary>
        /// 測定ロジック実行
        /// </summary>
        protected override void Execute() {
        }

        /// <summary>
        /// 説明表示 リソースキー
        /// </summary>
        public override string ExplanationResKey {
            // An empty key, so no explanation resource is named.
            get { return ""; }
        }

        /// <summary>
        /// 形状番号
        /// </summary>
        public override int FormNumber {
            // Reads the parent's form number with no null check, unlike ContAnaManager, so a
            // parent must be set before this is read.
            get { return ParentProcess.FormNumber; }
        }

        /// <summary>
        /// 解析データ管理クラス
        /// </summary>
        [XmlIgnore]
        public override ContAnaManager ContAnaManager {
            // XmlIgnore keeps the manager out of the serialized data. The getter gives null when
            // no parent is set.
            get {
                if (ParentProcess != null) {
                    return ParentProcess.ContAnaManager;
                }

                return null;
            }
        }

        /// <summary>
        /// ログID
        /// </summary>
        public override string InfoLogId {
            // No log ID is supplied.
            get { return ""; }
        }

        /// <summary>
        /// 解析条件の変更ダイアログを開いた際に形状番号を固定するか
        /// </summary>
        public override bool ProcessFormFixed {
            get { return false; }
        }

        /// <summary>
        /// 解析条件のツリーノードを設定
        /// </summary>
        /// <param name="uRootNode">元となるルートノード</param>
        protected override void RecalcCondTreeNode(TreeNode uRootNode) {
        }

        /// <summary>
        /// 再計算手入力可能か
        /// </summary>
        /// <returns>手入力可能</returns>
        internal override bool IsRecalcManualInputAvailable {
            get { return false; }
        }

        /// <summary>
        /// ヘルプ図番
        /// </summary>
        public override int HelpMapId {
            get { return -1; }
        }

        /// <summary>
        /// ファイルバージョン情報更新メソッド
        /// </summary>
        /// <param name="oVersionInfo">ファイルバージョン情報</param>
        public override void UpdateVersion(VersionInfo oVersionInfo) {
            // The base update runs first, and only then is the profile-line parameter adjusted.
            base.UpdateVersion(oVersionInfo);

            // The profile-line parameter and its dimension line are both hidden.
            ParameterList[E_ParameterType.ProfileLine].Visible = false;
            ParameterList[E_ParameterType.ProfileLine].DimensionLineVisibled = false;
            // The drawing info is copied from a new DimensionLineDrawProfileLine built on
            // Coord1Circle. The cast on the next line expects the drawer to be of that type and
            // sets its LinePosiCalcFlg to true.
            ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(Coord1Circle));
            ((DimensionLineDrawProfileLine)ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw).LinePosiCalcFlg = true;
        }
    }
}

/*
 * Mirrors one selected profile about the X axis, the Z axis, or both, and produces the mirrored
 * points as a new result form. Before a run, ExecuteMessageOutput refuses to proceed when no form
 * is selected. SaveExecuteInfo then takes the current selection as TargetFormNumber, which the
 * FormNumber override returns. Execute reads that form's points, applies the enabled reversals,
 * stores the points and the source's discontinuity data in the result, and hides the source form.
 * Copy, RecalcCondCheck, SaveDefault and CheckData each extend the base version with the reversal
 * condition, and the condition tree gives that condition an editing panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.MirrorInverse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

using Color = System.Drawing.Color;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.MirrorInverse
{
    /// <summary>
    /// 反転計算
    /// 作用：反転計算
    /// </summary>
    [Serializable]
    public class CalcMirrorInverse : FormProcessElement
    {
        #region Member

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcMirrorInverse), "CalcMirrorInverse.ico");

        /// <summary>
        /// ラベル表示用要素種別
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            // The mirrored result is labelled as a profile operation.
            get { return ElementLabelNameCond.E_Type.ProfileOperation; }
        }

        /// <summary>
        /// 反転条件
        /// </summary>
        [NonSerialized]
        private DirectionReverseCond moDirectionReverseCond = DirectionReverseCond.NewDefault();
        /// <summary>
        /// 反転条件
        /// </summary>
        [XmlElement(ElementName = "DirectionReverseCond")]
        public DirectionReverseCond DirectionReverseCond
        {
            // The field is marked NonSerialized, so binary serialization skips it. XML
            // serialization goes through this property under the DirectionReverseCond element.
            get { return moDirectionReverseCond; }
            set { moDirectionReverseCond = value; }
        }
        #region 反転対象デタ線形

        /// <summary>
        /// 反転対象デタ線形チェック
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");

        /// <summary>
        /// 反転対象デタ線形取得/設定
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            // This exposes the checker object itself, which holds the target form number.
            get { return moCheckTargetFormNumber; }
        }

        /// <summary>
        /// 反転対象デタ線形取得/設定
        /// </summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            // The number is stored only in the checker's Data, so the XML property and
            // CheckTargetFormNumber share one value.
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }
        #endregion 反転対象デタ線形
        #endregion Member

        #region Constructor

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CalcMirrorInverse()
            : base()
        {
        }
        #endregion

        #region IContAnaProcess メンバ

        /// <summary>
        /// 解析処理
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        { 
            // This is the type under which the process is identified and keyed.
            get { return E_ContAnaProcessType.MirrorInverse; }
        }

        /// <summary>
        /// 解析処理名(ResourceKey)
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            // The process name is given as a resource key.
            get { return "Res_MirrorInverse"; }
        }

        /// <summary>
        /// 実行確認メッセージ表示判定
        /// </summary>
        /// <returns>正常が実行可能</returns>
        public override bool ExecuteMessageOutput()
        {
            //--------------------------
            // 基本チェック
            //-------------------------
            if (!base.ExecuteMessageOutput())
            {
                // If the base checks fail, the selection check below is skipped.
                return false;
            }

            //--------------------------
            // 反転対象線形チェック
            //-------------------------
            if (ContAnaManager.FormDataManager.SelectFormNumber == 0)
            {
                // A SelectFormNumber of 0 means no form is selected, so there is nothing to mirror
                // and the run is refused.
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0115200");
                return false;
            }

            // Passing this check lets SaveExecuteInfo take a nonzero SelectFormNumber as the
            // target.
            return true;
        }

        /// <summary>
        /// アイコン取得
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理を生成する
        /// </summary>
        /// <returns>解析処理</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // This returns a new instance with default conditions. Neither the target nor the
            // conditions of this instance are copied.
            return new CalcMirrorInverse();
        }
        #endregion

        #region 計算条件
        #region CreateCondTree

        /// <summary>
        /// 計算条件ツリーの生成(メトリクス条件ダイアログ作成時に呼ばれる)
        /// </summary>
        /// <param name="uRootNode">条件ツリーのルートノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            //--------------------
            // 反転条件
            //--------------------
            CondAsyncTreeNode oDirectionReverseCondNode = new CondAsyncTreeNode();
            // The panel is built only when MakePanel is invoked. The delegate reads
            // this.DirectionReverseCond at that moment, so a condition replaced through the setter
            // beforehand is the one shown.
            oDirectionReverseCondNode.MakePanel = delegate()
            {
                CtlDirectionReverseCond oCtlDirectionReverseCond = new CtlDirectionReverseCond();
                oCtlDirectionReverseCond.InitData(this.DirectionReverseCond);
                return oCtlDirectionReverseCond;
            };
            // The node's caption is given as a resource key.
            oDirectionReverseCondNode.ResKey = "Res_CalculationCond";
            uRootNode.Nodes.Add(oDirectionReverseCondNode);
        }
        #endregion CreateCondTree
        #endregion 計算条件

        #region IElement メンバ

        /// <summary>
        /// 座標情報
        /// </summary>
        public override bool HasCalcPointInput
        {
            // The process takes no clicked calculation points.
            get { return false; }
        }



        #endregion IElement メンバ

        #region IProcessElement メンバ

        /// <summary>
        /// 計算点入力パネル情報(Add時の情報)
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // With input type None, no point-input panel is needed when the process is added.
            get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
        }

        /// <summary>
        /// 線形配列一括選択フラグ取得
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再入力可能
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計測結果表示前表示判定
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果原点表示判定
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 解析結果取得addCalcPoint
        /// </summary>
        /// <param name="obj">CalcPointInputTypeResultを入力すること</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
        }

        /// <summary>
        /// 子参照有りフラグ
        /// </summary>
        /// <param name="obj">比較対象処理</param>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // This always returns false, so this process never reports another process as
            // referring to it.
            return false;
        }

        /// <summary>
        /// 情報出力用結果型
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            // Results are output in the RectPolar format.
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 計算条件変更メニュー表示判定
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算データ削除メニュー表示判定
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 実行
        /// </summary>
        public override bool IsExecute
        {
            get { return true; }
        }

        /// <summary>
        /// 実行情報保存
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // The base information is saved first. Then the form selected at this moment becomes
            // the target and stays fixed for later recalculations.
            base.SaveExecuteInfo();
            // 選択中の線形を反転対象とする
            this.TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }

        /// <summary>
        /// 表示線形検索リスト(非表示処理などで削除用)
        /// </summary>
        internal override List<int> DispFormNumberList_DeleteProcess
        {
            get
            {
                // Only the source form is listed. It is the same form that Execute hides.
                return new List<int>() { this.FormNumber };
            }
        }

        /// <summary>
        /// 再計算パネル表示条件
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 画面タイトル表示コード
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 情報設定計算用情報にコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー対象</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base fields are copied first. The cast requires the argument to be a
            // CalcMirrorInverse.
            base.Copy(oBaseContAnaProcess);
            CalcMirrorInverse oObj = (CalcMirrorInverse)oBaseContAnaProcess;
            // The reversal settings are copied into this instance's existing condition object,
            // while the target number is assigned directly.
            this.DirectionReverseCond.Copy(oObj.DirectionReverseCond);
            this.TargetFormNumber = oObj.TargetFormNumber;
        }

        /// <summary>
        /// 現在の条件情報をデフォルト値として登録
        /// </summary>
        public override void SaveDefault()
        {
            //--------------------------
            // 基本情報保存
            //-------------------------
            base.SaveDefault();
            //--------------------------
            // 反転条件
            //-------------------------
            this.DirectionReverseCond.SaveDefault();
        }

        #region 処理条件

        /// <summary>
        /// 再計算判定条件チェック
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>trueは再計算必要</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            //-----------------------------
            // 基本チェック
            //-----------------------------
            if (base.RecalcCondCheck(obj)) { return true; }
            // The cast is reached only when the base found no change, and it requires obj to be a
            // CalcMirrorInverse.
            CalcMirrorInverse oBase = (CalcMirrorInverse)obj;
            //---------
            // 反転条件
            //---------
            if (this.DirectionReverseCond.RecalcCondCheck(oBase.DirectionReverseCond)) { return true; }
            // TargetFormNumber is not compared here, so a different target alone does not trigger
            // recalculation in this override.
            return false;
        }
        #endregion 処理条件

        /// <summary>
        /// 処理成功ログコード
        /// </summary>
        public override string InfoLogId
        {
            // This is the log code recorded when the process succeeds.
            get { return "I0115200"; }
        }

        /// <summary>
        /// 線形の固定
        /// </summary>
        public override bool ProcessFormFixed
        {
            // True here, unlike CalcCollationDraw, which returns false.
            get { return true; }
        }

        /// <summary>
        /// プレビュー前計算
        /// </summary>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// 計算結果表示前計算
        /// </summary>
        public override void PreCalc()
        {
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void Execute()
        {
            // FormNumber returns TargetFormNumber, so this reads the form saved in
            // SaveExecuteInfo, in the current coordinate mode.
            IRPointArray2d oIRPointArray2d = ContAnaManager.FormDataManager.FormPointList(this.CoordinateMode, this.FormNumber);
            // When no point array is returned, nothing is written: the result stays empty and no
            // form is hidden.
            if (oIRPointArray2d != null)
            {
                //--------------------------
                // X 軸反転
                //-------------------------
                if (this.DirectionReverseCond.XAxisFlag)
                {
                    // The reversal uses a coordinate frame at the default Point2d with the X-axis
                    // vector.
                    oIRPointArray2d = MirrorInverse_PointArray.CalcReverseX(new Coord2dInfo(new Point2d(), SerializableVector2d.Vector2dXAxis()), oIRPointArray2d);
                }
                //--------------------------
                // Z 軸反転
                //-------------------------
                if (this.DirectionReverseCond.ZAxisFlag)
                {
                    // The same frame is used as for the X reversal. When both flags are set, this
                    // step mirrors the already X-reversed points, so the two reversals are
                    // combined.
                    oIRPointArray2d = MirrorInverse_PointArray.CalcReverseZ(new Coord2dInfo(new Point2d(), SerializableVector2d.Vector2dXAxis()), oIRPointArray2d);
                }
                //--------------------------
                // 結果設定
                //-------------------------
                this.ResultFormDataContAna.MeasureData.Point2d = new PointArray2d(oIRPointArray2d);
                // The discontinuity points are copied from the source form because mirroring keeps
                // the same point sequence.
                this.ResultFormDataContAna.DiscontinuityPointData.Copy(ContAnaManager.ConnectDataDiscontinuityPoint(this.FormNumber));
                // 対象線形表示OFF
                this.HideFormNumberList.Clear();
                // The list is cleared first, so afterwards it holds exactly one entry: the source
                // form, which is hidden in favour of the mirrored result.
                this.HideFormNumberList.Add(this.FormNumber);
            }
        }
        #endregion IProcessElement メンバ

        /// <summary>
        /// ヘルプ画面起動用IDの上位7桁
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                // The help ID is a fixed constant used to open this process's help page.
                return 1607120600;
            }
        }

        /// <summary>
        /// This validates the base fields first, then the reversal condition.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            DirectionReverseCond.CheckData();
        }

        /// <summary>
        /// The form this process works on is the saved target, not the current selection.
        /// </summary>
        public override int FormNumber
        {
            get { return TargetFormNumber; }
        }

        public override bool IsDisplayCondEditAlwaysVisible
        {
            // The display-condition editing is always shown for this process.
            get { return true; }
        }


        /// <summary>
        /// The recalculation tree adds no nodes, so the reversal condition can be changed only
        /// through CalcCondTreeNode.
        /// </summary>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {
        }
    }
}

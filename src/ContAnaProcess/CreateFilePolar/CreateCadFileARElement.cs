/*
 * Abstract base for elements that write a CAD output file from a polar file-creation condition.
 * The constructor seeds the recalculation, error band, display and polar file conditions from the
 * shared CreateFileDefaultCondPolar defaults. SaveDefault writes the same five conditions back, so
 * new elements start from the last saved values. The edit tree is built as a display node, plus a
 * calculation-condition child when a subclass provides a panel. Copy and RecalcCondCheck call the
 * base class first, then handle the polar condition. It also maps the polar interpolation setting
 * to an E_InterpolationType, where the angle's sign picks the direction.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    /// <summary>
    /// 要素（CAD用出力）
    /// </summary>
    [Serializable]
    public abstract class CreateCadFileARElement : CalcParameterElement
    {
        #region フィールド

        /// <summary>
        /// 計算実行時のファイル名（CAD用）
        /// </summary>
        [NonSerialized]
        private string msFileName;

        /// <summary>
        /// ファイル作成条件（CAD用）
        /// </summary>
        [NonSerialized]
        private CreateFileCondPolar moCreateCadFileCondPolar = new CreateFileCondPolar();

        #endregion
        #region プロパティ

        /// <summary>
        /// 計算実行時のファイル名
        /// </summary>
        /// <value>計算実行時のファイル名</value>
        [System.Xml.Serialization.XmlElement(ElementName = "FileName")]
        public string FileName
        {
            // FileName holds the name used at execution time. Its field is NonSerialized, so
            // binary serialization skips it, while XML serialization still reads and writes it
            // through this public property.
            get 
            { 
                return msFileName; 
            }
            set 
            { 
                msFileName = value;
            }
        }

        /// <summary>
        /// ファイル作成条件（CAD用）
        /// </summary>
        /// <value>ファイル作成条件（CAD用）</value>
        [System.Xml.Serialization.XmlElement(ElementName = "CreateCadFileCondPolar")]
        public CreateFileCondPolar CreateCadFileCondPolar
        {
            // Like FileName, the backing field is skipped by binary serialization, but the XML
            // serializer sets this property on load.
            get
            {
                return moCreateCadFileCondPolar;
            }
            set
            {
                moCreateCadFileCondPolar = value;
            }
        }
        /// <summary>
        /// 計算工程設定情報
        /// </summary>
        /// <value>計算工程設定情報 "Res_FileOutput"</value>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_FileOutput"; }
        }

        /// <summary>
        /// 計算工程設定 編集リストにCalcコマンドを表示する
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算工程設定 編集リストにクリアコマンドを表示する
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 再計算可能か
        /// </summary>
        /// <value>再計算可能か</value>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 読み込み時の座標系を考えずに表示するか
        /// </summary>
        /// <value>読み込み時の座標系を考えずに表示するか</value>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 要素作成時に原点を可視状態にする
        /// </summary>
        /// <value>要素作成時に原点を可視状態にする</value>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算点記録
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 切片の位置固定作成する
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 要素をリスト終了予定か
        /// </summary>
        /// <value>true:リスト終了確定/false:継続の可能性があり</value>
        public override bool IsExecute
        {
            // The element counts as ready to run once at least one calculation point has been
            // buffered. An empty buffer returns false.
            get 
            {
                if (CalcPointBuffer.Count >= 1)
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
        /// 描画要素に対して再描画の必要性をチェック
        /// </summary>
        /// <value>再描画の必要性をチェック</value>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 要素再計算要素されているか
        /// </summary>
        /// <value>要素再計算要素されている : true, 要素再計算要素されていない: false</value>
        protected override bool IsRecalcCondVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 表示要素されているか
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 編集パネル項目値変更TreeNodeを作成
        /// </summary>
        /// <param name="oList">項目値変更リスト</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // The order matters. The display node is built first, which also applies the display
            // setting, and then the calculation and recalculation nodes are added under it before
            // it goes into the list.
            CondTreeNode oElementDisplayCondTreeNode = ElementDisplayCondTreeNode();
            CalcCondTreeNode(oElementDisplayCondTreeNode);
            RecalcCondTreeNode(oElementDisplayCondTreeNode);
            oList.Add(oElementDisplayCondTreeNode);
        }

        /// <summary>
        /// 再計算項目を指定したエレメントパラメータが持つ再計算項目と比較して有効項目が変更されたかをチェック
        /// </summary>
        /// <param name="obj">比較対象エレメントパラメータ</param>
        /// <returns>true:変更されている/false:変更されていない</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The check stops at the first difference. If the base conditions already differ, the
            // polar condition is not compared.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // The cast throws InvalidCastException unless obj is also a CreateCadFileARElement, so
            // callers must compare elements of this family.
            CreateCadFileARElement oData = (CreateCadFileARElement)obj;

            // 計算対象チェック
            if (CreateCadFileCondPolar.RecalcCondCheck(oData.CreateCadFileCondPolar))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表示要素選択項目を非表示にする、等があり得るか
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        /// <summary>
        /// 表示要素TreeNode
        /// </summary>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            //コンポーネントを作るか設定
            ElementDisplayCondDisplaySetting();
            // The panel is built only when the delegate runs, using this element's label, display
            // array and error band at that time. The node is named by the element's resource key.
            return new CondAsyncTreeNode
            {
                MakePanel = new CreateCondPanel(delegate
                {
                    ContAnaCond.CompositeItem.ElementDisplay.CtlElementDisplayCond oCtlElementDisplayCond = new ContAnaCond.CompositeItem.ElementDisplay.CtlElementDisplayCond();
                    oCtlElementDisplayCond.InitData(CheckLabel, DisplayCondArray, ErrorBandCond);
                    return oCtlElementDisplayCond;
                }),
                ResKey = this.ResKeyContAnaProcessName    //表示名称
            };
        }

        /// <summary>
        /// 編集パネル項目値計算TreeNodeを作成
        /// </summary>
        /// <param name="uRootNode">TreeNodeを作成する設定ノード</param>
        private void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CreateCondPanel oCreateCadFileCondPanel = CreateCadFileCondPanel;
            // The calculation node is added only when a subclass overrides CreateCadFileCondPanel.
            // The base property returns null, so by default the tree has no calculation child.
            if (oCreateCadFileCondPanel != null)
            {
                CondAsyncTreeNode oCreateCadFileCondTreeNode = new CondAsyncTreeNode();
                oCreateCadFileCondTreeNode.MakePanel = oCreateCadFileCondPanel;
                oCreateCadFileCondTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oCreateCadFileCondTreeNode);
            }
        }
        /// <summary>
        /// ファイル作成条件機能（条件部分）
        /// </summary>
        /// <value>
        /// ファイル作成条件機能（条件部分）
        /// </value>
        protected virtual CreateCondPanel CreateCadFileCondPanel
        {
            // Subclasses return a panel factory here to add a "Res_CalculationCond" node to the
            // edit tree.
            get { return null; }
        }
        /// <summary>
        /// 編集コマンド パネルを表示しているか
        /// </summary>
        /// <value>編集コマンド パネルを表示している: true, 編集コマンド パネルを表示していない: false</value>
        public override bool IsDisplayCondEditAlwaysVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// パネルに値を表示に「計算要素最終値(Element.ResultAreaValue(基底クラスから設定されている)」の値と「表示要素設定」された値を設定する要素
        /// </summary>
        /// <value>true:表示できる</value>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// Rsウィンドウ（表示計算（表示要素設定済み）説明）欄表示
        /// </summary>
        /// <value>"Rsウィンドウ」「（表示計算（表示要素設定済み）説明）欄」表示 true:表示しない</value>
        public override bool IsUndo
        {
            get { return false; }
        }

        /// <summary>
        /// アンドゥリドゥコマンド(計算・再計算・クリア）作成
        /// 計算、クリア、再計算の戻る進むの条件ボタンの条件を作成します
        /// 有効なコマンドクラスを返します
        /// </summary>
        /// <param name="oFrameContAna">連続測定解析画面本体</param>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // Calculate, recalculate and clear all go through one CommandCreateFile bound to this
            // element and the frame.
            return new CommandCreateFile(oFrameContAna, this);
        }

        /// <summary>
        /// 再描画要素されているか
        /// ファイル作成系は再計算（テスト中に必要になりそうなら修正）ができず情報出力（テキストデータ出力（（異物なしを除く）検査結果追加））仕様
        /// でRsウィンドウ切り替えボタン等一部のボタンを有効にするので再描画削除するまで条件に関係ない要素も元切片の削除ができなくなってしまう。
        /// この問題を回避するためのメソッド。
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            //常に入力情報は同一条件とみなす
            return false;
        }

        /// <summary>
        /// 入力条件をチェックし不正な値は正しい値にする
        /// </summary>
        public override void CheckData()
        {
            // The base conditions are corrected first, then the polar file condition.
            base.CheckData();
            CreateCadFileCondPolar.CheckData();
        }
        /// <summary>
        /// 計算条件を指定した計算条件からコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元の計算要素</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base values are copied first. The cast then needs the source to be a
            // CreateCadFileARElement, and the polar condition is copied in place before FileName.
            base.Copy(oBaseContAnaProcess);
            CreateCadFileARElement oData = (CreateCadFileARElement)oBaseContAnaProcess;
            CreateCadFileCondPolar.Copy(oData.CreateCadFileCondPolar);
            // FileName is a plain string assignment and is not part of the saved defaults, so it
            // only travels through Copy.
            FileName = oData.FileName;
        }

        /// <summary>
        /// 現在のクラスの状態をデフォルト値として保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // The defaults are loaded, the five conditions are overwritten with this element's
            // values, and the result is stored. Values not copied here keep their previous
            // defaults. The polar condition is stored under CreateFileCondPolar, so it shares that
            // slot with other users of CreateFileDefaultCondPolar.
            CreateFileDefaultCondPolar oDefaultCond = CreateFileDefaultCondPolar.NewDefault();
            oDefaultCond.RecalcCond.Copy(this.RecalcCond);
            oDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
            oDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            oDefaultCond.CreateFileCondPolar.Copy(this.CreateCadFileCondPolar);
            oDefaultCond.SaveDefault();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CreateCadFileARElement()
        {
            // This mirrors SaveDefault. The same five conditions are copied in place from a fresh
            // default, so a new element reflects the most recently saved defaults and FileName
            // stays unset.
            CreateFileDefaultCondPolar oDefaultCond = CreateFileDefaultCondPolar.NewDefault();
            this.RecalcCond.Copy(oDefaultCond.RecalcCond);
            this.ErrorBandCond.Copy(oDefaultCond.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(oDefaultCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oDefaultCond.DisplayCondArray);
            this.CreateCadFileCondPolar.Copy(oDefaultCond.CreateFileCondPolar);
        }
        #endregion

        #region 計算プロセスに使用する便利メソッドやプロパティなど

        /// <summary>
        /// 補間方法列挙値 ＝＞ MIG補間方法タイプ
        /// </summary>
        /// <param name="eValue">補間方法列挙値</param>
        /// <returns>補間方法タイプ</returns>
        protected E_InterpolationType ConvertInterpolationEnumValues(InterpolationFileOutputPolarCond.E_PolarType eValue)
        {
            // 単位面倒なのでDH-Makeの方に合わせる
            switch (eValue)
            {
                // For example, A = 0.5 gives FixSectionCCW, while A = 0 or A = -0.5 gives
                // FixSectionCW.
                case InterpolationFileOutputPolarCond.E_PolarType.Afixed:
                    // Only the sign of the configured angle A (stored in radians) matters. A
                    // positive value gives counterclockwise, and anything else, including 0, gives
                    // clockwise.
                    double dRadianF = this.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.A;
                    if (dRadianF > 0)
                    {
                        return E_InterpolationType.FixSectionCCW;
                    }
                    else
                    {
                        return E_InterpolationType.FixSectionCW;
                    }
                // A fixed radius maps to continuing at a fixed distance, and no interpolation maps
                // to leaving the points unchanged.
                case InterpolationFileOutputPolarCond.E_PolarType.Rfixed:
                    return E_InterpolationType.FixDistanceContinue;
                case InterpolationFileOutputPolarCond.E_PolarType.Uninterpolated:
                    return E_InterpolationType.NoChange;
                default:
                    // Any other enum value falls back to DistanceFromBegin.
                    return E_InterpolationType.DistanceFromBegin;//有り得ない
            }
        }
        #endregion

        #region IMethodElementMeas
        /// <summary>
        /// ファイル出力
        /// </summary>
        public virtual void ExecuteAndOutputFile()
        {
        }

        /// <summary>
        /// 要素終了後、生成したデータを保持する必要が無くなったら呼び出し
        /// </summary>
        public override void DataClear()
        {
        }
        /// <summary>
        /// 結果エリアフレームを表示可能か
        /// </summary>
        /// <value>結果エリアフレームを表示可能なら：true</value>
        public override bool IsFrameResultVisible
        {
            get { return false; }
        }
        #endregion
    }

}

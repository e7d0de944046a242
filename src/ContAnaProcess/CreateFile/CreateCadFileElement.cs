/*
 * Abstract base for file-output processes. It owns the file name and the CreateFileCond used by
 * subclasses. The constructor seeds these and the inherited recalc, error-band and display
 * conditions from CreateFileDefaultCond, and SaveDefault writes them back. CondTreeNode builds the
 * condition tree from a display node, an optional calculation node supplied by the subclass
 * through CreateCadFileCondPanel, and the recalc node. Copy, CheckData and RecalcCondCheck each
 * run the base-class step first and then the CreateFileCond step. Execution is left to subclasses
 * through ExecuteAndOutputFile, and ConvertInterpolationEnumValues gives them the mapping to the
 * interpolation library's enum.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.CadConvert.CadFileWriter.Main;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// ファイル作成一覧
    /// </summary>
    [Serializable]
    public abstract class CreateCadFileElement : CalcParameterElement
    {
        #region Property

        #region Create File Name

        /// <summary>
        /// Binary serialization skips this field. XmlSerializer writes it through the FileName
        /// property as the FileName element.
        /// </summary>
        [NonSerialized]
        private string msFileName;

        [XmlElement(ElementName = "FileName")]
        public string FileName
        {
            get { return msFileName; }
            set { msFileName = value; }
        }
        #endregion

        #region Create File Cond

        /// <summary>
        /// This field follows the same split as msFileName: binary serialization skips it, and XML
        /// serialization goes through CreateCadFileCond. The initializer gives each instance its
        /// own object, which the constructor then fills from the defaults.
        /// </summary>
        [NonSerialized]
        private CreateFileCond moCreateCadFileCond = new CreateFileCond();

        [XmlElement(ElementName = "CreateCadFileCond")]
        public CreateFileCond CreateCadFileCond
        {
            get { return moCreateCadFileCond; }
            set { moCreateCadFileCond = value; }
        }

        #endregion

        /// <summary>
        /// ContAnaキー
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get { return @"Res_FileOutput"; }
        }

        /// <summary>
        /// 解析条件メニューが有効かどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算結果データの削除が可能かどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 再演算を行えるかどうかを設定
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 演算結果画面をプロセスにるコピー前と後どっちの画面で表示するかを設定
        /// （true　= 演算結果画面の前に表示する。false　= 演算結果画面の後に表示する）
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 演算点を細かくする時の最初の演算点だけの演算結果にするか
        /// （true　= 最初の演算点のみ、false　= すべての演算点）
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 演算点の入力が必要かどうかを設定
        /// （true　= 必要　false = 不要）
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// プロセス使用時のフォームの要素ツリーとモデルツリーのサイズが固定かどうか
        /// （true　= 固定　false = 可変）
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 演算点とCalcDataを所有して演算処理を実行可能かどうかを取得
        /// </summary>        
        public override bool IsExecute
        {
            get
            {
                // Execution is enabled as soon as one calculation point has been added, and an
                // empty buffer keeps it disabled.
                if (CalcPointBuffer.Count >= 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 複写タイプ
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 繰返し演算条件が可視かどうか
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 要素ツリー表示条件にアイテムが表示されているかどうか
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }
        #endregion

        #region インスタンスメソッド

        /// <summary>
        /// 条件ツリーに定形ファイル解析ノードを追加
        /// </summary>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // The display node becomes the root. The calculation node (only when the subclass
            // supplies a panel) and the recalc node are attached through it, and only the root
            // goes into oList.
            CondTreeNode oNewCfcNode = ElementDisplayCondTreeNode();

            CalcCondTreeNode(oNewCfcNode);
            RecalcCondTreeNode(oNewCfcNode);

            oList.Add(oNewCfcNode);
        }

        /// <summary>
        /// 繰返し演算条件が必要かどうか
        /// </summary>
        /// <remarks>
        /// 同じクラス同士でインスタンスフィールドのもっている値が違う場合を判定
        /// </remarks>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Returns true as soon as anything differs. The base-class conditions are compared
            // first, then CreateCadFileCond, which compares interpolation and CAD file type but
            // not the output destination.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // obj must be a CreateCadFileElement; any other process type makes this cast throw
            // InvalidCastException.
            CreateCadFileElement compare = (CreateCadFileElement)obj;

            //計算条件が違う
            if (CreateCadFileCond.RecalcCondCheck(compare.CreateCadFileCond))
            {
                return true;
            }

            return false;
        }

        #region 要素ツリー表示条件

        /// <summary>
        /// 表示条件のデータセラレーションフラグを有効にするかどうかを設定
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        /// <summary>
        /// 表示条件の条件ツリーノードを作成
        /// </summary>
        CondTreeNode ElementDisplayCondTreeNode()
        {
            // The display setting is applied before the node is built. The panel itself is created
            // only when the MakePanel lambda runs, and it is initialized from CheckLabel,
            // DisplayCondArray and ErrorBandCond.
            ElementDisplayCondDisplaySetting();

            return new CondAsyncTreeNode()
            {
                MakePanel = new CreateCondPanel(
                    () =>
                        {
                            var form = new CtlElementDisplayCond();
                            form.InitData(CheckLabel, DisplayCondArray, ErrorBandCond);
                            return form;
                        }),
                ResKey = ResKeyContAnaProcessName
            };
        }

        #endregion

        #region 計算表示条件

        /// <summary>
        /// 条件ツリー（計算条件）
        /// </summary>
        void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // Subclasses return a panel factory here. The base returns null, and in that case no
            // calculation-condition node is added.
            CreateCondPanel oPanel = CreateCadFileCondPanel;

            if (oPanel != null)
            {
                CondAsyncTreeNode cfcNode = new CondAsyncTreeNode();

                cfcNode.MakePanel = oPanel;
                cfcNode.ResKey = "Res_CalculationCond";

                uRootNode.Nodes.Add(cfcNode);
            }
        }

        /// <summary>
        /// 計算条件画面を作成
        /// </summary>
        protected virtual CreateCondPanel CreateCadFileCondPanel
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// 要素ツリー表示するかどうか
        /// </summary>
        public override bool IsDisplayCondEditAlwaysVisible { get { return true; } }

        /// <summary>
        /// 解析条件画面で計算結果を「追加」表示するかどうかを取得する
        /// </summary>
        public override bool IsAddCalcResult { get { return true; } }

        /// <summary>
        /// アンドゥ削除が可能かどうかを返却する。
        /// </summary>
        public override bool IsUndo { get { return false; } }

        /// <summary>
        /// 変更コマンドを作成
        /// </summary>
        public override IUndoCommand CreateUndoCommand(ContAna.ContAnaFrame.FrameContAna oFrameContAna)
        {
            // The undo command receives this element itself along with the frame.
            return new CommandCreateFile(oFrameContAna, this);
        }

        /// <summary>
        /// 要素を複写可能かどうかを判定する。<br/>
        /// (繰り返しの条件がないので、常にfalse)
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>
        /// 解析条件データをチェックする
        /// </summary>
        public override void CheckData()
        {
            // The base checks run first, then the interpolation, output-destination and CAD-type
            // checks of CreateCadFileCond. An exception from any of them stops the sequence.
            base.CheckData();
            CreateCadFileCond.CheckData();
        }

        /// <summary>
        /// コピー
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The source must be a CreateCadFileElement. Its conditions are copied into this
            // instance's existing CreateCadFileCond object, while FileName is simply assigned.
            CreateCadFileElement anaprocs = (CreateCadFileElement)oBaseContAnaProcess;

            CreateCadFileCond.Copy(anaprocs.CreateCadFileCond);
            FileName = anaprocs.FileName;
        }

        /// <summary>
        /// 条件をデフォルト化する
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // This works on a fresh copy of the defaults. The element's conditions are copied into
            // it, and oDefCond.SaveDefault then copies it into the shared static default, so
            // elements constructed afterwards start from these values.
            CreateFileDefaultCond oDefCond = CreateFileDefaultCond.NewDefault();

            oDefCond.RecalcCond.Copy(this.RecalcCond);
            oDefCond.ErrorBandCond.Copy(this.ErrorBandCond);
            oDefCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oDefCond.DisplayCondArray.Copy(this.DisplayCondArray);
            oDefCond.CreateFileCond.Copy(this.CreateCadFileCond);

            oDefCond.SaveDefault();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CreateCadFileElement()
            : base()
        {
            // Every new element starts from the currently saved defaults. Base constructors run
            // before subclass constructor bodies, so anything a subclass sets on
            // CreateCadFileCond, such as the DXF file filter, is applied on top.
            CreateFileDefaultCond oDefCond = CreateFileDefaultCond.NewDefault();
            this.RecalcCond.Copy(oDefCond.RecalcCond);
            this.ErrorBandCond.Copy(oDefCond.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(oDefCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oDefCond.DisplayCondArray);
            this.CreateCadFileCond.Copy(oDefCond.CreateFileCond);

        }

        #endregion

        #region InterpolationEnumTypeValueConvert

        /// <summary>
        /// 補完タイプ列挙型の値を変換する
        /// </summary>
        protected E_InterpolationType ConvertInterpolationEnumValues(InterpolationFileOutputCond.E_InterpolationFileOutputType eValue)
        {
            // For example, XZauto yields AutoXZ and Uninterpolated yields NotComplement. Any value
            // without a case yields NoSet.
            switch (eValue)
            {
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed:
                    return E_InterpolationType.FixedX;
                    
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.Zfixed:
                    return E_InterpolationType.FixedZ;
                    
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.XZauto:
                    return E_InterpolationType.AutoXZ;
                    
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.Uninterpolated:
                    return E_InterpolationType.NotComplement;

                default:
                    return E_InterpolationType.NoSet;
            }
        }
        #endregion InterpolationEnumTypeValueConvert

        /// <summary>
        /// 演算結果データとファイル作成条件を基に、演算結果ファイルを作成する。
        /// </summary>
        public virtual void ExecuteAndOutputFile()
        {

        }

        /// <summary>
        ///ＣＡＤファイル作成のインスタンスベースフィールドをクリアする
        /// </summary>
        public override void DataClear()
        {
        }

        #region IFrameResultStorage メンバ

        /// <summary>
        /// このプロセス独自のの演算結果画面を持つかどうか
        /// </summary>
        /// <remarks>
        ///  プロセスのいずれかで画面が表示されるのはダメ。ファイル作成で画面が出るプロセスは存在しない。
        /// </remarks>
        public override bool IsFrameResultVisible
        {
            get { return false; }
        }



        #endregion
    }
}

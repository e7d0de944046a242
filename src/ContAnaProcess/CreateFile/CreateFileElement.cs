/*
 * Base for process elements that write calculated data to a file. It holds the output conditions
 * and file name, keeps them in step with the saved defaults, builds its condition tree, and turns
 * the selected input ranges into sorted start and end indices. The constructor seeds five
 * condition sets from CreateFileDefaultCond, and SaveDefault writes the same five sets back. A new
 * element therefore starts from whatever the last executed one saved. Subclasses supply the
 * condition panel through CreateFileCondPanel and the file writing through ExecuteAndOutputFile,
 * which in CreateFormData calls CreateStartEndPointIndex to fill InputPointsIndex.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// NCデータ作成
    /// </summary>
    [System.Serializable]
    public abstract class CreateFileElement : CalcParameterElement
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        [System.NonSerialized]
        private string msFileName;

        /// <summary>
        /// ファイル名
        /// </summary>
        [XmlElement(ElementName = "FileName")]
        public string FileName
        {
            get { return msFileName; }
            set { msFileName = value; }
        }

        /// <summary>
        /// ファイル出力条件
        /// </summary>
        [System.NonSerialized]
        private CreateFileCond moCreateFileCond = new CreateFileCond();

        /// <summary>
        /// ファイル出力条件
        /// </summary>
        [XmlElement(ElementName = "CreateFileCond")]
        public CreateFileCond CreateFileCond
        {
            get { return moCreateFileCond; }
            set { moCreateFileCond = value; }
        }

        /// <summary>
        /// 入力点のインデックス
        /// </summary>
        private List<int> moInputPointsIndex = new List<int>();

        /// <summary>
        /// 
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_FileOutput"; }
        }

        /// <summary>
        /// 計算条件変更のメニューを表示するか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算結果削除メニューを表示するか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// ReEntryを有効にできるか
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果前の段階で出力するか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点を出力するか
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 測定ポイント入力
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// プロセスフォーム（中間点/極座標結果等）作成後固定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 計算するか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // True once at least one calculation point has been entered; with an empty buffer
                // the element is not calculated.
                if (1 <= CalcPointBuffer.Count)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 表示条件項目表示ＯＫ
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oList"></param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // The display condition node is the root. The calculation condition node (only when a
            // panel exists) and the recalculation condition node go beneath it in that order, and
            // only the root is added to the list.
            CondTreeNode oNode = ElementDisplayCondTreeNode();
            CalcCondTreeNode(oNode);
            RecalcCondTreeNode(oNode);
            oList.Add(oNode);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The base check runs first and a true result returns at once, before the cast is
            // reached.
            if (base.RecalcCondCheck(obj) == true)
            {
                return true;
            }

            // The cast throws InvalidCastException if obj is not a CreateFileElement, so only like
            // elements may be compared.
            var oTarget = (CreateFileElement)obj;

            if (this.CreateFileCond.RecalcCondCheck(oTarget.CreateFileCond) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            ElementDisplayCondDisplaySetting();

            CondTreeNode oNode
                = new CondAsyncTreeNode
                        {
                            MakePanel = () =>
                                        {
                                            var oCtlPanel = new ContAnaCond.CompositeItem.ElementDisplay.CtlElementDisplayCond();
                                            oCtlPanel.InitData((ICheckString)CheckLabel, DisplayCondArray, ErrorBandCond);
                                            return oCtlPanel;
                                        }, 
                            ResKey = ResKeyContAnaProcessName
                        };

            return oNode;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="uRootNode"></param>
        private void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CreateCondPanel oPanel = CreateFileCondPanel;
            // With the base null value no calculation condition node is added; CreateFormData
            // overrides CreateFileCondPanel so its tree gets one.
            if (oPanel != null)
            {
                var oNode = new CondAsyncTreeNode();
                oNode.MakePanel = oPanel;
                oNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oNode);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        protected virtual CreateCondPanel CreateFileCondPanel
        {
            get { return null; }
        }

        /// <summary>
        /// 常時表示項目変更メニュー表示ＯＫ
        /// </summary>
        public override bool IsDisplayCondEditAlwaysVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 計算結果として保存するか
        /// </summary>
        public override bool IsAddCalcResult
        {
            // True here makes CommandProcessElement add this element to the result list on Execute
            // and remove it on Undo.
            get { return true; }
        }

        /// <summary>
        /// Undoできるか
        /// </summary>
        public override bool IsUndo
        {
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <returns></returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            return new CommandCreateFile(oFrameContAna, this);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void CheckData()
        {
            // Base checks run before the file output conditions are checked.
            base.CheckData();
            CreateFileCond.CheckData();
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Base conditions are copied first. The cast requires the source to be a
            // CreateFileElement, and the output conditions and file name are copied after it.
            base.Copy(oBaseContAnaProcess);
            var oTarget = (CreateFileElement)oBaseContAnaProcess;
            this.CreateFileCond.Copy(oTarget.CreateFileCond);
            FileName = oTarget.FileName;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void SaveDefault()
        {
            // After the base defaults are saved, the same five condition sets that the constructor
            // reads go into a fresh default object and are saved. That saved object is what the
            // next new element starts from.
            base.SaveDefault();
            var oDefault = CreateFileDefaultCond.NewDefault();
            oDefault.RecalcCond.Copy(RecalcCond);
            oDefault.ErrorBandCond.Copy(ErrorBandCond);
            oDefault.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oDefault.DisplayCondArray.Copy(DisplayCondArray);
            oDefault.CreateFileCond.Copy(this.CreateFileCond);
            oDefault.SaveDefault();
        }

        /// <summary>
        /// 
        /// </summary>
        protected CreateFileElement()
        {
            //Save済み条件
            CreateFileDefaultCond oDefault = CreateFileDefaultCond.NewDefault();

            //計算条件のコピー
            RecalcCond.Copy(oDefault.RecalcCond);
            //判断基準条件のコピー
            ErrorBandCond.Copy(oDefault.ErrorBandCond);
            //画面表示条件のコピー
            this.DisplayCondFrmElementCond.Copy(oDefault.DisplayCondFrmElementCond);
            //表示条件
            DisplayCondArray.Copy(oDefault.DisplayCondArray);
            //ファイル出力条件
            CreateFileCond.Copy(oDefault.CreateFileCond);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="eValue"></param>
        /// <returns></returns>
        protected E_InterpolationType ConvertInterpolationEnumValues(InterpolationFileOutputCond.E_InterpolationFileOutputType eValue)
        {
            switch (eValue)
            {
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed:
                    return E_InterpolationType.XEqualInterval;
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.Zfixed:
                    return E_InterpolationType.ZEqualInterval;
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.XZauto:
                    return E_InterpolationType.XZEqualInterval;
                case InterpolationFileOutputCond.E_InterpolationFileOutputType.Uninterpolated:
                    return E_InterpolationType.Uninterpolated;
                default:
                    // Any value outside the four listed cases falls to
                    // default(E_InterpolationType), the enum's zero value, with no exception.
                    return default(E_InterpolationType);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public virtual void ExecuteAndOutputFile()
        {
        }

        /// <summary>
        /// 入力点のインデックス
        /// </summary>
        public List<int> InputPointsIndex
        {
            get { return moInputPointsIndex; }
        }

        /// <summary>
        /// 抽出したデータから各範囲のStart Endを作成する
        /// </summary>
        public void CreateStartEndPointIndex()
        {
            // Cleared first so repeated calls do not accumulate indices.
            moInputPointsIndex.Clear();
            for (int iLp = 0; iLp < CalcPointBuffer.Count; iLp++)
            {
                // Each entry must implement IRangeIndex, because with as a non-implementing entry
                // yields null and reading MinIndex then throws NullReferenceException.
                // CalcPointList must likewise be a List<CalcPointInputTypeResult> for the cast.
                var oIndex = ((List<CalcPointInputTypeResult>)CalcPointBuffer.CalcPointList)[iLp] as IRangeIndex;

                moInputPointsIndex.Add(oIndex.MinIndex);
                moInputPointsIndex.Add(oIndex.MaxIndex);
            }
            // Sorting orders all bounds ascending, so later pairs are taken by position. Ranges
            // 10..20 and 5..8 give 10,20,5,8, sorted to 5,8,10,20, which is 5..8 and 10..20.
            // Overlapping ranges 5..15 and 10..20 would sort to 5,10,15,20 and pair as 5..10 and
            // 15..20; CreateFormData checks for overlaps before calling this.
            moInputPointsIndex.Sort();
        }

        /// <summary>
        /// 
        /// </summary>
        public override void DataClear()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get { return false; }
        }
    }
}

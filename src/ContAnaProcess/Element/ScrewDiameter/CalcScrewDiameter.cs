/*
 * Computes screw pitch diameters between two measured profiles: the shape the user brackets with
 * the scope input, and a second composition form chosen in ScrewDiameterCond. Execute first calls
 * IsExistsShape to find the matching index range on the composition form and to decide which
 * profile is upper and which is lower. CalcExecute then finds flank midpoints on both profiles and
 * draws an axis line through them. It rotates coordinate system 2 so that axis is horizontal,
 * refines the midpoints, and pairs one point from each profile so that each Z gap is one diameter.
 * The results go into ParameterList as a count, an average, a maximum, a minimum and one
 * PitchDiameter entry per pair, and state passes between the steps through the target index
 * fields, the scope start and end points, and ResultFormCoordinateInfo.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Calc.PeakValley;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley;
using SelrazoContAnaSearchThreshold = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.ContAnaInputSearchThreshold;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Calc2d.Exception;
using CrossPoint = Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using MidPoint = Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    using Line = Brasanor.Selrazo.Calc2d.Calc.Line.Line;
    /// <summary>ネジ径の計算要素</summary>
    [Serializable]
    public class CalcScrewDiameter : CalcElement
    {   
        #region フィールド

        //計算最大数
        private const int MaxScrewDiamCount = 100;
        //山頂谷底計算最大数
        private const int MaxPeakValleyCount = 400;

        //ネジ径対象点インデックス(始終)
        private int miTargetPointIndexS;
        /// <summary>
        /// Together with miTargetPointIndexS, this is an inclusive index range on the composition
        /// form's point list. IsExistsShape sets it with S ≤ E, and GetCalcShapePoint reads it, so
        /// IsExistsShape must run first in every calculation.
        /// </summary>
        private int miTargetPointIndexE;
        
        // シリアライズ対象外
        //計算START座標
        [NonSerialized]
        private Point2d moCalcStart;
        //計算END座標
        [NonSerialized]
        private Point2d moCalcEnd;

        //ネジ中心線
        private SerializableLine2d moSerializableScrewAxisLine = new SerializableLine2d();
        //計算条件
        private ScrewDiameterCond moScrewDiameterCond = new ScrewDiameterCond();
        //計算終了時の図形データ座標情報
        private FormCoordinateInfo moResultFormCoordinateInfo = new FormCoordinateInfo();
        //計算実行時の基準文字列高さ
        [NonSerialized]
        private CheckDoubleDimension0ToPlusLimit moCheckBaseLengthExecute = new CheckDoubleDimension0ToPlusLimit(0.0);

        //アイコン
        private static Icon moIcon = new Icon(typeof(CalcScrewDiameter), "CalcScrewDiameter.ico");      
        #endregion
        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CalcScrewDiameter()
        {
            // Conditions and parameters are seeded from the saved defaults. Only one PitchDiameter
            // slot (PitchDiameter1) is created here; further PitchDiameter entries appear only
            // when Execute finds more than one diameter.
            ScrewDiameterDefaultCond uScrewDiameterDefaultCond = ScrewDiameterDefaultCond.NewDefault();

            // The Copy calls below are made on the objects already held by this element and by the
            // defaults, so the defaults object is only read here.
            ScrewDiameterCond.Copy(uScrewDiameterDefaultCond.ScrewDiameterCond);
            RecalcCond.Copy(uScrewDiameterDefaultCond.RecalcCond);
            ErrorBandCond.Copy(uScrewDiameterDefaultCond.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(uScrewDiameterDefaultCond.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(uScrewDiameterDefaultCond.DisplayCondArray);

            // The keys are added first so that the lookups in the Copy lines below find them;
            // indexing a key that was never added would throw KeyNotFoundException.
            ParameterList.Add(E_ParameterType.SumMount, new Parameter.Number.ValueSumMount());
            ParameterList.Add(E_ParameterType.AveragePitchDiameter, new ValueAveragePitchDiameter());
            ParameterList.Add(E_ParameterType.MaxPitchDiameter, new ValueMaxPitchDiameter());
            ParameterList.Add(E_ParameterType.MinPitchDiameter, new ValueMinPitchDiameter());
            ParameterList.Add(E_ParameterType.PitchDiameter1, new ValuePitchDiameter());

            // Each entry takes its settings from the matching default entry. PitchDiameter1 is the
            // single template that every later PitchDiameter slot is seeded from.
            ParameterList[E_ParameterType.SumMount].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.SumMount]);
            ParameterList[E_ParameterType.AveragePitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.AveragePitchDiameter]);
            ParameterList[E_ParameterType.MaxPitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MaxPitchDiameter]);
            ParameterList[E_ParameterType.MinPitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MinPitchDiameter]);
            ParameterList[E_ParameterType.PitchDiameter1].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.PitchDiameter1]);

            PreviewVisibled = false;
        }
        #endregion
        #region プロパティ

        /// <summary>基準座標のジオメトリック要素の作成点</summary>
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get
            {
                return null;
            }
        }

        /// <summary>計算要素の表示名ラベルの区分</summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.ScrewDiam;
            }
        }
        /// <summary>座標系１から見た、ネジ中心線Y平行線１（Coord. 1座標の値）</summary>
        [XmlElement(ElementName = "SerializableScrewAxisLine")]
        public SerializableLine2d SerializableScrewAxisLine
        {
            get
            {
                return moSerializableScrewAxisLine;
            }
            set
            {
                moSerializableScrewAxisLine = value;
            }
        }

        [XmlIgnore]
        public IRLine2d ScrewAxis1Line
        {
            get
            {
                // ScrewAxis1Line and ScrewAxis2Line both read and write this one stored
                // serializable line. ScrewAxis1Line converts between the serializable form and
                // IRLine2d with no change of coordinate system.
                return SerializableScrewAxisLine.Line2d();
            }
            set
            {
                SerializableScrewAxisLine.Copy(value);
            }
        }


        /// <summary>座標系２から見た、ネジ中心線Y平行線２（Coord. 2座標の値）</summary>
        [XmlIgnore]
        public IRLine2d ScrewAxis2Line
        {
            get
            {
         
                // The base point and the direction are converted from coordinate system 1 to 2
                // separately, and the line is rebuilt from the converted direction's angle. The
                // result therefore follows whatever coordinate system 2 is in effect at the call,
                // including the rotation CalcRotationXAxis applies.
                return new Line2d((IRPoint2d)CoordinateC1toC2(ScrewAxis1Line.BasePoint),
                     new Angle2d(CoordinateC1toC2(ScrewAxis1Line.Direction).Angle()));
           
                
            }

            set
            {
                // A coordinate-system-2 line is converted back to system 1 before it is stored.
                // Because the stored axis does not depend on system 2, it can still be read
                // correctly after system 2 is rotated or restored.
                ScrewAxis1Line = new Line2d((IRPoint2d)CoordinateC2toC1(value.BasePoint),
                     (IRVector2d)CoordinateC2toC1(value.Direction));
             

            }
        }
        /// <summary>計算条件</summary>
        [XmlElement(ElementName = "ScrewDiameterConde")]
        public ScrewDiameterCond ScrewDiameterCond
        {
            get
            {
                return moScrewDiameterCond;
            }
            set
            {
                moScrewDiameterCond = value;
            }
        }
      
        /// <summary>計算条件描画ツリーノードを作成する</summary>
        /// <param name="uRootNode">計算条件描画ルートノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // The node gets a panel factory instead of a built panel.
            CondAsyncTreeNode uCalcCondTree = new CondAsyncTreeNode();
            CreateCondPanel uCalcCondPanel = CalcCondPanel;

            // A null factory means no calculation-condition node is added under the root.
            if (uCalcCondPanel != null)
            {
                uCalcCondTree.MakePanel = uCalcCondPanel;
                uCalcCondTree.ResKey = "Res_CalculationCond";
               
                uRootNode.Nodes.Add(uCalcCondTree);
            }

        }
     
    
        private CreateCondPanel CalcCondPanel
        {
            get
            {
                // The returned delegate builds a new CtlScrewDiameterPanel each time it is
                // invoked. Each panel is initialised from ScrewDiameterCond at that moment, not at
                // the moment the factory was created.
                return
                    new CreateCondPanel(
                    () =>
                    {
                        CtlScrewDiameterPanel uCtlScrewDiameterPanel = new CtlScrewDiameterPanel();
                        uCtlScrewDiameterPanel.InitData(ScrewDiameterCond);                        
                        uCtlScrewDiameterPanel.TabStop = false;

                        return uCtlScrewDiameterPanel;

                    }
                    );
            }
        }


        /// <summary>計算結果エリアのウィンドウ表示可能項目</summary>
        protected override ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(false, false, false, true, true);
            }
        }
	    

        /// <summary>ContAna処理区分</summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.ScrewDiameter;
            }
        }

        /// <summary>ContAna処理名称のリソースキー</summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_ScrewDiameter";
            }
        }

        /// <summary>アイコン</summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }
               
        /// <summary>ContAna処理区分から新しいContAna処理を作成する</summary>
        /// <returns>newしたContAna処理</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Builds a fresh instance whose parameter list has the same shape as this instance's
            // list: the four summary entries, plus one PitchDiameter slot for each slot this
            // instance holds. Clone calls this before Copy, so the new object already has a slot
            // for every PitchDiameter entry of the source.
            CalcScrewDiameter uCalcScrewDiameter = new CalcScrewDiameter();

            // The constructor already added PitchDiameter1. Without this Clear, the loop below
            // would add that key a second time, and Dictionary.Add would throw ArgumentException.
            uCalcScrewDiameter.ParameterList.Clear();
            ScrewDiameterDefaultCond uScrewDiameterDefaultCond = ScrewDiameterDefaultCond.NewDefault();

            uCalcScrewDiameter.ParameterList.Add(E_ParameterType.SumMount, new Parameter.Number.ValueSumMount());
            uCalcScrewDiameter.ParameterList.Add(E_ParameterType.AveragePitchDiameter, new ValueAveragePitchDiameter());
            uCalcScrewDiameter.ParameterList.Add(E_ParameterType.MaxPitchDiameter, new ValueMaxPitchDiameter());
            uCalcScrewDiameter.ParameterList.Add(E_ParameterType.MinPitchDiameter, new ValueMinPitchDiameter());          

            uCalcScrewDiameter.ParameterList[E_ParameterType.SumMount].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.SumMount]);
            uCalcScrewDiameter.ParameterList[E_ParameterType.AveragePitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.AveragePitchDiameter]);
            uCalcScrewDiameter.ParameterList[E_ParameterType.MaxPitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MaxPitchDiameter]);
            uCalcScrewDiameter.ParameterList[E_ParameterType.MinPitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MinPitchDiameter]);
            
            // Example: if this instance holds PitchDiameter1 to PitchDiameter1+2, three slots are
            // created. The loop stops at the first missing key and never makes more than
            // MaxScrewDiamCount slots.
            for (int i = 0; i < MaxScrewDiamCount; i++)
            {
                if (!ParameterList.ContainsKey(E_ParameterType.PitchDiameter1 + i)) break;
                uCalcScrewDiameter.ParameterList.Add(E_ParameterType.PitchDiameter1 + i, new ValuePitchDiameter());
                // Every new slot takes the default PitchDiameter1 settings. The source's own
                // per-slot values only arrive later, through Copy.
                uCalcScrewDiameter.ParameterList[E_ParameterType.PitchDiameter1 + i].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.PitchDiameter1]);
            }           

            return uCalcScrewDiameter;
        }      
        #region 計算入力用
        /// <summary>計算用入力ポインタが入力処理を必要とするのか判定</summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>計算終了時に、座標が変換された図形データ座標情報を取得する</summary>
        public FormCoordinateInfo ResultFormCoordinateInfo
        {
            get
            {
                return moResultFormCoordinateInfo;
            }
        }

        /// <summary>計算用入力ポインタの入力タイプ情報を取得する</summary>
        public override InputTypeInfo InputTypeInfo
        {

            get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
        }

        /// <summary>フォーム全選択動作OKか</summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return true;
            }
        }

        /// <summary>再入力ができるか</summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>計算結果が反映される前にカーソル描画を行うかどうか</summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>原点（赤マーク）の表示/非表示</summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>計算入力結果を登録する</summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer never holds more than one scope input, because a new input first undoes
            // the previous one. This is what keeps IsExecute's exactly-one check true after any
            // number of inputs.
            if (CalcPointBuffer.Count >= 1)      //計算に使うバッファは、UINDOを考慮して作る。Undoは１つしかしない
            {
                CalcPointBuffer.Undo();
            }
            CalcPointBuffer.Add(obj);
        }

        /// <summary>CalcElement間の処理の入力を受取れる条件か判定する</summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>計算結果エリアのパネルの計算結果表示タイプ</summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>計算条件の変更メニューを変更可能か調べる</summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>計算データ消去メニュー有効(封鎖条件のみ)か調べる</summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }
        #endregion
        #endregion
        #region メソッド
        #region 計算条件
        /// <summary>同じクラスのContAna処理からデータをコピーする</summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base copy runs first. SortParameterList then puts the keys back into their fixed
            // order, summary entries first and then PitchDiameter entries, before the
            // screw-specific fields are copied.
            base.Copy(oBaseContAnaProcess);
            SortParameterList();

            // This cast throws InvalidCastException for any other process type, so the source must
            // be a CalcScrewDiameter.
            CalcScrewDiameter uCalcScrewDiameter = (CalcScrewDiameter)oBaseContAnaProcess;
            SerializableScrewAxisLine.Copy(uCalcScrewDiameter.SerializableScrewAxisLine);
            moScrewDiameterCond.Copy(uCalcScrewDiameter.ScrewDiameterCond);
            
            // BaseLengthExecute feeds every InitDimensionLinePosition call in this class. Copying
            // it makes the copy lay out its labels from the same base length as the source.
            BaseLengthExecute = uCalcScrewDiameter.BaseLengthExecute;
        }

        
        /// <summary>現在のデータを初期値保存用CalcElement条件として保存する</summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
           
            // The method starts from the stored defaults, overwrites them with the current
            // settings and saves them. Only PitchDiameter1 is saved among the diameter slots, and
            // it becomes the template for every slot created later.
            ScrewDiameterDefaultCond uScrewDiameterDefaultCond = ScrewDiameterDefaultCond.NewDefault();

            uScrewDiameterDefaultCond.ScrewDiameterCond.Copy(ScrewDiameterCond);
            uScrewDiameterDefaultCond.RecalcCond.Copy(RecalcCond);
            uScrewDiameterDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
            uScrewDiameterDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            uScrewDiameterDefaultCond.DisplayCondArray.Copy(DisplayCondArray);           
            uScrewDiameterDefaultCond.ParameterList[E_ParameterType.SumMount].Copy(ParameterList[E_ParameterType.SumMount]);
            uScrewDiameterDefaultCond.ParameterList[E_ParameterType.AveragePitchDiameter].Copy(ParameterList[E_ParameterType.AveragePitchDiameter]);
            uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MaxPitchDiameter].Copy(ParameterList[E_ParameterType.MaxPitchDiameter]);
            uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MinPitchDiameter].Copy(ParameterList[E_ParameterType.MinPitchDiameter]);
            uScrewDiameterDefaultCond.ParameterList[E_ParameterType.PitchDiameter1].Copy(ParameterList[E_ParameterType.PitchDiameter1]);

            uScrewDiameterDefaultCond.SaveDefault();
        }

        
        /// <summary>計算条件の自然計算判断のダイアログ表示するかチェックする</summary>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The method returns true as soon as either the common conditions or the screw
            // conditions differ from obj's. The cast means obj must be a CalcScrewDiameter.
            if (base.RecalcCondCheck(obj)) return true;

            CalcScrewDiameter uCalcScrewDiameter = (CalcScrewDiameter)obj;
            if (moScrewDiameterCond.RecalcCondCheck(uCalcScrewDiameter.ScrewDiameterCond)) return true;            

            return false;
        }
        #endregion
        #region 計算
        public override void Init()
        {          
            // Rebuilds the condition's list of selectable forms from the manager's current form
            // data. This makes the composition-form choice match the forms that exist now.
            FormDataCollectionList uFormDataCollectionList = ContAnaProcessExecuteTool.MakeFormDataCollectionList(ContAnaManager);
            ScrewDiameterCond.FormDataNumberCond.FormDataCollectionList.Copy(uFormDataCollectionList);
        }

        /// <summary>計算に必要なデータが取れているか</summary>
        public override bool IsProcessExec
        {
            get
            {
                // Forms flagged with RectDisplayFlag are counted, starting at index 1, so index 0
                // is never counted. At least two are required. Example: forms 1 and 3 flagged
                // gives a count of 2 and true; only form 2 flagged gives false.
                FormDataNumberCond uUseFormNumCond = new FormDataNumberCond();

                for (int i = 1; i < ContAnaManager.FormDataManager.FormDataInfoList.Count; i++)
                {
                    if (ContAnaManager.FormDataManager.FormDataInfoList[i].RectDisplayFlag)
                    {
                        uUseFormNumCond.FormDataCollectionList.Add(ContAnaFormData.FormDataResManager.GetFormDataResKey(i), i);
                    }

                }
                if (uUseFormNumCond.FormDataCollectionList.Count < 2)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>計算を実行できるか</summary>
        public override bool IsExecute
        {
            get
            {
                // Exactly one buffered scope input allows execution. Zero inputs, or any other
                // count, returns false.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>計算前処理を行う</summary>
        public override void PreCalc()
        {
            ScrewDiameterDefaultCond uScrewDiameterDefaultCond = ScrewDiameterDefaultCond.NewDefault();
            // The first and last points of the single scope input define the provisional dimension
            // lines that are shown before any result exists.
            IRPoint2d uStartPoint = CalcPointBuffer.CalcPointList[0].CalcPoint[0];
            IRPoint2d uEndPoint = CalcPointBuffer.CalcPointList[0].CalcPoint[CalcPointBuffer.CalcPointList[0].CalcPointCount() - 1];

            // On a fresh calculation the list is rebuilt from the defaults with one PitchDiameter
            // slot. On recalculation the existing entries are kept, including extra PitchDiameter
            // slots and their label positions, and they are only reordered.
            if (!ContAnaManager.IsRecalculation)
            {
                ParameterList.Clear();

                ParameterList.Add(E_ParameterType.SumMount, new Parameter.Number.ValueSumMount());
                ParameterList[E_ParameterType.SumMount].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.SumMount]);

                ParameterValue uAveragePitchDiameter = new ValueAveragePitchDiameter();
                uAveragePitchDiameter.Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.AveragePitchDiameter]);

                // The provisional average and diameter lines span the scope input from start to
                // end. Their points are converted to coordinate system 1, as every dimension line
                // in this class is given in that system.
                uAveragePitchDiameter.DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance((IRPoint2d)CoordinateC2toC1(uStartPoint),
                                                                                                    (IRPoint2d)CoordinateC2toC1(uEndPoint),
                                                                                                    (IRVector2d)CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(uStartPoint, uEndPoint))));

                ParameterList.Add(E_ParameterType.AveragePitchDiameter, uAveragePitchDiameter);
                ParameterList.Add(E_ParameterType.MaxPitchDiameter, new ValueMaxPitchDiameter());
                ParameterList[E_ParameterType.MaxPitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MaxPitchDiameter]);
                ParameterList.Add(E_ParameterType.MinPitchDiameter, new ValueMinPitchDiameter());
                ParameterList[E_ParameterType.MinPitchDiameter].Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.MinPitchDiameter]);

                ParameterValue uPitchDiameter = new ValuePitchDiameter();
                uPitchDiameter.Copy(uScrewDiameterDefaultCond.ParameterList[E_ParameterType.PitchDiameter1]);

                uPitchDiameter.DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ((IRPoint2d)CoordinateC2toC1(uStartPoint),
                                                                                        (IRPoint2d)CoordinateC2toC1(uEndPoint),
                                                                                        (IRVector2d)CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(uStartPoint, uEndPoint))));

                ParameterList.Add(E_ParameterType.PitchDiameter1, uPitchDiameter);

                // Every actual value starts at 0.0 and stays there until Execute fills it in.
                foreach (E_ParameterType eParam in ParameterList.Keys)
                {
                    ParameterList[eParam].Actual =  0.0;
                }
            }
            else
            {
                SortParameterList();
            }

        }

        /// <summary>計算を行う</summary>
        protected override void Execute()
        {
            // CoordSynchroMode is set on the shared system condition before the shape check, and
            // nothing in this method resets it.
            ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode = true;
            List<E_Vertical> lisVerticals = new List<E_Vertical>();
            // IsExistsShape fills lisVerticals with two entries: index 0 for the scope profile and
            // index 1 for the composition profile. It also sets the target index range. This
            // failure is thrown before any coordinates change, so it needs no restore.
            if (IsExistsShape(lisVerticals) == false)
            {
                throw new TimsErrorException("E0130020");
            }
            try
            {
                // The stored axis is reset before the run. CalcExecute sets the new one, so after
                // an early failure the axis is left at the default line.
                ScrewAxis2Line = new Line2d();
                // dicParam captures the five template entries before ParameterList is cleared
                // below. Their settings are reused for the rebuilt entries.
                Dictionary<E_ParameterType, ParameterValue> dicParam = CondEditParameterList();
                Dictionary<E_ParameterType, ParameterValue> dicTmpParam = new Dictionary<E_ParameterType, ParameterValue>();

                // dicTmpParam keeps references to every current entry, so the previous per-slot
                // PitchDiameter settings can be carried over by key.
                foreach (E_ParameterType e in ParameterList.Keys)
                {
                    dicTmpParam.Add(e, ParameterList[e]);
                }
                List<CalcScrewDiameterLength> lisDiam = CalcExecute(lisVerticals);
                int iOldLength = 0;

                // Counts the consecutive PitchDiameter keys left by the previous run. Example:
                // keys PitchDiameter1 to PitchDiameter1+4 give iOldLength 5.
                for (int i = 0; i < MaxScrewDiamCount; i++)
                {
                    E_ParameterType eType = E_ParameterType.PitchDiameter1 + i;

                    if (!dicTmpParam.ContainsKey(eType)) break;
                    iOldLength++;
                }
                bool bChangeLength = false;
                // When the number of diameters changes, the per-slot settings are dropped: every
                // slot is seeded from the PitchDiameter1 template and the labels are laid out
                // again at the end. Example: 5 old slots and 7 new diameters means all 7 take the
                // template.
                if (lisDiam.Count != iOldLength)
                {
                    bChangeLength = true;
                    dicTmpParam.Clear();
                }
                // Only the first MaxScrewDiamCount diameters are kept, removed from the end.
                // Example: 103 results lose indexes 102, 101 and 100. The comparison above runs
                // before this truncation, so 103 results against 100 old slots still counts as a
                // change.
                if (lisDiam.Count > MaxScrewDiamCount)
                {
                    for (int i = lisDiam.Count; i > MaxScrewDiamCount; i--)
                    {
                        lisDiam.RemoveAt(i - 1);
                    }
                }
                // Rebuilding in this order gives the same fixed key order that SortParameterList
                // produces.
                ParameterList.Clear();
                ParameterList.Add(E_ParameterType.SumMount, new Parameter.Number.ValueSumMount());
                ParameterList[E_ParameterType.SumMount].Copy(dicParam[E_ParameterType.SumMount]);
                // SumMount holds the number of diameters kept after truncation.
                ParameterList[E_ParameterType.SumMount].Actual = lisDiam.Count;
      
                // lisDiam is not empty here, because CalcExecute throws E0130025 when no pair is
                // found. Average, Max and Min therefore always have input.
                double dAverage = lisDiam.Select(diam => diam.Len).Average();
                ParameterValue uAveragePitchDiameter = new ValueAveragePitchDiameter();

                uAveragePitchDiameter.Copy(dicParam[E_ParameterType.AveragePitchDiameter]);
                uAveragePitchDiameter.Actual = dAverage;
   
                // The average label is drawn across the axis at the scope input's first X. After
                // the rotation the axis is horizontal, so its Z plus and minus half the average
                // gives the two ends. Example: axis Z 3.0 and an average of 8.0 give ends at Z 7.0
                // and -1.0.
                Point2d stOut = new Point2d(CalcPointBuffer.CalcPointList[0].CalcPoint[0].X, ScrewAxis2Line.BasePoint.Z + dAverage * 0.5);
                Point2d stIn = new Point2d(CalcPointBuffer.CalcPointList[0].CalcPoint[0].X, ScrewAxis2Line.BasePoint.Z - dAverage * 0.5);

                uAveragePitchDiameter.DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance((IRPoint2d)CoordinateC2toC1(stOut),
                                                                                        (IRPoint2d)CoordinateC2toC1(stIn),
                                                                                        (IRVector2d)CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(stOut, stIn))));
                ParameterList.Add(E_ParameterType.AveragePitchDiameter, uAveragePitchDiameter);
                // Max and Min are taken over the same truncated list as the average.
                double dMax = lisDiam.Select(diam => diam.Len).Max();

                ParameterList.Add(E_ParameterType.MaxPitchDiameter, new ValueMaxPitchDiameter());
                ParameterList[E_ParameterType.MaxPitchDiameter].Copy(dicParam[E_ParameterType.MaxPitchDiameter]);
                ParameterList[E_ParameterType.MaxPitchDiameter].Actual = dMax;

                double dMin = lisDiam.Select(diam => diam.Len).Min();
                
                ParameterList.Add(E_ParameterType.MinPitchDiameter, new ValueMinPitchDiameter());
                ParameterList[E_ParameterType.MinPitchDiameter].Copy(dicParam[E_ParameterType.MinPitchDiameter]);
                ParameterList[E_ParameterType.MinPitchDiameter].Actual = dMin;

                // One entry is made per diameter, keyed PitchDiameter1 + i, in the order
                // CalcExecute found the pairs.
                for (int i = 0; i < lisDiam.Count; i++)
                {
                    E_ParameterType eType = E_ParameterType.PitchDiameter1 + i;

                    ParameterValue uPitchDiameter = new ValuePitchDiameter();

                    // When the count is unchanged, slot i keeps its previous settings. Otherwise
                    // dicTmpParam was cleared and the template applies.
                    if (dicTmpParam.ContainsKey(eType))
                    {
                        uPitchDiameter.Copy(dicTmpParam[eType]);
                    }
                    else
                    {
                        uPitchDiameter.Copy(dicParam[E_ParameterType.PitchDiameter1]);
                    }
                    uPitchDiameter.Actual = lisDiam[i].Len;
                    // The dimension line spans the two paired points, converted to coordinate
                    // system 1, with Coord1ZAxisCosine as its direction.
                    uPitchDiameter.DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ((IRPoint2d)CoordinateC2toC1(lisDiam[i].StartPoint),
                                                                                        (IRPoint2d)CoordinateC2toC1(lisDiam[i].EndPoint),
                                                                                        Coord1ZAxisCosine));

                    ParameterList.Add(eType, uPitchDiameter);
                }
                // Labels are relaid only when the number of diameters changed. With an unchanged
                // count, the positions carried over from the previous slots stay as they were.
                if (bChangeLength == true)
                {
                    InitDimensionLinePosition_Execute();
                }
            }
            catch (TimsCalcException er)
            {
                // The forms' coordinates are restored from FormCoordinateInfo, which undoes any
                // rotation CalcRotationXAxis applied. On success the rotated coordinates stay
                // applied.
                UpdateCoordinateInfo(FormCoordinateInfo);
                // A peak/valley overflow gets its own error ID, with an extra message that carries
                // a fixed suffix.
                if (er.ErrorCode.Equals((CalcPeakValleySearchErrorCode.PeakValleyOverFlow)))
                {
                    string strLine = ResManager.GetErrString("E0130027") + "(200)";
                    throw new TimsErrorException("E0130022", strLine);
                }
                // Any other calculation error becomes E0130021 if it is one of the listed search
                // or line codes, and E0130025 otherwise. Example: DataUnderFlow from
                // CutShortInterval becomes E0130021.
                string strErrorId = "E0130025";
              
                if (er.ErrorCode.Equals((CalcPeakValleySearchErrorCode.FirstCrossPointError)))
                {
                    strErrorId = "E0130021";
                }
                else if (er.ErrorCode.Equals(CalcPeakValleySearchErrorCode.PeakValleyError))
                {
                    strErrorId = "E0130021";
                }
                else if (er.ErrorCode.Equals(CalcPeakValleySearchErrorCode.DataUnderFlow))
                {
                    strErrorId = "E0130021";
                }
                else if (er.ErrorCode.Equals(CalcPeakValleySearchErrorCode.BackCrossPoint))
                {
                    strErrorId = "E0130021";
                }
                else if (er.ErrorCode.Equals(Line.CalcLineErrorCode_Line.NoEffectData))
                {
                    strErrorId = "E0130021";
                }

                // A TimsErrorException thrown from this catch block is not caught by the sibling
                // catch below, so the coordinates are restored only once.
                throw new TimsErrorException(strErrorId);
            }
            catch (TimsErrorException er)
            {
                // Errors raised as TimsErrorException inside the try, such as E0130025 from the
                // geometry helpers, also restore the coordinates and are rethrown with the same
                // ID.
                UpdateCoordinateInfo(FormCoordinateInfo);
                throw new TimsErrorException(er.ErrorId);
            }
        }

        /// <summary>ネジ径計算実行</summary>
        /// <param name="oVertical">天地フラグのリスト</param>
        private List<CalcScrewDiameterLength> CalcExecute(List<E_Vertical> oVertical)
        {
            //制限枠内の計算用図形点列
            List<PointArray2d> lisShapeLine = GetCalcShapePoint();
            //1,2形状線の始点終点交点のリスト
            List<PointArray2d> lisShapeLineCrossPoint = new List<PointArray2d>();
            //図形点列と計算線の交点のリスト
            List<PointArray2d> lisShapeMidLineCrossPoint = new List<PointArray2d>();
            // lisConditionForm is index-aligned with lisShapeLine and oVertical: index 0 is the
            // scope input's form, and index 1 is the composition form.
            List<int> lisConditionForm = new List<int>();

            lisConditionForm.Add(CalcPointBuffer.FormNumber);
            lisConditionForm.Add(ScrewDiameterCond.FormDataNumberCond.CompositionFormNumber);

            //中点絞込み                              
            for (int i = 0; i <= lisShapeLine.Count - 1; i++)
            {
                // For each profile, the Z extremes give a midpoint. Only its Z is used, as the
                // level for the peak/valley search.
                List<Point2d> lisMaxMin = MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(lisShapeLine[i]);

                Point2d stMidPoint = new Point2d();

                stMidPoint = MidPoint.MidPoint_PointPoint.Calc(lisMaxMin[0], lisMaxMin[1]);
                // The first pass runs without culling. It returns every flank midpoint of the
                // profile, in the coordinates before rotation.
                PointArray2d oSearchPointArray = SearchMidPointPoint(lisShapeLine[i], oVertical[i], stMidPoint, lisConditionForm[i], false);
                lisShapeMidLineCrossPoint.Add(oSearchPointArray);
                // A line is computed through the profile's flank midpoints. It is then cut by
                // verticals at the scope start X and end X, giving two points per profile.
                Line2d oPointArrayToLine = Line.Line_PointArray.Calc(oSearchPointArray);
                PointArray2d oCrossPoint = GetStartEndCrossPoint_ShapeLine(oPointArrayToLine);

                lisShapeLineCrossPoint.Add(oCrossPoint);
            }

            //計算線作成                      
            Point2d stDiameter2LineS = GetMidPoint(lisShapeLineCrossPoint, 0);
            // GetMidPoint averages the two profiles' cut points at the start (index 0) and at the
            // end (index 1). The axis passes through these two midpoints. Example: start cuts at Z
            // 6 and Z -2 give an axis point at Z 2.
            Point2d stDiameter2LineE = GetMidPoint(lisShapeLineCrossPoint, 1);

            // Start and end midpoints with the same X are rejected with E0130025, since the axis
            // must run along X.
            if (JudgeConstant.IsEqual(stDiameter2LineS.X, stDiameter2LineE.X))
            {
                throw new TimsErrorException("E0130025");
            }

            ScrewAxis2Line = Line.Line_PointPoint.Calc(stDiameter2LineS, stDiameter2LineE);  //計算線

            bool blIsRotation = false;//回転するかのフラグ

            // The flag only chooses how the first-pass midpoints are converted below.
            // CalcRotationXAxis runs in either case.
            if (!JudgeConstant.IsAngleZero(ScrewAxis2Line.Angle.Angle))
            {
                blIsRotation = true;
            }

            // After this call the forms use ResultFormCoordinateInfo. GetCalcShapePoint is then
            // called again, so lisShapeLine, moCalcStart and moCalcEnd are re-read after the
            // rotation.
            CalcRotationXAxis(ScrewAxis2Line);          //座標系2を計算線が水平になるように回転させる
            lisShapeLine = GetCalcShapePoint();         //回転した座標で再描画する。形状線だけを描画する

            List<int> lisConditionFormR = new List<int>();

            lisConditionFormR.Add(CalcPointBuffer.FormNumber);
            lisConditionFormR.Add(ScrewDiameterCond.FormDataNumberCond.CompositionFormNumber);

            List<Point2d> lisAveragePoint = new List<Point2d>();

            //交点から計算線のZ値取得
            for (int i = 0; i < lisConditionFormR.Count; i++)
            {
                // For each profile, the first-pass midpoints are averaged in Z in the rotated
                // frame. That average becomes the search level for the second pass.
                List<double> lisAverageZ = new List<double> { };
                // Z値だけが欲しいので複雑になる

                for (int j = 0; j < lisShapeMidLineCrossPoint[i].Length(); j++)
                {
                    if (blIsRotation)
                    {
                        // With a rotation, each first-pass point is mapped back to coordinate
                        // system 1 with the unrotated FormCoordinateInfo, then into the rotated
                        // system 2 with ResultFormCoordinateInfo. Only its Z is kept.
                        Point2d stCrossPointCoord1 = PointArrayData.PointArray_PointArray.CalcCreateC2toC1(FormCoordinateInfo.CoordinateInfoList[lisConditionFormR[i]].Coord2dInfo(),
                                                                                                                    lisShapeMidLineCrossPoint[i].Point(j));
                        Point2d stCrossPointCoord2R = PointArrayData.PointArray_PointArray.CalcCreateC1toC2(ResultFormCoordinateInfo.CoordinateInfoList[lisConditionFormR[i]].Coord2dInfo(),
                                                                                                                    stCrossPointCoord1);

                        lisAverageZ.Add(stCrossPointCoord2R.Z);
                    }
                    else
                    {
                        // Without a rotation the system-2 coordinates did not change, so the
                        // point's Z is used directly.
                        Point2d stCrossPointCoord2R = lisShapeMidLineCrossPoint[i].Point(j);

                        lisAverageZ.Add(stCrossPointCoord2R.Z);
                    }
                }

                double dZZ = lisAverageZ.Select(z => z).Average();

                // SearchMidPointPoint reads only Z from this point; X is a placeholder 0.0.
                lisAveragePoint.Add(new Point2d(0.0, dZZ));
            }
            //平均値修正
            List<PointArray2d> lisShapeFixedMidLineCrossPoint = new List<PointArray2d>();

            for (int i = 0; i <= lisShapeLine.Count - 1; i++)
            {
                // The second pass runs with culling, in rotated coordinates. It keeps only the
                // midpoints that lie next to the peak/valley kind selected for each profile.
                PointArray2d oSearchPointArray = SearchMidPointPoint(lisShapeLine[i], oVertical[i], lisAveragePoint[i], lisConditionFormR[i], true);
                lisShapeFixedMidLineCrossPoint.Add(oSearchPointArray);
            }
            int iCount = 0;
            List<CalcScrewDiameterLength> lisDiam = new List<CalcScrewDiameterLength>();
            List<Point2d> lisCrossPoints = new List<Point2d>();

            // Pairing loop: each culled composition-profile midpoint P is matched with at most one
            // scope-profile midpoint, and the Z gap between them is one diameter.
            for (int i = 0; i < lisShapeFixedMidLineCrossPoint[1].Length(); i++)
            {
                // A horizontal line through P. The axis is horizontal now, so this line runs
                // parallel to it.
                Line2d oHorizontalLine = new Line2d(new Point2d(0.0, lisShapeFixedMidLineCrossPoint[1].Point(i).Z), new Vector2d(1.0, 0.0));
                List<Point2d> lisCrossPoint = new List<Point2d>();

                try
                {
                    // If the crossing search fails, the list stays empty, iIndex stays -1, and P
                    // is skipped.
                    lisCrossPoint = CrossPoint.CrossPoint_PointArrayLine.Calc(lisShapeLine[1], oHorizontalLine, SelrazoContAnaSearchThreshold.GetInstance.Threshold, 300);
                }
                catch (TimsCalcException)
                {
                }
                // dDiamLen stays -1 unless a bracket is found below. It serves only as the found
                // flag and is not stored.
                Point2d stMinBehind = new Point2d();
                Point2d stMaxFront = new Point2d();
                double dDiamLen = -1.0;
                int iIndex = -1;
                double dIndex = Double.MaxValue;

                // Finds the crossing closest to P in X. The last crossing is not considered, so
                // the iIndex + 1 neighbour below always exists.
                for (int j = 0; j < lisCrossPoint.Count() - 1; j++)
                {
                    // 図形線とY平行線の交点のうちP値が中点線　のP値と一番近いもの
                    if (JudgeConstant.IsLessThan(System.Math.Abs(lisCrossPoint[j].X - (lisShapeFixedMidLineCrossPoint[1].Point(i).X)), dIndex))
                    {
                        dIndex = System.Math.Abs(lisCrossPoint[j].X - lisShapeFixedMidLineCrossPoint[1].Point(i).X);
                        iIndex = j;
                    }
                }
                // The crossings just before and just after the nearest one bracket P along X,
                // ordered into low and high X. Index 0 has no left neighbour and is skipped.
                // Example: crossings at X 1, 3, 5 and 7 with P at 3.1 pick index 1 and the bracket
                // X 1 to 5.
                if (iIndex > 0)
                {
                    if (JudgeConstant.IsLessThan(lisCrossPoint[iIndex - 1].X, lisCrossPoint[iIndex + 1].X))
                    {
                        stMinBehind = lisCrossPoint[iIndex - 1];
                        stMaxFront = lisCrossPoint[iIndex + 1];
                    }
                    else
                    {
                        stMinBehind = lisCrossPoint[iIndex + 1];
                        stMaxFront = lisCrossPoint[iIndex - 1];
                    }
                    dDiamLen = System.Math.Abs(stMaxFront.X - stMinBehind.X);
                }

                // This block runs only when a bracket was found.
                if (JudgeConstant.IsLessThanZero(dDiamLen) == false)
                {
                    PointArray2dMaker uPointArrayCalc = new PointArray2dMaker();
                    bool bAddFlg = false;

                    // Scope-profile midpoints whose X lies inside the bracket, both ends included,
                    // become candidates.
                    for (int j = 0; j < lisShapeFixedMidLineCrossPoint[0].Length(); j++)
                    {
                        if (Judge2PointXInclude(lisShapeFixedMidLineCrossPoint[0].Point(j), stMinBehind, stMaxFront))
                        {
                            uPointArrayCalc.Add(lisShapeFixedMidLineCrossPoint[0].Point(j));
                            bAddFlg = true;
                        }
                    }
                    if (bAddFlg)
                    {
                        double dLengh = 0.0;
                        PointArray2d SubPointArray = uPointArrayCalc.PointsArray();
                        Point2d stSub = new Point2d();
                        double dIndex2 = Double.MaxValue;

                        // The candidate closest to P in X is taken. On a tie the earlier one wins,
                        // because IsGreaterThan is strict.
                        for (int j = 0; j < SubPointArray.Length(); j++)
                        {
                            double dMinMax = System.Math.Abs(SubPointArray[j].X - lisShapeFixedMidLineCrossPoint[1].Point(i).X);

                            if (JudgeConstant.IsGreaterThan(dIndex2, dMinMax))
                            {
                                dIndex2 = dMinMax;
                                stSub = (Point2d)SubPointArray[j];
                            }
                        }

                        // A scope point already paired with an earlier P is not used again, so
                        // every diameter uses a different point on that profile.
                        if (!lisCrossPoints.Contains(stSub))
                        {
                            // Only ΔZ counts, which is perpendicular to the horizontal axis.
                            // Example: P at Z 4.0 and its partner at Z -3.5 give 7.5.
                            Difference2d stLengh = new Difference2d(stSub, lisShapeFixedMidLineCrossPoint[1].Point(i));

                            dLengh = System.Math.Abs(stLengh.Z);

                            lisDiam.Add(new CalcScrewDiameterLength(stSub, lisShapeFixedMidLineCrossPoint[1].Point(i), dLengh));

                            lisCrossPoints.Add(stSub);
                            iCount++;
                        }
                    }
                }
            }

            // No pair at all raises E0130025, so callers always receive at least one diameter.
            if (lisDiam.Count == 0)
            {
                throw new TimsErrorException("E0130025");
            }

            return lisDiam;
        }

        /// <summary>計算用に絞った図形点列</summary>
        /// <returns></returns>
        private List<PointArray2d> GetCalcShapePoint()
        {
            // Returns a two-element list: the scope input points at index 0, and the composition
            // form's target slice at index 1. It also refreshes moCalcStart and moCalcEnd, which
            // GetStartEndCrossPoint_ShapeLine reads.
            PointArray2d oPointArray = (PointArray2d)CalcPointBuffer.GetCalcPoint();

            moCalcStart = (Point2d)oPointArray[0];
            moCalcEnd = (Point2d)oPointArray[oPointArray.Length() - 1];

            // The composition form's points are taken from miTargetPointIndexS to
            // miTargetPointIndexE inclusive. Example: S 10 and E 14 give five points.
            PointArray2d oPointArrayShape = (PointArray2d)ContAnaManager.FormDataManager.FormPointList(this.ScrewDiameterCond.FormDataNumberCond.CompositionFormNumber);
            PointArray2dMaker uPointArray = new PointArray2dMaker();

            for (int i = miTargetPointIndexS; i <= miTargetPointIndexE; i++)
            {
                uPointArray.Add(oPointArrayShape[i]);
            }

            return new List<PointArray2d>() { oPointArray, uPointArray.PointsArray() };
        }

        /// <summary>中点X,Z座標</summary>
        private Point2d GetMidPoint(List<PointArray2d> oShapeMidLineCrossPoint, int iPointIndex)
        {
            // Raises E0130025 when both profiles' cut points coincide at this end, because their
            // midpoint would then sit on a profile.
            if (oShapeMidLineCrossPoint[0].Point(iPointIndex).IsEqualXZPoint(oShapeMidLineCrossPoint[1].Point(iPointIndex)))
            {
                throw new TimsErrorException("E0130025");
            }

            // The returned point is halfway between the two profiles at the given end.
            return MidPoint.MidPoint_PointPoint.Calc(oShapeMidLineCrossPoint[0].Point(iPointIndex), oShapeMidLineCrossPoint[1].Point(iPointIndex));
        }

        /// <summary>中点絞込み</summary>
        /// <param name="oPointArray">絞る図形点列</param>
        /// <param name="oVertical">上下</param>
        /// <param name="oMidPoint">図形の始-終の中点</param>
        private PointArray2d SearchMidPointPoint(PointArray2d oPointArray, E_Vertical oVertical, Point2d oMidPoint, int iFormNum, bool isCull)
        {
            // The peak/valley kind that is searched for depends on whether this profile is the
            // upper or the lower one. Each side takes it from its own condition.
            E_PeakValley eTopPeakValley = JudgementPeakValley(ScrewDiameterCond.PeakValleyCondTop);
            E_PeakValley eBottomPeakValley = JudgementPeakValley(ScrewDiameterCond.PeakValleyCondBottom);
            E_PeakValley eBottomPos;

            if (oVertical.Equals(E_Vertical.Top))
            {
                eBottomPos = eTopPeakValley;
            }
            else
            {
                eBottomPos = eBottomPeakValley;
            }

            //山頂谷底検索
            List<PeakValleyInfo> lisPeakValley = new List<PeakValleyInfo>();
            // The search runs around the level oMidPoint.Z and returns at most MaxPeakValleyCount
            // results.
            lisPeakValley = PeakValleySearch_PointArray.Calc(oPointArray, ScrewDiameterCond.Threshold, eBottomPos, MaxPeakValleyCount, oMidPoint.Z);
            //上平均下平均を算出する
            List<double> lisTopZ = new List<double>();
            List<double> lisMinZ = new List<double>();

            for (int i = 0; i <= lisPeakValley.Count - 1; i++)
            {
                if (lisPeakValley[i].PeakValley.Equals(E_PeakValley.Peak))
                {
                    lisTopZ.Add(lisPeakValley[i].PeakPoint.Z);
                }
                else
                {
                    lisMinZ.Add(lisPeakValley[i].PeakPoint.Z);
                }
            }

            // Average throws InvalidOperationException when the search found no peak, or no
            // valley, for the other list.
            double dTop = lisTopZ.Select(z => z).Average();
            double dMin = lisMinZ.Select(z => z).Average();
            // dAverage lies halfway between the mean peak Z and the mean valley Z.
            double dAverage = dMin + (dTop - dMin) * 0.5;

            double dTopPer = 0.0;
            double dMinPer = 0.0;

            // For the upper profile, ExclusionOut trims from the peak side and ExclusionIn from
            // the valley side. The lower profile swaps the two.
            if (oVertical.Equals(E_Vertical.Top))
            {
                dTopPer = ScrewDiameterCond.ExclusionOut;
                dMinPer = ScrewDiameterCond.ExclusionIn;
            }
            else
            {
                dMinPer = ScrewDiameterCond.ExclusionOut;
                dTopPer = ScrewDiameterCond.ExclusionIn;
            }

            //相対割合は小数表現なので、-５％しているなら、５は0.05。
            double dShapeTop = dTop - (dTop - dAverage) * (dTopPer * 0.01);
            // Example: with dTop 10, dMin 0, dAverage 5, 20% on the top side and 10% on the
            // bottom, dShapeTop is 9 and dShapeMin is 0.5. The band leaves out the tips on both
            // sides.
            double dShapeMin = dMin + ((dAverage - dMin) * (dMinPer * 0.01));

            // The band is applied to the full point list of form iFormNum, not just to
            // oPointArray.
            IRPointArray2d oPointArrayForm = ContAnaManager.FormDataManager.FormPointList(iFormNum);

            double dPantyLowStartX = 0.0;
            double dPantyLowEndX = 0.0;

            // The X range comes from oPointArray's first and last points, ordered from low to high
            // whichever way the array runs.
            if (JudgeConstant.IsLessThan(oPointArray.Point(0).X, oPointArray.Point(oPointArray.Length() - 1).X))
            {
                dPantyLowStartX = oPointArray.Point(0).X;
                dPantyLowEndX = oPointArray.Point(oPointArray.Length() - 1).X;
            }
            else
            {
                dPantyLowEndX = oPointArray.Point(0).X;
                dPantyLowStartX = oPointArray.Point(oPointArray.Length() - 1).X;
            }

            //パンティ絞込
            List<int> lisPantyLowIndex = ContAnaManager.SearchFormPointsArea(oPointArrayForm, dPantyLowStartX, dShapeMin, dPantyLowEndX, dShapeTop);

            // A band rectangle that contains no points raises E0130025.
            if (lisPantyLowIndex.Count == 0)
            {
                throw new TimsErrorException("E0130025");
            }

            //矩形内の座標を貰って始終の座標をもとめる
            List<Line2d> lisInclineCrossPantyPoint = GetInclineList(oPointArrayForm, lisPantyLowIndex, dShapeTop, dShapeMin);

            //セグメント
            List<IRPoint2d> lisLineCrossPantyPoint = GetCrossLinePoint(lisInclineCrossPantyPoint);

            // The chain is flank lines (at least four), then crossings of consecutive lines, then
            // midpoints of consecutive crossings. n lines give n−1 crossings and n−2 midpoints, so
            // 4 lines give 2 midpoints.
            PointArray2d oMidPointPoint = GetMidPointPoint(lisLineCrossPantyPoint);

            // The first pass returns every midpoint with no culling.
            if (!isCull)
            {
                return oMidPointPoint;
            }

            // Culling keeps a midpoint only when it belongs to a flank beside the chosen
            // peak/valley kind.
            PointArray2dMaker uPointArray = new PointArray2dMaker();

            for (int i = 0; i < oMidPointPoint.Length(); i++)
            {
                double dTemp = double.MaxValue;

                Point2d stPeak = new Point2d();
                bool bIsAdd = false;

                // For a midpoint M, every peak/valley whose LastCrossPoint X is at least as close
                // as any seen before is tested. If M is nearer that LastCrossPoint than the
                // FirstCrossPoint, M is kept only when the kind is eBottomPos, and the last such
                // test decides.
                for (int j = 0; j <= lisPeakValley.Count - 1; j++)
                {
                    double dX1 = lisPeakValley[j].LastCrossPoint.X;
                    double dX2 = lisPeakValley[j].FirstCrossPoint.X;

                    double dTemp2 = System.Math.Abs(oMidPointPoint[i].X - dX1);

                    if (!JudgeConstant.IsLessThan(dTemp, dTemp2))
                    {
                        dTemp = dTemp2;

                        double dTemp3 = System.Math.Abs(oMidPointPoint[i].X - dX2);

                        if (JudgeConstant.IsLessThan(dTemp2, dTemp3))
                        {
                            if (lisPeakValley[j].PeakValley != eBottomPos)
                            {
                                bIsAdd = false;
                                continue;
                            }
                            else
                            {
                                stPeak = (Point2d)oMidPointPoint[i];
                                bIsAdd = true;
                            }
                        }
                    }
                }
                // A midpoint that matched no test is dropped.
                if (bIsAdd)
                {
                    uPointArray.Add(stPeak);
                }
            }

            return uPointArray.PointsArray();
        }

        /// <summary>ネジ径計算に必要な図形点列が取得できているか取得する</summary>
        private bool IsExistsShape(List<E_Vertical> oVertical)
        {
            // Both scan points stay at a new default Point2d when the scope input has no points.
            Point2d stScanPointFirst = new Point2d();
            Point2d stScanPointEnd = new Point2d();
            IRPointArray2d oPointArrayCalc = CalcPointBuffer.GetCalcPoint();

            if (oPointArrayCalc.Length() > 0)
            {
                stScanPointFirst = (Point2d)oPointArrayCalc[0];
                stScanPointEnd = (Point2d)oPointArrayCalc[oPointArrayCalc.Length() - 1];
            }

            Point2d stPointWork;

            // The scan points are ordered by X, so stScanPointFirst is the lower-X end.
            if (JudgeConstant.IsGreaterThan(stScanPointFirst.X, stScanPointEnd.X))
            {
                stPointWork = stScanPointFirst;
                stScanPointFirst = stScanPointEnd;
                stScanPointEnd = stPointWork;
            }

            //形状の範囲内で対象図形点データの始終を取る
            PointArray2d oPointArrayForm = (PointArray2d)ContAnaManager.FormDataManager.FormPointList(this.ScrewDiameterCond.FormDataNumberCond.CompositionFormNumber);
            bool blTargetPointS = false;
            bool blTargetPointE = false;
            Point2d stTargetPoint = null;

            try
            {
                // SearchFormPointLimitless finds the composition form's points at the scan X using
                // a vertical cursor. Only the first index found is used.
                List<int> lisPointIndex = ContAnaManager.SearchFormPointLimitless(oPointArrayForm, stScanPointFirst, CalcPointInput.E_CursorVerticalHorizontal.Vertical);

                if (lisPointIndex.Count > 0)
                {
                    blTargetPointS = true;
                    miTargetPointIndexS = lisPointIndex[0];
                    // stTargetPoint is the composition point at the lower-X end, taken before any
                    // swap.
                    stTargetPoint = oPointArrayForm.Point(miTargetPointIndexS);
                }

                List<int> lisPoint = ContAnaManager.SearchFormPointLimitless(oPointArrayForm, stScanPointEnd, CalcPointInput.E_CursorVerticalHorizontal.Vertical);

                if (lisPoint.Count > 0)
                {
                    blTargetPointE = true;
                    miTargetPointIndexE = lisPoint[0];
                }

                // The indexes are swapped so that GetCalcShapePoint always loops upward.
                if (miTargetPointIndexS > miTargetPointIndexE)
                {
                    int miw = miTargetPointIndexS;

                    miTargetPointIndexS = miTargetPointIndexE;
                    miTargetPointIndexE = miw;
                }
            }
            catch (TimsCalcException)
            {
                // A calculation error from either search means there is no usable shape.
                return false;
            }
            if (!blTargetPointS)
            {
                return false;
            }
            if (!blTargetPointE)
            {
                return false;
            }
            if (stTargetPoint == null)
            {
                return false;
            }
            // If the scope point lies above the composition point at the same X, the scope profile
            // is the upper one. The order matches lisShapeLine (0 scope, 1 composition), and equal
            // Z makes the scope profile Bottom.
            if (JudgeConstant.IsGreaterThan(stScanPointFirst.Z, stTargetPoint.Z))
            {
                oVertical.Add(E_Vertical.Top);
                oVertical.Add(E_Vertical.Bottom);
            }
            else
            {
                oVertical.Add(E_Vertical.Bottom);
                oVertical.Add(E_Vertical.Top);
            }

            return true;
        }

        /// <summary>山頂谷底までの判定処理</summary>
        static private E_PeakValley JudgementPeakValley(PeakValleyCond oPeakValleyC)
        {
            // The PeakValley judgment order selects Peak, and any other order selects Valley.
            if (oPeakValleyC.JudgmentOrder == PeakValleyCond.E_JudgmentOrder.PeakValley)
            {
                return E_PeakValley.Peak;
            }
            else
            {
                return E_PeakValley.Valley;
            }
        }

        /// <summary>傾き同士の処理</summary>
        /// <param name="oPointArrayCalc">指定座標軸</param>
        /// <param name="oCrossIndexes">指定座標軸のインデックス</param>
        /// <param name="dTopZ">基準Z値(上)</param>
        /// <param name="dBottomZ">基準Z値(下)</param>
        private List<Line2d> GetInclineList(IRPointArray2d oPointArrayCalc, List<int> oCrossIndexes, double dTopZ, double dBottomZ)
        {
            // RectCrossPointSearch splits the band points into flank pieces. Each piece with at
            // least two points becomes one line.
            List<PointArray2d> lisRect = new List<PointArray2d>();

            lisRect = RectCrossPointSearch(oPointArrayCalc, oCrossIndexes, dTopZ, dBottomZ);

            List<Line2d> lisInclineCrossPantyPoint = new List<Line2d>();

            foreach (PointArray2d pointArray2d in lisRect)
            {
                if (pointArray2d.Length() >= 2)
                {
                    Line2d stInline = Line.Line_PointArray.Calc(pointArray2d);

                    lisInclineCrossPantyPoint.Add(stInline);
                }
            }
            // Fewer than four lines raises E0130025. Four lines is the least that still yields two
            // midpoints after the crossing and midpoint steps.
            if (lisInclineCrossPantyPoint.Count < 4)
            {
                throw new TimsErrorException("E0130025");
            }
            return lisInclineCrossPantyPoint;
        }

        /// <summary>セグメント生成</summary>
        /// <param name="oListLine">矩形座標の配列</param>
        private List<IRPoint2d> GetCrossLinePoint(List<Line2d> oListLine)
        {
            List<IRPoint2d> lisSeg = new List<IRPoint2d>();

            // Each consecutive pair of lines gives one crossing, so the result has one point fewer
            // than the list of lines.
            for (int i = 0; i < oListLine.Count - 1; i++)
            {
                Angle2d stAngleA = (Angle2d)oListLine[i].Angle;
                Angle2d stAngleB = (Angle2d)oListLine[i + 1].Angle;

                // Both angles are normalised, so they are compared on the same scale.
                stAngleA.Normal180();
                stAngleB.Normal180();

                Line2d stSmallerAngleLine = null;
                Line2d stLargerAngleLine = null;

                // Equal angles mean parallel lines with no crossing, which raises E0130025.
                if (JudgeConstant.IsAngleEqual(stAngleA.Angle, stAngleB.Angle))
                {
                    throw new TimsErrorException("E0130025");
                }
                else if (JudgeConstant.IsLessThan(stAngleA.Angle, stAngleB.Angle))
                {
                    stSmallerAngleLine = oListLine[i];
                    stLargerAngleLine = oListLine[i + 1];
                }
                else
                {
                    stLargerAngleLine = oListLine[i];
                    stSmallerAngleLine = oListLine[i + 1];
                }

                // The lines are passed ordered by angle, smaller first.
                Point2d stSeg = CrossPoint.CrossPoint_LineLine.Calc(stSmallerAngleLine, stLargerAngleLine);

                lisSeg.Add(stSeg);
            }

            return lisSeg;
        }

        /// <summary>中点生成</summary>
        /// <param name="oListPoint">セグメント配列</param>
        private PointArray2d GetMidPointPoint(List<IRPoint2d> oListPoint)
        {
            PointArray2dMaker uPointArray = new PointArray2dMaker();

            // One midpoint per consecutive pair of crossings. Example: crossings at X 0, 2 and 4
            // give midpoints at X 1 and 3.
            for (int i = 0; i < oListPoint.Count - 1; i++)
            {
                Point2d stmid = MidPoint.MidPoint_PointPoint.Calc(oListPoint[i], oListPoint[i + 1]);

                uPointArray.Add(stmid);
            }
            return uPointArray.PointsArray();
        }

        /// <summary>図形線と計算線を交差する座標を返す0が始点１が終点</summary>
        private PointArray2d GetStartEndCrossPoint_ShapeLine(Line2d oMidLine)
        {
            //始点の座標と、計算された線を交差図形線
            Line2d stHeingt0 = new Line2d(moCalcStart, new Vector2d(0.0, 1.0));
            // A vertical line, with direction (0, 1) in X and Z, through the scope start point.
            // Its crossing with oMidLine becomes element 0.
            Point2d stHeight0 = CrossPoint.CrossPoint_LineLine.Calc(oMidLine, stHeingt0);

            Line2d stHeingt = new Line2d(moCalcEnd, new Vector2d(0.0, 1.0));
            // The same is done at the scope end point for element 1. Both points depend on
            // moCalcStart and moCalcEnd from the latest GetCalcShapePoint.
            Point2d stHeight = CrossPoint.CrossPoint_LineLine.Calc(oMidLine, stHeingt);
            PointArray2dMaker oPointShortsL = new PointArray2dMaker();

            oPointShortsL.Add(stHeight0);
            oPointShortsL.Add(stHeight);

            return oPointShortsL.PointsArray();
        }
        #region 計算の回転

        /// <summary>X軸基準に座標系２を回転させる</summary>
        private void CalcRotationXAxis(IRLine2d oScrewAxis)
        {
            // The rotation is about the origin of coordinate system 2.
            Point2d stCenter = SerializablePoint2d.OriginPoint();
            Vector2d stAngleAxis = new Vector2d(oScrewAxis.Direction); //角度合わせ

            // The direction is flipped to positive X, so the angle refers to the same axis
            // whichever way the line was built. Example: (-2, -1) becomes (2, 1), about 26.6°.
            if (JudgeConstant.IsLessThanZero(stAngleAxis.X))
            {
                stAngleAxis.Negate();
            }
            Angle2d stCalcAngle = new Angle2d(stAngleAxis.Angle());

            // Every rotation starts from the current FormCoordinateInfo, never from an earlier
            // result.
            ResultFormCoordinateInfo.Copy(FormCoordinateInfo);

            // Forms from index 1 are rotated; the entry at index 0 keeps the copied values.
            for (int i = 1; i < ContAnaManager.FormDataManager.FormDataInfoList.Count; i++)
            {
                if (!stCenter.Equals(SerializablePoint2d.OriginPoint()))
                {
                    Vector2d stPOrigin = new Vector2d(stCenter, SerializablePoint2d.OriginPoint());
                    double dX = stCenter.R * System.Math.Cos(stCalcAngle.Angle + stPOrigin.Angle()) + stCenter.X;
                    double dZ = stCenter.R * System.Math.Sin(stCalcAngle.Angle + stPOrigin.Angle()) + stCenter.Z;
                    Point2d stPOri = new Point2d(dX, dZ);
                    Point2d stCoord2Origin = PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ResultFormCoordinateInfo.CoordinateInfoList[i].Coord2dInfo(),
                                                                                                                     stPOri);

                    ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.X = stCoord2Origin.X;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.Z = stCoord2Origin.Z;
                }

                // The X-axis direction cosine is rotated by the axis angle. With the angle's
                // cosine (c, s), (x, z) becomes (x·c − z·s, z·c + x·s). Example: (1, 0) at 30°
                // becomes (0.866, 0.5).
                double dX1 = ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X * stCalcAngle.DirectionCosine().X - stCalcAngle.DirectionCosine().Z * ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z;
                double dZ1 = ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z * stCalcAngle.DirectionCosine().X + stCalcAngle.DirectionCosine().Z * ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X;

                ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X = dX1;
                ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z = dZ1;
            }
            // The rotated coordinates are pushed into every form's CoordinateInfo.
            UpdateCoordinateInfo(ResultFormCoordinateInfo);
        }

        #endregion

        /// <summary>座標情報を変更する</summary>
        private void UpdateCoordinateInfo(FormCoordinateInfo oFormCoordinateInfo)
        {
            // Entries 0 to 10 inclusive are copied, eleven in all. Both lists need at least that
            // many entries.
            for (int i = 0; i <= 10; i++)
            {
                ContAnaManager.FormDataManager.FormDataInfoList[i].CoordinateInfo.Copy(oFormCoordinateInfo.CoordinateInfoList[i]);
            }
        }

        /// <summary>形状となる範囲が2点XZの間かを判定</summary>
        /// <param name="JudgeP">生成点</param>
        /// <param name="StartP">始点</param>
        /// <param name="EndP">終点</param>
        /// <returns>包含の有無</returns>
        private bool Judge2PointXInclude(Point2d JudgeP, Point2d StartP, Point2d EndP)
        {
            bool blJudge = false;

            // Both ends are inclusive, with JudgeConstant's tolerance. StartP.X must be ≤ EndP.X
            // for any match. Example: a range from 1 to 5 includes 5.
            if (JudgeConstant.IsLessEqual(StartP.X, JudgeP.X) && JudgeConstant.IsLessEqual(JudgeP.X, EndP.X))
            {
                blJudge = true;
            }
            return blJudge;
        }
        #endregion

        /// <summary>計算処理開始時に、表示するリソースキー（計算要素単位）の処理名称</summary>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_ScrewDiameter"; }
        }


        /// <summary>計算条件からジオメトリック要素領域の区分</summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>計算処理の処理別情報表示のリソースキー</summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>情報表示するログID</summary>
        public override string InfoLogId
        {
            get
            {
                return "I0127000";
            }
        }

        public override bool ProcessFormFixed
        {
            get
            {
                return true;
            }
        }

        public override int HelpMapId
        {
            get
            {
                return 1607070600;
            }
        }

        /// <summary>表示条件が一つのパネル</summary>
        protected override CtlConditionview ConditionviewPanel
        {
          
            get
            {
                // A new view is built and initialised from the current ScrewDiameterCond each time
                // the property is read.
                CtlScrewDiameterConditionView uCtlScrewDiameterView = new CtlScrewDiameterConditionView();

                uCtlScrewDiameterView.InitData(ScrewDiameterCond);

                return uCtlScrewDiameterView;
            }
        }
        #region 計算条件変更
        /// <summary>パラメータの必要な項目を再整理</summary>
        /// <returns>Dictonary</returns>
        protected override Dictionary<E_ParameterType, ParameterValue> CondEditParameterList()
        {

            // In the condition editor, PitchDiameter1 stands for every PitchDiameter slot. A
            // missing key throws KeyNotFoundException.
            return new Dictionary<E_ParameterType, ParameterValue> 
            {
               {E_ParameterType.SumMount, ParameterList[E_ParameterType.SumMount]},
               {E_ParameterType.AveragePitchDiameter, ParameterList[E_ParameterType.AveragePitchDiameter]},
               {E_ParameterType.MaxPitchDiameter, ParameterList[E_ParameterType.MaxPitchDiameter]},
               {E_ParameterType.MinPitchDiameter, ParameterList[E_ParameterType.MinPitchDiameter]},
               {E_ParameterType.PitchDiameter1, ParameterList[E_ParameterType.PitchDiameter1]}
            };
        }

        /// <summary>条件更新後に個別要素の後再計算を行う</summary>
        protected override void AfterCondEdit()
        {
            // Copies PitchDiameter1's conditions onto slots +1 and higher. It stops at the first
            // missing key.
            for (int i = 1; i < MaxScrewDiamCount; i++)
            {
                if (!ParameterList.ContainsKey(E_ParameterType.PitchDiameter1 + i))
                {
                    return;
                }
                ParameterList[E_ParameterType.PitchDiameter1 + i].CondCopy(ParameterList[E_ParameterType.PitchDiameter1]);
            }
        }
        #endregion

        /// <summary>クラス毎に必要な各種オプションチェックを行う</summary>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            // 輪郭追跡オプションのライセンスチェック
            if (!OptionManager.IsContour(E_Option_ContAna.Contour))
            {
                // If OptionManager reports the contour option as unavailable, that option is added
                // to oDocumentOption.
                oDocumentOption.Add(E_Option_ContAna.Contour);
            }
        }

        /// <summary>ParameterList内の並び替え処理</summary>

        protected override void SortParameterList()
        {

            // Takes a snapshot of the current entries and re-adds them in a fixed order. The four
            // summary keys must exist, or KeyNotFoundException is thrown.
            Dictionary<E_ParameterType, ParameterValue> dicParam = new Dictionary<E_ParameterType, ParameterValue>();
            foreach (E_ParameterType e in ParameterList.Keys)
            {
                dicParam.Add(e, ParameterList[e]);
            }
            ParameterList.Clear();
            ParameterList.Add(E_ParameterType.SumMount, dicParam[E_ParameterType.SumMount]);
            ParameterList.Add(E_ParameterType.AveragePitchDiameter, dicParam[E_ParameterType.AveragePitchDiameter]);
            ParameterList.Add(E_ParameterType.MaxPitchDiameter, dicParam[E_ParameterType.MaxPitchDiameter]);
            ParameterList.Add(E_ParameterType.MinPitchDiameter, dicParam[E_ParameterType.MinPitchDiameter]);

            // PitchDiameter keys are re-added in ascending order until the first gap. Any key
            // after a gap is dropped.
            for (int i = 0; i < MaxScrewDiamCount; i++)
            {
                if (!dicParam.ContainsKey(E_ParameterType.PitchDiameter1 + i))
                {
                    break;
                }
                ParameterList.Add(E_ParameterType.PitchDiameter1 + i, dicParam[E_ParameterType.PitchDiameter1 + i]);
            }
        }

        /// <summary>Clone</summary>
        public override BaseContAnaProcess Clone()
        {
            // Clone builds an instance with matching PitchDiameter slots first and then copies
            // this element into it.
            BaseContAnaProcess oBaseContAnaProcess = CreateContAnaProcess();
            oBaseContAnaProcess.Copy(this);
            return oBaseContAnaProcess;
        }

        /// <summary>入力値を持っているか</summary>
        internal override bool IsInputParameter
        {
            get
            {
                return false;
            }
        }

        #region 計算結果のパラメータ表示座標初期化
        /// <summary>計算結果パラメータの出力・表示座標の初期化</summary>
        public override void InitDimensionLinePosition()
        {
            // Fresh calculations take the current BaseLength. A recalculation keeps the stored
            // value, so the labels keep their earlier scale.
            if (!ContAnaManager.IsRecalculation)
            {
                BaseLengthExecute = BaseLength;
            }
            // The average label is placed first. Every PitchDiameter label then takes its height.
            ParameterList[E_ParameterType.AveragePitchDiameter].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);

            for (int i = 0; i < MaxScrewDiamCount; i++)
            {
                if (!ParameterList.ContainsKey(E_ParameterType.PitchDiameter1 + i)) return;

                SetDimensionLinePosition(E_ParameterType.PitchDiameter1 + i, E_ParameterType.AveragePitchDiameter);
            }
        }

        /// <summary>計算結果パラメータの出力・表示座標の初期化 計算後に呼ぶ</summary>
        private void InitDimensionLinePosition_Execute()
        {
            // PitchDiameter1's height in system 2 is saved before reinitialising and restored
            // afterwards, so only its X moves. The other slots then follow PitchDiameter1's
            // height.
            Point2d stBase = ParameterList[E_ParameterType.PitchDiameter1].DimensionLineDraw.Coord2CardinalPoint(this);

            ParameterList[E_ParameterType.PitchDiameter1].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);

            Point2d stLineDraw = ParameterList[E_ParameterType.PitchDiameter1].DimensionLineDraw.Coord2CardinalPoint(this);

            stLineDraw.Z = stBase.Z;
            ParameterList[E_ParameterType.PitchDiameter1].DimensionLineDraw.CardinalPoint.X = CoordinateC2toC1(stLineDraw).X;
            ParameterList[E_ParameterType.PitchDiameter1].DimensionLineDraw.CardinalPoint.Z = CoordinateC2toC1(stLineDraw).Z;

            for (int i = 1; i < MaxScrewDiamCount; i++)
            {
                if (!ParameterList.ContainsKey(E_ParameterType.PitchDiameter1 + i)) return;

                SetDimensionLinePosition(E_ParameterType.PitchDiameter1 + i, E_ParameterType.PitchDiameter1);
            }
        }

        /// <summary>計算結果パラメータの出力・表示座標の設定</summary>
        private void SetDimensionLinePosition(E_ParameterType eParam, E_ParameterType eBaseParam)
        {
            // X comes from a fresh init of eParam, and Z from eBaseParam in system 2. The result
            // is stored back in system 1. Example: an init at (12, 30) with the base at Z 18
            // becomes (12, 18) in system 2.
            Point2d stBase = ParameterList[eBaseParam].DimensionLineDraw.Coord2CardinalPoint(this);

            ParameterList[eParam].InitDimensionLinePosition(CoordinateChange, BaseLengthExecute);
            Point2d stLineDraw = ParameterList[eParam].DimensionLineDraw.Coord2CardinalPoint(this);

            stLineDraw.Z = stBase.Z;
            ParameterList[eParam].DimensionLineDraw.CardinalPoint.X = CoordinateC2toC1(stLineDraw).X;
            ParameterList[eParam].DimensionLineDraw.CardinalPoint.Z = CoordinateC2toC1(stLineDraw).Z;
        }

        /// <summary>編集画面用要素の情報を計算した要素の情報に元に戻す</summary>
        public override void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess)
        {
            // When the two lists have different lengths, only the average label and PitchDiameter1
            // are recovered from the source, and the remaining slots are realigned. Otherwise the
            // base recovery applies.
            CalcElement oCalcElement = (CalcElement)oBaseContAnaProcess;

            if (oCalcElement.ParameterList.Count != ParameterList.Count)
            {
                ParameterList[E_ParameterType.AveragePitchDiameter].RecoveryDimensionLinePosition(oCalcElement.ParameterList[E_ParameterType.AveragePitchDiameter].DimensionLineDraw);
                ParameterList[E_ParameterType.PitchDiameter1].RecoveryDimensionLinePosition(oCalcElement.ParameterList[E_ParameterType.PitchDiameter1].DimensionLineDraw);
                InitDimensionLinePosition_Execute();
            }
            else
            {
                base.RecoveryDimensionLinePosition(oBaseContAnaProcess);
            }
        }

        /// <summary>計算実行時の基準文字列高さ（原点からスケール考慮された増分）</summary>
        [XmlElement(ElementName = "BaseLengthExecute")]
        public double BaseLengthExecute
        {
            
            // The field is skipped by binary serialization, but XmlSerializer still writes and
            // reads the value through this public property.
            get { return moCheckBaseLengthExecute.Data; }
            set { moCheckBaseLengthExecute.Data = value; }
        }
        #endregion

        /// <summary>プレビュー表示処理</summary>
        /// <param name="oResultDrawControl">計算実行時はIResultDrawControl、条件変更時はCalculationElementDrawInfo</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {  
        }

        /// <summary>使用する図形の登録</summary>
        public override void MakeUseFormList()
        {
            base.MakeUseFormList();

            // The composition form is added to the forms in use, so IsProcessExec counts it.
            ContAnaManager.FormDataManager.FormDataInfoList[this.ScrewDiameterCond.FormDataNumberCond.CompositionFormNumber].RectDisplayFlag = true;
        }

        /// <summary>矩形の上Zに一番近く交差点以下を配列にまとめる</summary>
        /// <param name="oPointArray">座標配列</param>
        /// <param name="oTmpIndexes">交差点のインデックス</param>
        /// <param name="dTop">矩形半円の上</param>
        /// <param name="dBottom">矩形半円の下</param>
        /// <returns></returns>
        static private List<PointArray2d> RectCrossPointSearch(IRPointArray2d oPointArray, List<int> oTmpIndexes, double dTop, double dBottom)
        {
            // The indexes are checked first: there must be at least eight, with X moving in one
            // direction. lisIndexes[0] must exist for the start state.
            List<int> lisIndexes = CutShortInterval(oPointArray, oTmpIndexes);
            double dTargetZ = oPointArray[lisIndexes[0]].Z;
            double dPointZ = 0.0;
            double dAbsMin = 0.0;
            int iFrontPoint = 0;
            int iBackPoint = 0;
            // dT is the band centre. Example: dTop 10 and dBottom 0 give dT 5.
            double dT = (dTop + dBottom) / 2.0;

            List<PointArray2d> lisRectCrossPoints = new List<PointArray2d>();

            // A front index above dT compares later points against dTop, and one below dT against
            // dBottom. A front exactly at dT waits for the next index.
            StateSelecting eState = StateSelecting.Waiting;

            //作業
            if (JudgeConstant.IsGreaterThan(dTargetZ, dT))
            {
                dAbsMin = dTop;
                iFrontPoint = lisIndexes[0];
                eState = StateSelecting.Selecting;
            }
            else if (JudgeConstant.IsLessThan(dTargetZ, dT))
            {
                dAbsMin = dBottom;
                iFrontPoint = lisIndexes[0];
                eState = StateSelecting.Selecting;
            }
            else
            {
                eState = StateSelecting.Waiting;
            }

            // An index examined in the Selecting state is consumed either way, so the next
            // candidate front is the index after it.
            for (int i = 1; i < lisIndexes.Count; i++)
            {
                if (eState.Equals(StateSelecting.Selecting))
                {
                    dPointZ = oPointArray[lisIndexes[i]].Z;
                    // A piece ends when the next point is closer to dT than to the front's band
                    // edge. Example: with dTop 10 and dT 5, a point at Z 2 gives |2−10| = 8 >
                    // |2−5| = 3 and closes the piece; a point at Z 8 does not.
                    if (JudgeConstant.IsGreaterThan(System.Math.Abs(dPointZ - dAbsMin), System.Math.Abs(dPointZ - dT)))
                    {
                        iBackPoint = lisIndexes[i];
                        // The piece contains every array point between the two indexes, not only
                        // the two indexes themselves.
                        PointArray2d oPointArrayGet = PointArray2d.FromToPoint(oPointArray, iFrontPoint, iBackPoint);

                        lisRectCrossPoints.Add(oPointArrayGet);
                        eState = StateSelecting.Waiting;
                    }
                    else
                    {
                        eState = StateSelecting.Waiting;
                    }
                }
                else
                {
                    dTargetZ = oPointArray[lisIndexes[i]].Z;
                    if (JudgeConstant.IsGreaterThan(dTargetZ, dT))
                    {
                        dAbsMin = dTop;
                        iFrontPoint = lisIndexes[i];
                        eState = StateSelecting.Selecting;
                    }
                    else if (JudgeConstant.IsLessThan(dTargetZ, dT))
                    {
                        dAbsMin = dBottom;
                        iFrontPoint = lisIndexes[i];
                        eState = StateSelecting.Selecting;
                    }
                    else
                    {
                        eState = StateSelecting.Waiting;
                    }
                }
            }

            return lisRectCrossPoints;
        }

        /// <summary>交差点周辺（PointArray2dからの情報を得たインデックス）が最低で8点以内のインデックスを切る</summary>
        /// <param name="oPoints">PointArray2d</param>
        /// <param name="oIndexes">PointArray2dからの情報を得たインデックス</param>
        /// <returns>ちぎったPointArray2dのインデックス</returns>
        static private List<int> CutShortInterval(IRPointArray2d oPoints, List<int> oIndexes)
        {
            // Returns a copy of oIndexes with the same contents. It throws DataUnderFlow when
            // there are fewer than eight indexes, or when X between distinct consecutive indexes
            // is not strictly monotonic.
            List<int> lisIndexes = new List<int>();

            lisIndexes.AddRange(oIndexes);
            if (lisIndexes.Count < 8)
            {
                throw new TimsCalcException((CalcErrorCode)CalcPeakValleySearchErrorCode.DataUnderFlow);
            }
            // iStart becomes the first position whose index differs from position 0. If every
            // index is equal, it reaches Count and the indexer below throws
            // ArgumentOutOfRangeException.
            int iStart = 1;

            for (; iStart < lisIndexes.Count; iStart++)
            {
                if (lisIndexes[iStart] != lisIndexes[iStart - 1]) break;
            }
            bool blJudgeType = false;

            // The first distinct step fixes the direction: increasing X when positive, decreasing
            // otherwise.
            if (oPoints[lisIndexes[iStart]].X - oPoints[lisIndexes[0]].X > 0.0)
            {
                blJudgeType = true;
            }
            else
            {
                blJudgeType = false;
            }
            // Repeated indexes are skipped. Any later step that does not continue the direction,
            // including a zero step, throws DataUnderFlow.
            for (int i = iStart + 1; i < lisIndexes.Count; i++)
            {
                if (lisIndexes[i] != lisIndexes[i - 1])
                {
                    double dTemp = (oPoints[lisIndexes[i]].X - oPoints[lisIndexes[i - 1]].X);

                    if (blJudgeType)
                    {
                        if (JudgeConstant.IsLessEqualZero(dTemp))
                        {
                            throw new TimsCalcException((CalcErrorCode)CalcPeakValleySearchErrorCode.DataUnderFlow);
                        }
                    }
                    else
                    {
                        if (JudgeConstant.IsGreaterEqualZero(dTemp))
                        {
                            throw new TimsCalcException((CalcErrorCode)CalcPeakValleySearchErrorCode.DataUnderFlow);
                        }
                    }
                }
            }

            return lisIndexes;
        }

        /// <summary>
        /// Marks whether a profile lies above (Top) or below (Bottom) the other. IsExistsShape
        /// always adds the two values in opposite order.
        /// </summary>
        private enum E_Vertical
        {
            Top, Bottom
        }
        /// <summary>
        /// States of the piece scan in RectCrossPointSearch: Selecting holds an open front index,
        /// and Waiting looks for a new one.
        /// </summary>
        private enum StateSelecting
        {
            Selecting, Waiting
        }

        #region UNDOに対応出来るmoduleにする
        /// <summary>計算データ追加処理実行かを判定する（UNDOで使用する）</summary>
        public override bool IsAddCalcResult { get { return true; } }

        /// <summary>計算入力結果のUNDO有無　※旧計算動作でのContAna.cs「calcUndo」のNG対応</summary>
        public override bool IsUndo { get { return true; } }

        /// <summary>
        /// Undo for this element is handled by a CommandScrewDiameter built from the frame and this
        /// element.
        /// </summary>
        public override Document.Command.IUndoCommand CreateUndoCommand(ContAnaFrame.FrameContAna oFrameContAna)
        {
            return new CommandScrewDiameter(oFrameContAna, this);
        }
        #endregion
        #region 図形依存関係チェック
        /// <summary>
        /// When the base check finds no dependency, any form flagged in RectList makes this element
        /// dependent.
        /// </summary>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            bool blDependence = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            if (blDependence == false)
            {
                for (int nFormNum = 0; nFormNum < ContAnaManager.FormDataManager.FormDataInfoList.Count; nFormNum++)
                {
                    if (oRemoveFormInfo.RectList[nFormNum])
                    {
                        oProcessList.Add(this);
                        blDependence = true;
                        break;
                    }
                }
            }
            // For a dependent element, the rectangle values are reset. The current coordinates are
            // recorded only if no earlier element has recorded them already.
            if (oProcessList.Contains(this))
            {
                oRemoveFormInfo.InitRectValue(true);

                if (oRemoveCoordinateInfo.ChangeCoordInfo == false)
                {
                    oRemoveCoordinateInfo.FormCoordinateInfo.Copy(FormCoordinateInfo);
                    oRemoveCoordinateInfo.ChangeCoordInfo = true;
                }
            }
            return blDependence;
        }
        #endregion
        #region 結果に表示する形状要素

        /// <summary>描画画面、エクスポートへの描画</summary>
        protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // The axis is drawn as an infinite line in coordinate system 2, with the style of the
            // geometric-figure settings.
            ContAnaLineStyle oLineStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;

            obj.DrawFigureInfiniteLine(eLayer, ScrewAxis2Line.BasePoint, ScrewAxis2Line.Angle, oColor,
                                CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data), oLineStyle.LineType);
        }

        #endregion
        #endregion
    }
}

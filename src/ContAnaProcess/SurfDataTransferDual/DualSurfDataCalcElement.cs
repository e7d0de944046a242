/*
 * Abstract calculation element for a dual surface-data translation. It records which span of a
 * form's point list the user picked: either a single form point extended by the distance
 * CalcScope, or a start/end scope. It keeps the label endpoints and the original start, end, first
 * and last points in serializable form, and passes all of these to an IFormDataTranslate object
 * through SetTotalProfileData. SetIConnectDualContAnaData and CalcPoints read the indexes that
 * GetCalcPointIndex sets, so GetCalcPointIndex has to run first. MakeTranslateFormData and
 * ExecuteSetTotalProfileData send the property values as they are when called. CreateHoldCommand
 * cancels a recalculation by undoing it and throwing.
 */
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;
using E_TravelLengthTypeAna = Brasanor.Selrazo.Tims.Document.Elements.CommonEnum.E_TravelLengthTypeAna;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.CalcPointTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Document.Control.FrameSelection;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.Document.Elements.HoldFormData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual
{
    /// <summary>
    /// 表面データ変換Dualの計算要素
    /// </summary>
    [Serializable]
    public abstract class DualSurfDataCalcElement : CalcElement
    {
        /// <summary>
        /// フォーム変換データ
        /// </summary>
        [NonSerialized]
        private IFormDataTranslate moTranslateFormData;
        
        /// <summary>
        /// 計算結果
        /// </summary>
        /// <remarks>
        /// Coord2
        /// </remarks>
        [NonSerialized]
        private PointArray2d moResult;

        /// <summary>
        /// Index where the picked span starts in the form's Coord1/Coord2 point lists, set only by
        /// GetCalcPointIndex. The field is NonSerialized, so binary serialization skips it and it
        /// holds no restored value until GetCalcPointIndex runs again.
        /// </summary>
        [NonSerialized]
        private int miStartIndex;
        /// <summary>
        /// Index where the picked span ends. In the scope path it is never below miStartIndex. In
        /// the form-point path it is whatever CalcPointSearch.SearchPoint returned.
        /// </summary>
        [NonSerialized]
        private int miEndIndex;

        /// <summary>
        /// Backing fields for the serializable properties that SetTotalProfileData receives.
        /// GetCalcPointIndex sets the first two, and SetIConnectDualContAnaData sets the travel
        /// length type and the inside flag.
        /// </summary>
        private bool mtIsInputFormPoint;
        private bool mtSelectedAllPoint;
        private E_TravelLengthTypeAna meTravelLengthType;
        private bool mtIsInside;
        private bool mtUseArc;

        /// <summary>
        /// Subclasses create the translator here. MakeTranslateFormData calls it only when no
        /// recalculation is running.
        /// </summary>
        protected abstract IFormDataTranslate NewFormDataTranslate();

        [XmlIgnore]
        protected abstract IFormScopeAllResult MeasureCalcPointBuffer { get; }

        /// <summary>
        /// The label endpoints are stored in coordinate system 1. The Coord2 properties convert
        /// them on every read and write, so only the Coord1 form is persisted.
        /// </summary>
        private SerializablePoint2d moSerializableCoord1LabelStartPoint = new SerializablePoint2d();
        private SerializablePoint2d moSerializableCoord1LabelEndPoint = new SerializablePoint2d();
        /// <summary>
        /// Start/end of the picked span and first/last of the whole Coord1 list, as filled by
        /// SetIConnectDualContAnaData, after auto-setup conversion when auto-setup ran.
        /// </summary>
        private SerializablePoint2d moSerializableStartPoint = new SerializablePoint2d();
        private SerializablePoint2d moSerializableEndPoint = new SerializablePoint2d();
        private SerializablePoint2d moSerializableFirstPoint = new SerializablePoint2d();
        private SerializablePoint2d moSerializableLastPoint = new SerializablePoint2d();
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckCalcScope = new CheckDoubleXMinusLimitToPlusLimit(0);
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckArc = new CheckDoubleDimensionGreater0ToPlusLimit(4000);

        /// <summary>
        /// Always null: this element has no single geometric point in coordinate system 1.
        /// </summary>
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint => null;

        /// <summary>
        /// Exposes Result. It is null until a calculation sets it, and again after DataClear or
        /// TranslateResultClear.
        /// </summary>
        public override PointArray2d PointArray2d
        {
            get { return Result; }
        }

        [XmlIgnore]
        public override IFormDataTranslate TranslateFormData
        {
            get { return moTranslateFormData; }
            set { moTranslateFormData = value; }
        }

        [XmlIgnore]
        internal override bool IsTranslateProcess => true;

        /// <summary>
        /// Clears only Result, the same effect as DataClear. The translator and the stored points
        /// are kept.
        /// </summary>
        internal override void TranslateResultClear()
        {
            Result = null;
        }

        ///////////////////////////////////////////
        [XmlIgnore]
        internal override string DocumentLinkDeleteMessage => "E0115621";

        /// <summary>
        /// Looks up this element's own form and casts it with 'as' to IChildFormData. The form must
        /// be a child form with a dual parent, since the result is dereferenced at once. The dual
        /// parent's child surface form data is returned.
        /// </summary>
        public override IFormData MeasureFormDataSurfAna
        {
            get
            {
                var hp = ContAnaManager.ConnectData(FormNumber) as IChildFormData;
                return hp.DualParentFormData.ChildSurfFormData as IFormData;  // 親Dual
            }
        }

        ///////////////////////////////////////////
        // 分析条件通信パラメータ更新(アルゴリズムのデータ)
        public override void ExecuteSetTotalProfileData()   // ▼プロファイルデータの分析条件設定(変換)
        {
            // Sends the same eleven values, in the same order, as MakeTranslateFormData.
            // moTranslateFormData is NonSerialized, so it must have been set through
            // MakeTranslateFormData or the TranslateFormData setter before this runs.
            moTranslateFormData.SetTotalProfileData(this.IsSelectedAllPoint, this.IsInputFormPoint, this.TravelLengthTypeAna,
                this.IsInSide, this.StartPoint, this.EndPoint, this.FirstPoint, this.LastPoint, this.CalcScope, this.UseArc, this.Arc);
        }

        ///////////////////////////////////////////

        [XmlIgnore]
        public PointArray2d Result
        {
            get { return moResult; }
            set { moResult = value; }
        }

        /// <summary>
        /// 計算要素に計測範囲入力の有無
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.RoughnessDual; }
        }

        public override string ReskeyContAnaGroupName
        {
            get
            {
                return "Res_RoughnessDualOperation";
            }
        }

        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            return base.RecalcCondCheck(obj);
        }

        ///////////////////////////////////////

        public override bool IsProcessExec => true;

        public override void CheckData()
        {
            base.CheckData();
        }

        /// <summary>
        /// The cast assumes the source is also a DualSurfDataCalcElement. The translator and Result
        /// are assigned by reference, so both elements then share those objects. The points go
        /// through SerializablePoint2d.Copy into this element's existing point objects, and
        /// CalcScope and Arc pass through their check objects.
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            var o = (DualSurfDataCalcElement)oBaseContAnaProcess;

            this.TranslateFormData = o.TranslateFormData;
            this.Result = o.Result;

            this.SerializableCoord1LabelStartPoint.Copy(o.SerializableCoord1LabelStartPoint);
            this.SerializableCoord1LabelEndPoint.Copy(o.SerializableCoord1LabelEndPoint);
            this.SerializableStartPoint.Copy(o.SerializableStartPoint);
            this.SerializableEndPoint.Copy(o.SerializableEndPoint);
            this.SerializableFirstPoint.Copy(o.SerializableFirstPoint);
            this.SerializableLastPoint.Copy(o.SerializableLastPoint);
            this.IsSelectedAllPoint = o.IsSelectedAllPoint;
            this.TravelLengthTypeAna = o.TravelLengthTypeAna;
            this.IsInSide = o.IsInSide;
            this.IsInputFormPoint = o.IsInputFormPoint;
            this.CalcScope = o.CalcScope;
            this.UseArc = o.UseArc;
            this.Arc = o.Arc;
        }

        /// <summary>
        /// Stores this element's display, recalculation and error band conditions as the defaults
        /// that the constructor reads back for new elements of this kind.
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();    // [SetMeasureManualのデータ基底クラス] 最後に計算した条件を保存

            DualSurfDataDefaultCond oDefaultData = DualSurfDataDefaultCond.NewDefault();

            //****************************
            // 分析結果 表示オプション
            // (保存：分析結果 表示オプション)
            oDefaultData.RecalcCond.Copy(this.RecalcCond);                 // [SetMeasureManualのデータ基底クラス]
            oDefaultData.ErrorBandCond.Copy(this.ErrorBandCond);
            oDefaultData.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            // When the geometric figure display is not enabled for this element, the array is
            // still copied, but the saved default's GeometricFigure flag is put back. Example: the
            // saved flag is true and this element's flag is false; after the Copy the flag is
            // false, and the restore line sets it back to true.
            if (this.ElementDisplayEnabled.GeometricFigure.DisplayFlag)
            {
                oDefaultData.DisplayCondArray.Copy(this.DisplayCondArray);             // [基底クラス]
            }
            else                                    
            {
                var isFigureDMode = oDefaultData.DisplayCondArray.GeometricFigure.DisplayFlag;
                oDefaultData.DisplayCondArray.Copy(this.DisplayCondArray);
                oDefaultData.DisplayCondArray.GeometricFigure.DisplayFlag = isFigureDMode;
            } 
            
            // Persists the prepared defaults. Until this call, the copies above only change the
            // in-memory object.
            oDefaultData.SaveDefault();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected DualSurfDataCalcElement()
        { 
            // Mirrors SaveDefault: each new element starts from the last saved recalculation,
            // error band and display conditions.
            DualSurfDataDefaultCond oDefaultData = DualSurfDataDefaultCond.NewDefault();
            RecalcCond.Copy(oDefaultData.RecalcCond);
            ErrorBandCond.Copy(oDefaultData.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(oDefaultData.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oDefaultData.DisplayCondArray);
        }

        /// <summary>
        /// 計算要素の初期化
        /// </summary>
        /// <param name="oDualSurfDataCond"></param>
        protected void Init(DualSurfDataCond oDualSurfDataCond)
        {
            // Writes the selected form's travel length type into the condition object, not into
            // this element. When no form is selected, SurfTravelLengthType returns TotalProfile.
            oDualSurfDataCond.TravelLengthTypeAna = SurfTravelLengthType();
        }

        public override void InitDimensionLinePosition()
        {
            base.InitDimensionLinePosition();

            // Only when calc points exist, the label location is placed above the end label point
            // by BaseLength. Example: end label (10, 2) with BaseLength 5 gives location (10, 7).
            if (CalcPointBuffer.CalcPointCount != 0)
            {
                Coord2LabelLocationPoint = new Point2d(Coord2LabelEndPoint.X, Coord2LabelEndPoint.Z + BaseLength);
            }
        }

        public override bool IsLabelSelected(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            // The hit test uses the same Coord2 label points, pen width, font and leader flag as
            // DrawLabel, so a click registers where the label is drawn.
            bool result = oElementSelector.IsFigureLabelSelected(
                oClickPoint,
                Coord2LabelLocationPoint,
                Coord2LabelStartPoint,
                Coord2LabelEndPoint,
                Label,
                (float)CheckEnumLineWidth.PenWidthPixel(ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data),
                ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont,
                DisplayCondArray.Leader.DisplayFlag);

            return result;
        }

        public override bool IsAddCalcResult => true;

        public override bool IsUndo => true;

        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            return new CommandSurfDataTransfer(oFrameContAna, this);
        }

        public override IList<IUndoCommand> CreateHoldCommand(IUndoCommand oUndoCommand)
        {
            // A hold is only considered when the translator asks for it. Otherwise null is
            // returned and no extra commands follow the undo command.
            if (this.TranslateFormData.IsHoldCommand)
            {
                // 計算中止処理を行う場合、Undoを実行するとAfterFrameSelectionでフレーム選択がクリアされてしまう。
                // よって、計算に伴うフレームの再選択処理をAfterFrameSelection()の直後に行わせるよう
                // 再計算フレーム選択コマンドを実行する。
                var result = this.TranslateFormData.GetCommandList(DocumentManager.ActiveDocument);

                if (result.Count == 0)
                {
                    // 再計算を中止したので、Undoして再計算を取り消し、メッセージを送出する。
                    oUndoCommand.Undo();
                    // Reselects the frame after the undo with the recalculation selection type,
                    // then activates it as if double-clicked, before the cancel exception leaves
                    // this method.
                    DocumentManager.ActiveDocument.SelectFrame(oUndoCommand.TargetFrame, E_FrameStateType.ReCalcFrameSelection);
                    DocumentManager.ActiveDocument.ActiveDblClickFrame(oUndoCommand.TargetFrame);

                    // The exception carries a fixed English message. It reaches the caller after
                    // the undo and the frame reselection have already run.
                    throw new ContAnaProcessException("The Calculation was canceled");
                }
                else
                {
                    return result;
                }
            }

            return null;
        }

        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {
            base.Draw(obj, eLayer, oCalcElementDisplayCond);

            // The extra dot is drawn only when calc point display is on and the input is a single
            // form point. Scope input draws nothing beyond the base drawing. CalcPointBuffer must
            // hold at least one entry.
            if (this.DisplayCondArray.CalcPoint.DisplayFlag)
            {
                if (this.CalcPointBuffer[0] as IFormPointResult != null)
                {
                    obj.DrawCalcPoint(eLayer, Coord2LabelEndPoint, E_DotType.DotParallelLine2LevelSmall,
                       oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
                }
            }
        }

        public override void DrawLabel(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond, Color oColor)
        {
            // An empty label draws nothing. IsLabelSelected does not check the label length.
            if (Label.Length != 0)
            {
                obj.DrawFigureLabel(
                    eLayer,
                    Coord2LabelStartPoint,
                    Coord2LabelEndPoint,
                    Coord2LabelLocationPoint,
                    Label,
                    oColor,
                    (float)CheckEnumLineWidth.PenWidthPixel(oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data),
                    oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont,
                    DisplayCondArray.Leader.DisplayFlag);
            }
        }

        protected void MakeTranslateFormData()
        {
            // During recalculation the existing translator is kept, with its parent link and
            // back-reference, instead of being replaced by a new one.
            if (!ContAnaManager.IsRecalculation)
            {
                moTranslateFormData = NewFormDataTranslate();
                ((AbstractFormData)TranslateFormData).AddParentData(ContAnaManager);
                // The back-reference lets the translator reach this element as its result data.
                moTranslateFormData.ResultContAnaData = this;  // Value
            }

            // When updating after a recalculation the translator's parameters are left unchanged.
            // Otherwise the current properties are pushed, so they must be filled before this
            // call.
            if (!ContAnaManager.IsUpdateAfterRecalc)
            {
                ///////////////////////////////////////////
                // 分析条件設定画面での [設定]ボタンのクリック時 (アルゴリズムのデータ)
                // 分析条件通信パラメータ更新(アルゴリズムのデータ)
                moTranslateFormData.SetTotalProfileData(this.IsSelectedAllPoint, this.IsInputFormPoint, this.TravelLengthTypeAna,
                    this.IsInSide, this.StartPoint, this.EndPoint, this.FirstPoint, this.LastPoint, this.CalcScope, this.UseArc, this.Arc);  // ▲プロファイルデータの分析条件設定(変換)
                ///////////////////////////////////////////
            }
        }

        public override void DataClear()
        {
            Result = null;
        }

        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            bool result = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);  // [分析データの整理,分析条件の基底クラス]

            return result;
        }

        [XmlElement(ElementName = "SerializableCoord1LabelStartPoint")]
        public SerializablePoint2d SerializableCoord1LabelStartPoint
        {
            get { return moSerializableCoord1LabelStartPoint; }
            set { moSerializableCoord1LabelStartPoint = value; }
        }
        [XmlIgnore]
        public IRPoint2d Coord1LabelStartPoint
        {
            // Each read builds a point from the stored value. Each write copies into the existing
            // SerializablePoint2d instead of replacing it.
            get { return moSerializableCoord1LabelStartPoint.Point2d(); }
            set { moSerializableCoord1LabelStartPoint.Copy(value); }
        }
        [XmlIgnore]
        public IRPoint2d Coord2LabelStartPoint
        {
            // Converts between the form's coordinate systems on each access using
            // BelongFormCoordinateInfo. The setter converts back and stores only the Coord1 point.
            get { return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, this.Coord1LabelStartPoint); }
            set { this.Coord1LabelStartPoint = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value); }
        }

        [XmlElement(ElementName = "SerializableCoord1LabelEndPoint")]
        public SerializablePoint2d SerializableCoord1LabelEndPoint
        {
            get { return moSerializableCoord1LabelEndPoint; }
            set { moSerializableCoord1LabelEndPoint = value; }
        }
        [XmlIgnore]
        public IRPoint2d Coord1LabelEndPoint
        {
            get { return moSerializableCoord1LabelEndPoint.Point2d(); }
            set { moSerializableCoord1LabelEndPoint.Copy(value); }
        }
        [XmlIgnore]
        public IRPoint2d Coord2LabelEndPoint
        {
            // Same conversion as the start label point, applied to the end label point.
            get { return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, this.Coord1LabelEndPoint); }
            set { this.Coord1LabelEndPoint = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value); }
        }

        protected IChildFormData SurfMeasData()
        {
            // Uses the form currently selected in FormDataManager, not this element's FormNumber.
            // A negative number means nothing is selected and yields null, and a selected form
            // that is not a child form also yields null.
            var FmNumber = ContAnaManager.FormDataManager.SelectFormNumber;

            if (FmNumber < 0)
            {
                return null;
            }
            return ContAnaManager.ConnectData(FmNumber) as IChildFormData;
        }

        private E_TravelLengthTypeAna SurfTravelLengthType()
        {
            var hpChild = SurfMeasData();
            if (hpChild == null)
            {
                // Fallback when no child form is selected.
                return E_TravelLengthTypeAna.TotalProfile;
            }

            return hpChild.DualParentFormData.MeasDataSurf.TravelLengthTypeAna;  // 親Dual
        }

        [XmlIgnore]
        protected int StartIndex=> miStartIndex;
        [XmlIgnore]
        protected int EndIndex=> miEndIndex;

        protected void GetCalcPointIndex(DualSurfDataCond oDualSurfDataCond)
        {
            // The type of the first calc point buffer entry chooses the mode. A single form point
            // uses a distance search, and anything else is read as an IFormScopeAllResult.
            if (this.CalcPointBuffer[0] as IFormPointResult != null)
            {
                GetCalcPointIndexFormPoint(oDualSurfDataCond);
                IsInputFormPoint = true;
                // The form-point path never marks the selection as covering all points.
                IsSelectedAllPoint = false;
            }
            else
            {
                GetCalcPointIndexFormScope();
                IsInputFormPoint = false;

                // The last valid index of the Coord1 list. Example: 1001 points give inCount 1000,
                // so a scope from 0 to 1000 sets IsSelectedAllPoint.
                int inCount = ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].Coord1PointList.Length() - 1;

                if (miStartIndex == 0 && miEndIndex == inCount)
                {
                    IsSelectedAllPoint = true;
                }
                else
                {
                    IsSelectedAllPoint = false;
                }
            }

        }

        /// <summary>
        /// 計測点を取得
        /// </summary>
        /// <param name="oDualSurfDataCond"></param>
        private void GetCalcPointIndexFormPoint(DualSurfDataCond oDualSurfDataCond)
        {
            // A zero distance is rejected before searching, with the same error id used when the
            // search fails.
            if (JudgeConstant.IsZero(oDualSurfDataCond.CalcScope)) throw new TimsErrorException("E0130001");

            this.CalcScope = oDualSurfDataCond.CalcScope;
            IFormPointResult oFormPointResult = this.CalcPointBuffer[0] as IFormPointResult;
            IRPointArray2d hpCoord1 = ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].Coord1PointList;
            IRPointArray2d hpCoord2 = ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].Coord2PointList;
            int inResultIndex = oFormPointResult.PointIndex;

            // Searches hpCoord1 from the picked index for the end index that CalcScope reaches.
            // The check below treats -1 as "not enough distance left in the list".
            int inEndIndex = CalcPointSearch.SearchPoint(hpCoord1, inResultIndex, oDualSurfDataCond.CalcScope);

            //指定したポイント数分距離がない場合
            if (inEndIndex == -1) throw new TimsErrorException("E0130001");

            // The indexes come from the Coord1 list, and the same indexes are used in the Coord2
            // list for the label points.
            this.Coord2LabelStartPoint = hpCoord2[inResultIndex];
            this.Coord2LabelEndPoint = hpCoord2[inEndIndex];
            miStartIndex = inResultIndex;
            miEndIndex = inEndIndex;
        }

        /// <summary>
        /// 計測範囲する点を取得
        /// </summary>
        private void GetCalcPointIndexFormScope()
        {
            // Scope mode has no distance, so CalcScope is reset to 0 and no value from an earlier
            // form-point calculation stays behind.
            this.CalcScope = 0;
            IFormScopeAllResult scopeResult = this.CalcPointBuffer[0] as IFormScopeAllResult;

            // Orders the indexes so the start is never above the end. Example: a scope picked from
            // 800 back to 200 gives miStartIndex 200 and miEndIndex 800.
            if (scopeResult.StartIndex > scopeResult.EndIndex)
            {
                miStartIndex = scopeResult.EndIndex;
                miEndIndex = scopeResult.StartIndex;
            }
            else
            {
                miStartIndex = scopeResult.StartIndex;
                miEndIndex = scopeResult.EndIndex;
            }

            // The label points come from the scope's draw points as given and are not swapped with
            // the indexes. The label start can therefore match the higher index.
            this.Coord2LabelStartPoint = scopeResult.Coord2DrawStartPoint;
            this.Coord2LabelEndPoint = scopeResult.Coord2DrawEndPoint;
        }

        /// <summary>
        /// 計測点の格納
        /// </summary>
        protected IRPointArray2d CalcPoints
        {
            get
            {
                // Returns the Coord2 points from StartIndex to EndIndex of this element's form.
                // The indexes are NonSerialized, so GetCalcPointIndex must have run before this is
                // read.
                IRPointArray2d hpCoordSys2 = this.ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].Coord2PointList;
                return  PointArray2d.FromToPoint(hpCoordSys2, this.StartIndex, this.EndIndex);
            }
        }

        /// <summary>
        /// 変換要素情報の登録
        /// </summary>
        protected void SetIConnectDualContAnaData(DualSurfDataCond oDualSurfDataCond)
        {
            var hFmData = ContAnaManager.FormDataManager.FormDataInfoList[FormNumber];
            IRPointArray2d hpCoord1 = hFmData.Coord1PointList;
            // The travel length type is taken from the condition object that Init filled from the
            // selected form.
            meTravelLengthType = oDualSurfDataCond.TravelLengthTypeAna;
            // Any reserve length type other than InSide is recorded as outside.
            if (oDualSurfDataCond.ReserveLenTypeCond.ReserveLenType == ContAnaCond.SingleItem.ReserveLenType.ReserveLenTypeCond.E_ReserveLenType.InSide)
            {
                mtIsInside = true;
            }
            else
            {
                mtIsInside = false;
            }

            // 変数宣言
            Point2d hpStartPointOriginal = new Point2d(hpCoord1[miStartIndex]);
            Point2d hpEndPointOriginal = new Point2d(hpCoord1[miEndIndex]);
            // First and last points of the whole Coord1 list, whatever span was picked.
            Point2d hpOriginalPoint1 = new Point2d(hpCoord1[0]);
            Point2d hpOriginalPoint2 = new Point2d(hpCoord1[hpCoord1.Length() - 1]);
            
            // セットアップ情報 オートセットアップを行った場合のデータを入れておく
            var hFd = ContAnaManager.ConnectData(FormNumber) as FormDataContAna;
            var hAutoCoordSysInfo = hFd.AutoCoordSysInfo;
            // When auto-setup ran on the form, the stored points end up in the auto-setup
            // coordinate system. Otherwise they stay as read from the Coord1 list.
            this.CalcAutoSetting(hAutoCoordSysInfo, hpStartPointOriginal, hpEndPointOriginal, hpOriginalPoint1, hpOriginalPoint2);
            
            // 各変数を代入
            this.SerializableStartPoint.Copy(hpStartPointOriginal);
            this.SerializableEndPoint.Copy(hpEndPointOriginal);
            this.SerializableFirstPoint.Copy(hpOriginalPoint1);
            this.SerializableLastPoint.Copy(hpOriginalPoint2);

            // Arc goes through its check object, as in the Arc property.
            UseArc = oDualSurfDataCond.UseArc;
            Arc = oDualSurfDataCond.Arc;
        }

        private void CalcAutoSetting(AutoCoordSysInfo oAutoCoordSysInfo, Point2d oStart, Point2d oEnd, Point2d oFirst, Point2d oLast)
        {
            // Without auto-setup the four points are left as they are.
            if (oAutoCoordSysInfo.IsExecute == false)
            {
                // オートセットアップを行っていない
                return;
            }

            /////////////////
            // オートセットアップ座標系に変換
            PointArray_PointArray.CalcConvertC2toC1(oAutoCoordSysInfo.Coord2dInfo, oStart);
            // No conversion result is kept, so this method acts only through the point objects
            // passed in.
            PointArray_PointArray.CalcConvertC2toC1(oAutoCoordSysInfo.Coord2dInfo, oEnd);
            PointArray_PointArray.CalcConvertC2toC1(oAutoCoordSysInfo.Coord2dInfo, oFirst);
            PointArray_PointArray.CalcConvertC2toC1(oAutoCoordSysInfo.Coord2dInfo, oLast);
        }

        ///////////////////////////
        // 分析条件通信パラメータ更新(アルゴリズムのデータ)
        [XmlElement(ElementName = "IsInputFormPoint")]
        public bool IsInputFormPoint
        {
            get { return mtIsInputFormPoint; }
            set { mtIsInputFormPoint = value; }
        }

        [XmlElement(ElementName = "IsSelectedAllPoint")]
        public bool IsSelectedAllPoint
        {
            get { return mtSelectedAllPoint; }
            set { mtSelectedAllPoint = value; }
        }

        [XmlElement(ElementName = "TravelLengthTypeAna")]
        public E_TravelLengthTypeAna TravelLengthTypeAna
        {
            get { return meTravelLengthType; }
            set { meTravelLengthType = value; }
        }

        [XmlElement(ElementName = "IsInSide")]
        public bool IsInSide
        {
            get { return mtIsInside; }
            set { mtIsInside = value; }
        }

        [XmlElement(ElementName = "SerializableStartPoint")]
        public SerializablePoint2d SerializableStartPoint
        {
            get { return moSerializableStartPoint; }
            set { moSerializableStartPoint = value; }
        }
        [XmlIgnore]
        public IRPoint2d StartPoint
        {
            get { return moSerializableStartPoint.Point2d(); }
            set { moSerializableStartPoint.Copy(value); }
        }

        [XmlElement(ElementName = "SerializableEndPoint")]
        public SerializablePoint2d SerializableEndPoint
        {
            get { return moSerializableEndPoint; }
            set { moSerializableEndPoint = value; }
        }
        [XmlIgnore]
        public IRPoint2d EndPoint
        {
            get { return moSerializableEndPoint.Point2d(); }
            set { moSerializableEndPoint.Copy(value); }
        }

        [XmlElement(ElementName = "SerializableFirstPoint")]
        public SerializablePoint2d SerializableFirstPoint
        {
            get { return moSerializableFirstPoint; }
            set { moSerializableFirstPoint = value; }
        }
        [XmlIgnore]
        public IRPoint2d FirstPoint
        {
            get { return moSerializableFirstPoint.Point2d(); }
            set { moSerializableFirstPoint.Copy(value); }
        }

        [XmlElement(ElementName = "SerializableLastPoint")]
        public SerializablePoint2d SerializableLastPoint
        {
            get { return moSerializableLastPoint; }
            set { moSerializableLastPoint = value; }
        }
        [XmlIgnore]
        public IRPoint2d LastPoint
        {
            get { return moSerializableLastPoint.Point2d(); }
            set { moSerializableLastPoint.Copy(value); }
        }

        [XmlElement(ElementName = "CalcScope")]
        public double CalcScope
        {
            // Reads and writes go through the check object created with this field, not through a
            // plain field.
            get { return moCheckCalcScope.Data; }
            set { moCheckCalcScope.Data = value; }
        }

        [XmlElement(ElementName = "UseArc")]
        public bool UseArc
        {
            get { return mtUseArc; }
            set { mtUseArc = value; }
        }

        [XmlElement(ElementName = "Arc")]
        public double Arc
        {
            get { return moCheckArc.Data; }
            set { moCheckArc.Data = value; }
        }
        
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            base.Preview(oResultDrawControl, eLayer);

            // Unlike Draw, this marks a single form point without checking the calc point display
            // flag, and it uses the input panel's active color.
            if (this.CalcPointBuffer[0] as IFormPointResult != null)
            {
                oResultDrawControl.DrawCalcPoint(eLayer, Coord2LabelEndPoint, E_DotType.DotParallelLine2LevelSmall, ContAnaManager.CalcElementDisplayCond.CalcPointInputColorCond.ActiveColor);
            }
        }

        /// <summary>
        /// プロファイル不整合を回避するためにコピーを有効にしているかチェックする
        /// </summary>
        /// <param name="iFormNumber">フォーム番号</param>
        /// <param name="sErrorId">エラーID</param>
        protected void CheckEnableContDataTrans(int iFormNumber, string sErrorId)
        {
            // The checks run in order and the first one that fails throws. A form that is already
            // translated reports the caller's error id, and the later checks use fixed ids.
            var oFormData = (AbstractFormData)ContAnaManager.ConnectData(iFormNumber);

            // データ変換済みの場合
            if (oFormData.IsTranslated())
            {
                throw new TimsErrorException(sErrorId);
            }
            // フォーム選択なし
            if (ContAnaManager.FormDataManager.SelectFormNumber == 0)
            {
                throw new TimsErrorException("E0115614");
            }
            // 加工開始点・終点選択の場合
            if (oFormData is ProcessData)
            {
                throw new TimsErrorException("E0115615");
            }

            // 分析時、測定データかどうか
            if (!(oFormData is IChildFormData))
            {
                throw new TimsErrorException("E0115616");
            }
        }

        // DualSurfDataCalcElementからのデータ適用は不可
        internal override void CheckApplyContAna(IFormData oSelectFormData)
        {
            // Applying analysis data from this element is always refused by throwing.
            throw new TimsErrorException("E0125405");
        }
    }
}

/*
 * Abstract serializable calculation element that turns measured form data into a transferred point
 * array, kept in Result and exposed as PointArray2d. Derived classes supply
 * MeasureCalcPointBuffer, and the shared helpers collect calculation points in one of two modes,
 * chosen by the type of CalcPointBuffer[0]. In point mode a single picked point is used and a
 * partner point is searched by X offset. In scope mode the points come from a whole-scope result.
 * Either path records the start and end indices and the leader line endpoints, which are stored in
 * coordinate system 1 and converted to system 2 on every access through BelongFormCoordinateInfo.
 * MakeTranslateFormData builds the translator from the Surf analysis system and can show a
 * condition dialog, and cancelling that dialog throws. Result is not serialized with the element;
 * DocSave and DocLoad persist it as a separate binary entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.Common;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;
using MaxMinAverage = Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve.MaxMinAverage;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;
using ContAnaData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
    /// <summary>
    /// Fields marked NonSerialized (translator, result, indices) return to their default values,
    /// null or 0, after binary deserialization. Result is also XmlIgnore, so DocSave/DocLoad are
    /// its only persistence path.
    /// </summary>
    [Serializable()]
    public abstract class SurfDataCalcElement : CalcElement
    {
        #region 定数定義
        /// <summary>
        /// Entry name appended to the save path with a backslash; DocSave and DocLoad must use the
        /// same name for the result to round-trip.
        /// </summary>
        const string MeasDataFileName = "MeasData.dat";
        #endregion

        #region プライベート変数
        /// <summary>
        /// Serialized with the element and exposed read-only through TransfarDataMinPoints; nothing
        /// in this class changes it.
        /// </summary>
        int iTransfarDataMinPoints = 5;

        /// <summary>
        /// Set by MakeTranslateFormData (not on recalculation) and shared by reference when Copy is
        /// called.
        /// </summary>
        [NonSerialized]
        private IFormDataTranslate moTranslateFormData;
        [NonSerialized]
        PointArray2d moResult;
        /// <summary>
        /// miStartIndex/miEndIndex hold the indices found by the last GetCalcPointsFormPoint or
        /// GetCalcPointsFormScope call; they stay 0 until one of these runs.
        /// </summary>
        [NonSerialized]
        private int miStartIndex;
        [NonSerialized]
        private int miEndIndex;

        /// <summary>
        /// Leader endpoints are held in coordinate system 1; the Coord1/Coord2 properties read and
        /// write through these instances, and Copy fills them in place rather than replacing them.
        /// </summary>
        private SerializablePoint2d moSerializableCoord1LabelStartPoint = new SerializablePoint2d();   //!< 作成時の指示線開始点の座標系１
        private SerializablePoint2d moSerializableCoord1LabelEndPoint = new SerializablePoint2d();     //!< 作成時の指示線終了点の座標系１
        #endregion

        #region プロパティ
        /// <summary>
        /// 計測値の計算点バッファ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        protected abstract IFormScopeAllResult MeasureCalcPointBuffer
        {
            // Only read in UpdateVersionAfterUpdateCalc, to rebuild leader positions for documents
            // saved by older versions.
            get;
        }

        /// <summary>
        /// 計算点バッファのインデックス０の計算点(指示線を描画する際の指し示す点の座標系による座標１)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            // Always null, so this element offers no anchor point taken from buffer index 0.
            get { return null; }
        }

        /// <summary>
        /// 転造データの最小ポイント数
        /// </summary>
        public int TransfarDataMinPoints
        {
            get { return this.iTransfarDataMinPoints; }
        }

        /// <summary>
        /// 座標系２での算出結果点列
        /// </summary>
        public override PointArray2d PointArray2d
        {
            // The element's output point array is the transfer result itself; it is null until a
            // calculation sets Result or DocLoad reads it back.
            get { return this.Result; }
        }

        /// <summary>
        /// 演算の素になるデータのトランスレータクラス
        /// 1つのフォーム：×、複数のフォーム（同一フォーム上座標転造）：○
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override IFormDataTranslate TranslateFormData
        {
            get { return this.moTranslateFormData; }
            set { this.moTranslateFormData = value; }
        }

        /// <summary>
        /// 演算の素になるデータを生成するか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal override bool IsTranslateProcess
        {
            // Always true, marking this element as one that produces translated source data.
            get { return true; }
        }

        internal override void TranslateResultClear()
        {
            // Clears only the result; indices, leader points and the translator are left as they
            // are, the same as DataClear.
            Result = null;
        }

        /// <summary>
        /// ドキュメントリンク削除時のメッセージ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal override string DocumentLinkDeleteMessage
        {
            get { return "E0115601"; }
        }
        #endregion

        /// <summary>
        /// 転写計算結果
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PointArray2d Result
        {
            // Backed by a non-serialized field; when it is null, DocSave writes no data entry.
            get
            {
                return moResult;
            }
            set
            {
                moResult = value;
            }
        }

        /// <summary>
        /// 計算入力点を表示するリストの取得が可能か
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// ドキュメントクリア要素再描画処理対象か
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Always false, so this element is never redrawn when the document is cleared.
            return false;
        }

        #region　演算共通 規約値
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.RoughnessOperation; }
        }

        public override string ReskeyContAnaGroupName
        {
            get { return "Res_RoughnessOperation"; }
        }

        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 再計算条件チェック
        /// </summary>
        /// <param name="obj">[in]比較元</param>
        /// <returns>true;再計算が必要。false;再計算が不要</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Adds nothing to the base recalculation check.
            return base.RecalcCondCheck(obj);
        }

        /// <summary>
        /// 演算要素であるか判定
        /// </summary>
        /// <returns>true;演算要素である</returns>
        public override bool IsProcessExec
        {
            get { return true; }
        }
        #endregion

        #region IChecker メンバ
        /// <summary>
        /// チェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }
        #endregion

        #region ICopy メンバ
        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base state is copied first; the cast then throws InvalidCastException if the
            // source is not a SurfDataCalcElement.
            base.Copy(oBaseContAnaProcess);
            SurfDataCalcElement oCalcSurfDataElement = (SurfDataCalcElement)oBaseContAnaProcess;

            // Translator and result are assigned by reference, so both elements share the same
            // objects afterwards.
            TranslateFormData = oCalcSurfDataElement.TranslateFormData;

            Result = oCalcSurfDataElement.Result;

            // Leader endpoints are copied into this element's own point instances through Copy,
            // not shared.
            SerializableCoord1LabelStartPoint.Copy(oCalcSurfDataElement.SerializableCoord1LabelStartPoint);

            SerializableCoord1LabelEndPoint.Copy(oCalcSurfDataElement.SerializableCoord1LabelEndPoint);
        }
        #endregion

        /// <summary>
        /// デフォルト設定を保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Base defaults are saved first; then the stored surface defaults are loaded,
            // overwritten with this element's recalc, error band and display conditions, and saved
            // back. When the element's geometric figure cannot be displayed, the whole
            // DisplayCondArray is still copied, but the stored default GeometricFigure flag is
            // restored afterwards, so a disabled figure never turns the saved default off.
            base.SaveDefault();

            // 表面処理演算のデフォルトを取得
            CalcSurfDefaultCond calcSurfDefaultCond = CalcSurfDefaultCond.NewDefault();

            // 再計算条件更新
            calcSurfDefaultCond.RecalcCond.Copy(this.RecalcCond);

            // 許容値設定条件更新
            calcSurfDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);

            // 図形表示条件（素になったフォーム側）をデフォルトに設定
            calcSurfDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);

            // 表面処理演算元要素が描図不可の場合、通常演算で保持している描図可のステータスをデフォルトに設定する
            if (this.ElementDisplayEnabled.GeometricFigure.DisplayFlag)
            {
                // DisplayCondArray
                calcSurfDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            }
            else
            {
                // GeometricFigureの表示可のステータスだけ保持
                bool geometricFigureFlag = calcSurfDefaultCond.DisplayCondArray.GeometricFigure.DisplayFlag;

                // DisplayCondArray
                calcSurfDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);

                // GeometricFigureの表示ステータスを復元
                calcSurfDefaultCond.DisplayCondArray.GeometricFigure.DisplayFlag = geometricFigureFlag;
            }

            // デフォルト保存
            calcSurfDefaultCond.SaveDefault();
        }

        /// <summary>
        /// Mirrors SaveDefault: each new element starts with the recalc, error band and both
        /// display conditions from the stored surface defaults.
        /// </summary>
        protected SurfDataCalcElement()
        {
            // デフォルト表示条件の作成
            CalcSurfDefaultCond calcSurfDefaultCond = CalcSurfDefaultCond.NewDefault();

            // 再計算条件を更新
            this.RecalcCond.Copy(calcSurfDefaultCond.RecalcCond);

            // 許容値設定条件を更新
            this.ErrorBandCond.Copy(calcSurfDefaultCond.ErrorBandCond);

            // 図形表示条件（素になったフォーム側）を更新
            this.DisplayCondFrmElementCond.Copy(calcSurfDefaultCond.DisplayCondFrmElementCond);

            // 図形表示条件を更新
            this.DisplayCondArray.Copy(calcSurfDefaultCond.DisplayCondArray);
        }

        /// <summary>
        /// 指示線の位置初期化
        /// </summary>
        public override void InitDimensionLinePosition()
        {
            base.InitDimensionLinePosition();

            // The label location is moved only once calculation points exist; it is placed
            // BaseLength above the leader end in Z, e.g. end (10, 2) with BaseLength 5 gives (10,
            // 7).
            if (CalcPointBuffer.CalcPointCount != 0)	//!< 計算済み
            {
                //!< 曲線出力
                this.Coord2LabelLocationPoint = new Point2d(Coord2LabelEndPoint.X, Coord2LabelEndPoint.Z + this.BaseLength);
            }
        }

        /// <summary>
        /// 計測データ転写要素のWall(線分)が選択されたか判定
        /// </summary>
        /// <param name="oElementSelector"></param>
        /// <param name="oClickPoint"></param>
        /// <returns></returns>
        public override bool IsLabelSelected(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            // Hit test uses the same geometry, label, line width, font and leader flag as
            // DrawLabel, but takes the style from ContAnaManager rather than from a passed-in
            // display condition.
            return oElementSelector.IsFigureLabelSelected(oClickPoint, this.Coord2LabelLocationPoint, this.Coord2LabelStartPoint, this.Coord2LabelEndPoint,
                this.Label, (float)CheckEnumLineWidth.PenWidthPixel(this.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data), this.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont,
                this.DisplayCondArray.Leader.DisplayFlag);
        }

        /// <summary>
        /// 要素数取得を加算するか
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// アンドゥ対象か
        /// </summary>
        public override bool IsUndo
        {
            get { return true; }
        }

        /// <summary>
        /// アンドゥコマンドの作成
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <returns></returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // Undo command wraps the frame and this element.
            return new CommandSurfDataTransfer(oFrameContAna, this);
        }

        /// <summary>
        /// 計測値データ変換時の追加アンドゥコマンド
        /// </summary>
        /// <param name="oUndoCommand"></param>
        /// <returns></returns>
        public override IList<IUndoCommand> CreateHoldCommand(IUndoCommand oUndoCommand)
        {
            // Only when the translator reports hold commands is its command list for the active
            // document returned; otherwise null means no extra undo commands.
            if (TranslateFormData.IsHoldCommand)
            {
                List<IUndoCommand> undoCommandList;

                undoCommandList = TranslateFormData.GetCommandList(DocumentManager.ActiveDocument);

                return undoCommandList;
            }
            return null;
        }

        /// <summary>
        /// 結果出力要素タイプの取得
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 描画
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {
            // After the base drawing, a cross is drawn at the leader end only when calculation
            // point display is on and buffer index 0 is a point result; scope-mode elements get no
            // cross.
            base.Draw(obj, eLayer, oCalcElementDisplayCond);

            if (this.DisplayCondArray.CalcPoint.DisplayFlag == true)
            {
                IFormPointResult point = CalcPointBuffer[0] as IFormPointResult;

                if (point != null)
                {
                    obj.DrawCalcPoint(eLayer, Coord2LabelEndPoint, E_DotType.Cross, oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
                }
            }
        }

        /// <summary>
        /// ラベル描画関数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oCalcElementDisplayCond"></param>
        /// <param name="oColor"></param>
        public override void DrawLabel(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond, Color oColor)
        {
            // An empty label suppresses the whole label drawing, including the leader.
            if (this.Label.Length != 0)
            {
                obj.DrawFigureLabel(eLayer, this.Coord2LabelStartPoint, this.Coord2LabelEndPoint, this.Coord2LabelLocationPoint, this.Label, oColor,
                    (float)CheckEnumLineWidth.PenWidthPixel(oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data), oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont,
                    this.DisplayCondArray.Leader.DisplayFlag);
            }
        }

        /// <summary>
        /// 移動量がすべて同じならException
        /// </summary>
        /// <param name="oPointArray"></param>
        protected void CheckXDiff(IRPointArray2d oPointArray)
        {
            // A null array or one with exactly one point cannot move in X and is rejected at once.
            if (oPointArray == null || oPointArray.Length() == 1)
            {
                throw new TimsErrorException("E0121900"); // Xの移動量がありません。
            }

            // All X values are fed to MaxMinAverage; if max minus min is judged zero, e.g. X =
            // 3.0, 3.0, 3.0, the error is thrown, while 3.0, 3.5 passes.
            MaxMinAverage xMaxMinAverage = new MaxMinAverage();

            for (int i = 0; i < oPointArray.Length(); i++)
            {
                xMaxMinAverage.SetData(oPointArray[i].X);
            }

            if (JudgeConstant.IsZero(Math.Abs(xMaxMinAverage.Min() - xMaxMinAverage.Max())))
            {
                throw new TimsErrorException("E0121900"); // Xの移動量がありません。
            }
        }

        /// <summary>
        /// TranslateFormDataの作成
        /// </summary>
        protected void MakeTranslateFormData()
        {
            // 再計算の場合
            if (ContAnaManager.IsRecalculation)
            {
                // On recalculation the existing translator is kept, and no dialog is shown.
                return;
            }

            IAnalysisSystem analysisSystem = SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.Surf);

            // The field is set directly; the later TranslateFormData reads return this same
            // object, whose cast to AbstractFormData throws if it is not one.
            moTranslateFormData = analysisSystem.NewFormDataTranslate();

            // 親フォームの追加
            ((AbstractFormData)TranslateFormData).AddParentData(ContAnaManager);
            
            // 測定情報
            SetSurfMeasInfo();

            // 結果データとして登録
            moTranslateFormData.ResultContAnaData = this;

            // Parent data, measurement info and the result link are all set before the dialog, so
            // the dialog works on a fully prepared translator. A null command means the user
            // cancelled, and the exception stops the calculation.
            if (TranslateFormData.IsShowTranslateConditionDialog)   //!< 条件入力ダイアログを表示する
            {
                //条件入力ダイアログを表示
                IUndoCommand command = TranslateFormData.ShowTranslateCondition();

                if (command != null)
                {
                    // 変換データをドキュメントへ登録、演算要素の為登録されない
                    command.Execute();
                }
                else
                {
                    // 演算計測値転送演算条件入力画面でキャンセルするとそのまま演算が継続され計測結果に
                    // 空わくに変換しようとして演算が異常終了するのでこの対応をした。
                    throw new ContAnaProcessException("The Calculation was canceled");
                }
            }
        }

        /// <summary>
        /// 計測情報設定処理
        /// </summary>
        private void SetSurfMeasInfo()
        {
            // If the connected form is not FormDataContAna, PickUpDir, StylusDirection and
            // MeasPose keep their current values.
            FormDataContAna data = ContAnaManager.ConnectData(FormNumber)as FormDataContAna;
            if (data == null)
            {
                return;
            }
            MeasureDataInfo info = data.MeasureData.MeasDataInfo;
            // The pickup direction type is stored as its integer value.
            PickUpDir = (int)info.PickupDirType;
            StylusDirection = info.StylusDirection;
            MeasPose = info.MeasPose;
        }

        /// <summary>
        /// 演算結果データの消去
        /// </summary>
        public override void DataClear()
        {
            // Same effect as TranslateResultClear; StartIndex, EndIndex and leader points are not
            // reset.
            Result = null;
        }

        /// <summary>
        /// 依存性チェック
        /// </summary>
        /// <param name="oProcessList">引数の要素を削除した場合の繋がりの再設定処理に必要</param>
        /// <param name="oRemoveFormInfo">フォーム削除情報</param>
        /// <param name="oRemoveCoordinateInfo">座標系の削除情報</param>
        /// <returns></returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, ContAnaData.RemoveFormInfo oRemoveFormInfo, ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // Adds nothing to the base dependence check.
            bool bRet = base.DependenceCheck(oProcessList,oRemoveFormInfo,oRemoveCoordinateInfo);
            return bRet;
        }


        /// <summary>
        /// ドキュメントのロード
        /// </summary>
        /// <param name="oStreamCont"></param>
        /// <param name="sSavePath"></param>
        public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
            // Base data is loaded first. A null stream means no data entry was read, and Result is
            // then left unchanged.
            base.DocLoad(oStreamCont, sSavePath);

            // ステートメント
            Stream stateM = null;

            try
            {
                stateM = oStreamCont.GetReader(sSavePath + "\\" + MeasDataFileName);
                if (stateM != null)
                {
                    using (BinaryReader reader = new BinaryReader(stateM))
                    {
                        // Once the BinaryReader owns the stream, the local is cleared so that
                        // finally does not dispose it a second time. If the reader constructor
                        // throws, the local is still set and finally disposes the stream.
                        stateM = null;
                        // Read must match the format written by PointArray2d.Write in DocSave.
                        Result = PointArray2d.Read(reader);
                    }
                }
            }
            finally
            {
                if (stateM != null)
                {
                    stateM.Dispose();
                }
            }
        }

        /// <summary>
        /// ドキュメントの保存
        /// </summary>
        /// <param name="oStreamCont"></param>
        /// <param name="sSavePath"></param>
        public override void DocSave(DocStreamController oStreamCont, string sSavePath)
        {
            base.DocSave(oStreamCont, sSavePath);

            // With no result nothing is written, and DocLoad copes with a null stream.
            if (Result != null)
            {
                // Disposing the BinaryWriter at the end of the using block also disposes the
                // writer stream it wraps.
                using (BinaryWriter contDataWriter = new BinaryWriter(oStreamCont.GetWriter(sSavePath + "\\" + MeasDataFileName)))
                {
                    PointArray2d.Write(contDataWriter, Result);
                }
            }
        }

        #region プロパティ

        /// <summary>
        /// 計測値データ変換時の指示線開始点の座標系１（バージョン差換用）
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1LabelStartPoint")]
        public SerializablePoint2d SerializableCoord1LabelStartPoint
        {
            // XML-serialized form of the start point; the setter replaces the instance that
            // Coord1LabelStartPoint reads and copies into.
            get { return moSerializableCoord1LabelStartPoint; }
            set { moSerializableCoord1LabelStartPoint = value; }
        }

        /// <summary>
        /// 計測値データ変換時の指示線開始点の座標系１
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord1LabelStartPoint
        {
            // Each read builds a point from the stored data; the setter copies into the existing
            // instance.
            get { return moSerializableCoord1LabelStartPoint.Point2d(); }
            set { moSerializableCoord1LabelStartPoint.Copy(value); }
        }

        /// <summary>
        /// 計測値データ変換時の指示線開始点の座標系２
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2LabelStartPoint
        {
            // Converted from coordinate system 1 on every read. Setting converts back to system 1
            // with the current BelongFormCoordinateInfo, so the stored value depends on the
            // coordinate info at the time of the set.
            get { return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1LabelStartPoint); }
            set { Coord1LabelStartPoint = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value); }
        }

        /// <summary>
        /// 計測値データ変換時の指示線終了点の座標系１（バージョン差換用）
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1LabelEndPoint")]
        public SerializablePoint2d SerializableCoord1LabelEndPoint
        {
            // XML-serialized form of the end point, paired with SerializableCoord1LabelStartPoint.
            get { return moSerializableCoord1LabelEndPoint; }
            set { moSerializableCoord1LabelEndPoint = value; }
        }

        /// <summary>
        /// 計測値データ変換時の指示線終了点の座標系１
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord1LabelEndPoint
        {
            get { return moSerializableCoord1LabelEndPoint.Point2d(); }
            set { moSerializableCoord1LabelEndPoint.Copy(value); }
        }

        /// <summary>
        /// 計測値データ変換時の指示線終了点の座標系２
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2LabelEndPoint
        {
            // Same system 1 and system 2 round-trip as Coord2LabelStartPoint, applied to the
            // leader end.
            get { return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1LabelEndPoint); }
            set { Coord1LabelEndPoint = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value); }
        }
        #endregion

        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            // Base upgrades run first. A document for which both IsOld checks hold runs both
            // blocks in order, so leader start and end are finally taken from the scope result's
            // draw points.
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);

            // 演算より演算線の描画ができない子フォームが演算線を描画した際に演算線の終点が原点に移動するの現象を修正
            if (oVersionInfo.IsOld(E_DocumentVersion.Tims16T2))
            {
                // 演算線の終点の座標系２を設定する前に指示線の座標位置を再設定する
                IFormScopeAllResult allResult = this.MeasureCalcPointBuffer;
                // The label location is set to the scope result's draw end, and both label text
                // and leader are hidden for these documents.
                this.Coord2LabelLocationPoint = allResult.Coord2DrawEndPoint; // 指示線の座標系２での位置
                this.DisplayCondArray.ElementLabel.DisplayFlag = false; // 演算線の文字情報不可
                this.DisplayCondArray.Leader.DisplayFlag = false; // 指示線生成しない
            }

            // 演算線の描画開始点、描画終了点を参照する機能、指示線を伸ばしたUndo/Redoを可能にしたので
            // 今後演算線の描画開始点、描画終了点が座標系２で求められるように対応する
            if (oVersionInfo.IsOld(E_DocumentVersion.Tims25T2))
            {
                // Leader start and end are rebuilt in coordinate system 2 from the scope result,
                // then stored in system 1 by the setters.
                IFormScopeAllResult allResult = this.MeasureCalcPointBuffer;

                this.Coord2LabelStartPoint = allResult.Coord2DrawStartPoint;
                this.Coord2LabelEndPoint = allResult.Coord2DrawEndPoint;
            }
        }

        #region "演算点取得共通関数"
        /// <summary>
        /// 有効計測値の開始インデックス
        /// </summary>
        [XmlIgnore]
        protected int StartIndex
        {
            // Set by the last GetCalcPoints call. In point mode this is the picked index and not
            // necessarily the smaller one, so StartIndex can exceed EndIndex.
            get { return this.miStartIndex; }
        }
        /// <summary>
        /// 有効計測値の終了インデックス
        /// </summary>
        [XmlIgnore]
        protected int EndIndex
        {
            get { return this.miEndIndex; }
        }

        /// <summary>
        /// 演算点取得
        /// （計測値セットから取得か、点指定から取得か判定する）
        /// </summary>
        /// <param name="oCalcSurfDataCond"></param>
        /// <returns></returns>
        protected IRPointArray2d GetCalcPoints(CalcSurfDataCond oCalcSurfDataCond)
        {
            IFormPointResult formPointResult;
            // The type of buffer index 0 decides the mode: a point result selects the single-point
            // search, and anything else goes to the scope path, which expects an
            // IFormScopeAllResult.
            formPointResult = CalcPointBuffer[0] as IFormPointResult;
            if (formPointResult != null)
            {
                return GetCalcPointsFormPoint(oCalcSurfDataCond);    //!< 点指定の場合
            }
            else
            {
                return GetCalcPointsFormScope(oCalcSurfDataCond);    //!< スコープの場合
            }
        }
        #endregion

        /// <summary>
        /// 点指定を開始座標系２に基づいて検索点を選ぶ
        /// </summary>
        /// <returns>計算点リストのインデックス</returns>
        private IRPointArray2d GetCalcPointsFormPoint(CalcSurfDataCond oCalcSurfDataCond)
        {
            //正の値の事前条件にて0なら例外を出力
            if (JudgeConstant.IsZero(oCalcSurfDataCond.CalcScope))
            {
                // A search distance of zero would match the picked point itself, so it is rejected
                // before searching.
                throw new TimsErrorException("E0130001");   //!< 演算の検索距離が無效です
            }

            IFormPointResult formPointResult = CalcPointBuffer[0] as IFormPointResult;
            // Candidate points come from the coordinate system 2 point list of this element's
            // form.
            IRPointArray2d dataPoint = this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList;	//!< 散布データ

            int searchStartIndex = formPointResult.PointIndex;

            //!< 検索点位置を決定
            int iEndIndex = SearchPoint(dataPoint, searchStartIndex, oCalcSurfDataCond.CalcScope);

            //!< 該当点無し
            if (iEndIndex == -1)
            {
                // -1 means no point at the requested X offset was found on either side.
                throw new TimsErrorException("E0130001");   //!< 演算の検索距離が無效です
            }

            // Leader start and end are set before any reordering, so the leader keeps its
            // direction even when the found point lies before the picked one.
            Coord2LabelStartPoint = dataPoint[searchStartIndex];
            Coord2LabelEndPoint = dataPoint[iEndIndex];

            int iStartIndex;
            int iLastIndex;
            int iWork;
            iStartIndex = searchStartIndex;
            iLastIndex = iEndIndex;

            //!< 順序の整理
            if (iStartIndex > iLastIndex)
            {
                // Swapped so FromToPoint always gets an ascending range, e.g. picked 10 and found
                // 4 give the range 4..10, while the leader still runs from 10 to 4.
                iWork = iStartIndex;
                iStartIndex = iLastIndex;
                iLastIndex = iWork;
            }

            IRPointArray2d cornputPoint;
            // With a nonzero form number and corrected data not requested, the same index range is
            // cut from the list without stylus auto correction.
            if (CalcPointBuffer.FormNumber != 0 && !oCalcSurfDataCond.UseCorrectedData)
            {	//!< 親有り・ダンプ計測値補正
                cornputPoint = PointArray2d.FromToPoint(this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointListNonStylusAutoCorrd, iStartIndex, iLastIndex);
            }
            else
            {	//!< 親無し・ダンプ計測値補正しない
                cornputPoint = PointArray2d.FromToPoint(dataPoint, iStartIndex, iLastIndex);
            }

            // The unswapped indices are stored: the start is the picked point and the end is the
            // found point.
            miStartIndex = searchStartIndex;
            miEndIndex = iEndIndex;
            return cornputPoint;
        }

        /// <summary>
        /// スコープ演算点取得
        /// </summary>
        /// <param name="oCalcSurfDataCond"></param>
        /// <returns></returns>
        private IRPointArray2d GetCalcPointsFormScope(CalcSurfDataCond oCalcSurfDataCond)
        {
            IRPointArray2d cornputPoint;
            // In scope mode buffer index 0 is expected to be the whole-scope result, which also
            // supplies the draw points and indices.
            IFormScopeAllResult formScopeAllResult = CalcPointBuffer[0] as IFormScopeAllResult;
            // The same rule as point mode: a nonzero form number without corrected data uses the
            // raw measured form data, and otherwise the buffer's calculation points are used.
            if (CalcPointBuffer.FormNumber != 0 && !oCalcSurfDataCond.UseCorrectedData)
            {   //!< 親有り・ダンプ計測値補正
                cornputPoint = formScopeAllResult.RawMeasureFormData;
            }
            else
            {   //!< 親無し・ダンプ計測値補正しない
                cornputPoint = CalcPointBuffer.GetCalcPoint();
            }

            Coord2LabelStartPoint = formScopeAllResult.Coord2DrawStartPoint;    //!< 演算線描画開始点
            Coord2LabelEndPoint = formScopeAllResult.Coord2DrawEndPoint;        //!< 演算線描画終了点

            // The indices come straight from the scope result, with no ordering applied here.
            miStartIndex = formScopeAllResult.StartIndex;
            miEndIndex = formScopeAllResult.EndIndex;

            return cornputPoint;
        }

        // ===========================================================
        //
        // 検索点間の距離を調べて曲線上の指定された距離にある検索点を探す
        //
        // ===========================================================
        private int SearchPoint(IRPointArray2d oFormData, int iSearchStartIndex, double dLength)
        {
            //
            // 負の値、正の値で比較方法を変える
            //
            DelegateJudge judgeFunc;
            // The comparison depends on the sign of the length. With a negative length the search
            // stops at the first X offset below it, and with a positive length at the first offset
            // above it; the distance is an X difference only, not a length along the curve.
            if (dLength < 0)
            {
                judgeFunc = JudgeConstant.IsLessThan;
            }
            else
            {
                judgeFunc = JudgeConstant.IsGreaterThan;
            }

            //
            // 次の点
            //
            int iFormDataMax = oFormData.Length();
            int iNextIndex = -1;
            int iSearchIndex;

            // Forward scan: the first later point whose X offset equals or passes dLength, e.g. X
            // = 0,1,2,3,4, start index 1 and dLength 2 give offsets 1 then 2, so index 3 is found.
            for (iSearchIndex = iSearchStartIndex + 1; iSearchIndex < iFormDataMax; iSearchIndex++)
            {
                double distance = oFormData[iSearchIndex].X - oFormData[iSearchStartIndex].X;

                if (JudgeConstant.IsEqual(distance, dLength)) //!< 指定値検索
                {
                    iNextIndex = iSearchIndex;
                    break;
                }

                if (judgeFunc(distance, dLength)) //!< 候補着眼点
                {
                    iNextIndex = iSearchIndex;
                    break;
                }
            }

            //
            // 前の点
            //
            int iBeforeIndex = -1;
            // Backward scan with the same test on earlier points; in the example above index 0 has
            // offset -1, which does not pass 2, so the result is -1.
            for (iSearchIndex = iSearchStartIndex - 1; iSearchIndex >= 0; iSearchIndex--)
            {
                double distance = oFormData[iSearchIndex].X - oFormData[iSearchStartIndex].X;

                if (JudgeConstant.IsEqual(distance, dLength)) //!< 指定値検索
                {
                    iBeforeIndex = iSearchIndex;
                    break;
                }

                if (judgeFunc(distance, dLength)) //!< 候補着眼点
                {
                    iBeforeIndex = iSearchIndex;
                    break;
                }
            }

            //
            // 距離判定
            //
            double iDistanceBefore;
            double iDistanceNext;

            // If only one side found a point, that side wins; if neither did, -1 is returned
            // through the before result.
            if (iNextIndex == -1) //!< それより後ろ無し
            {
                return iBeforeIndex;
            }

            if (iBeforeIndex == -1) //!< それより前無し
            {
                return iNextIndex;
            }

            // The sides are compared by index gap, not by X distance, e.g. start 5, before 2 and
            // next 8 give gaps 3 and 3.
            iDistanceBefore = Math.Abs(iSearchStartIndex - iBeforeIndex);
            iDistanceNext = Math.Abs(iSearchStartIndex - iNextIndex);

            //
            // 等しい、または後方が遠い
            //
            if (iDistanceBefore >= iDistanceNext)
            {
                // Ties go to the later point, so the example returns 8.
                return iNextIndex;
            }

            return iBeforeIndex;
        }

        /// <summary>
        /// プレビュー描画
        /// </summary>
        /// <param name="oResultDrawControl"></param>
        /// <param name="eLayer"></param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            base.Preview(oResultDrawControl, eLayer);

            // The preview cross appears only in point mode, drawn in the active input color at the
            // leader end.
            IFormPointResult formPointResult = CalcPointBuffer[0] as IFormPointResult;
            if (formPointResult != null)
            {
                // 描画強調フラグは、true：強調色を描画、false：通常色を描画
                oResultDrawControl.DrawCalcPoint(eLayer, Coord2LabelEndPoint, E_DotType.Cross, this.ContAnaManager.CalcElementDisplayCond.CalcPointInputColorCond.ActiveColor);
            }
        }

        /// <summary>
        /// 演算対象フォームが処理を行ってもいいフォームかチェックする
        /// </summary>
        /// <param name="iFormNumber"></param>
        /// <param name="sErrorId"></param>
        protected void CheckEnableContDataTrans(int iFormNumber, string sErrorId)
        {
            // The cast throws if the connected form is not AbstractFormData.
            AbstractFormData calcData = (AbstractFormData)(this.ContAnaManager.ConnectData(iFormNumber));

            // 変換フォームが含まれていないかチェック
            if (calcData.IsTranslated() == true)
            {
                // A form that is already translated is rejected with the caller's own error id.
                throw new TimsErrorException(sErrorId);
            }

            // フォームが計測値データ変換由来かチェック
            FormDataContAna formDataContAna = calcData as FormDataContAna;
            // Forms that are not FormDataContAna need no further check.
            if (formDataContAna == null)
            {
                return;
            }

            // 計測値データ変換すると計測値と演算値が入れ替わってしまうため
            // 操作不能とする
            FormDataContAna formDataContAnaParent = formDataContAna.OriginFormData as FormDataContAna;
            // If the origin form does not allow data transfer, a child form gets E0115619 and any
            // other form gets E0115622.
            if (formDataContAnaParent.MeasureData.MeasDataInfo.IsEnableContDataTrans == false)
            {
                if (formDataContAnaParent is IChildFormData)
                {
                    // 子フォーム場合はエラーID:[0115619]出力
                    throw new TimsErrorException("E0115619");
                }

                // それ以外はエラーID:[0115622]出力
                throw new TimsErrorException("E0115622");
            }
        }

        /// <summary>
        /// 演算データの座標系を変更する
        /// (ダンプ計測値以外は常に同一座標系となるので、計算データをそのまま返す)
        /// </summary>
        /// <param name="oCalcData"></param>
        /// <returns></returns>
        protected IRPointArray2d ChangeVertialData(PointArray2d oCalcData)
        {
            // Form number 0 returns the data unchanged.
            if (CalcPointBuffer.FormNumber == 0)
            {
                return oCalcData;
            }
            FormDataContAna formData = ContAnaManager.ConnectData(this.FormNumber) as FormDataContAna;

            //!< ダンプセットの計測値データで横方向の時はZ-Xの表記に切り替る
            if (formData.MeasureData.DisplayDataVertical == false)
            {
                // Data that is not displayed vertically is also returned unchanged.
                return oCalcData;
            }

            // X and Z are swapped in place in the array passed in, which is also the object
            // returned, e.g. (1, 5) becomes (5, 1).
            for (int i = 0; i < oCalcData.Length(); i++)
            {
                oCalcData[i] = new Point2d(oCalcData[i].Z, oCalcData[i].X);
            }

            return oCalcData;
        }

        //! 計測値データ変換に対する規約値 定義
        /// <summary>
        /// 変換フォームの適応可能判定
        /// </summary>
        /// <param name="oSelectFormData"></param>
        internal override void CheckApplyContAna(IFormData oSelectFormData)
        {
            // Always throws, so no element can ever be applied to this transfer element.
            throw new TimsErrorException("E0125403"); // 計測値データ変換要素に適応可能な要素はありません
        }

        /// <summary>
        /// Signature shared by JudgeConstant.IsLessThan and IsGreaterThan, letting SearchPoint
        /// choose its comparison from the sign of the length.
        /// </summary>
        private delegate bool DelegateJudge(double dValue1, double dValue2);
    }
}

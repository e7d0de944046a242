/*
 * Converts a form's profile range into polar coordinate data around a center point. It also
 * creates a new derived form data object from the result. Input, gating and calculation follow the
 * same two stages: a center, given as a point or a recalled point, circle or ellipse, and then a
 * form scope. CalcExecute also keeps the unfiltered scope points in CalcPoint. On a first run,
 * Execute builds a ProcessDataPolar and attaches it to the manager. Runs are wrapped in an undo
 * command, and the document save and load methods write and read CalcPoint and
 * ResultPolarCoordinateInfo in the same order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Resource;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using LambdaSFilterType = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterType;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar
{
    /// <summary>
    /// 円柱座標変換クラス
    /// </summary>
    [Serializable]
    public class CalcTransferPolar : CreatePolarElement
    {
        #region フィールド
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcTransferPolar), "CalcTransferPolar.ico");

        /// <summary>
        /// 変換元座標ファイル名
        /// </summary>
        private const string RectDataFileName = "RectData.dat";

        /// <summary>
        /// 円柱座標ファイル名
        /// </summary>
        private const string ResultPolarCoordInfoFileName = "ResultPolarCoordInfo.xml";

        /// <summary>
        /// 基準点
        /// </summary>
        [NonSerialized]
        private IRPointArray2d moCalcPoint;

        /// <summary>
        /// 生成した座標系
        /// </summary>
        [NonSerialized]
        private FormDataContAna moResultFormDataContAna;
        #endregion

        #region プロパティ
        /// <summary>
        /// 計算基準点
        /// </summary>
        [XmlIgnore]
        public IRPointArray2d CalcPoint
        {
            // Holds the scope points taken before any filtering. The field is excluded from binary
            // and XML serialization, so DocSave and DocLoad carry it through RectData.dat.
            get { return moCalcPoint; }
            set { moCalcPoint = value; }
        }

        /// <summary>
        /// 生成した座標系(派生しているプロセスも含む)
        /// </summary>
        [XmlIgnore]
        public ContAnaFormData.FormDataContAna ResultFormDataContAna
        {
            // Set by Execute on a first run, taken over by reference in Copy and replaced by
            // DocumentLinkUpdateTransferPolar; it is not serialized with the process.
            get { return moResultFormDataContAna; }
            set { moResultFormDataContAna = value; }
        }

        /// <summary>
        /// 角度範囲
        /// </summary>
        protected override bool IsVisibleAngleRangeAuto
        {
            // Hides the automatic angle range choice, in line with Init, which turns the Auto
            // default into None.
            get { return false; }
        }

        /// <summary>
        /// ラベルの名前の取得
        /// </summary>
        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get { return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.PolarData; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Registers point, circle and ellipse as the element kinds IsElementRecall accepts for the
        /// center.
        /// </summary>
        public CalcTransferPolar()
        {
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }

        public override void Init()
        {
            // AngleRangeAuto, the default, means the condition has not been set yet, as on a newly created process. It
            // becomes AngleRangeNone here, and a value already restored is left as it is.
            if (AngleRangeCond.Type == AngleRangeCond.E_AngleRangeType.AngleRangeAuto)
            {
                //新規作成時
                AngleRangeCond.Type = AngleRangeCond.E_AngleRangeType.AngleRangeNone;
            }
        }

        #endregion

        /// <summary>
        /// プロセスの実行判定
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // The process is available only while the selected form number is non-zero.
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// コンテ解析のプロセス種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.TransferPolar; }
        }

        /// <summary>
        /// ツリーに表示するプロセスの名前
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return Res_Selrazo_Tims_ContAna.Res_TransferPolar; }
        }

        /// <summary>
        /// アイコンの取得
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// コンテ解析プロセスの生成
        /// </summary>
        /// <returns>シェイプ生成クラス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcTransferPolar();
        }

        /// <summary>
        /// 作成に利用する子要素の基準点入力の実装判定
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 作成に利用する子要素の取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                //中心点を設定していない場合
                if (CalcPointBuffer.CalcPointCount < 1)
                {
                    // First stage: with no center yet, the center is given as a point on a form, a
                    // typed point or a recalled element.
                    return new InputTypeInfo(
                        E_InputType.ArbitraryPoint,
                        true,
                        false, false,
                        true,
                        true);
                }

                // Second stage: once the center is held, the user selects a profile range on a
                // form.
                return new InputTypeInfo(
                    E_InputType.FormScope,
                    false,
                    true, false,
                    false,
                    false);
            }
        }

        /// <summary>
        /// フォームをまるまる選択されているかを取得する
        /// </summary>
        /// <returns>メニュー表示情報</returns>
        public override bool IsFormAllSelect
        {
            get
            {
                //中心点を設定
                if (CalcPointBuffer.CalcPointCount < 1)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 再入力の可能不可
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算条件の要素リストの表示を前景化させる判定
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                if (CalcPointBuffer.CalcPointCount < 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 原点の表示
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        #region メソッド

        /// <summary>
        ///  基準点リストへ入力オブジェクトを追加する
        /// </summary>
        /// <param name="obj">新規入力オブジェクト</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // With two or more entries already held, Undo runs on the buffer before the new input
            // is added; below that the input is appended as it is.
            if (CalcPointBuffer.CalcPointList.Count >= 2)
            {
                CalcPointBuffer.Undo();
                CalcPointBuffer.AddAllSelectNoCheck(obj);
            }
            else
            {
                CalcPointBuffer.AddAllSelectNoCheck(obj);
            }
        }

        /// <summary>
        /// 要素を呼び出して、基準点リストに登録可能かどうか
        /// </summary>
        /// <param name="obj">要素</param>
        /// <returns>判定結果</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Only the first input, the center, may come from a recalled element, and only if its
            // kind is one of the three registered in the constructor.
            return CalcPointBuffer.Count == 0 && ElementList.Contains(obj.ElementRecallType);
        }
        #endregion

        #region 計算結果に関するプロパティ

        /// <summary>
        /// 項目の結果出力部の表示区画を指定する
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        /// <summary>
        /// 計算条件変更メニューの実装判定
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算データを削除メニュー
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 実行可能かどうかの判定
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Requires the center and a scope, and the scope entry at index 1 must hold at
                // least three points; for example, two points return false.
                if (CalcPointBuffer.Count >= 2)
                {
                    int index = CalcPointBuffer.CalcPointList[1].CalcPointCount();

                    if (index >= 3) { return true; }
                    return false;
                }

                return false;
            }
        }

        /// <summary>
        /// 計算を実行するメソッド
        /// </summary>
        private PointArray2d CalcExecute()
        {
            // 基準点リストを生成する
            try
            {
                // Splits copies of the buffer without touching the live one. With Count 2,
                // firstBuffer keeps only the center at index 0, and structOriginalBuffer drops it
                // and keeps the scope.
                CalcPointBuffer firstBuffer = new CalcPointBuffer(this);
                CalcPointBuffer structOriginalBuffer = new CalcPointBuffer(this);

                firstBuffer.Copy(CalcPointBuffer);
                structOriginalBuffer.Copy(CalcPointBuffer);
                firstBuffer.RemoveRange(1, CalcPointBuffer.Count - 1);
                structOriginalBuffer.RemoveRange(0, 1);

                IRPoint2d originalPoint = firstBuffer.GetCalcPoint()[0];
                IRPointArray2d structOriginal = structOriginalBuffer.GetCalcPoint();
                // Stores the scope points as they are before any filter, in a new PointArray2d
                // built from them; DocSave writes these to RectData.dat.
                CalcPoint = new PointArray2d(structOriginal);

                // The lambda-s filter acts here on the rectangular scope points; the smoothing
                // choice is applied later in Execute, and other types leave the points as they
                // are.
                switch (CreatePolarCond.FilterType)
                {
                    case CreatePolarCond.E_FilterType.LambdaSfilter:
                        // RSpline selects the robust spline with cutoff, bend and robust
                        // coefficients; every other type uses the plain spline with cutoff and
                        // bend coefficient.
                        if (CreatePolarCond.LambdaSFilterCond.TypeCond.Type == LambdaSFilterType.LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)
                        {
                            structOriginal = LSFilter_PointArray.CalcLSFilterRobust(
                                        CreatePolarCond.LambdaSFilterCond.CutOffCond.CutOffValue,
                                        CreatePolarCond.LambdaSFilterCond.RobustSplineCond.BendCoef,
                                        CreatePolarCond.LambdaSFilterCond.RobustSplineCond.RobustCoef,
                                        structOriginal);
                        }
                        else
                        {
                            structOriginal = LSFilter_PointArray.CalcLSFilterSpline(
                                        CreatePolarCond.LambdaSFilterCond.CutOffCond.CutOffValue,
                                        CreatePolarCond.LambdaSFilterCond.RobustSplineCond.BendCoef,
                                        structOriginal);
                        }
                        break;
                }
                // 円柱座標成分を計算する
                PointArray2dMaker MakerNo = CalcARData(originalPoint, structOriginal);

                // Discontinuities come from the scope entry of the live buffer and the origin from
                // the unfiltered center; both are stored in ResultPolarCoordinateInfo.
                ResultPolarCoordinateInfo.DiscontinuityPointData.Copy(CalcPointBuffer.CalcPointList[1].MakeDiscontinuityList());
                ResultPolarCoordinateInfo.OriginPoint.Copy(originalPoint);

                PointArray2d retPointArray = MakerNo.PointsArray();
                return retPointArray;
            }
            catch (TimsCalcException exp)
            {
                // Each known filter error code maps to its own message key, and the original
                // exception is kept as the inner exception; an unmatched code is still wrapped,
                // with no key chosen.
                string resKey = string.Empty;
                if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.StartEndOverData))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0130030;
                }
                else if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.LSFilterError))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0130031;
                }
                else if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error1Dto2D))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0130032;
                }
                else if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error2Dto1D))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0130033;
                }
                throw new TimsErrorException(resKey, exp);
            }
        }

        /// <summary>
        /// 解析を実行するメソッド
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // Errors already wrapped by CalcExecute are rethrown by the first catch as they
                // are, so the second handler deals with the smoothing parameter error.
                IRPointArray2d MakerNo = CalcExecute();

                // フィルタ処理
                switch (CreatePolarCond.FilterType)
                {
                    // Smoothing acts on the converted polar points, unlike the lambda-s filter,
                    // which acts on the input before conversion.
                    case CreatePolarCond.E_FilterType.Smoothing:
                        MakerNo = ContAnaFormData.ProcessFormData.CalcSmoothing.Smoothing(CreatePolarCond.SmoothingPolarCond, MakerNo);
                        break;
                }

                // The points are stored before any derived form data is built, so an exception
                // raised earlier leaves no new form data behind.
                ResultPolarCoordinateInfo.Points = (PointArray2d)MakerNo;

                #region 変換元の平面座標成分の生成

                // On recalculation the ResultFormDataContAna already held is kept; only a first
                // run builds and attaches a new one.
                if (!ContAnaManager.IsRecalculation)
                {
                    //二度目以降は変換元の座標を作る必要はないので再計算ではない場合作成
                    moResultFormDataContAna = new ContAnaFormData.ProcessFormData.ProcessDataPolar(this);

                    //データの生成に成功した場合親の設定を行う
                    ResultFormDataContAna.AddParentData(ContAnaManager);
                }

                #endregion
            }
            catch (TimsErrorException) { throw; }
            catch (TimsCalcException exp)
            {
                string resKey = string.Empty;
                if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_Smoothing.ParameterError))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0130034;
                }
                throw new TimsErrorException(resKey, exp);
            }
        }

        /// <summary>
        /// 説明文
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                //中心点を設定
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return Res_Selrazo_Tims_ContAna.Res_SetCenterPoint;
                }

                return Res_Selrazo_Tims_ContAna.Res_SelectCreateScope;
            }
        }

        /// <summary>
        /// 計算前の事前チェック
        /// </summary>
        protected override void PreCalcOriginal()
        {
            #region 解析の為に図形情報を最新に変更
            // 図形の最新状態を参照用オブシェクトに設定する
            DocumentManager.ActiveDocument.CheckMakeFormDataCond();
            #endregion

            // エラーが出た場合はECソフトとオフライン解析のリンクが外れている。
            if (!ContAnaManager.IsRecalculation && ContAnaManager.DocumentLinkKey != -1)
            {
                // The form data conditions are refreshed in every case. Outside recalculation, a
                // DocumentLinkKey other than -1 then stops the run with this error.
                throw new TimsErrorException("E0000218");
            }

        }

        /// <summary>
        /// 実行後のメッセージ出力の有無
        /// </summary>
        public override bool ExecuteMessageOutput()
        {
            // Always asks for the message after execution.
            return true;
        }

        /// <summary>
        /// コマンドの実行可能かどうか
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                // Reports undo as supported; the command itself comes from CreateUndoCommand.
                return true;
            }
        }

        /// <summary>
        /// このクラス専用のコマンドの作成
        /// </summary>
        /// <param name="oFrameContAna">計算前の情報</param>
        /// <returns>作成した実行コマンド</returns>
        public override IUndoCommand CreateUndoCommand(ContAnaFrame.FrameContAna oFrameContAna)
        {
            // Wraps the frame captured before the run, together with this process, in a
            // CommandTransferPolar.
            return new CommandTransferPolar(oFrameContAna, this);
        }

        /// <summary>
        /// 元に戻す動作を行う場合の付随動作の取得
        /// </summary>
        /// <param name="oUndoCommand">現在の操作コマンド</param>
        /// <returns>付随操作</returns>
        public override System.Collections.Generic.IList<IUndoCommand> CreateHoldCommand(IUndoCommand oUndoCommand)
        {
            // Collects the commands that go along with undo: at most one, taken from a
            // file-creation menu item for the active document. A null command is skipped, leaving
            // the list empty.
            System.Collections.Generic.List<IUndoCommand> commandList = new System.Collections.Generic.List<IUndoCommand>();

            MenuItemCreateFileContAna menuItemCreate = new MenuItemCreateFileContAna(false);
            IUndoCommand command = menuItemCreate.GetCommand(DocumentManager.ActiveDocument);
            if (command != null)
            {
                commandList.Add(command);
            }
            return commandList;
        }

        /// <summary>
        /// 実行終了ログ（情報ログ）ID
        /// </summary>
        public override string InfoLogId => Res_Selrazo_Tims_ContAna.I0127100;

        /// <summary>
        /// 計算ボタンの作成フォームの固定判定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// Formナンバー
        /// </summary>
        public override int FormNumber
        {
            get
            {
                //フォーム範囲が選択された時
                if (CalcPointBuffer.CalcPointList.Count == 2)
                {
                    return CalcPointBuffer.CalcPointList[1].FormNumber;
                }

                return base.FormNumber;
            }
        }

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId => 1607110250;

        /// <summary>
        /// ドキュメント作成時のオプション判定
        /// </summary>
        internal override void CheckContOption(SysCond.OptionManage.CheckDocumentOption oDocumentOption)
        {
            // After the base options, the contour option is added to the document's option list
            // whenever the option manager reports it as not enabled.
            base.CheckContOption(oDocumentOption);

            // 輪郭度チェック
            if (!SysCond.OptionManage.OptionManager.IsContour(SysCond.OptionManage.E_Option_ContAna.Contour))
            {
                oDocumentOption.Add(SysCond.OptionManage.E_Option_ContAna.Contour);
            }
        }

        /// <summary>
        /// 旧処理オブジェクトの取得（シリアライズ用）
        /// </summary>
        /// <param name="oBaseContAnaProcess">旧シェイプ生成クラス</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base members are copied first; the cast below expects the source to be a
            // CalcTransferPolar.
            base.Copy(oBaseContAnaProcess);

            CalcTransferPolar copy = (CalcTransferPolar)oBaseContAnaProcess;

            // CalcPoint is rebuilt as a new PointArray2d from the source's points; when the source
            // has none, this object's own CalcPoint is left as it is.
            if (copy.CalcPoint != null)
            {
                CalcPoint = new PointArray2d(copy.CalcPoint);
            }

            // The derived form data is assigned directly, not rebuilt as CalcPoint is.
            ResultFormDataContAna = copy.ResultFormDataContAna;
        }

        /// <summary>
        /// データの初期化を行う
        /// </summary>
        public override void DataClear()
        {
            // Drops the stored input points and resets the result by copying in a newly
            // constructed PolarCoordinateInfo, so the existing result object itself is kept.
            CalcPoint = null;

            ResultPolarCoordinateInfo.Copy(new PolarCoordinateInfo());
        }

        /// <summary>
        /// ドキュメント削除時の入力参照ミスを防ぐ為の事前依存チェック
        /// </summary>
        public override bool DependenceCheck(System.Collections.Generic.List<BaseContAnaProcess> oProcessList, ContAnaFormData.ContAnaData.RemoveFormInfo oRemoveFormInfo, ContAnaFormData.ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // Adds nothing beyond the base dependency check.
            bool contains = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            return contains;
        }

        /// <summary>
        /// ドキュメント保存時の情報保存メソッド
        /// </summary>
        /// <param name="oStreamCont">出力コントローラ</param>
        /// <param name="sSavePath">保存パス</param>
        public override void DocSave(Brasanor.Selrazo.Tims.Document.File.Zip.DocStreamController oStreamCont, string sSavePath)
        {
            // The base data is saved first; DocLoad reads it back in the same order.
            base.DocSave(oStreamCont, sSavePath);

            if (CalcPoint != null)
            {
                //座標データの保存

                string path = sSavePath + @"\" + RectDataFileName;
                // RectData.dat is written only when CalcPoint is set, so a document saved without
                // it has no such entry to load.
                using (BinaryWriter writer = new BinaryWriter(oStreamCont.GetWriter(path)))
                {
                    PointArray2d.Write(writer, (PointArray2d)CalcPoint);
                }
            }

            // The polar result is always written as XML to ResultPolarCoordInfo.xml under the same
            // save path.
            using (Stream writer = oStreamCont.GetWriter(sSavePath + @"\" + ResultPolarCoordInfoFileName))
            {
                TimsXmlSerializer.SerializeObject(writer, ResultPolarCoordinateInfo);
            }

            // After the XML, the result object saves its own additional data.
            ResultPolarCoordinateInfo.DocSave(oStreamCont, sSavePath);
        }


        /// <summary>
        /// ドキュメント読込時の情報読込メソッド
        /// </summary>
        /// <param name="oStreamCont">入力コントローラ</param>
        /// <param name="sSavePath">保存パス</param>
        public override void DocLoad(Brasanor.Selrazo.Tims.Document.File.Zip.DocStreamController oStreamCont, string sSavePath)
        {
            // The base data loads first, matching the order in DocSave.
            base.DocLoad(oStreamCont, sSavePath);

            Stream stream = null;

            try
            {
                // The reader may be null when no RectData.dat was saved; CalcPoint then keeps its
                // current value.
                stream = oStreamCont.GetReader(sSavePath + @"\" + RectDataFileName);
                if (stream != null)
                {
                    using (BinaryReader read = new BinaryReader(stream))
                    {
                        // Once the BinaryReader owns the stream, disposing the reader closes it,
                        // so the local is cleared to keep the finally block from disposing it a
                        // second time.
                        stream = null;
                        CalcPoint = PointArray2d.Read(read);
                    }
                }
            }
            finally
            {
                // This is reached with a live stream only if wrapping it in the BinaryReader
                // failed.
                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            // The XML is deserialized into a new PolarCoordinateInfo and copied into the existing
            // ResultPolarCoordinateInfo, so references to that object stay valid.
            using (Stream reader = oStreamCont.GetReader(sSavePath + @"\" + ResultPolarCoordInfoFileName))
            {
                PolarCoordinateInfo copyData = (PolarCoordinateInfo)TimsXmlSerializer.DeserializeObject(reader, typeof(PolarCoordinateInfo));
                ResultPolarCoordinateInfo.Copy(copyData);
            }

            // The result object then loads its own additional data, mirroring the last step of
            // DocSave.
            ResultPolarCoordinateInfo.DocLoad(oStreamCont, sSavePath);
        }

        /// <summary>
        /// データからの適用前処理チェック
        /// </summary>
        internal override void CheckApplyContAna(Document.Elements.IFormData oSelectFormData)
        {
            // This process can never be applied from data: the check always throws.
            throw new TimsErrorException("E0125406");
        }

        #region ドキュメント連携関連
        /// <summary>
        /// Message key used when the document link is deleted; it is excluded from XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        internal override string DocumentLinkDeleteMessage
        {
            get { return Res_Selrazo_Tims_ContAna.E0130035; }
        }

        /// <summary>
        /// Restores the derived form data from a backup and points it back at the given process;
        /// the cast expects the backup to be a ProcessDataPolar.
        /// </summary>
        internal void DocumentLinkUpdateTransferPolar(FormDataContAna oBackupFormData, BaseContAnaProcess oBaseContAnaProcess)
        {
            ResultFormDataContAna = oBackupFormData;
            ((ContAnaFormData.ProcessFormData.ProcessDataPolar)ResultFormDataContAna).BaseContAnaProcess = oBaseContAnaProcess;
        }
        #endregion
    }
}

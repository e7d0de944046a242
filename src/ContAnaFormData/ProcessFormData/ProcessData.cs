/*
 * Turns the results of a linked analysis into 2D point data that the document can use as a process
 * form. ProcessData is the abstract process layer: it reports the ePROCESS form type, turns off
 * comment editing and sends UpdateCalcBody straight to Calculation. ProcessDataRond reads a
 * roundness analysis, reached through the first entry of ParentDataList. Calculation first pushes
 * measurement info into MeasureData, then has a subclass build the points. The points are cached
 * in moPoint2d and rebuilt on demand. ProcessDataPolar computes nothing itself: it resolves a
 * CalcTransferPolar process from a ContAnaManager parent by index and hands back that process's
 * points and polar info.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData
{
    /// <summary>
    /// メジャーデータのフォーム
    /// </summary>
    [Serializable]
    public abstract class ProcessData : FormDataContAna, IFormProcessDataCont
    {
        protected ProcessData() : base()
        {
        }


        #region IFormData メンバ


        /// <summary>
        /// フォームタイプを返す
        /// </summary>
        public override E_FormData FormData
        {
            get { return E_FormData.ePROCESS; }
        }

        /// <summary>
        /// FormDataWriterを使った後片付け
        /// </summary>
        public override List<IFormDataWriter> FormDataWriter()
        {
            // Returns null, not an empty list, so a caller that loops over the result must check
            // for null first.
            return null;
        }

        /// <summary>
        /// コメント更新処理が可能か
        /// </summary>
        public override bool IsEnabledCommentEdit
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// データをチェックする
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }

        /// <summary>
        /// データの計算を行う。
        /// </summary>
        /// <param name="tChangeData">形状データ更新時にTrueを指定すると キャッシュのクリアなども行われる</param>
        /// <param name="tReadDocument">ドキュメント読み込み時指定</param>
        protected override bool UpdateCalcBody( bool tChangeData, bool tReadDocument)
        {
            // Both flags are ignored; every recalculation, including one on document read, simply
            // runs the subclass's Calculation.
            return Calculation();
        }

        #endregion IFormData メンバ

        public override void DataClear()
        {

        }

        #region IContAnaProcessData メンバ
        /// <summary>
        /// プロセス条件を表示する
        /// </summary>
        public abstract IUndoCommand ShowProcessCond();

        #endregion IContAnaProcessData メンバ

        #region IFormData メンバ

        public abstract DataDetailListCollection ProcessHeaderDetail();

        #endregion IFormData メンバ
               
        /// <summary>
        /// プロセスの作用対象データ名を返する
        /// </summary>
        public abstract string TargetDataName { get; }

        
    }

    /// <summary>
    /// メジャーデータのフォーム
    /// </summary>
    [Serializable]
    public abstract class ProcessDataRond : ProcessData, IFormDataTranslate
    {
        /// <summary>
        /// Creating a roundness process form resets its MeasureData before any calculation can
        /// write measurement info into it.
        /// </summary>
        protected ProcessDataRond()
            : base()
        {
            MeasureData.Init();
        }
        //計算データ

        protected abstract void SetMeasRondInfo();


        /// <summary>
        /// undo処理のためのメソッド群
        /// </summary>
        /// <returns></returns>
        public override IUndoCommand ShowProcessCond()
        {
            return null;
        }

        #region IFormData メンバ
        public override string DisplayName
        {
            get { return ResManager.GetString("Res_TranslateContAna"); }
        }

        public override Icon GetIcon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// プロセスの作用対象データ名を返す
        /// </summary>
        public override string TargetDataName
        {
            // Reads ParentDataList[0] without checking the count, so this needs at least one
            // parent form.
            get { return ParentDataList[0].DisplayNameForError; }
        }
        #endregion



        #region public プロパティ

        /// <summary>
        /// データをチェックする
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }

        public override bool IsEnabledRemeasure
        {
            get
            {
                return false;
            }
        }

        public override bool IsEnabledReplaceDataFile
        {
            get
            {
                return false;
            }
        }

        public override bool IsEnabledReplaceRsinput
        {
            get
            {
                return false;

            }
        }

        public override bool IsEnabledChangeMeasure
        {

            get
            {
                return false;
            }
        }

        public override bool IsEnabledChangeProcess
        {

            get
            {
                return false;
            }
        }

        public override bool IsEnabledEditNomData
        {
            get
            {
                return false;
            }

        }
        #endregion public プロパティ

        #region IFormDataTranslate メンバ
        /// <summary>
        /// 計算ボタンを押したときと同じタイミングでのみ呼ばれ、計算以外の所でコマンドが扱いたい場合
        /// </summary>
        public bool IsHoldCommand
        {
            get { return true; }
        }

        /// <summary>
        /// Builds at most one command, from a MenuItemCreateFileContAna made with false; when that
        /// item produces no command, the list comes back empty rather than null.
        /// </summary>
        public List<IUndoCommand> GetCommandList(DocumentControl oDocumentControl)
        {
            List<IUndoCommand> oCommand = new List<IUndoCommand>();

            MenuItemCreateFileContAna oItem = new MenuItemCreateFileContAna(false);
            IUndoCommand oCon = oItem.GetCommand(oDocumentControl);
            if (oCon != null)
                oCommand.Add(oCon);

            return oCommand;
        }

        /// <summary>
        /// 変換条件選択ダイアログを使用するか
        /// </summary>
        public bool IsShowTranslateConditionDialog
        {
            get { return false; }
        }

        /// <summary>
        /// 変換条件選択
        /// </summary>
        public IUndoCommand ShowTranslateCondition()
        {
            return null;
        }

        /// <summary>
        /// 輪郭度X式計算のデータをセットする
        /// </summary>
        public void SetTotalProfileData(bool tIsSelectedAllPoint, bool tIsInputFormPoint, Document.Elements.CommonEnum.E_TravelLengthTypeAna eTravelTypeAna,
                           bool tIsInSide, IRPoint2d oStartPoint, IRPoint2d oEndPoint, IRPoint2d oFirstPoint, IRPoint2d oLastPoint,
                           double dCalcScope, bool tUseArc, double dArc)
        {
        }
        
        /// <summary>
        /// プロセスが連結する輪郭度解析情報
        /// </summary>
        [XmlIgnore]
        public IConnectContAnaData ResultContAnaData
        {
            // A roundness process links to no contour-analysis result: the getter is always null
            // and the setter discards its value.
            get { return null; }
            set { }
        }

        /// <summary>
        /// ResultContAnaDataが二つ連結する形態か
        /// </summary>
        public bool IsDualResultContAnaData
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// プロセスが連結する表面粗さ解析情報
        /// </summary>
        [XmlIgnore]
        public IConnectCutSurface3dfData ResultCutSurface3dfData
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// プロセスが連結する真円度解析情報
        /// </summary>
        [XmlIgnore]
        public IConnectRondAnaData ResultRondAnaData 
        { 
            get
            {
                // The link is resolved lazily: on first access the first parent is cast to
                // IConnectRondAnaData and cached through the setter. With no parents the getter
                // returns null and caches nothing, so a later call tries again. A first parent
                // that does not implement the interface makes the cast throw.
                if (moRondAnaData == null)
                {
                    if (ParentDataList.Count > 0)
                        ResultRondAnaData = (IConnectRondAnaData)ParentDataList[0];
                    else
                        return null;
                }
                return moRondAnaData;

            }
            set { moRondAnaData = value; }
        }

        /// <summary>
        /// variable used by transliteration from form roundness analysis
        /// </summary>
        public void SetTranslateSettingFromRondAna(bool tUseAnalysis, double dDiam, bool tContourSpreat)
        {
            // Writes the same three fields as the UseAnalysis, Diam and IsContourSpreat
            // properties; the new values take effect at the next Calculation, because DiamforCalc
            // and MakePoint2d read them then.
            mtUseAnalysis = tUseAnalysis;
            mdDiam = dDiam;
            mtContourSpreat = tContourSpreat;
        }
        /// <summary>
        /// 真円度解析用に複製する
        /// </summary>
        public IFormDataTranslate CloneForRondAna(IFormData oParent)
        {
            // The clone is built through reflection from the runtime type's public parameterless
            // constructor. Both concrete subclasses declare one, and it runs MeasureData.Init. The
            // new object is then filled by CopyForRondAna, not by member-wise copying.
            Type tType = this.GetType();

            System.Reflection.ConstructorInfo oConstructorInfo = tType.GetConstructor(new Type[0]);
            ProcessDataRond oClone = (ProcessDataRond)oConstructorInfo.Invoke(null);


            oClone.CopyForRondAna(this, oParent);
            return oClone;
        }


        #endregion

        #region public プロパティ

        /// <summary>
        /// 翻訳条件を利用するデータのフォームクラス
        /// </summary>
        [XmlIgnore]
        public IFormData ParentForm
        {
            get
            {
                // Same precondition as TargetDataName: this indexes the first parent without a
                // count check, and Calculation reads its DataCondition through this property.
                return ParentDataList[0];
            }
        }
        /// <summary>
        /// 翻訳条件を変更した時
        /// </summary>
        /// <param name="oFormDataContAna"></param>
        protected internal sealed override void DocumentLinkUpdateOriginal(FormDataContAna oFormDataContAna)
        {
            // Only the three conversion settings are taken over from the other form; a form that
            // is not a ProcessDataRond is ignored without error. Cached points are left as they
            // are until something recalculates them.
            ProcessDataRond oDataRoundnessRond = oFormDataContAna as ProcessDataRond;
            if (oDataRoundnessRond == null)
                return;

            UseAnalysis = oDataRoundnessRond.UseAnalysis;
            Diam = oDataRoundnessRond.Diam;
            IsContourSpreat = oDataRoundnessRond.IsContourSpreat;
        }

        /// <summary>
        /// メジャーコメントのデータが保存されている。
        /// その理由は、Processの直接的の親がMesauredataでないためこれを使用して保存するため
        /// </summary>
        public override MeasureComment MeasureComments
        {
            get
            {
                // Comments are delegated to the first parent because the process stores none
                // itself; unlike the other parent lookups, an empty parent list gives null here
                // instead of an exception.
                if (ParentDataList.Count > 0)
                    return ParentDataList[0].MeasureComments;
                else
                    return null;
            }
        }
        /// <summary>
        /// コメントが保存されているフォームデータ
        /// </summary>
        /// <remarks>カスタムコメントももっている</remarks>
        public override AbstractFormData CommentFormData
        {
            get
            {
                return (AbstractFormData)ParentDataList[0];              
            }
        }

        public override bool IsEnabledSave
        {
            get
            {
                return false;
            }
        }
        public override bool IsEnabledProtect
        {
            get
            {
                return false;
            }
        }
        #endregion public プロパティ

        /// <summary>
        /// 計算時エラーのメッセージリストを作る。
        /// 
        /// </summary>
        /// <param name="oErrorMessageList"></param>
        public override void AddErrorMessageList(List<string> oErrorMessageList)
        {
            // Adds two lines for each reported error state: a heading with a name in brackets,
            // then a reason. eNONE and eOVERFLOW add nothing, and so do states the switch does not
            // list.
            switch (DataCondition)
            {
                case E_DataCondition.eNONE:
                    break;
                case E_DataCondition.eDATAERROR:
                    oErrorMessageList.Add(ResManager.GetString("Res_DataError") + "(" + DisplayName + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_CalcError"));

                    break;
                case E_DataCondition.eDATACLEAR:
                    // A cleared measurement is reported under the parent's error name rather than
                    // this form's, because the missing data belongs to the parent.
                    oErrorMessageList.Add(ResManager.GetString("Res_MeasureDataClear") + "(" + ParentDataList[0].DisplayNameForError + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_NoData"));

                    break;
                case E_DataCondition.eOVERFLOW:
                    break;
                case E_DataCondition.eTRANSLATEERR:

                    oErrorMessageList.Add(ResManager.GetString("Res_TranslateError") + "(" + DisplayName + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_CanNotTranslate"));
                    break;
            }
        }


        /// <summary>
        /// データの計算を行う。
        /// </summary>
        public override bool Calculation()
        {
            // When the parent itself is in any error state, nothing is built and false is
            // returned. moPoint2d keeps whatever it held before, which may be null.
            if (ParentForm.DataCondition != E_DataCondition.eNONE)
                return false;
            return MakePoint();

        }

        /// <summary>
        /// 点配列に変換する
        /// </summary>
        private bool MakePoint()
        {
            // The order matters: measurement info is written into MeasureData from the same linked
            // analysis and DiamforCalc radius that MakePoint2d then uses for the coordinates.
            SetMeasRondInfo();
            return  MakePoint2d();
        }
        //計算データ
       
        protected internal abstract bool MakePoint2d();

        /// <summary>
        /// プロセス専用の条件をリストで返す。
        /// </summary>
        /// <remarks>編集に使用しておりドキュメントから読み書きしたデータは使用しない。</remarks>
        public override DataDetailListCollection ProcessHeaderDetail()
        {
            return null;
        }

        /// <summary>
        /// 翻訳したデータか
        /// </summary>
        public override bool IsTranslated()
        {
            return true;
        }


        /// <summary>
        /// プロセスデータのアイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new Icon(new Icon(typeof(ProcessDataSurf), "ProcessForwardingConter.ico"), new Size(16, 16));

        #region Documentファイル読込時の処理

        /// <summary>
        /// ドキュメントファイル保存時に呼ばれる
        /// </summary>
        /// <remarks>翻訳したデータのため特別に行うことはない。</remarks>
        public override void DocSave(DocStreamController oStreamCont, string sSavePath)
        {
        }
        /// <summary>
        /// ドキュメントファイル読込時に呼ばれる
        /// </summary>
        /// <remarks>翻訳したデータのため特別に行うことはない。</remarks>
        public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
        }
        #endregion

        #region Documentプロパティ


        /// <summary>
        /// 翻訳した時点でnewを呼び出してデータを受け取るのに利用する。
        /// 返されるデータはもとのデータのコピーではなく単位、個々の違いがある
        /// </summary>
        [XmlIgnore]
        public sealed override IRPointArray2d PointList
        {
            get
            {
                // The points are built on the first read. If Calculation fails and nothing was
                // cached before, the getter returns null. The field is NonSerialized, so after
                // loading a document the points are always rebuilt here.
                if (moPoint2d == null)
                    Calculation();
                return moPoint2d;
            }
            // The setter discards its value on purpose, so nothing outside the class can replace
            // the computed points; only ConvertToPoint2d and CopyForRondAna write the cache.
            set { }
        }

        #endregion Documentプロパティ

        /// <summary>
        /// 翻訳側で持つ形状データオブジェクトを作成
        /// </summary>
        protected void ConvertToPoint2d(List<double[]> oData)
        {

            // Expects oData[0] to hold X values and oData[1] to hold Y values. The point count
            // comes from the X array, so the Y array must be at least that long or indexing it
            // throws.
            moPoint2d = new PointArray2d(oData[0].Length);


            for (int i = 0; oData.Count > i; i++)
            {
                for (int j = 0; j < oData[0].Length; j++)
                {
                    // Point j pairs X[j] with Y[j], for example X {0,10} and Y {0.2,-0.1} give
                    // (0,0.2) and (10,-0.1). This replaces any earlier cached array.
                    moPoint2d[j] = new Point2d(oData[0][j], oData[1][j]);
                }
            }
        }   

        #region private メンバ
        /// <summary>
        /// 変換した点列
        /// </summary>

        [NonSerialized]
        private Calc2d.Element.PointArray2d moPoint2d;
        /// <summary>
        /// 解析条件を用いるか
        /// </summary>

        [NonSerialized]
        private bool mtUseAnalysis;

        /// <summary>
        /// 指定円径
        /// </summary>
        [NonSerialized]
        private double mdDiam;
        /// <summary>
        /// 輪郭曲線が外側に出ているか
        /// </summary>
        [NonSerialized]
        private bool mtContourSpreat;


        /// <summary>
        /// 真円度解析情報
        /// </summary>
        [NonSerialized]
        private IConnectRondAnaData moRondAnaData;

        /// <summary>
        /// データに変換形状計算用の情報のセットする
        /// </summary>
        public void CopyForRondAna(ProcessDataRond oSrc, IFormData oParent)
        {
            // Fills a freshly built clone. Reading oSrc.PointList may run Calculation on the
            // source when it has no cached points yet, so the clone gets the source's current
            // shape. If that calculation fails, the clone's cache is left null.
            mtUseAnalysis = oSrc.UseAnalysis;
            mdDiam = oSrc.Diam;
            mtContourSpreat = oSrc.IsContourSpreat;
            if (oSrc.PointList != null)
            {
                moPoint2d = new PointArray2d(oSrc.PointList);
            }
            else
                moPoint2d = null;
            
            // After the copy, the clone's only parent is oParent. Later lazy lookups such as
            // ResultRondAnaData, ParentForm and TargetDataName therefore resolve against the new
            // parent, not the source's.
            base.ParentDataList.Clear();
            base.ParentDataList.Add(oParent);

        }
        #endregion private メンバ

        #region プロパティ


        /// <summary>
        /// The backing fields are NonSerialized, but XmlSerializer works through public properties,
        /// so these three settings are written as XML elements while the cached points and the
        /// analysis link are not.
        /// </summary>
        [XmlElement("UseAnalysis")]
        public bool UseAnalysis
        {
            get { return mtUseAnalysis; }
            set { mtUseAnalysis = value; }
        }

        [XmlElement("Diam")]
        public double Diam
        {
            get { return mdDiam; }
            set { mdDiam = value; }
        }
        [XmlElement("IsContourSpreat")]
        public bool IsContourSpreat
        {
            get { return mtContourSpreat; }
            set { mtContourSpreat = value; }
        }

        /// <summary>
        /// With UseAnalysis set, the diameter comes from the linked roundness analysis, and a null
        /// link would then throw. Otherwise the user-entered Diam is used. For example, Diam 20
        /// gives DiamforCalc 20, and callers halve it to a radius of 10.
        /// </summary>
        protected double DiamforCalc
        {
            get
            {
                if (UseAnalysis)
                    return ResultRondAnaData.Diam;
                else
                    return Diam;
            }
        }
        #endregion プロパティ
    }


    /// <summary>
    /// 表面うねり（真円度）
    /// </summary>
    public class ProcessDataFlatnessSurf : ProcessDataRond
    {
        #region コンストラクタ


        public ProcessDataFlatnessSurf()
            : base()
        {
       
        }
        #endregion コンストラクタ

        #region public メソッド

        protected internal override sealed bool MakePoint2d()
        {

            double dCalcRadius = DiamforCalc / 2;
            // The sweep is divided by PointCount - 1, so the first and last samples sit at both
            // ends of MeasAngle. For example, MeasAngle 4 with 5 points gives a step of 1. A
            // PointCount of 1 divides by zero, which with doubles gives an infinite or NaN step
            // rather than an exception.
            double dAngleOfEachData = ResultRondAnaData.MeasAngle / (ResultRondAnaData.PointCount - 1);

            double[] drPoints = new double[ResultRondAnaData.PointCount];
            // Works on a copy of the deviation values sized to PointCount; CopyTo throws if the
            // source holds more values than that.
            ResultRondAnaData.GetDRPoints().CopyTo(drPoints, 0);


            double[] dpXCoords = new double[ResultRondAnaData.PointCount];
            double[] dpYCoords = new double[ResultRondAnaData.PointCount];
            //見かけの移動角度をなくす
            double dBeforeTravelAngle = ResultRondAnaData.BeforeTravelAngle;
            for (int i = 0; i < ResultRondAnaData.PointCount; i++)
            {
                // Unrolls the profile along the circumference: X is the radius times the sample's
                // angle, shifted back by BeforeTravelAngle. With radius 10, step 1 and no travel
                // angle, the samples fall at X = 0, 10, 20, 30, 40.
                dpXCoords[i] = (dCalcRadius) * (dAngleOfEachData * i - dBeforeTravelAngle);
                // Y is the raw deviation without the radius added, so this flattened profile lies
                // around zero.
                dpYCoords[i] = drPoints[i];
            }

            List<double[]> listPoint = new List<double[]>();
            listPoint.Add(dpXCoords);
            listPoint.Add(dpYCoords);

            ConvertToPoint2d(listPoint);

            return true;
        }
        #endregion

        protected override void SetMeasRondInfo()
        {
            // Passes the radius, not the diameter, together with the analysis's range, angle,
            // count and speed. Calculation calls this before MakePoint2d, so MeasureData always
            // matches the points about to be built.
            MeasureData.MeasDataInfo.SetMeasRondInfoRndSurfMeas(ResultRondAnaData.MachineResKey,
                                                                 ResultRondAnaData.MeasureRange, DiamforCalc / 2,
                                                                 ResultRondAnaData.MeasAngle, ResultRondAnaData.PointCount,
                                                                 ResultRondAnaData.MeasureSpeed);
        }

    }

    /// <summary>
    /// 表面うねり（真円度）
    /// </summary>
    public class ProcessDataRoundnessSurf : ProcessDataRond
    {
        #region コンストラクタ


        public ProcessDataRoundnessSurf()
            : base()
        {

        }
        #endregion コンストラクタ

        #region public メソッド

        protected internal override sealed bool MakePoint2d()
        {

            double dCalcRadius = DiamforCalc / 2;
            double dAngleOfEachData = ResultRondAnaData.MeasAngle / (ResultRondAnaData.PointCount - 1);

            double[] drPoints = new double[ResultRondAnaData.PointCount];
            ResultRondAnaData.GetDRPoints().CopyTo(drPoints, 0);


            double[] dpXCoords = new double[ResultRondAnaData.PointCount];
            double[] dpYCoords = new double[ResultRondAnaData.PointCount];
            //見かけの移動角度をなくす
            double dBeforeTravelAngle = ResultRondAnaData.BeforeTravelAngle;
            Angle2d oAngle;
            // The flag picks between two layouts: an unrolled strip with X along the arc and Y as
            // radius plus deviation, or the true circular outline in Cartesian coordinates.
            if (IsContourSpreat)
            {
                for (int i = 0; i < ResultRondAnaData.PointCount; i++)
                {
                    dpXCoords[i] = (dCalcRadius) * (dAngleOfEachData * i - dBeforeTravelAngle);
                    // Unlike the flatness variant, the radius is added here, so a deviation of 0.5
                    // on radius 10 plots at Y = 10.5.
                    dpYCoords[i] = dCalcRadius + drPoints[i];
                }
            }
            else
            {
                for (int i = 0; i < ResultRondAnaData.PointCount; i++)
                {
                    // Each sample's angle is offset by MeasStartAngle and reduced with Normal360,
                    // so the outline starts at the measured start position while the apparent
                    // travel angle is removed.
                    oAngle = new Angle2d(i * dAngleOfEachData + ResultRondAnaData.MeasStartAngle - dBeforeTravelAngle);
                    oAngle.Normal360();
                    // Polar to Cartesian conversion with the deviation added to the radius: radius
                    // 10, deviation 0.5 and angle 0 give (10.5, 0).
                    dpXCoords[i] = (dCalcRadius + drPoints[i]) * Math.Cos(oAngle.Angle);
                    dpYCoords[i] = (dCalcRadius + drPoints[i]) * Math.Sin(oAngle.Angle);
                }
            }
            List<double[]> listPoint = new List<double[]>();
            listPoint.Add(dpXCoords);
            listPoint.Add(dpYCoords);

            ConvertToPoint2d(listPoint);

            return true;
        }
        #endregion

        protected override void SetMeasRondInfo()
        {
            MeasureData.MeasDataInfo.SetMeasRondInfoRndSurfMeas(ResultRondAnaData.MachineResKey,
                                                                 ResultRondAnaData.MeasureRange, DiamforCalc / 2,
                                                                 ResultRondAnaData.MeasAngle, ResultRondAnaData.PointCount,
                                                                 ResultRondAnaData.MeasureSpeed);
        }

    }
    /// <summary>
    /// メジャーデータのフォーム
    /// </summary>
    [Serializable]
    public class ProcessDataPolar : ProcessData
    {
 

        public ProcessDataPolar()
            : base()
        {
            MeasureData.Init();
        }
        /// <summary>
        /// Supplying the process here sets the link directly, so the lazy lookup by ResultIndex is
        /// skipped.
        /// </summary>
        public ProcessDataPolar(BaseContAnaProcess oBaseContAnaProcess)
            : base()
        {
            MeasureData.Init();
            BaseContAnaProcess = oBaseContAnaProcess;
        }

        /// <summary>
        /// 解析結果のインデックス名
        /// </summary>
        private const string ResultIndexFileName = "ContAnaProcessResultIndex.xml";

        /// <summary>
        /// 連結する解析プロセス
        /// </summary>
        private BaseContAnaProcess moBaseContAnaProcess;

        [XmlIgnore]
        public BaseContAnaProcess BaseContAnaProcess
        {
            get
            {
                // The link is resolved lazily from the first parent, which must be a
                // ContAnaManager, using the entry at ResultIndex. With no parents the getter
                // returns null and a later call tries again.
                if (moBaseContAnaProcess == null)
                {
                    if (ParentDataList.Count > 0)
                    {
                        // The entry must be a CalcTransferPolar, and it gets a back-reference to
                        // this form so the process and its result form point at each other.
                        moBaseContAnaProcess = ((ContAnaManager)ParentDataList[0]).ContAnaProcessResultList[ResultIndex];
                        ((CalcTransferPolar)moBaseContAnaProcess).ResultFormDataContAna = this;
                    }
                    else
                        return null;
                }
                return moBaseContAnaProcess;

            }
            set { moBaseContAnaProcess = value; }
        }

        /// <summary>
        /// undo処理のためのメソッド群
        /// </summary>
        /// <returns></returns>
        public override IUndoCommand ShowProcessCond()
        {
            return null;
        }

        public override AbstractFormData OriginFormData
        {
            get
            {
                // Origin, comments, detail info and measurement date all come from the form that
                // the linked manager connects at the process's FormNumber, so they need a
                // resolvable BaseContAnaProcess.
                return ParentFormDataContAna.OriginFormData;
            }
        }
        
        #region IFormData メンバ
        public override string DisplayName
        {
            get { return ResManager.GetString("Res_TransferPolar") + "_" + BaseContAnaProcess.Label; }
        }

        public override Icon GetIcon
        {
            // Builds a new 16x16 Icon from the process's icon on every read instead of caching
            // one.
            get { return new Icon(BaseContAnaProcess.Icon, new Size(16, 16)); }
        }

        #endregion

        #region public プロパティ

        /// <summary>
        /// データをチェックする
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }

        public override bool IsEnabledRemeasure
        {
            get
            {
                return false;
            }
        }

        public override bool IsEnabledReplaceDataFile
        {
            get
            {
                return false;
            }
        }

        public override bool IsEnabledReplaceRsinput
        {
            get
            {
                return false;

            }
        }

        public override bool IsEnabledChangeMeasure
        {

            get
            {
                return false;
            }
        }

        public override bool IsEnabledChangeProcess
        {

            get
            {
                return false;
            }
        }

        public override bool IsEnabledEditNomData
        {
            get
            {
                return false;
            }

        }
        /// <summary>
        /// プロセスデータの親のデータ
        /// </summary>
        private FormDataContAna ParentFormDataContAna
        {
            // Looks up the data form linked to the process through its manager by FormNumber and
            // casts it to FormDataContAna; a null BaseContAnaProcess makes this throw.
            get { return (FormDataContAna)BaseContAnaProcess.ContAnaManager.ConnectData(BaseContAnaProcess.FormNumber); }
        }

        /// <summary>
        /// メジャーコメントのデータが保存されている。
        /// その理由は、Processの直接的の親がMesauredataでないためこれを使用して保存するため
        /// </summary>
        public override MeasureComment MeasureComments
        {
            get
            {
                return ParentFormDataContAna.MeasureComments;
            }
        }
      
        /// <summary>
        /// 解析結果のインデックス
        /// </summary>
        [XmlIgnore]
        public int ResultIndex
        {
            // ResultIndex is only used to find the process when the link is not set yet. Changing
            // it after the link is resolved has no effect until moBaseContAnaProcess is cleared.
            get { return moCheckResultIndex.Data; }
            set
            {
                moCheckResultIndex.Data = value;
            }
        }
        #endregion public プロパティ
        /// <summary>
        /// The index holder is NonSerialized and ResultIndex is XmlIgnore, so the index is kept
        /// only through the separate file written by DocSave and read by DocLoad.
        /// </summary>
        [NonSerialized]
        private CheckInt moCheckResultIndex = new CheckInt(0, 0, 1000, "");
        #region IFormData メンバ


        public override bool IsEnabledSave
        {
            get
            {
                return false;
            }
        }
        public override bool IsEnabledProtect
        {
            get
            {
                return false;
            }
        }
        #endregion IFormData メンバ

        /// <summary>
        /// 計算時エラーのメッセージリストを作る。
        /// 
        /// </summary>
        /// <param name="oErrorMessageList"></param>
        public override void AddErrorMessageList(List<string> oErrorMessageList)
        {
            switch (this.DataCondition)
            {
                case E_DataCondition.eNONE:
                    break;
                case E_DataCondition.eDATAERROR:
                    oErrorMessageList.Add(ResManager.GetString("Res_DataError") + "(" + DisplayName + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_CalcError"));

                    break;
                case E_DataCondition.eDATACLEAR:
                    // Cleared-data and conversion errors name the linked manager rather than this
                    // form, since the source data lives there.
                    oErrorMessageList.Add(ResManager.GetString("Res_MeasureDataClear") + "(" + BaseContAnaProcess.ContAnaManager.DisplayNameForError + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_NoData"));

                    break;
                case E_DataCondition.eOVERFLOW:
                    break;
                case E_DataCondition.eTRANSLATEERR:

                    oErrorMessageList.Add(ResManager.GetString("Res_TranslateError") + "(" + BaseContAnaProcess.ContAnaManager.DisplayNameForError + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_CanNotTranslate"));
                    break;
            }
        }

        #region IFormData メンバ

        public override void ConnectDelete()
        {
            // Deleting this form also removes its process from the manager's result list; when no
            // process can be resolved, nothing happens.
            if (BaseContAnaProcess != null)
                BaseContAnaProcess.ContAnaManager.DeleteData(BaseContAnaProcess);
        }

        #endregion

        #region IFormData メンバ
        /// <summary>
        /// データの計算を行う。
        /// </summary>
        public override bool Calculation()
        {
            // Always reports success without computing anything; the points and polar info are
            // read live from the linked CalcTransferPolar.
            return true;
        }

        #endregion

        #region IFormData メンバ
       
        public override DataDetailListCollection DataDetailInfo()
        {
            return ParentFormDataContAna.DataDetailInfo();
        }


        #endregion

        #region IFormData メンバ

        public override DataDetailListCollection ProcessHeaderDetail()
        {

            return null;
        }

        #endregion
        
        #region IFormData メンバ

        /// <summary>
        /// プロセスの作用対象データ名を返す
        /// </summary>
        public override string TargetDataName
        {
            get { return BaseContAnaProcess.ContAnaManager.DisplayNameForError; }
        }

        #endregion

        #region IFormData メンバ

        public override DateTime MeasDate
        {
            get
            {
                return ParentFormDataContAna.MeasDate;
            }
        }

        #endregion

        #region Documentファイル読込時の処理

        /// <summary>
        /// ドキュメントファイル保存時に呼ばれる
        /// </summary>
        /// <remarks>解析結果のインデックスを保存する。</remarks>
        public override void DocSave(DocStreamController oStreamCont, string sSavePath)
        {
            // The index is recomputed from the process's current position in the manager's list
            // before it is written, so earlier reordering is captured. A process no longer in the
            // list gives IndexOf's -1.
            ResultIndex = BaseContAnaProcess.ContAnaManager.ContAnaProcessResultList.IndexOf(BaseContAnaProcess);
            // Writes the index to ContAnaProcessResultIndex.xml inside the form's save folder,
            // which DocLoad reads from the same relative path.
            using (System.IO.Stream oStream = oStreamCont.GetWriter(sSavePath + @"\" + ResultIndexFileName))
            {
                TimsXmlSerializer.SerializeObject(oStream, ResultIndex);
            }
        }
        /// <summary>
        /// ドキュメントファイル読込時に呼ばれる
        /// </summary>
        /// <remarks>解析結果のインデックスを読み込む。</remarks>
        public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
            using (System.IO.Stream oStream = oStreamCont.GetReader(sSavePath + @"\" + ResultIndexFileName))
            {
                // Loading must happen before the first BaseContAnaProcess access on an unlinked
                // form; otherwise the lazy lookup has already used the index value held before the
                // load.
                ResultIndex = (int)TimsXmlSerializer.DeserializeObject(oStream,typeof(int));
            }
        }

        #endregion
        /// <summary>
        /// 翻訳した時点でnewを呼び出してデータを受け取るのに利用する。
        /// 返されるデータはもとのデータのコピーではなく単位、個々の違いがある
        /// </summary>
        [XmlIgnore]
        public override IRPointArray2d PointList
        {
            get
            {
                // Always returns the process's current CalcPoint, with no local cache, and the
                // setter discards its value.
                return ((CalcTransferPolar)BaseContAnaProcess).CalcPoint;
            }
            set { }
        }

        /// <summary>
        /// 極座標変換の情報
        /// </summary>
        [XmlIgnore]
        public override PolarCoordinateInfo PolarCoordinateInfo
        {
            get
            {
                return ((CalcTransferPolar)BaseContAnaProcess).ResultPolarCoordinateInfo;
            }

        }

        /// <summary>
        /// 極座標系の変換图か
        /// </summary>
        public override bool IsPolarData
        {
            get { return true; }
        }
    }
}

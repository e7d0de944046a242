/*
 * Turns measured point data from ResultRondAnaData into X and Y arrays for four measurement kinds.
 * Each kind passes the arrays to ConvertToPoint2d and reports its measurement settings to
 * MeasureData.MeasDataInfo. Flatness and roundness place points around a circle of diameter
 * DiamforCalc, either unrolled along its circumference or as a closed polar contour, and they add
 * one closing point that repeats the first value. Straightness R and Z place points along the axis
 * from MesStartPos in steps of DataPitch, and they differ only in which axis carries the measured
 * value. ProcessDataSurf is form data that relies on its first parent for analysis. It does not
 * calculate, turns off editing and saving, stubs the translate members, and takes its comments and
 * names from ParentDataList[0].
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond;
using MultiLanguage = Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData
{
    /// <summary>
    /// 平面度処理データのクラスです。
    /// </summary>
    public class ProcessDataFlatness : ProcessDataRond
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProcessDataFlatness()
            : base()
        {
        }

        #region MakePoint2d
        /// <summary>
        /// 2次元座標変換を作成する。
        /// </summary>
        protected internal sealed override bool MakePoint2d()
        {
            // Measured values are copied into a local array of PointCount entries; the output
            // arrays hold one extra slot for the closing point.
            double dDiam = this.DiamforCalc;

            int i;
            double dPointPosX;

            // 点群データをコピーする
            double[] adYList = new double[ResultRondAnaData.PointCount];
            ResultRondAnaData.GetDRPoints().CopyTo(adYList, 0);

            double[] adPosX = new double[ResultRondAnaData.PointCount + 1];
            double[] adValY = new double[ResultRondAnaData.PointCount + 1];

            // 1.点群データs個をｎ等分し、角度に変換する。
            for (i = 0; i < ResultRondAnaData.PointCount; i++)
            {
                // Fraction of a full turn for point i; the cast to double keeps it from becoming 0
                // through integer division.
                dPointPosX = (double)i / ResultRondAnaData.PointCount;
                // X is the arc length along the circumference: with a diameter of 10 and 4 points,
                // point 1 lands at π·10·0.25 ≈ 7.85.
                adPosX[i] = (Math.PI * dDiam) * dPointPosX; // 角度θに変換。2π のθにおいて幅t 分の値になる
                adValY[i] = adYList[i];
            }

            // 2.点群データの間隔 2πR/ｎ を加えて求めました。
            adPosX[i] = (Math.PI * dDiam) * (i / ResultRondAnaData.PointCount); // 角度θに変換。2π のθにおいて幅t 分の値になる
            // When the loop ends, i equals PointCount, so the closing X is π times the diameter.
            // The first value is repeated so that the profile covers a full turn. This step needs
            // at least one point; with zero points, both the division and adYList[0] fail.
            adValY[i] = adYList[0];

            List<double[]> adPointList = new List<double[]>();
            adPointList.Add(adPosX);
            adPointList.Add(adValY);
            // The list holds the X array first and the Y array second.
            ConvertToPoint2d(adPointList);
            // Always reports success; no input is checked here.
            return true;
        }
        #endregion

        #region SetMeasRondInfo
        /// <summary>
        /// 平面度用 情報をセットする処理です。
        /// </summary>
        protected override void SetMeasRondInfo()
        {
            // Circle measurements pass the radius, half of DiamforCalc, and the measuring angle,
            // unlike the straightness kinds, which pass the pitch.
            MeasureData.MeasDataInfo.SetMeasRondInfoRndAna(
                ResultRondAnaData.MachineResKey,
                ResultRondAnaData.MeasureRange,
                DiamforCalc / 2,
                ResultRondAnaData.MeasAngle,
                ResultRondAnaData.PointCount,
                ResultRondAnaData.MeasureSpeed);
        }
        #endregion
    }



    /// <summary>
    /// 真円度処理データのクラスです。
    /// </summary>
    public class ProcessDataRoundness : ProcessDataRond
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProcessDataRoundness()
            : base()
        {
        }

        #region MakePoint2d
        /// <summary>
        /// 2次元座標変換を作成する。
        /// </summary>
        protected internal sealed override bool MakePoint2d()
        {
            double dDiam = this.DiamforCalc;

            int i;
            double dPointPosX;
            double dValue;

            // 点群データをコピーする
            double[] adYList = new double[ResultRondAnaData.PointCount];
            ResultRondAnaData.GetDRPoints().CopyTo(adYList, 0);

            double[] adPointPosX = new double[ResultRondAnaData.PointCount + 1];
            double[] adPointValY = new double[ResultRondAnaData.PointCount + 1];

            // The unrolled view lays the circle out as a line of length πD, while the other view
            // draws it as a closed contour around the origin.
            if (IsContourSpreat)
            {
                // ＜展開する場合＞ //
                // ①点群データs個をｎ等分し、角度に変換する。
                for (i = 0; i < ResultRondAnaData.PointCount; i++)
                {
                    dPointPosX = (double)i / ResultRondAnaData.PointCount;
                    // The plotted value is the radius plus the measured deviation: with a diameter
                    // of 20 and a deviation of 0.01, Y is 10.01.
                    dValue = (dDiam / 2) + adYList[i];
                    adPointPosX[i] = Math.PI * dDiam * dPointPosX; // 角度θに変換。2π のθにおいて幅t 分の値になる
                    adPointValY[i] = dValue;
                }
                // ②点群データの間隔 2πR/ｎ を加えて求めました。
                dValue = (dDiam / 2) + adYList[0];
                // The closing X is exactly π times the diameter, one full circumference, and it
                // pairs with the first point's value.
                adPointPosX[i] = Math.PI * dDiam;  // 角度θに変換。2π のθにおいて幅t 分の値になる
                adPointValY[i] = dValue;
            }
            else
            {
                // ＜従来の場合＞ //
                double dRadian;
                // ①点群データs個をｎ等分し、角度に変換する。
                for (i = 0; i < ResultRondAnaData.PointCount; i++)
                {
                    // 加工形状をX座標に変換
                    dRadian = ((double)i / ResultRondAnaData.PointCount) * 2 * Math.PI;
                    // In the polar view each point sits at angle 2π·i/n with radius r plus
                    // deviation: with 4 points, point 1 is at π/2, so X ≈ 0 and Y is that radius.
                    dValue = (dDiam / 2) + adYList[i];
                    adPointPosX[i] = dValue * Math.Cos(dRadian);
                    adPointValY[i] = dValue * Math.Sin(dRadian);
                }
                // 終点をスタート角と同じにする
                adPointPosX[i] = adPointPosX[0];
                // The end point copies the start point so the drawn contour closes on itself.
                adPointValY[i] = adPointValY[0];
            }

            List<double[]> adPointList = new List<double[]>();
            adPointList.Add(adPointPosX);
            adPointList.Add(adPointValY);
            ConvertToPoint2d(adPointList);
            return true;
        }
        #endregion

        #region SetMeasRondInfo
        /// <summary>
        /// 真円度用 情報をセットする処理です。
        /// </summary>
        protected override void SetMeasRondInfo()
        {
            // Uses the same circle settings as flatness: radius, angle, point count and speed.
            MeasureData.MeasDataInfo.SetMeasRondInfoRndAna(
                ResultRondAnaData.MachineResKey,
                ResultRondAnaData.MeasureRange,
                DiamforCalc / 2,
                ResultRondAnaData.MeasAngle,
                ResultRondAnaData.PointCount,
                ResultRondAnaData.MeasureSpeed);
        }
        #endregion
    }



    /// <summary>
    /// 真直度R成分処理データのクラスです。
    /// </summary>
    public class ProcessDataStraightnessR : ProcessDataRond
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProcessDataStraightnessR()
            : base()
        {
        }

        #region MakePoint2d
        /// <summary>
        /// 2次元座標変換を作成する。
        /// </summary>
        protected internal sealed override bool MakePoint2d()
        {
            int i;
            // Positions along the axis start at MesStartPos and step by DataPitch.
            double dStrPitch = ResultRondAnaData.DataPitch;
            double dMesStartPos = ResultRondAnaData.MesStartPos;

            // 点群データをコピーする
            double[] adYList = new double[ResultRondAnaData.PointCount];
            ResultRondAnaData.GetDRPoints().CopyTo(adYList, 0);

            // There is no closing point here, so the arrays hold exactly PointCount entries.
            double[] adPointPosX = new double[ResultRondAnaData.PointCount];
            double[] adPointValY = new double[ResultRondAnaData.PointCount];

            for (i = 0; i < ResultRondAnaData.PointCount; i++)
            {
                // The axis position is X and the deviation is Y: with a start of 5 and a pitch of
                // 0.5, point 4 sits at X = 7.
                adPointPosX[i] = dMesStartPos + (dStrPitch * i);
                adPointValY[i] = (double)adYList[i];
            }

            List<double[]> adPointList = new List<double[]>();
            adPointList.Add(adPointPosX);
            adPointList.Add(adPointValY);
            ConvertToPoint2d(adPointList);
            return true;
        }
        #endregion

        #region SetMeasRondInfo
        /// <summary>
        /// 真直度R成分用 情報をセットする処理です。
        /// </summary>
        protected override void SetMeasRondInfo()
        {
            // Straightness passes the data pitch instead of a radius and an angle.
            MeasureData.MeasDataInfo.SetMeasRondInfoStrAna(
                ResultRondAnaData.MachineResKey,
                ResultRondAnaData.MeasureRange,
                ResultRondAnaData.DataPitch,
                ResultRondAnaData.PointCount,
                ResultRondAnaData.MeasureSpeed);
        }
        #endregion
    }



    /// <summary>
    /// 真直度Z成分処理データのクラスです。
    /// </summary>
    public class ProcessDataStraightnessZ : ProcessDataRond
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProcessDataStraightnessZ()
            : base()
        {
        }

        #region MakePoint2d
        /// <summary>
        /// 2次元座標変換を作成する。
        /// </summary>
        protected internal sealed override bool MakePoint2d()
        {
            double dStrPitch = ResultRondAnaData.DataPitch;
            double dMesStartPos = ResultRondAnaData.MesStartPos;

            // 点群データをコピーする
            double[] adYList = new double[ResultRondAnaData.PointCount];
            ResultRondAnaData.GetDRPoints().CopyTo(adYList, 0);

            double[] adPointPosX = new double[ResultRondAnaData.PointCount];
            double[] adPointValY = new double[ResultRondAnaData.PointCount];

            for (int i = 0; i < ResultRondAnaData.PointCount; i++)
            {
                // The axes are swapped compared with the R component: the deviation becomes X and
                // the axis position becomes Y.
                adPointPosX[i] = (double)adYList[i];
                adPointValY[i] = dMesStartPos + (dStrPitch * i);
            }

            List<double[]> adPointList = new List<double[]>();
            adPointList.Add(adPointPosX);
            adPointList.Add(adPointValY);

            ConvertToPoint2d(adPointList);
            return true;
        }
        #endregion

        #region SetMeasRondInfo
        /// <summary>
        /// 真直度Z成分用 情報をセットする処理です。
        /// </summary>
        protected override void SetMeasRondInfo()
        {
            MeasureData.MeasDataInfo.SetMeasRondInfoStrAna(
                ResultRondAnaData.MachineResKey,
                ResultRondAnaData.MeasureRange,
                ResultRondAnaData.DataPitch,
                ResultRondAnaData.PointCount,
                ResultRondAnaData.MeasureSpeed);
        }
        #endregion
    }



    /// <summary>
    /// 面プロファイル処理データのクラスです。
    /// </summary>
    [Serializable]
    public class ProcessDataSurf : ProcessData, IFormDataTranslate, IFormData
    {
        /// <summary>
        /// プロパティアイコンの初期化
        /// </summary>
        private static System.Drawing.Icon moIcon
            = new System.Drawing.Icon(new System.Drawing.Icon(typeof(ProcessDataSurf), "SurfContData.ico"), new System.Drawing.Size(16, 16));


        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProcessDataSurf()
            : base()
        {
            this.MeasureData.Init();// 面プロはRSEQの現在値パラメータを設定しないため、初期化を行う
        }

        #region ProcessHeaderDetail
        /// <summary>
        /// 処理名表示
        /// </summary>
        public override DataDetailListCollection ProcessHeaderDetail()
        {
            // One row that pairs the process item's name with its value.
            return new DataDetailListCollection(){
                    {ProcInfoItemName,ProcInfoItemValue}
                };
        }
        #endregion

        #region プロパティウインドウShowProcessCond
        /// <summary>
        /// 処理条件のリストビューを実装した本体を返す
        /// </summary>
        /// <returns>null</returns>
        public override IUndoCommand ShowProcessCond()
        {
            // No condition view exists for this data, so callers get null.
            return null;
        }
        #endregion

        /// <summary>
        /// データタイプを取得する
        /// </summary>
        public override string DisplayName
        {
            get { return MultiLanguage.ResManager.GetString("Res_TranslateContAna"); }
        }

        /// <summary>
        /// データタイプに応じた処理データに付けるアイコンを取得する
        /// </summary>
        public override System.Drawing.Icon GetIcon
        {
            get { return ProcessDataSurf.moIcon; }
        }

        /// <summary>
        /// データの正常性を確認する
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }

        /// <summary>
        /// 計算処理（面プロは自分では計算しない）
        /// </summary>
        public override bool Calculation()
        {
            // Reports success without computing anything; the results come from the parent data.
            return true;
        }

        /// <summary>
        /// 再計測ができるかどうか
        /// </summary>
        public override bool IsEnabledRemeasure
        {
            get
            {
                // Remeasure is off, like every other edit or replace option below.
                return false;
            }
        }

        /// <summary>
        /// 元データ入替えが可能か
        /// </summary>
        public override bool IsEnabledReplaceDataFile
        {
            get { return false; }
        }

        /// <summary>
        /// Ｒ＆Ｓ入力入替えが可能か
        /// </summary>
        public override bool IsEnabledReplaceRsinput
        {
            get { return false; }
        }

        /// <summary>
        /// 測定条件入替えが可能か
        /// </summary>
        public override bool IsEnabledChangeMeasure
        {
            get { return false; }
        }

        /// <summary>
        /// 処理条件入替えが可能か
        /// </summary>
        public override bool IsEnabledChangeProcess
        {
            get { return false; }
        }

        /// <summary>
        /// 公差設定が変更可能か
        /// </summary>
        public override bool IsEnabledEditNomData
        {
            get { return false; }
        }

        /// <summary>
        /// 面プロ処理データの解析ボタンは、オーナーデータを使用する。
        /// </summary>
        public bool IsHoldCommand
        {
            // True tells callers to use the commands from GetCommandList in place of this item's
            // own analysis commands.
            get { return true; }
        }

        /// <summary>
        /// オーナーデータの解析ボタンとなるコマンドリストを作成して返します。
        /// </summary>
        public List<IUndoCommand> GetCommandList(DocumentControl oDocumentControl)
        {
            // The list holds at most one command, the parent's contour-analysis file command; it
            // stays empty when that command is null.
            List<IUndoCommand> oList = new List<IUndoCommand>();

            ContAnaMenu.MenuAnalysis.CreateContAnaManager.MenuItemCreateFileContAna oMenuItemCreateFileContAna
                = new ContAnaMenu.MenuAnalysis.CreateContAnaManager.MenuItemCreateFileContAna(false);
            IUndoCommand oUndoCommand = oMenuItemCreateFileContAna.GetCommand(oDocumentControl);

            if (oUndoCommand != null)
            {
                oList.Add(oUndoCommand);
            }

            return oList;
        }


        #region IFormDataTranslate メンバ

        /// <summary>
        /// FormData(処理)を実行するとき［パラメータ］ボタンにて、処理条件ダイアログを表示ができるか？を調べます。
        /// </summary> 
        /// <returns>trueの場合、dlgProcCondDialogを実行できる。falseの場合、実行できない。</returns>
        public bool IsShowTranslateConditionDialog
        {
            // False means no parameter dialog is offered, which matches ShowTranslateCondition
            // returning null.
            get { return false; }
        }

        /// <summary>
        /// FormDataTranslate(FormData-処理)を実行する場合、パラメータダイアログを表示するメソッドの実装
        /// </summary>
        /// <returns>ダイアログを実行した場合trueが返され、   
        /// ダイアログをキャンセルせずに自オブジェクトへ処理条件をセットしたり、ダイアログに表示させたか等により
        /// 戻り値がtrueの場合、コマンド実行を促す。</returns>
        public IUndoCommand ShowTranslateCondition()
        {
            return null;
        }

        /// <summary>
        /// 全周解析条件
        /// </summary>
        public void SetTotalProfileData(
           bool tIsSelectedAllPoint,
           bool tIsInputFormPoint,
           Document.Elements.CommonEnum.E_TravelLengthTypeAna eTravelTypeAna,
           bool tIsInSide,
           IRPoint2d oStartPoint,
           IRPoint2d oEndPoint,
           IRPoint2d oFirstPoint,
           IRPoint2d oLastPoint,
           double dCalcScope,
           bool tUseArc,
           double dArc
           )
        {
        }

        /// <summary>
        /// 輪郭解析Data
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IConnectContAnaData ResultContAnaData
        {
            // The getter always yields null and the setter discards the value, so this data never
            // holds its own contour result.
            get { return null; }
            set { }
        }


        /// <summary>
        /// Gridビュー表示がデュアルか？
        /// </summary>
        public bool IsDualResultContAnaData
        {
            get { return false; }
        }

        /// <summary>
        /// 断面形状面粗さData
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IConnectCutSurface3dfData ResultCutSurface3dfData
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// 断面形状関係の高品位化Data
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IConnectRondAnaData ResultRondAnaData
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// 解析から呼ばれる関数
        /// </summary>
        public void SetTranslateSettingFromRondAna(
            bool tUseAnalysis,
            double dDiam,
            bool tContourSpreat
            )
        {
        }

        #endregion

        /// <summary>
        /// 面プロから、円プロ解析で、解析対象面の計算を行うときに、使用する。
        /// </summary>
        /// <param name="oParent"></param>
        /// <returns></returns>
        public IFormDataTranslate CloneForRondAna(IFormData oParent)
        {
            // Returns a fresh instance built by the default constructor, so the clone carries none
            // of this instance's state.
            var oProcDataSurf = new ProcessDataSurf();
            return oProcDataSurf;
        }

        [System.Xml.Serialization.XmlIgnore]
        public IFormData ParentForm
        {
            // Requires at least one entry in ParentDataList; the first entry is treated as the
            // parent.
            get { return this.ParentDataList[0]; }
        }

        #region override プロパティ MeasureComments
        public override MeasureComment MeasureComments
        {
            get
            {
                // This member checks for an empty parent list and returns null, unlike ParentForm,
                // CommentFormData and TargetDataName, which index the list directly.
                if (ParentDataList.Count > 0)
                    return ParentDataList[0].MeasureComments;
                else
                    return null;
            }
        }
        #endregion

        #region override プロパティ CommentFormData
        public override AbstractFormData CommentFormData
        {
            get
            {
                // The cast throws if the first parent is not an AbstractFormData.
                return (AbstractFormData)ParentDataList[0];
            }
        }
        #endregion

        /// <summary>
        /// 保存ボタンの有効性を確認するプロパティ
        /// </summary>
        public override bool IsEnabledSave
        {
            get { return false; }
        }

        /// <summary>
        /// データ保護ボタンの有効性を確認するプロパティ
        /// </summary>
        public override bool IsEnabledProtect
        {
            get { return false; }
        }

        /// <summary>
        /// DataConditionをチェックして、処理に必要なデータがそろっているかどうかを調べる
        /// </summary>
        public override void AddErrorMessageList(List<string> oErrorMessageList)
        {
            // Each handled condition adds two messages: a headline with a name in brackets, then a
            // detail message. Any other condition adds nothing.
            switch (DataCondition)
            {
                case Document.Elements.E_DataCondition.Error:
                    oErrorMessageList.Add(MultiLanguage.ResManager.GetString("Res_DataError") + "(" + DisplayName + ")");
                    oErrorMessageList.Add(MultiLanguage.ResManager.GetString("Res_CalcError"));
                    break;
                case Document.Elements.E_DataCondition.Clear:
                    // When the data is cleared, the message names the parent, because the measured
                    // data belongs to it.
                    oErrorMessageList.Add(MultiLanguage.ResManager.GetString("Res_MeasureDataClear") + "(" + ParentDataList[0].DisplayNameForError + ")");
                    oErrorMessageList.Add(MultiLanguage.ResManager.GetString("Res_NoData"));
                    break;
                case Document.Elements.E_DataCondition.ClearOfFormError:
                    oErrorMessageList.Add(MultiLanguage.ResManager.GetString("Res_TranslateError") + "(" + DisplayName + ")");
                    oErrorMessageList.Add(MultiLanguage.ResManager.GetString("Res_CanNotTranslate"));
                    break;
            }
        }

        #region override プロパティ TargetDataName
        public override string TargetDataName
        {
            // Errors are reported under the parent's name, which requires at least one parent.
            get { return ParentDataList[0].DisplayNameForError; }
        }
        #endregion

        /// <summary>
        /// 解析済みか
        /// </summary>
        /// <returns></returns>
        public override bool IsTranslated()
        {
            // Always true, so this data counts as analysed as long as its parent holds the
            // results.
            return true;   // ｵｰﾅｰﾃﾞｰﾀを持つ場合は、ｵｰﾅｰﾃﾞｰﾀを使用する.
        }

        #region オーナーの解析結果を使用する。
        /// <summary>
        /// Only the setter is overridden: reads still go through the base getter, and assigned
        /// values are dropped.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override IRPointArray2d PointList
        {
            set { }
        }
        #endregion

        #region オーナーの解析結果を使用する。
        /// <summary>
        /// ドキュメント保存用 圧縮データ
        /// </summary>
        public override void DocSave(DocStreamController oStreamCont, string sSavePath)
        {
        }

        /// <summary>
        /// ドキュメントロード用 圧縮データ
        /// </summary>
        public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
        }
        #endregion
    }
}

/*
 * Writes a polar-interpolated contour as a CAD shaping-data file, in DXF or IGES form. The user's
 * scope areas are collected in CalcPointBuffer through AddCalcPoint. The work is done in
 * ExecuteAndOutputFile, not in Execute, which is empty. It rejects overlapping areas and a zero
 * end angle under fixed-angle mode, then interpolates the buffered points into a
 * CadFormInterpolationReceiver. Finally MakeCadFile writes the receiver's 2D points in the chosen
 * CAD format. Calculation and writer exceptions are turned into TimsErrorException with
 * application error IDs.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.CadConvert.CadFileWriter.Main;
using Brasanor.Selrazo.CadConvert.Common;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.CadFormData;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.CadFormDataAR
{
    /// <summary>
    /// [機　能] ARIS画面用CAD用成形データファイルを出力　計算条件クラス
    /// - 計測条件
    ///     - 補間情報
    ///         極座標補間
    ///     - 連続情報
    ///         <計測スコープ設定>
    /// - 出力
    ///     - CAD用成形データファイル
    /// </summary>
    [Serializable]
    public class CreateCadFormDataAR : CreateCadFileARElement
    {
        /// <summary>
        /// One icon shared by every instance. It is loaded once from the embedded resource that
        /// sits beside this type, so a missing resource fails the first time the class is used.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CreateCadFormDataAR), "CreateCADFormData.ico");

        /// <summary>
        /// ラベル種別を返す
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType { get { return ElementLabelNameCond.E_Type.FileOutput; } }

        /// <summary>
        /// 処理種別を返す
        /// </summary>
        public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.CadFormData; } }

        /// <summary>
        /// リソースキーを返す
        /// </summary>
        public override string ResKeyContAnaProcessName { get { return "Res_CadData"; } }

        /// <summary>
        /// オブジェクト用アイコンを返す
        /// </summary>
        public override System.Drawing.Icon Icon { get { return moIcon; } }

        public CreateCadFormDataAR()
            : base()
        {
            // Sets a DXF dialog filter and the ExtCad file type on the output file selection each
            // time an instance is built, including instances made by CreateContAnaProcess.
            this.CreateCadFileCondPolar.InitFileFileter(new CadDxfFileFilter(), E_CreateFileType.ExtCad);
        }

        /// <summary>
        /// 単体計算処理クラスを生成して返す
        /// </summary>
        /// <returns>単体計算処理クラス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance built by the constructor, so no buffered areas or edited
            // conditions are carried over from this one.
            return new CreateCadFormDataAR();
        }

        /// <summary>
        /// ファイル出力条件作成パネルを返す
        /// </summary>
        protected override CreateCondPanel CreateCadFileCondPanel
        {
            get 
            {
                // Each get returns a new CreateCondPanel whose control is built only when the
                // lambda runs. The control is bound to the CreateCadFileCondPolar held by this
                // instance at that moment.
                return new CreateCondPanel(() =>
                {
                    CtlCreateCadFileDataPolarCond ctl = new CtlCreateCadFileDataPolarCond();
                    ctl.InitData((this.CreateCadFileCondPolar));
                    return ctl;
                });
            }
        }

        /// <summary>
        /// 計測点入力の情報を返す
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Asks for form-scope (continuous area) input; InputTypeInfo decides what the
                // positional flags mean.
                return new InputTypeInfo(E_InputType.FormScope
                   , false, true, false, false, false, false, false, true);
            }
        }


        /// <summary>
        /// 計測点が連続形状かを返す
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 計測スコープ設定の領域を計測点バッファに加算する
        /// 文字認識、RM、検査マクロなどその他処理の計測機能に用いる
        /// </summary>
        /// <param name="obj">計測(スコープ)設定領域</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Areas are added without any check here; overlaps are only rejected later, when
            // ExecuteAndOutputFile calls IsOverlapFormPointSelect.
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 計測値結果表示領域の出力タイプを返す
        /// </summary>
        public override ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 2D点列データからCADファイルを作成する
        /// </summary>
        /// <param name="oPointArray">2D点列データ</param>
        /// <param name="sFilePath">出力先ファイルフルパス</param>
        private void MakeCadFile(IRPointArray2d oPointArray, string sFilePath)
        {
            // The CAD type is read once, before writing starts. If it is none of the three types
            // below, the points are added but no CreateCadFileType call runs.
            CadFileTypeCond.E_CadFileType eCadFileType = this.CreateCadFileCondPolar.CadFileTypeCond.Type;
            try
            {
                CreateCadFile oCreateCadFile = new CreateCadFile(sFilePath, ResManager.GetEncoding);
                oCreateCadFile.AddPointData(oPointArray);

                if (eCadFileType.Equals(CadFileTypeCond.E_CadFileType.Dxf))
                {
                    oCreateCadFile.CreateCadFileTypeDxf();
                }
                else if (eCadFileType.Equals(CadFileTypeCond.E_CadFileType.Iges_String))
                {
                    oCreateCadFile.CreateCadFileTypeIgesString();
                }
                else if (eCadFileType.Equals(CadFileTypeCond.E_CadFileType.Iges_Bspline))
                {
                    oCreateCadFile.CreateCadFileTypeIgesSpline();
                }
            }
            catch (WriterException.CreateCadFileDxfException DxfException)
            {
                // The writer's error code is mapped to an application error ID, and the writer
                // exception is kept as the inner exception. Other exception types propagate
                // unchanged.
                throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(DxfException.ErrorCode), DxfException);
            }
            catch (WriterException.CreateCadFileIgesException IgesException)
            {
                throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(IgesException.ErrorCode), IgesException);
            }
        }

        /// <summary>
        /// Left empty because all output work is done in ExecuteAndOutputFile, which runs after the
        /// calculation.
        /// </summary>
        protected override void Execute()
        {
        }

        /// <summary>
        /// ファイル出力処理実行　計算実行後、呼び出される
        /// </summary>
        public override void ExecuteAndOutputFile()
        {
            //CAD用成形データCADファイル出力実装
            string sFilePath = this.CreateCadFileCondPolar.FileOutputSelectCond.CadFileDesignation.DirectoryName + this.CreateCadFileCondPolar.FileOutputSelectCond.CadFileDesignation.FileName;
            // The path above joins DirectoryName and FileName with no separator, so DirectoryName
            // must already end with one. The CAD type chosen here decides what the receiver keeps.
            ContAnaCond.SingleItem.CadFileType.CadFileTypeCond.E_CadFileType eCadFileType = this.CreateCadFileCondPolar.CadFileTypeCond.Type;

            // 出力先ファイルの指定が無効（不正なファイルパス）なうちにZ計測値を算出しないように
            // 最初は z方向値のない内部利用用のデータを出力するクラスに入れる 
            CadFormInterpolationReceiver oReceiver = new CadFormInterpolationReceiver(eCadFileType);

            // 計測値エリアのチェック
            if (this.CalcPointBuffer.IsOverlapFormPointSelect())
            {
                //追加エリア間に重なりがありました。
                string sErrorID = "E0120005";
                // Thrown before any interpolation runs, so a failed overlap check writes no file.
                throw new TimsErrorException(sErrorID);
            }

            // 入力チェック 一周処理タイプが「絶対角度固定」かつ終端角度が０の場合はエリアの開始終了点が重なるので
            // エラーとする(計算は終端点まで処理されるため)
            if (InterpolationFileOutputPolarCond.E_PolarType.Afixed == this.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.Type)
            {
                if (JudgeConstant.IsAngleZero(this.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.A))
                {
                    string sErrorID = "E0117901";
                    throw new TimsErrorException(sErrorID);
                }
            }

            // The buffer's combined points must be a PointArray2d; any other type makes this cast
            // throw InvalidCastException.
            PointArray2d oPointArray2d = (PointArray2d)this.CalcPointBuffer.GetCalcPoint();
            E_InterpolationType eInterpolationType = ConvertInterpolationEnumValues(this.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.Type);
            try
            {
                //　点列座標から補間し、結果点列に書き込み
                Interpolation_PointArray.CalcInterpolate(oPointArray2d
                    , this.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.A
                    , this.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.R
                    , eInterpolationType, oReceiver);
            }
            catch (TimsCalcException CalcException)
            {
                // ParameterError maps to E0120001 and CalcError to E0120002. Any other calculation
                // error code is rethrown with "throw;", which keeps its original stack trace.
                if (CalcException.ErrorCode == Interpolation_PointArray2dErrorCode.ParameterError)
                {
                    //極座標補完計算時に引数が不正
                    throw new TimsErrorException("E0120001", CalcException);
                }
                else if (CalcException.ErrorCode == Interpolation_PointArray2dErrorCode.CalcError)
                {
                    //極座標補完計算時に計算異常。
                    throw new TimsErrorException("E0120002", CalcException);
                }
                else
                {
                    throw;
                }
            }
            catch (InterpolationCancelException CancelException)
            {
                // A cancelled interpolation becomes E0120003, so no file is written after a
                // cancel.
                throw new TimsErrorException("E0120003", CancelException);
            }
            catch (TimsErrorException)
            {
                // Application errors pass through unchanged. After the try block succeeds, the
                // receiver's points are converted to a 2D array and written to the path built
                // above.
                throw;
            }
            // ここまでで計算ルーチンの作成したCAD用成形データから目的のCAD用成形データへと変換して保存する。
            // z方向値ありのデータは出力せず、xy二次元形状データを出力する。
            MakeCadFile(oReceiver.ToPointArray(), sFilePath);
        }

        /// <summary>
        /// 説明文のリソースキーを返す
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        public override string InfoLogId
        {
            get { return "I0120000"; }
        }

        /// <summary>
        /// Adds the Contour option to the required-option list only when OptionManager reports that
        /// it is not active.
        /// </summary>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            //[輪郭]オプション起動OFF
            if (!OptionManager.IsContour(E_Option_ContAna.Contour))
            {
                oDocumentOption.Add(E_Option_ContAna.Contour);
            }
        }

         public override int HelpMapId
        {
            get
            {
                //ARIS画面用CAD用成形データファイル出力画面
                return 1607100300;
            }
        }
    }
}

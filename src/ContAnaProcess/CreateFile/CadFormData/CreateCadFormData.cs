/*
 * Defines a file-output process that collects form points through AddCalcPoint into
 * CalcPointBuffer, interpolates them in ExecuteAndOutputFile and writes the result as a CAD file.
 * The constructor sets a DXF file filter on the CreateCadFileCond inherited from
 * CreateCadFileElement, and the condition panel is initialized from that same object.
 * ExecuteAndOutputFile takes the output path, CAD file type and interpolation settings from
 * CreateCadFileCond and rejects overlapping form selections. It then feeds the points through
 * Interpolation_PointArray into a CadFormInterpolationReceiver and passes the receiver's points to
 * MakeCadFile. Errors from the interpolation and from the writer are turned into
 * TimsErrorException with message IDs.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.CadConvert.CadFileWriter.Main;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.CadFormData
{
    /// <summary>
    ///　定形ＣＡＤファイル作成クラス
    /// </summary>
    [Serializable]
    public class CreateCadFormData : CreateCadFileElement
    {
        /// <summary>
        /// この要素が持つアイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CreateCadFormData), "CreateCADFormData.ico");

        /// <summary>
        /// 要素ツリー上のラベル名を格納した列挙型の値を取得する。
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.FileOutput; }
        }
        
        /// <summary>
        /// 種類を取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.CadFormData; }
        }

        /// <summary>
        /// ContAnaが所有するResKey名を取得する。
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CadData"; }
        }
        /// <summary>
        /// プロセスが持つアイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateCadFormData()
            : base()
        {
            // This runs after the base constructor has copied the saved defaults into
            // CreateCadFileCond, so the DXF filter is applied on top of those defaults.
            CreateCadFileCond.InitFileFileter(new CadDxfFileFilter(), E_CreateFileType.ExtCad);
        }

        /// <summary>
        /// コピーを行う
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance built by the constructor, so it starts from the saved
            // defaults and not from this instance's conditions or points.
            return new CreateCadFormData();
        }

        /// <summary>
        /// 計算条件を表示する
        /// </summary>
        protected override CreateCondPanel CreateCadFileCondPanel
        {
            get
            {
                // The form is built only when this lambda runs, and it is initialized from this
                // instance's CreateCadFileCond at that moment.
                return new CreateCondPanel(() =>
                    {
                        CtlCreateFileCadFormDataCond form = new CtlCreateFileCadFormDataCond();
                        form.InitData(this.CreateCadFileCond);
                        return form;
                    });
            }
        }

        /// <summary>
        /// 要素がもつ演算点入力タイプ情報を取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
        }

        /// <summary>
        /// 全選択できるかどうかを返却
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 演算対象フォーム取得
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Each selection is appended, and the base class's IsExecute turns true once the
            // buffer holds one entry. Overlapping selections are rejected only later, in
            // ExecuteAndOutputFile.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 演算結果印刷タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        #region メソッド

        /// <summary>
        /// 演算点からデータを作成してファイル作成で指定された場所にCADファイルを作る（ＤＸＦ形式、ＩＧＥＳ形式）
        /// </summary>
        private void MakeCadFile(IRPointArray2d oPointArray, string sFilePath)
        {
            // The type is read before the writer is created. The writer gets the points first,
            // then one Create method is called for Dxf, Iges_String or Iges_Bspline. Any other
            // type calls none of them.
            CadFileTypeCond.E_CadFileType eCreateFileType = CreateCadFileCond.CadFileTypeCond.Type;

            try
            {
                // The writer takes the target path and the encoding from ResManager.
                CreateCadFile oCreateCad = new CreateCadFile(sFilePath, ResManager.GetEncoding);

                oCreateCad.AddPointData(oPointArray);

                if (eCreateFileType.Equals(CadFileTypeCond.E_CadFileType.Dxf))
                {
                    oCreateCad.CreateCadFileTypeDxf();
                }
                else if (eCreateFileType.Equals(CadFileTypeCond.E_CadFileType.Iges_String))
                {
                    oCreateCad.CreateCadFileTypeIgesString();
                }
                else if (eCreateFileType.Equals(CadFileTypeCond.E_CadFileType.Iges_Bspline))
                {
                    oCreateCad.CreateCadFileTypeIgesSpline();
                }
            }
            catch (Brasanor.Selrazo.CadConvert.CadFileWriter.Main.WriterException.CreateCadFileDxfException ex)
            {
                // Writer exceptions carry their own ErrorCode, which ConvertTimeErrorId maps to a
                // message ID, and the original is kept as the inner exception. Exceptions of other
                // types pass through unchanged.
                throw new TimsErrorException(Brasanor.Selrazo.CadConvert.Common.ConvertTimeErrorId.GetErrorId(ex.ErrorCode), ex);
            }
            catch (Brasanor.Selrazo.CadConvert.CadFileWriter.Main.WriterException.CreateCadFileIgesException ex)
            {
                throw new TimsErrorException(Brasanor.Selrazo.CadConvert.Common.ConvertTimeErrorId.GetErrorId(ex.ErrorCode), ex);
            }
        }

        #region Execute

        /// <summary>
        /// 演算を行う。
        /// </summary>
        protected override void Execute()
        {
            //未使用
        }

        /// <summary>
        /// 演算結果データとファイル作成条件を基に、演算結果ファイルを作成する。
        /// </summary>
        public override void ExecuteAndOutputFile()
        {
            //演算結果をファイルに出力する。
            string sFilePath = CreateCadFileCond.FileOutputSelectCond.CadFileDesignation.DirectoryName
                                + CreateCadFileCond.FileOutputSelectCond.CadFileDesignation.FileName;

            //CADファイルの種類を取得
            CadFileTypeCond.E_CadFileType eFileType = CreateCadFileCond.CadFileTypeCond.Type;
           
            //補完受け取りクラス生成
            CadFormInterpolationReceiver oReceiver = new CadFormInterpolationReceiver(eFileType);

            //フォーム重複チェック
            if (CalcPointBuffer.IsOverlapFormPointSelect())
            {
                // This check runs before any interpolation, so an overlapping form selection stops
                // the process with this message ID and no file is created.
                string logId = "E0117905";
                throw new TimsErrorException(logId);
            }

            // The cast expects the buffer to return a PointArray2d. The interpolation reads this
            // array and fills oReceiver, which was already built with the CAD file type.
            PointArray2d oPointArray = (PointArray2d)CalcPointBuffer.GetCalcPoint();

            InterpolationFileOutputCond cond = CreateCadFileCond.InterpolationFileOutputCond;
            // The stored output type is mapped to the interpolation enum. For example, Xfixed
            // becomes FixedX, and a value with no mapping becomes NoSet.
            E_InterpolationType eInterpolateType = ConvertInterpolationEnumValues(cond.Type);

            try
            {
                //補完演算
                Interpolation_PointArray.CalcInterpolate(oPointArray, cond.X, cond.Z, eInterpolateType, oReceiver);
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException ex)
            {
                // Only ParameterError and CalcError are converted; a TimsCalcException with any
                // other code is passed on, so no file is written.
                if (ex.ErrorCode == Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation.Interpolation_PointArray2dErrorCode.ParameterError)
                {
                    throw new TimsErrorException("E0117901", ex);
                }
                else if (ex.ErrorCode == Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation.Interpolation_PointArray2dErrorCode.CalcError)
                {
                    throw new TimsErrorException("E0117902", ex);
                }
                else
                {
                    throw;
                }
            }
            catch (Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation.InterpolationCancelException ex)
            {
                // A cancelled interpolation is also reported as an error, so MakeCadFile is never
                // reached and no file is written.
                throw new TimsErrorException("E0117903", ex);
            }
            catch (TimsErrorException)
            {
                // This exception is already the application's error type, so it is rethrown as is
                // and not wrapped a second time.
                throw;
            }

            // sFilePath joins DirectoryName and FileName with no separator added, so the directory
            // part must end in one: "out\" + "a.dxf" gives "out\a.dxf". Control reaches this line
            // only when the interpolation finished without an exception.
            MakeCadFile(oReceiver.ToPointArray(), sFilePath);
        }

        #endregion

        #endregion //メソッド

        public override string ExplanationResKey { get { return "Res_CalcPointInput"; } }
        public override string InfoLogId { get { return "I0117900"; } }

        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            // When OptionManager reports that the ContourAna option is not present, ContourAna is
            // added to oDocumentOption.
            if (!OptionManager.IsContour(E_Option_ContAna.ContourAna))
            {
                oDocumentOption.Add(E_Option_ContAna.ContourAna);
            }
        }

        /// <summary>
        /// プロセスに対応するヘルプのマップIDを取得する。
        /// </summary>
        public override int HelpMapId { get { return 1607100300; } }
    }
}

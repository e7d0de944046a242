/*
 * Writes an NC data file from a form's point data. The user's selected ranges are turned into
 * index pairs, each pair's slice of the form points is interpolated, and every interpolated point
 * is streamed to an NCInterpolationReceiver that writes the file lines. The file filter is fixed
 * to the NC extension when the element is created. The condition panel edits the same
 * CreateFileCond that ExecuteAndOutputFile later reads. Execute is empty and all work happens in
 * ExecuteAndOutputFile, where calculation failures become TimsErrorException with message keys.
 */
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormData
{
    /// <summary>
    /// NCデータ作成フォームデータ
    /// </summary>
    [System.Serializable]
    public class CreateFormData : CreateFileElement
    {
        /// <summary>
        /// ラベルタイプ
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.FileOutput; }
        }

        /// <summary>
        /// ProcessTypeの取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.FormData; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_NcData"; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// Loaded once from a manifest resource resolved against this type's namespace and shared
        /// by every instance.
        /// </summary>
        static private Icon moIcon = new Icon(typeof(CreateFormData), "CreateFormData.ico");

        /// <summary>
        /// 
        /// </summary>
        public CreateFormData()
        {
            //拡張子１つ固定
            CreateFileCond.InitFileFileter(new NCFileFilter(), E_CreateFileType.Extnc);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // There is no extra state to copy; the output conditions and file name are copied by
            // CreateFileElement.
            base.Copy(oBaseContAnaProcess);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // A fresh instance runs both constructors, so it starts from the saved defaults with
            // the NC filter set. CommandProcessElement keeps such an instance to restore defaults
            // on Undo.
            return new CreateFormData();
        }

        /// <summary>
        /// ファイル出力条件パネルの作成
        /// </summary>
        /// <returns></returns>
        protected override CreateCondPanel CreateFileCondPanel
        {
            get
            {
                // The panel is built on demand and bound to this element's CreateFileCond, so
                // edits in it change the conditions that ExecuteAndOutputFile reads.
                return () =>
                           {
                               var oCtlPanel = new CtlCreateFileFormDataCond();
                               oCtlPanel.InitData(CreateFileCond);
                               return oCtlPanel;
                           };
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(
                    E_InputType.FormScope,
                    false,
                    true,
                    false,
                    false,
                    false);
            }
        }

        /// <summary>
        /// " 領域全選択ＯＫ
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 　計算データ及び計算対象データの追加
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Points are appended with no overlap check; overlapping selections are rejected only
            // when the file is written.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void Execute()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void ExecuteAndOutputFile()
        {
            // The directory and file name are joined by plain string concatenation, with no
            // separator inserted between them.
            string oFileName
                = CreateFileCond.FileOutputSelectCond.NCFileDesignation.DirectoryName
                  + CreateFileCond.FileOutputSelectCond.NCFileDesignation.FileName;
            // The receiver opens its temporary file here, before the try, so the file is already
            // open even when the overlap check then throws.
            var oNCReceiver = new NCInterpolationReceiver(oFileName);

            try
            {
                //重なった範囲選択時のエラー
                if (this.CalcPointBuffer.IsOverlapFormPointSelect())
                {
                    // Overlaps are refused before any index work, because sorted bounds from
                    // overlapping ranges pair up differently from the ranges the user chose.
                    throw new TimsErrorException("E0117805");
                }

                //内挿タイプの取得
                E_InterpolationType eType = ConvertInterpolationEnumValues(CreateFileCond.InterpolationFileOutputCond.Type);

                //抽出したデータから各範囲のStart Endを作成する
                CreateStartEndPointIndex();

                //Start Endインデックスを不連続にする
                List<int> oIndex = ContAnaManager.ConnectDataDiscontinuityPoint(FormNumber).CreateSectionFromIndex(InputPointsIndex);

                //計算用データの作成
                var oPointList = new PointArray2d(ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber));
                //Start Endからデータを抽出し補正する
                for (int iLp = 0; iLp < oIndex.Count; iLp += 2)
                {
                    // Indices are consumed in pairs, start at iLp and end at iLp + 1, so the
                    // section list needs an even count. Each pair selects one slice of the form
                    // points, and that slice is interpolated on its own.
                    var oTargetPoints = PointArray2d.FromToPoint(oPointList, oIndex[iLp], oIndex[iLp + 1]);
                    //内挿計算
                    try
                    {
                        // The interpolator passes each result point to oNCReceiver, so all ranges
                        // are appended in loop order to one output file.
                        Interpolation_PointArray.CalcInterpolate(oTargetPoints, CreateFileCond.InterpolationFileOutputCond.X, CreateFileCond.InterpolationFileOutputCond.Z, eType, oNCReceiver);
                    }
                    catch (Calc2d.Exception.TimsCalcException ex)
                    {
                        // Only the two known error codes are changed to messages; any other
                        // calculation error is passed on to the outer handler.
                        if (ex.ErrorCode == Interpolation_PointArray2dErrorCode.ParameterError)
                        {
                            //計算エラー
                            throw new TimsErrorException("E0117801", ex);
                        }
                        else if (ex.ErrorCode == Interpolation_PointArray2dErrorCode.CalcError)
                        {
                            //計算エラー
                            throw new TimsErrorException("E0117802", ex);
                        }
                        else
                        {
                            // Rethrown with its original stack intact, so the outer
                            // TimsCalcException handler wraps it.
                            throw;
                        }
                    }
                    catch (Calc2d.Calc.PointArrayData.Interpolation.InterpolationCancelException ex)
                    {
                        // A cancelled interpolation is reported as an error, so the loop stops and
                        // EndProcedure is not reached.
                        throw new TimsErrorException("E0117803", ex);
                    }
                }

                // Reached only when every range has been interpolated without an exception. It
                // closes the writer and then runs the temporary file's Copy step.
                oNCReceiver.EndProcedure();
            }
            catch (TimsErrorException)
            {
                // Errors already converted above pass through unchanged instead of being wrapped
                // again.
                throw;
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                string sResKey = string.Empty;
                throw new TimsErrorException(sResKey, ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0117800"; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607100200; }
        }
    }
}

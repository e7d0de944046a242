/*
 * Provides a file-output analysis process that interpolates the selected form points and writes
 * them as a fixed-width text table, plus the receiver that builds that file. ExecuteAndOutputFile
 * creates a FormPrintInterpolationReceiver and splits the form's points into continuous sections.
 * It passes each section to Interpolation_PointArray.CalcInterpolate, which hands every
 * interpolated point to the receiver's AddData. Rows go to a temporary point file first.
 * EndProcedure must run after all sections: it writes the header blocks to a second temporary
 * file, appends the stored rows, deletes the point file and copies the result out. Interpolation
 * errors are mapped to message codes and rethrown as TimsErrorException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Text;

using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.PrnData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.Drawing;

using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Element;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormPrint
{
  /// <summary>
  /// CreateFormPrintクラス
  /// </summary>
  /// <remarks>作成日 2006/07/19</remarks>
  /// <history></history>
  [Serializable()]
  public class CreateFormPrint : CreateFileElement
  {
    #region Fields
    /// <summary>
    /// The icon is loaded once from the embedded resource "CreateFormPrint.ico" in this type's
    /// assembly and is shared by every instance through the Icon property.
    /// </summary>
    private static System.Drawing.Icon moIcon = new Icon(typeof(CreateFormPrint), "CreateFormPrint.ico");
    #endregion

    #region Properties
    /// <summary>
    /// ラベルタイプです
    /// </summary>
    /// <remarks>
    /// 作成日 2007/03/02
    /// </remarks>
    public override ElementLabelNameCond.E_Type LabelType
    {
      get
      {
        return ElementLabelNameCond.E_Type.FileOutput;
      }
    }

    /// <summary>
    /// 解析プロセスの種類を返します
    /// </summary>
    /// <returns>解析プロセスの種類</returns>
    /// <exception cref=""></exception>
    /// <remarks>作成日: 2006/03/06</remarks>
    /// <history></history>
    public override E_ContAnaProcessType ProcessType
    {
      get { return E_ContAnaProcessType.FormPrint; }
    }

    public override string ResKeyContAnaProcessName
    {
      get
      {
        return "Res_DataPrint";
      }
    }

    public override System.Drawing.Icon Icon
    {
      get { return CreateFormPrint.moIcon; }
    }
    #endregion

    public CreateFormPrint() : base()
    {
      // Sets the file condition up with a PrnFilter and the ExtPrn type before any condition panel
      // or output uses it.
      CreateFileCond.InitFileFileter(new PrnFilter(), E_CreateFileType.ExtPrn);
    }

    /// <summary>
    /// 作り直します(作成したデータは破棄されます)
    /// </summary>
    /// <remarks>作成日: 2006/03/09</remarks>
    /// <history></history>
    public override BaseContAnaProcess CreateContAnaProcess()
    {
      // Returns a fresh instance whose constructor repeats the filter setup; nothing from this
      // instance's condition or point buffer is carried over.
      return new CreateFormPrint();
    }

    #region Cond
    /// <summary>
    /// 解析条件の CtlCreateForm を返します
    /// </summary>
    /// <value></value>
    /// <exception cref=""></exception>
    /// <history></history>
    protected override CreateCondPanel CreateFileCondPanel
    {
      get
      {
        // Each read of this property builds a new CreateCondPanel. The control is created and
        // filled from the current CreateFileCond only when the delegate runs, not when the
        // property is read.
        return (new CreateCondPanel
                (delegate
                 {
                   CtlCreateFileFormPrintCond oCtlCreateForm = new CtlCreateFileFormPrintCond();

                   oCtlCreateForm.InitData(CreateFileCond);
                   
                   return oCtlCreateForm;
                 }
                 ) );
      }
    }
    #endregion

    #region ImmediateUpdateExecute
    /// <summary>
    ///  各入力処理の情報を取得する
    /// </summary>
    /// <value>もどり値は無し</value>
    /// <exception cref="">例外なし</exception>
    /// <remarks>Create 2008/11/19</remarks>
    public override InputTypeInfo InputTypeInfo
    {
      // A new InputTypeInfo with the FormScope input type is built on every read.
      get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
    }

    /// <summary>
    /// 全選択ﾌﾗｸﾞを取得する
    /// </summary>
    /// <value>全選択ﾌﾗｸﾞ</value>
    /// <exception cref="">例外なし</exception>
    /// <remarks>Create 2008/04/09</remarks>
    public override bool IsFormAllSelect
    {
      get { return true; }
    }

    //2010/07/28
    public override void AddCalcPoint(CalcPointInputTypeResult obj)
    {
      // Selections collect in CalcPointBuffer; ExecuteAndOutputFile later checks this buffer for
      // overlapping form point selections before interpolating.
      CalcPointBuffer.Add(obj);
    }

    /// <summary>
    /// 出力タイプを取得
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks>Create 2008/11/07</remarks>
    public override E_CalcResultAreaOutputType ResultOutputType
    {
      get { return E_CalcResultAreaOutputType.RectPolar; }
    }

    /// <summary>
    /// 解析の実行
    /// </summary>
    /// <remarks>作成日: 2006/03/08</remarks>
    /// <history></history>
    protected override void Execute()
    {

    }
    #endregion

    #region FileOutput処理案 ケースの構成準備'2008/12/17
    /// <summary>
    /// ファイル作成処理の実行(ファイル作成画面から)
    /// </summary>
    /// <remarks>2009/05/27 ADD REJECT予約線まで</remarks>
    /// <history></history>
    public override void ExecuteAndOutputFile()
    {

      //Add 2010/10/25 Calc.PointArrayData.Interpolationのenumに依存しないように
      E_InterpolationType eInterpolationType = ConvertInterpolationEnumValues(CreateFileCond.InterpolationFileOutputCond.Type);

        // The directory and file names are joined with no separator added, so DirectoryName must
        // already end with its separator. The receiver is created here, outside the try, and its
        // constructor already opens the temporary point file.
        string sFileName = CreateFileCond.FileOutputSelectCond.PrnFileDesignation.DirectoryName + CreateFileCond.FileOutputSelectCond.PrnFileDesignation.FileName;
        //Add 2010/11/08 ＰＲＮファイルの2重ヘッダ問題の対策

        FormPrintInterpolationReceiver oFormPrintInterpolationReceiver = new FormPrintInterpolationReceiver(sFileName, CreateFileCond.InterpolationFileOutputCond);

        try
        {
          //2010/10/29重複選択チェック
          if (CalcPointBuffer.IsOverlapFormPointSelect())
          {
            // A selection with overlapping form points is rejected before any interpolation runs
            // or any row is written.
            string sErrCode = "E0117705";
            throw new TimsErrorException(sErrCode);
          }//end if

          //2010/09/16
          this.CreateStartEndPointIndex();

          // sectionList holds index pairs: element i is the start and element i+1 the end of one
          // continuous section, which is why the loop steps by 2. For example, [0, 10, 15, 30]
          // gives the sections 0–10 and 15–30.
          List<int> sectionList = ContAnaManager.ConnectDataDiscontinuityPoint(this.FormNumber).CreateSectionFromIndex(this.InputPointsIndex);
          // Every point of the form in the current coordinate mode; each section is cut out of
          // this array by index.
          PointArray2d allpoint = new PointArray2d(ContAnaManager.FormDataManager.FormPointList(this.CoordinateMode, this.FormNumber));
          for (int i = 0; i < sectionList.Count; i += 2)
          {
           // Takes the points from the section's start index to its end index as the input for one
           // interpolation run.
           IRPointArray2d subarray = PointArray2d.FromToPoint(allpoint, sectionList[i], sectionList[i + 1]);

           try
           {
             // The X and Z pitches come from the condition. All sections share one receiver, so
             // row numbers continue across sections instead of restarting at 1.
             Interpolation_PointArray.CalcInterpolate(subarray
                                                     , CreateFileCond.InterpolationFileOutputCond.X
                                                     , CreateFileCond.InterpolationFileOutputCond.Z
                                                     , eInterpolationType
                                                     , oFormPrintInterpolationReceiver);
            
           }
           catch (TimsCalcException exc)
           {
             // Only parameter and calculation errors are mapped to messages; any other calc error
             // code is passed on to the outer handler.
             if (exc.ErrorCode == Interpolation_PointArray2dErrorCode.ParameterError)
            {
              // A parameter error from the interpolation becomes message E0117701.
              throw new TimsErrorException("E0117701", exc);  //パラメータ異常
            }
            else if (exc.ErrorCode == Interpolation_PointArray2dErrorCode.CalcError)
            {
              // A calculation failure becomes message E0117702.
              throw new TimsErrorException("E0117702", exc);  //計算に失敗
            }
            else
            {
              throw;
            }
          }
          catch (InterpolationCancelException exc)
          {
            // A cancel raised during interpolation becomes message E0117703. Any exception thrown
            // in the loop skips EndProcedure, so the header is never written and the final file is
            // not copied.
            throw new TimsErrorException("E0117703", exc);    //打ち切りに失敗
          }
         }

          //設定に従ってエンドイベント
          oFormPrintInterpolationReceiver.EndProcedure(this);         
         
        }
        catch (TimsErrorException)
        {
          // Errors already mapped to a message code pass through unchanged.
          throw;
        }
        catch (TimsCalcException exc)
        {
          string sErrCode = string.Empty;
          // A calculation error that escapes the per-section mapping is wrapped in a
          // TimsErrorException with an empty error code.
          throw new TimsErrorException(sErrCode, exc);
        }
    }
    #endregion

    #region Resources
    public override string ExplanationResKey
    {
      get { return "Res_CalcPointInput"; }
    }

    public override string InfoLogId
    {
      get { return "I0117700"; }
    }
    #endregion

    #region Help
    public override int HelpMapId
    {
      get { return 1607100100; }
    }
    #endregion
  }

  #region subclass InterpolationReceiver
  ///<summary>
  /// 補間ファイル出力用レシーバ
  ///</summary>
  public class FormPrintInterpolationReceiver : IInterpolationReceiver
  {
    /// <summary>
    /// Counts the rows written. It gives the 1-based row number in AddData and the total shown in
    /// the interpolation header.
    /// </summary>
    private int iCounter = 0;
    /// <summary>
    /// Temporary file for the complete output; its Copy call at the end of EndProcedure publishes
    /// the file.
    /// </summary>
    private WriteTemporaryFile moTempFile;
    /// <summary>
    /// A second temporary file, created from moTempFile's temporary name, that holds only the data
    /// rows until EndProcedure merges them in after the header.
    /// </summary>
    private WriteTemporaryFile moTempFileForPointData;
    /// <summary>
    /// First writes rows to the point file. EndProcedure closes it and reopens it on moTempFile to
    /// write the finished file.
    /// </summary>
    private StreamWriter moWriter;
    private CreateFileMakeHeader moCreateFileMakeHeader = new CreateFileMakeHeader();
    private InterpolationFileOutputCond moInterpolationCond;

    ///<summary>
    /// コンストラクタ
    ///</summary>
    public FormPrintInterpolationReceiver(string sFileName, InterpolationFileOutputCond oInterpolationCond)
    {
      moTempFile = new WriteTemporaryFile(sFileName);
      moTempFileForPointData = new WriteTemporaryFile(moTempFile.TemporaryFileName);
      // The point file is opened as soon as the receiver exists, so AddData can write rows right
      // away.
      moWriter = FileOpen.OpenWriteText(moTempFileForPointData.TemporaryFileName, false, false);
      moInterpolationCond = oInterpolationCond;
    }

    /// <summary>
    /// 補間の１点分の計算結果を受け取る
    /// </summary>
    /// <param name="dX">補間された点のＸ座標値(m)</param>
    /// <param name="dZ">補間された点のＺ座標値(m)</param>
    /// <param name="dA">補間された点のＡ座標値(rad)</param>
    /// <param name="dR">補間された点のＲ座標値(rad)</param>
    /// <param name="dDiff">補間された点の差</param>
    /// <returns>処理中に例外が発生した場合にはFalseを返す</returns>
    public bool AddData(double dX, double dZ, double dA, double dR, double dDiff)
    {
      string sTemp = string.Empty;

      // The angle is wrapped in ValueA so that its system display string is used for the A column.
      ValueA moPlacementAngle = new ValueA();
      moPlacementAngle.Actual = dA;

      //Modified by 2010/12/28 for PRN Error Patch
      int iNumber = iCounter + 1;
      // X, Z, R and the difference each go through UMtoMMorInch, are rounded to 7 digits and get
      // their decimal separator normalized.
      string sX = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dX), 7));
      string sZ = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dZ), 7));
      string sA = DecimalSeparator.ToDefaultDecSeparator(moPlacementAngle.ActualToSystemString);
      string sR = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dR), 7));

      // The degree, minute and second marks are removed from the angle so the column holds only
      // numbers and dots. For example, 12°30'15" becomes 12.30.15.
      sA = sA.Replace(UnitStringDefine.Degree83, ".");    // "°"  を置換
      sA = sA.Replace("'", ".");
      sA = sA.Replace("\"", "");

      string sDiff = string.Empty;
      // Double.MaxValue in dDiff means there is no difference value, and the column is left blank.
      if (dDiff != System.Double.MaxValue)
      {
        sDiff = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dDiff), 7));
      }
      else
        sDiff = "";

      // Right-aligned columns: 6 characters for the row number and 13 for each value. MakeHeader
      // centres the titles in the same widths so they line up.
      sTemp = string.Format("{0,6}{1,13}{2,13}{3,13}{4,13}{5,13}"  //LC->RT
                             , iNumber
                             , sX
                             , sZ
                             , sA
                             , sR
                             , sDiff);

      //出力ストリームに書き込み
      moWriter.WriteLine(sTemp);

      iCounter++;

      //Add 2010/11/11 点数制限
      if (iCounter > 450000) //点数制限 450K
      {
        return false;
      }

      return (true);

    }

    ///<summary>
    /// 受信の終了を伝える
    ///</summary>
    public void EndProcedure(BaseContAnaProcess oBaseContAnaProcess)
    {
      string sHeader = string.Empty;
      // Closing flushes the rows so they can be read back below.
      moWriter.Close();

      // The final temporary file is written in order: measurement info, interpolation info, column
      // titles, then the rows.
      moWriter = FileOpen.OpenWriteText(moTempFile.TemporaryFileName, false, false);
      //測定データ情報文字列を生成し、情報一時ファイル(上書き)に吐き出す
      sHeader = moCreateFileMakeHeader.MakeMeasureDataInfo("Res_MeasureDataOutput", oBaseContAnaProcess);
      moWriter.Write(sHeader);
      moWriter.Write(Environment.NewLine);
      moWriter.Write(Environment.NewLine);


      //2010/10/25 補間方法を記載
      sHeader = MakeInterpolationInfo(iCounter, moInterpolationCond.Type);
      moWriter.Write(sHeader);
      moWriter.Write(Environment.NewLine);
      moWriter.Write(Environment.NewLine);

      sHeader = this.MakeHeader();
      moWriter.WriteLine(sHeader);


      // The do-while writes each line before testing it for null, so the end-of-file null is
      // written as one empty line and the file ends with a blank line.
      using (StreamReader sw1 = FileOpen.OpenReadText(moTempFileForPointData.TemporaryFileName))
      {
        do
        {
          sHeader = sw1.ReadLine();
          moWriter.WriteLine(sHeader);

        }
        while (sHeader != null);
      }

      //一時ポイントファイルは削除する
      System.IO.File.Delete(moTempFileForPointData.TemporaryFileName);

      moWriter.Close();               //一時ファイルをクローズ
      // Copy is called after the writer is closed, so it works on the finished file.
      moTempFile.Copy();              //すべてのデータが揃ったファイルをコピー
    }
    #region Header情報の生成

    /// <summary>
    /// ヘッダ情報を作る
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// Modify 2009/03/15
    /// 記号の変更中
    /// >　編目→No.
    ///  X  →POSi.X # 符号が付く
    ///  Z  →POSi.Z #
    ///  A  →POSi.REF(A) #
    ///  R  →POSi.REF(R) #
    /// </remarks>
    private string MakeHeader()
    {
      // Each title is centred in the row's column widths: 6, then five of 13. The A and R titles
      // each join two resource strings with a dot.
      string sTemp = string.Empty;

      //2010/10/25
      sTemp += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Number"), 6);
      sTemp += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_X"), 13);
      sTemp += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Z"), 13);
      sTemp += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Angle") + "." + ResManager.GetString("Res_A"), 13);
      sTemp += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_RectAngle") + "." + ResManager.GetString("Res_R"), 13);
      sTemp += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Difference"), 13);

      return sTemp;
    }

    /// <summary>
    /// 補間方法に関する情報ヘッダの文字列を作成する
    /// </summary>
    /// <returns></returns>
    /// <remarks>2010/10/25</remarks>
    private string MakeInterpolationInfo(int iInterpolationSize, InterpolationFileOutputCond.E_InterpolationFileOutputType eInterpolationType)
    {
      string sTemp = string.Empty;

      // Each label is left-padded to 20 characters and followed by ": ". The count is then
      // left-aligned in 14 characters, so 1200 is followed by 10 spaces.
      sTemp = sTemp + moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_InterpolationCount"), 20) + ": ";
      sTemp += string.Format("{0,-14}", iInterpolationSize);

      //Modified By 2010/10/25

      sTemp = sTemp + moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_Interpolation"), 20) + ": ";
      // The method name shown is the resource string named by the ResKey attribute on the enum
      // value.
      sTemp += ResManager.GetString(EnumResKeyAttribute.GetResKeyAttribute(eInterpolationType).ResKey);      //Mod 2010/11/04

      // The pitch values follow on a second line.
      sTemp += Environment.NewLine;

      // XZauto prints both the X and Z pitches; Xfixed and Zfixed print one each. Any other type
      // leaves only the first line.
      if (eInterpolationType.Equals(InterpolationFileOutputCond.E_InterpolationFileOutputType.XZauto))
      {
        sTemp = sTemp + moCreateFileMakeHeader.PadLeftSpace(Get_PitchResKey(E_InterpolationType.X), 20) + ": ";

        double dX = moInterpolationCond.X;
        string sValue = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dX), 7));

        sTemp += moCreateFileMakeHeader.PadLeftSpace(sValue, 14);
        sTemp = sTemp + moCreateFileMakeHeader.PadLeftSpace(Get_PitchResKey(E_InterpolationType.Z), 20) + ": ";

        double dZ = moInterpolationCond.Z;
        string sValue2 = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dZ), 7));
        sTemp += sValue2;
      }
      else if (eInterpolationType.Equals(InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed))
      {
        sTemp = sTemp + moCreateFileMakeHeader.PadLeftSpace(Get_PitchResKey(E_InterpolationType.X), 20) + ": ";
        sTemp += string.Format("{0,-13}", Get_PitchValue(E_InterpolationType.X));
      }
      else if (eInterpolationType.Equals(InterpolationFileOutputCond.E_InterpolationFileOutputType.Zfixed))
      {
        sTemp = sTemp + moCreateFileMakeHeader.PadLeftSpace(Get_PitchResKey(E_InterpolationType.Z), 20) + ": ";
        sTemp += string.Format("{0,-13}", Get_PitchValue(E_InterpolationType.Z));
      }

      return sTemp;
    }

    /// <summary>
    /// ピッチ指定の値を文字列として取得する
    /// </summary>
    /// <param name="eInterpolationType">補間方法</param>
    /// <returns></returns>
    private string Get_PitchValue(E_InterpolationType eInterpolationType)
    {
      string sResult = string.Empty;

      // Only X and Z give a value, formatted like the data columns; A, R and the A-centred types
      // give an empty string.
      switch (eInterpolationType)
      {
        case E_InterpolationType.X:
        {
          sResult = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(moInterpolationCond.X), 7));
        }
        break;
        case E_InterpolationType.Z:
        {
          sResult = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(moInterpolationCond.Z), 7));
        }
        break;
        case E_InterpolationType.A:     //2010/08/06
        case E_InterpolationType.ACenterDeltaA:
        case E_InterpolationType.ACenterDeltaArec:
        case E_InterpolationType.R:
        default:
        {
          sResult = string.Empty;
        }
        break;
      }
      return sResult;
    }


    /// <summary>
    /// ピッチ指定のResキーを文字列として取得する
    /// </summary>
    /// <param name="eInterpolationType">補間方法</param>
    /// <returns></returns>
    private string Get_PitchResKey(E_InterpolationType eInterpolationType)
    {
      string sResult = string.Empty;

      // Both A-centred types share the Res_Apitch label; plain A and any unlisted type give an
      // empty label.
      switch (eInterpolationType)
      {
        case E_InterpolationType.X:
        {
          sResult = ResManager.GetString("Res_Xpitch");
        }
        break;
        case E_InterpolationType.Z:
        {
          sResult = ResManager.GetString("Res_Zpitch");
        }
        break;
        case E_InterpolationType.ACenterDeltaA:    //2010/08/06
        case E_InterpolationType.ACenterDeltaArec:
        {
          sResult = ResManager.GetString("Res_Apitch");
        }
        break;
        case E_InterpolationType.R:
        {
          sResult = ResManager.GetString("Res_Rpitch");
        }
        break;

        case E_InterpolationType.A:
        default:
        {
          sResult = string.Empty;
        }
        break;
      }
      return sResult;
    }

    #endregion
    
  }

  #endregion //end of subclass InterpolationReceiver

}

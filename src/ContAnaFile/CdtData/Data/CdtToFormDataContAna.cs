/*
 * Fills a FormDataContAna from an imported CDT file: header, comments, stylus settings,
 * measurement settings and profile points. MakeImportFormData first picks a detector description
 * from the file's detection type. Each stylus or range setting then comes either from the file or
 * from that detector's defaults, and millimetre values are converted with
 * UnitChangeFunction.MMToUM. Two file values are range-checked and raise TimsErrorException when
 * they fall outside their range. The profile is finished in CalcResolutionArc, which reads the
 * resolution and stylus values that MakeImportFormData has already written into the form data, so
 * the order of the assignments matters.
 */
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.CircularArc;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data
{
  /// <summary>
  ///   CDTファイルFormDataContAna変換クラス
  /// </summary>
  public class CdtToFormDataContAna
  {
    #region Private定数

    /// <summary>
    /// Inclusive bounds for the Z coefficient read from the file; a value outside them aborts the
    /// import.
    /// </summary>
    private const double ZCoefficientMin = 0.8;
    private const double ZCoefficientMax = 1.2;
    /// <summary>
    /// Inclusive bounds for the measuring range code read from the file; 0 passes this check,
    /// although the Type1 and Type2 tables in MeasureRange give 0 for it.
    /// </summary>
    private const double MeasRangeMin = 0;
    private const double MeasRangeMax = 5;

    #endregion

    #region Private変数

    /// <summary>
    /// Source data set in the constructor and read by every conversion step; nothing here writes to
    /// it.
    /// </summary>
    private CdtFileData moCdtFileData;

    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="oCdtFileData"></param>
    public CdtToFormDataContAna(CdtFileData oCdtFileData)
    {
      moCdtFileData = oCdtFileData;
    }
    #endregion

    #region Private メソッド

    /// <summary>
    /// インポートしたCDTの座標・測定設定データをFormDataContAnaに設定
    /// </summary>
    /// <param name="oFormDataContAna">FormDataContAnaオブジェクト</param>
    /// <returns></returns>
    public FormDataContAna MakeImportFormData(FormDataContAna oFormDataContAna)
    {
      // The detector description is chosen once; its flags decide below whether each stylus or
      // range value is read from the file or taken from the detector.
      IDetectData oDetectData = GetDetectData(moCdtFileData.DetectionType);
      
      //測定日時
      oFormDataContAna.MeasureData.MeasDataInfo.MeasDate = moCdtFileData.MeasureDateTime;

      // コメント
      int i = 0;
      // Titles and values are written by position into the existing comment list, so that list
      // must already hold at least as many entries as the file supplies; each string is trimmed
      // first.
      foreach (string strTitle in moCdtFileData.CommentTitle)
      {
        oFormDataContAna.MeasureComments.List[i].Title = strTitle.Trim();
        i++;
      }
      i = 0;
      foreach (string strData in moCdtFileData.CommentData)
      {
        oFormDataContAna.MeasureComments.List[i].CommentValue = strData.Trim();
        i++;
      }

      //ロット番号
      oFormDataContAna.MeasureComments.LotNumber = moCdtFileData.LotNumber.Trim();

      //検出機マシン名
      oFormDataContAna.MeasureData.MeasDataInfo.MachineName = oDetectData.MachineName;
      //検出機名
      oFormDataContAna.MeasureData.MeasDataInfo.MeasDetector = E_DetectorContAna.MeasDetectorCont;
      //ピックアップ移動方向 上下固定
      oFormDataContAna.MeasureData.MeasDataInfo.PickupDirType = E_PickupDirType.UpDown;
      //検出方向
      if (moCdtFileData.DetectionDirection == 0)
      {
        // A detection direction of 0 maps to false and any other value maps to true.
        oFormDataContAna.MeasureData.MeasDataInfo.StylusDirection = false;
      }
      else
      {
        oFormDataContAna.MeasureData.MeasDataInfo.StylusDirection = true;
      }

      //スタイラス基本セッティングデータ
      //先端から水平アーム下端までの距離（アーム長)
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmLength = UnitChangeFunction.MMToUM(moCdtFileData.PinLH);
      //ピックアップ中心からアーム中心までの高さ
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmHeigh = UnitChangeFunction.MMToUM(moCdtFileData.PinLV);
      //スケール
      double dXScaleCorrect = 0;
      // The X-scale correction is not stored on the form; it stays in a local and is applied only
      // to the X coordinates in CalcResolutionArc.
      if (oDetectData.IsReadXScale)
      {
        dXScaleCorrect = moCdtFileData.XScaleCorrect;
      }
      else
      {
        dXScaleCorrect = oDetectData.XScaleCorrect;
      }
      //測定子径
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth = UnitChangeFunction.MMToUM(moCdtFileData.PinRadiusCorrect);
      //測定子径10点リスト
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[0]);
      // Together with R1 above, eleven entries at indices 0 to 10 are read, so PinRadius must hold
      // at least eleven values; each one is converted from mm.
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR2 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[1]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR3 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[2]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR4 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[3]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR5 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[4]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR6 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[5]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR7 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[6]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR8 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[7]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR9 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[8]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR10 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[9]);
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR11 = UnitChangeFunction.MMToUM(moCdtFileData.PinRadius[10]);
      //Z係数有無フラグ
      oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.IsZCoefficientAvailable = oDetectData.IsZCoefficient;
      //Z係数値
      if (oDetectData.IsReadK)
      {
        // A Z coefficient from the file is accepted only from 0.8 to 1.2 inclusive. For example,
        // 1.25 raises E0121066 and stops the import with the form data partly filled.
        if(moCdtFileData.PinK < ZCoefficientMin || ZCoefficientMax < moCdtFileData.PinK )
        {
          throw new TimsErrorException("E0121066");
        }
        oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ZCoefficient = moCdtFileData.PinK;
      }
      else
      {
        // The detector default is used without any range check.
        oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ZCoefficient = oDetectData.ZCoefficient;
      }
      //円弧形状アーム長情報
      if (oDetectData.IsReadLH2LV2)
      {
        // The file's LV2 and S values become the arc arm's LV2 and LH2 after mm conversion, while
        // the detector defaults in the other branch are assigned without conversion.
        oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LV2 = UnitChangeFunction.MMToUM(moCdtFileData.PinLv2);
        oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LH2 = UnitChangeFunction.MMToUM(moCdtFileData.PinS);
      }
      else
      {
        oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LV2 = oDetectData.Lv2;
        oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LH2 = oDetectData.Lh2;
      }

      //測定設定データ
      //測定長さ
      oFormDataContAna.MeasureData.MeasDataInfo.MeasLength = UnitChangeFunction.MMToUM(moCdtFileData.MeasureLength);
      //切り出しピッチ
      oFormDataContAna.MeasureData.MeasDataInfo.MeasPitch = UnitChangeFunction.MMToUM(moCdtFileData.MeasurePitch);
      //測定速度
      oFormDataContAna.MeasureData.MeasDataInfo.MeasSpeed = UnitChangeFunction.MMToUM(moCdtFileData.MeasureSpeed);
      //取得方向
      if (moCdtFileData.MeasureDirection == 0)
      {
        // A MeasureDirection of 0 sets both SamplingType and DirectionType to true, and any other
        // value sets both to false; MeasDirType is set to true in every case.
        oFormDataContAna.MeasureData.MeasDataInfo.SamplingType = true;
      }
      else
      {
        oFormDataContAna.MeasureData.MeasDataInfo.SamplingType = false;
      }
      //測定方向
      oFormDataContAna.MeasureData.MeasDataInfo.MeasDirType = true;
      if(moCdtFileData.MeasureDirection ==0)
      {
        oFormDataContAna.MeasureData.MeasDataInfo.DirectionType = true;
      }
      else
      {
        oFormDataContAna.MeasureData.MeasDataInfo.DirectionType = false;
      }
      //平均化有無
      if (moCdtFileData.AverageSpeed == 1)
      {
        // Only an AverageSpeed of exactly 1 turns averaging off; 0 and every other value turn it
        // on.
        oFormDataContAna.MeasureData.MeasDataInfo.MeasAverage = false;
      }
      else
      {
        oFormDataContAna.MeasureData.MeasDataInfo.MeasAverage = true;
      }
      //防振制御
      if (moCdtFileData.Vibration == 0)
      {
        // A Vibration of 0 means off and any other value means on.
        oFormDataContAna.MeasureData.MeasDataInfo.Vibration = false;
      }
      else
      {
        oFormDataContAna.MeasureData.MeasDataInfo.Vibration = true;
      }
      //測定範囲
      double dMeasRange;
      if(oDetectData.IsMeasureRange)
      {
        // The file code must lie from 0 to 5 inclusive, or E0121067 is raised. The code is then
        // translated into a range by the detector's range type; for example, Type2 with code 3
        // gives 500.
        if(moCdtFileData.MeasureRange < MeasRangeMin || MeasRangeMax < moCdtFileData.MeasureRange)
        {
          throw new TimsErrorException("E0121067");
        }
        dMeasRange = MeasureRange(oDetectData.MeasureRangeType, moCdtFileData.MeasureRange);
      }
      else
      {
        // Detectors without a selectable range use code 1. This gives the first table entry for
        // Type1 and Type2, the fixed value for Type3 to Type5, and 0 for Type6.
        dMeasRange = MeasureRange(oDetectData.MeasureRangeType, 1);
      }
      oFormDataContAna.MeasureData.MeasDataInfo.MeasRange = dMeasRange;
      //X方向分解能・Z方向分解能
      oFormDataContAna.MeasureData.XResolution = UnitChangeFunction.MMToUM(moCdtFileData.XScale);
      // Both resolutions must be stored before CalcResolutionArc runs, because it reads them from
      // the form data and not from the file.
      oFormDataContAna.MeasureData.ZResolution = UnitChangeFunction.MMToUM(moCdtFileData.ZScale);
      //プロファイルデータ
      PointArray2d oPointArray2d = new PointArray2d(moCdtFileData.PointArray2d);
      // CalcResolutionArc also relies on ArmLength, ArmHeigh, ZCoefficient, LH2 and LV2, which are
      // written above.
      oFormDataContAna.MeasureData.Point2d = CalcResolutionArc(oPointArray2d, oFormDataContAna, dXScaleCorrect, moCdtFileData.OriginPoint1);
      //不連続点データ
      foreach (int iPoint in moCdtFileData.Discontinius)
      {
        // Indices in the file are 1-based and are turned into 0-based ones. The first entry that
        // is 0 or less ends the loop, so any later entries are ignored.
        if (iPoint - 1 < 0)
        {
          break;
        }
        // The length of the converted profile is passed along with each index.
        oFormDataContAna.DiscontinuityPointData.AddDicontinuityPoint(iPoint - 1, oFormDataContAna.MeasureData.Point2d.Length());
      }
      oFormDataContAna.IsChangeStylusParameter = oDetectData.IsChangeStylusParameter;
      // The same object that was passed in is returned after being filled.
      return oFormDataContAna;
    }
    /// <summary>
    /// 検出機情報クラスの取得
    /// </summary>
    /// <param name="iDetectID"></param>
    /// <returns></returns>
    private IDetectData GetDetectData(int iDetectID)
    {
      // Maps the detection type number to a detector description. Numbers not listed, such as 7,
      // 8, 10 or negative values, fall to EtcData, so the result is never null.
      IDetectData oDetectData = null;
      switch (iDetectID)
      {
          //1800C
        case 0:
          oDetectData = new DatC2600D();
          break;
          //1600C/DC1700
        case 1:
          oDetectData = new DatC1600DC1700();
          break;
          //C2600D
        case 2:
          oDetectData = new C2600D();
          break;
          //C2600E
        case 3:
          oDetectData = new C2600E();
          break;
          //S3000
        case 4:
          oDetectData = new S3000();
          break;
          //C1600DC1700C
        case 5:
          oDetectData = new C1600DC1700();
          break;
          //C1600DHigh/C1600DC1500C/C1700C
        case 6:
          oDetectData = new C1600DHigh();
          break;
          //PS200
        case 9:
          oDetectData = new PS200();
          break;
          //C2700G
        case 12:
          oDetectData = new C2700();
          break;
          //S2000
        case 15:
          oDetectData = new S2000();
          break;
          //PISTON
        case 16:
          oDetectData = new Piston();
          break;
          //S5000
        case 17:
          oDetectData = new S5000();
          break;
          //C1710E
        case 18:
          oDetectData = new C1710();
          break;
          //C1700BC1600C
        case 19:
          oDetectData = new C1700B();
          break;
        default:
          oDetectData = new EtcData();//データなし
          break;
      }
      return oDetectData;
    }
    /// <summary>
    /// 測定レンジ区分と測定レンジコードから測定レンジ値を算出して取得する
    /// 測定レンジ値（マイクロメートル）
    /// </summary>
    /// <param name="oType">測定レンジ区分</param>
    /// <param name="iMeasureRangeCode">測定レンジコード</param>
    /// <returns></returns>
    private double MeasureRange(E_MeasureRangeType oType, int iMeasureRangeCode)
    {
      // The result stays 0 for any range type not handled and for any code outside a type's table.
      double dMeasRange = 0;
      switch (oType)
      {
        //タイプ１
        case E_MeasureRangeType.Type1:
          // Type1 codes 1 to 5 give 25000, 10000, 5000, 2500 and 1000.
          switch (iMeasureRangeCode)
          {
            case 1:
              dMeasRange = 25000;
              break;
            case 2:
              dMeasRange = 10000;
              break;
            case 3:
              dMeasRange = 5000;
              break;
            case 4:
              dMeasRange = 2500;
              break;
            case 5:
              dMeasRange = 1000;
              break;
            default:
              dMeasRange = 0;
              break;
          }
          break;
        //タイプ２
        case E_MeasureRangeType.Type2:
          // Type2 follows the same code order at one tenth of Type1, from 2500 down to 100.
          switch (iMeasureRangeCode)
          {
            case 1:
              dMeasRange = 2500;
              break;
            case 2:
              dMeasRange = 1000;
              break;
            case 3:
              dMeasRange = 500;
              break;
            case 4:
              dMeasRange = 250;
              break;
            case 5:
              dMeasRange = 100;
              break;
            default:
              dMeasRange = 0;
              break;
          }
          break;
        //タイプ３
        case E_MeasureRangeType.Type3:
          // Types 3 to 5 ignore the code and return a fixed value.
          dMeasRange = 25000;
          break;
        //タイプ４
        case E_MeasureRangeType.Type4:
          dMeasRange = 6000;
          break;
        //タイプ５
        case E_MeasureRangeType.Type5:
          dMeasRange = 6500;
          break;
        //タイプ６
        //ビット演算エラーになる回避
        case E_MeasureRangeType.Type6:
          // Type6 handles only codes 0, 2 and 3, giving 400000, 128000 and 64000; code 1 and any
          // other code leave 0.
          switch (iMeasureRangeCode)
          {
            case 0:
              dMeasRange = 100.0d * 4000;
              break;
            case 2:
              dMeasRange = 100.0d * 1280;
              break;
            case 3:
              dMeasRange = 100.0d * 640;
              break;
          }
          break;
      }
      return dMeasRange;
    }

    /// <summary>
    /// 検出値配列をX方向・Z方向の分解能に合わせて算出する
    /// 　円弧の場合は
    /// </summary>
    /// <param name="oPointArray2d">PointArray2d</param>
    /// <param name="oFormDataContAna">FormDataContAna</param>
    private PointArray2d CalcResolutionArc(PointArray2d oPointArray2d, FormDataContAna oFormDataContAna, double dXScale, Point2d oOriginPoint)
    {
      //PointArray2dをXZ軸分解能に合わせて計算する
      PointArray2d oApplyPointArray2d = new PointArray2d(oPointArray2d);
      // Works on a new PointArray2d built from the input. For example, a raw point (200, 50) with
      // XResolution 0.1, dXScale 1.01 and ZResolution 0.2 becomes (20.2, 10).
      for (int iIndex = 0; iIndex < oApplyPointArray2d.Length(); iIndex++)
      {
        //X座標は 検出値[count]＊X分解能＊Ｘスケール値
        oApplyPointArray2d.Point(iIndex).X = oApplyPointArray2d.Point(iIndex).X * oFormDataContAna.MeasureData.XResolution * dXScale;
        //Z座標は 検出値[count]＊Z分解能
        oApplyPointArray2d.Point(iIndex).Z = oApplyPointArray2d.Point(iIndex).Z * oFormDataContAna.MeasureData.ZResolution;
      }
      // アーム長が1mmより大きい場合かつLH2が0より大きい場合は円弧補正を行う
      if (oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmLength > 1000
          && oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LH2 > 0)
      {
        // The array returned by the arc calculation replaces the scaled one, and the origin shift
        // below is applied to it.
        oApplyPointArray2d = CircularArc_LineScale_PointArray.Calc
          (oApplyPointArray2d,
          oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmLength,
          oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmHeigh,
          oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ZCoefficient,
          oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LH2,
          oFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LV2);
      }
      // 形状原点を求める。「本体原点」と「ピックアップ回転中心」のベクトルを求める
      for (int iIndex = 0; iIndex < oApplyPointArray2d.Length(); iIndex++)
      {
        // Every point is shifted by the file's origin converted from mm, so a point lying exactly
        // on that origin ends at (0, 0).
        oApplyPointArray2d.Point(iIndex).X = oApplyPointArray2d.Point(iIndex).X - UnitChangeFunction.MMToUM(oOriginPoint.X);
        oApplyPointArray2d.Point(iIndex).Z = oApplyPointArray2d.Point(iIndex).Z - UnitChangeFunction.MMToUM(oOriginPoint.Z);
      }
      return oApplyPointArray2d;
    }
    #endregion
  }
}

/*
 * Supplies the behaviour shared by collation-graph display controllers on top of
 * DisplayController: automatic gain, gain rounding helpers, selection-layer drawing, the gain
 * label and conditional garbage collection. Derived classes provide the form-data check, the
 * display conditions, the refresh of draw data, the gain formula and the current gain.
 * DiffAutoZoom acts only when form data exists and the auto-gain flag is set. It computes a gain
 * from the largest collation deviation and the visible area, clamps it, stores it in
 * CollationDisplayCond and clears the flag, then refreshes the draw data.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.ProcessManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw
{
  /// <summary>
  ///   照合Gr用のコントローラクラス
  /// </summary>
  [Serializable]
  public abstract class CollationDrawController : DisplayController
  {
    /// <summary>
    /// Gcを実行する時のPrivateMemoryの基準値(x86)
    /// </summary>
    public const long GCExecuteUseMemorySize_x86 = 900;
    /// <summary>
    /// This is the 64-bit counterpart of the threshold above; both are passed to
    /// MemoryInfo.CheckCurrentPrivateMemory in ExecuteGC.
    /// </summary>
    public const long GCExecuteUseMemorySize_x64 = 2900;
    /// <summary>
    ///   起動段階でのプロセス側データ取得をチェックするメソッド。
    /// </summary>
    public abstract bool IsFormData();

    /// <summary>
    ///   照合用データ表示条件
    /// </summary>
    [XmlIgnore]
    public abstract CollationDisplayCond CollationDisplayCond { get; }

    /// <summary>
    ///   画面描画用コピーデータの更新
    /// </summary>
    public abstract void UpdateDrawData();


    /// <summary>
    ///   ゲインが自動算出で値が決まる場合のゲイン算出値
    /// </summary>
    /// <returns></returns>
    protected abstract double DiffZoomValue(double dMaxDevPP, double dWidth, double dHeight);

    /// <summary>
    ///   ゲイン値を取得する。
    /// </summary>
    protected abstract double DiffZoom { get; }

    #region 照合Gr専用の共通メソッド

    /// <summary>
    /// ゲイン自動調整を実行する
    /// </summary>
    public override void DiffAutoZoom()
    {
      // Both checks must pass. Because DiffAutoZoomExec clears the flag, a repeated call does
      // nothing until the flag is set again.
      if (IsFormData())
      {
        if (CollationDisplayCond.DiffAutoZoomFlag)
        {
          DiffAutoZoomExec();
          UpdateDrawData();
        }
      }
    }

    /// <summary>
    ///   ゲインの自動調整
    /// </summary>
    private void DiffAutoZoomExec()
    {
      // 形状偏差MAX-MIN-PP
      double dMaxDevPP = MaxDeviationPP();
      // 表示範囲の左下を取得
      RectangleD ortargetRect = DrawManager.CurrentViewArea;
      // The view area's location is converted to graphic coordinates, moved 40 in X and Y there,
      // and converted back. The differences give the data-space width and height of that fixed
      // graphic offset.
      PointD oTargetPoint = ortargetRect.Location;
      PointD oTargetLeft = new PointD(oTargetPoint.X, DrawManager.CurrentViewArea.Location.Y);
      PointD oTargetLeft_Gr = DrawManager.DPtoGP(oTargetLeft);
      // 40μm 右上に伸ばす
      oTargetLeft_Gr.X += 40;
      oTargetLeft_Gr.Y += 40;
      PointD oTargetRight_Gr = DrawManager.GPtoDP(oTargetLeft_Gr);
      // Both sizes are cut to one significant digit by MeasureSizeRound before they reach the
      // derived gain formula.
      double dWidth = MeasureSizeRound(Math.Abs(oTargetRight_Gr.X - oTargetLeft.X));
      double dHeight = MeasureSizeRound(Math.Abs(oTargetRight_Gr.Y - oTargetLeft.Y));
      double dDiffAutoZoom;

      // A deviation of zero skips both the formula and the clamping and gives a gain of 1.
      if (!JudgeConstant.IsZero(dMaxDevPP))
      {
        dDiffAutoZoom = DiffZoomValue(dMaxDevPP, dWidth, dHeight);

        // 最小値
        if (dDiffAutoZoom < CollationDisplayCond.CheckDiffZoom.Min)
        {
          dDiffAutoZoom = CollationDisplayCond.CheckDiffZoom.Min;
        }
        // 最大値
        if (CollationDisplayCond.CheckDiffZoom.Max < dDiffAutoZoom)
        {
          dDiffAutoZoom = CollationDisplayCond.CheckDiffZoom.Max;
        }
      }
      else
      {
        dDiffAutoZoom = 1;
      }

      //自動算出したゲイン値を確定する
      CollationDisplayCond.DiffZoom = dDiffAutoZoom;
      // Clearing the flag keeps the computed gain fixed until automatic gain is requested again.
      CollationDisplayCond.DiffAutoZoomFlag = false;
    }

    /// <summary>
    /// 引数から有効桁数２桁を取得
    /// </summary>
    /// <param name="dValue"></param>
    /// <returns></returns>
    double MeasureSizeRound(double dValue)
    {
      // Scales the value by powers of ten until it lies between 1 and 10, truncates it to an
      // integer and scales it back, keeping one leading digit. For example, 0.0347 gives 0.03 and
      // 347 gives 300.
      double dRoundVal = 0;
      if (JudgeConstant.IsLessThan(dValue, 1))
      {
        while (JudgeConstant.IsLessThan(dValue, 1))
        {
          dValue = dValue * 10;
          dRoundVal += 1;
        }
        return (int)dValue / Math.Pow(10, dRoundVal);
      }
      while (JudgeConstant.IsGreaterThan(dValue, 10))
      {
        dValue = dValue / 10;
        dRoundVal += 1;
      }
      return (int)dValue * Math.Pow(10, dRoundVal);
    }

    /// <summary>
    ///   偏差倍率の下2桁単位で切り捨て
    /// </summary>
    /// <param name="dValue"></param>
    /// <returns></returns>
    protected double DiffAutoZoomRound(double dValue)
    {
      double dMax = CollationDisplayCond.CheckDiffZoom.Max;
      double dMin = CollationDisplayCond.CheckDiffZoom.Min;

      // Values below 0.1 go through a loop bounded by 1 divided by the minimum gain, which returns
      // that minimum if it ends without a result.
      if (dValue < 0.1)
      {
        // dMin = 0.1未満が対象
        double dVal1 = 1;
        do
        {
          double dVal2 = dVal1 / 10;
          if (dValue * dVal1 > 1)
          {
            int iVal;
            Math.DivRem((int)(dValue * dVal1), (int)dVal2, out iVal);
            return iVal * dVal1;
          }
          dVal1 = dVal1 * 10;
        } while (dVal1 < 1 / dMin);
        return dMin;
      }

      // From here the value is truncated to its leading digit: 0.37 gives 0.3, 7.8 gives 7 and 57
      // gives 50.
      if (dValue < 1)
      {
        return (int)(dValue * 10) / 10d;
      }

      if (dValue < 10)
      {
        return (int)dValue;
      }

      if (dValue < 100)
      {
        return (int)(dValue / 10) * 10;
      }
      // For 100 and above, each pass tests the next power of ten and keeps only the leading digit,
      // so 345 gives 300. When no tested power up to the maximum gain exceeds the value, the
      // maximum is returned.
      int iVal1 = 1000;
      do
      {
        int iVal2 = iVal1 / 10;
        int iVal3 = iVal2 / 10;
        if (dValue < iVal1)
        {
          int iVal4;
          Math.DivRem((int)(dValue / iVal2), iVal3, out iVal4);
          return iVal4 * iVal2;
        }

        iVal1 = iVal1 * 10;
      } while (iVal1 <= (int)dMax);
      return dMax;
    }

    /// <summary>
    ///   形状偏差MAX-MIN-PPを取得
    /// </summary>
    /// <returns></returns>
    private double MaxDeviationPP()
    {
      // Returns the largest absolute value among the limit and deviation extremes in the shared
      // FormCollationInfo. For example, limits of 3 and -5 with deviations of up to 4 give 5.
      FormCollationInfo OjbFormCollationInfo = FrameContAna.ContAnaManager.FormDataManager.FormCollationInfo;
      double dMaxUp = OjbFormCollationInfo.MaxUpperLimit;
      double dMinUp = OjbFormCollationInfo.MinUpperLimit;
      double dMaxLow = OjbFormCollationInfo.MaxLowerLimit;
      double dMinLow = OjbFormCollationInfo.MinLowerLimit;
      double dMaxDobj = OjbFormCollationInfo.MaxDeviation;
      double dMinDobj = OjbFormCollationInfo.MinDeviation;
      // 比較する最初の値をセットする
      double dMax = Math.Abs(dMaxUp);
      // 残りの値を比較する
      if (Math.Abs(dMinUp) > dMax)
      {
        dMax = Math.Abs(dMinUp);
      }
      if (Math.Abs(dMaxLow) > dMax)
      {
        dMax = Math.Abs(dMaxLow);
      }
      if (Math.Abs(dMinLow) > dMax)
      {
        dMax = Math.Abs(dMinLow);
      }
      if (Math.Abs(dMaxDobj) > dMax)
      {
        dMax = Math.Abs(dMaxDobj);
      }
      if (Math.Abs(dMinDobj) > dMax)
      {
        dMax = Math.Abs(dMinDobj);
      }
      return dMax;
    }

    /// <summary>
    ///  コントローラお使用者データをチェック
    ///  データが不正である場合は、いずれかを１を与えるように補正すること。
    /// </summary>
    public override void CheckData()
    {
      // Only defers to the base class; no collation-specific check is added here.
      base.CheckData();
    }

    /// <summary>
    ///   コントローラお使用者データをコピー
    /// </summary>
    /// <param name="obj"> コピー対象のコントローラの使用者データ </param>
    public override void Copy(DisplayController obj)
    {
      // Only the base class data is copied here.
      base.Copy(obj);
    }

    /// <summary>
    ///   選択枠レイヤの描画
    /// </summary>
    public override void DrawLayerSelection()
    {
      // The selection layer is cleared with the data background colour on every call. Selection
      // points and the active dimension line are drawn only when an active process exists.
      using (Brush oBrush = new SolidBrush(FrameContAna.DataBackColor))
      {
        DrawManager.SelectionLayer.Clear(oBrush);
      }
      if (FrameContAna.ContAnaManager.ActiveProcess != null)
      {
        CalcPointView(ResultDrawControl, E_TargetLayer.Selection);
        DrawActiveDimensionLine();
      }
    }

    /// <summary>
    ///   差分線ズーム倍率を表示用に整形したもの
    /// </summary>
    /// <returns></returns>
    protected override string DifferenceLineZoom()
    {
      // Joins two spaces, the localized label, a colon and the gain with at most two decimals, so
      // a gain of 2.5 shows as 2.5 and a gain of 3 shows as 3.
      StringBuilder oStr = new StringBuilder();
      oStr.Append("  ");
      oStr.Append(ResManager.GetString("Res_DifferenceLineZoom"));
      oStr.Append(": ");
      oStr.Append(DiffZoom.ToString("0.##"));
      return oStr.ToString();
    }

    /// <summary>
    /// 描画データ処理時の一時的なメモリ確保に使う領域が肥大化しないように
    /// 必要な場合のみ、ガーベージコレクションを行う。
    /// </summary>
    protected void ExecuteGC()
    {
      // GC.Collect runs only when CheckCurrentPrivateMemory returns true for these thresholds.
      if (MemoryInfo.CheckCurrentPrivateMemory(GCExecuteUseMemorySize_x86,GCExecuteUseMemorySize_x64))
      {
        GC.Collect();
      }
    }

    #endregion
  }
}

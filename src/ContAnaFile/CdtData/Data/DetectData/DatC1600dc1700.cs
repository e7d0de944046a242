namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
   /// <summary>
   /// C1600D/C1700データクラスです。
   /// </summary>
	public class DatC1600DC1700 : IDetectData
   {
      /// <summary>
      /// K値を読み込むかどうかを取得します。
      /// </summary>
		public bool IsReadK
		{
			get { return false; }
		}

      /// <summary>
      /// LH2、LV2を読み込むかどうかを取得します。
      /// </summary>
      public bool IsReadLH2LV2
      {
         get { return false; }
      }

      /// <summary>
      /// XScaleを読み込むかどうかを取得します。
      /// </summary>
		public bool IsReadXScale
		{
			get { return false; }
		}

      /// <summary>
      /// 測定範囲の値。
      /// </summary>
		public bool IsMeasureRange
		{
			get { return false; }
		}

      /// <summary>
      /// 機種名を取得します。
      /// </summary>
      public string MachineName
      {
         // This is a resource key, not the shown machine name.
         get { return "Res_MachineName_C1600DC1700"; }
      }

      /// <summary>
      /// ラージスタイラスに対する
      /// 標準スタイラスの倍率を取得します。
      /// </summary>
      public double ZCoefficient
      {
         get { return 1; }
      }

      /// <summary>
      /// Z軸0レベルから機械中心までの距離を取得します。
      /// </summary>
      public double Lv2
      {
         get { return 0; }
      }

      /// <summary>
      /// X軸0レベルから機械中心までの距離を取得します。
      /// </summary>
      public double Lh2
      {
         // The distance is fixed for this model, since IsReadLH2LV2 is false and no value is read
         // from the file.
         get { return 7000; }
      }

      /// <summary>
      /// X軸スケール補正を取得します。
      /// </summary>
		public double XScaleCorrect
		{
			get { return 1; }
		}

      /// <summary>
      /// 測定範囲の値。
      /// </summary>
		public E_MeasureRangeType MeasureRangeType
		{
			get { return E_MeasureRangeType.Type1; }
		}

      /// <summary>
      /// Zコーフィシエント値を
      /// 読み込むかどうかを取得します。
      /// </summary>
		public bool IsZCoefficient
		{
			// Unlike C2600D, this model reads the Z coefficient, although the ZCoefficient
			// property itself returns 1.
			get { return true; }
		}

      /// <summary>
      /// スタイラスパラメータを
      /// 変更できるかどうかを取得します。
      /// </summary>
		public bool IsChangeStylusParameter
		{
			get { return true; }
		}
   }
}

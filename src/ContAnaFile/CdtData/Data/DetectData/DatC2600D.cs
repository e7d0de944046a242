namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
   /// <summary>
   /// C2600Dデータクラスです。
	/// </summary>
	public class DatC2600D : IDetectData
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
         get { return "Res_MachineName_C2600D"; }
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
         get { return 156000; }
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
			// This model always uses Type3; IsMeasureRange is false, so no range is read.
			get { return E_MeasureRangeType.Type3; }
		}

      /// <summary>
      /// Zコーフィシエント値を
      /// 読み込むかどうかを取得します。
      /// </summary>
		public bool IsZCoefficient
		{
			get { return false; }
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

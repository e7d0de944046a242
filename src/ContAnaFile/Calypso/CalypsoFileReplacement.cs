/*
 * Imports Calypso measurement files by plugging into the base class's Replace flow, where MakeData
 * reads the file as space-separated text using the axis selector and unit changer chosen in the
 * dialog. The cylinder subclass adds its own import condition to the same dialog, converts X
 * values after reading when needed, and saves that condition as the default only after a
 * successful replacement.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso
{
   /// <summary>
   /// Calypsoデータフラット用のファイル読込クラスです。
   /// </summary>
	public class CalypsoMeasureDataFileReplacement : Common.AbstractDataReplacement
	{
		private IDialogFilter moFilter = new CalypsoFileFilter();

      /// <summary>
      /// Calypsoデータフラット用のファイル読込クラスのインスタンスを初期化します。
      /// </summary>
		public CalypsoMeasureDataFileReplacement()
		{
		}

      /// <summary>
      /// ダイアログのフィルタを取得します。
      /// </summary>
		public override IDialogFilter Filter
		{
			get { return moFilter; }
		}

      /// <summary>
      /// 測定データを作成します。
      /// </summary>
      /// <param name="sFilePath">ファイルパス</param>
      /// <param name="oFormData">フォームデータ</param>
		public override void MakeData(string sFilePath, IFormData oFormData)
		{
			CalypsoDataFileRead oCalypsoDataFileRead = new CalypsoDataFileRead();
         // Selector() and UnitChanger() read the projection and unit conditions that the base
         // class wrote back from the dialog just before this call.
         PointArray2d p2dArray = oCalypsoDataFileRead.Read(sFilePath, new TxtFileImportCutter(' '), Selector(), UnitChanger());
         ((ContAnaFormData.FormDataContAna)oFormData).MeasureData.Point2d = p2dArray;
		}
	}

   /// <summary>
   /// Calypsoデータフラット用の円筒データを取込むファイル読込クラスです。
   /// </summary>
	public class CalypsoMeasureDataFileReplacementCylinder : CalypsoMeasureDataFileReplacement
	{
		private CylinderDataImportCond moCylinderDataImportCond = CylinderDataImportCond.NewDefault();

      /// <summary>
      /// Calypsoデータフラット用の円筒データを取込むファイル読込クラスのインスタンスを初期化します。
      /// </summary>
		public CalypsoMeasureDataFileReplacementCylinder()
		{
		}

      /// <summary>
      /// データ切出しの条件設定の情報を初期化します。
      /// </summary>
      /// <param name="frmProjectionCond">射影長単位のFormクラス</param>
		protected override void FrmAddInfoInitData(FrmProjectionLengthUnitCond frmProjectionCond)
      {
			frmProjectionCond.InitDatatCylinder(moCylinderDataImportCond);
		}

      /// <summary>
      /// ファイルを読み込む時の追加情報の処理を実行します。
      /// </summary>
      /// <param name="oReadFormData">インポートデータ</param>
		protected override void ExecuteAddInfoReadFormProcess(ImportData oReadFormData)
      {
			// The copy comes before the early return, so the import data carries the cylinder
			// condition in every case; Replace later passes it on to the target form data.
			oReadFormData.CylinderDataImportCond.Copy(moCylinderDataImportCond);

         // 円筒データを取込まない場合、または入力単位が円周長の場合,処理を抜ける
         if (moCylinderDataImportCond.CylinderDataImport == false ||
             moCylinderDataImportCond.XInputUnit == E_XInputUnit.CircuitLength)
         {
				return;
			}

			// 入力単位が円周長ではない場合
			// 回転角を展開周長に変換
			for (int i = 0; i < oReadFormData.MeasureData.Point2d.Length(); i++)
			{
				Point2d elem = (Point2d)oReadFormData.MeasureData.Point2d[i];
            // Scales X by π times the radius divided by 180000; for example, radius 10 and X 90000
            // give π × 10 × 90000 / 180000 = 5π ≈ 15.708.
            elem.X = System.Math.PI * moCylinderDataImportCond.RadiusValue * elem.X / 180000.0;
         }
		}

      /// <summary>
      /// データを置換時、追加情報の処理を実行します。
      /// </summary>
		protected override void ExecuteAddInfoReplaceFormProcess()
      {
			// Runs only after Replace has validated and transferred the data, so a failed or
			// cancelled import leaves the saved default unchanged.
			moCylinderDataImportCond.SaveDefault();
		}
	}
}

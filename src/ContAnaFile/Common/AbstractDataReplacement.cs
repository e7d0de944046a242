/*
 * Runs one file import as a fixed sequence. It shows the projection/length-unit dialog, reads the
 * file into a fresh ImportData through the subclass's MakeData, and lets the subclass adjust the
 * points. It then checks the point count and validity, moves the result into the target form data
 * and saves the dialog conditions as defaults. Subclasses customize the flow through three virtual
 * hooks, called in order: FrmAddInfoInitData before the dialog, ExecuteAddInfoReadFormProcess
 * after reading, and ExecuteAddInfoReplaceFormProcess after a successful transfer. A cancelled
 * dialog becomes a null return from ReplaceFormData.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Selector;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.UnitChanger;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Dtp;
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
   /// <summary>
   /// データ入替の抽象クラスです。
   /// </summary>
	public abstract class AbstractDataReplacement : IFormDataReplaceReader
	{
		/// <summary>
		/// Kept per instance: it seeds the dialog, receives the user's choices, and drives Selector
		/// and UnitChanger.
		/// </summary>
		private ProjectionLengthUnitCond moProjectionLengthUnitCond = 
			ProjectionLengthUnitCond.NewDefault();

      /// <summary>
      /// 射影長単位の条件を取得します。
      /// </summary>
		protected ProjectionLengthUnitCond ProjectionLengthUnitCond
		{
			get { return moProjectionLengthUnitCond; }
		}

      /// <summary>
      /// ダイアログのフィルタを取得します。
      /// </summary>
		public abstract IDialogFilter Filter { get; }

      /// <summary>
      /// データ入替の抽象クラスのインスタンスを初期化します。
      /// </summary>
		protected AbstractDataReplacement(){}

      /// <summary>
      /// データ編集を行います。
      /// </summary>
      /// <param name="sFileName">ファイル名</param>
      /// <param name="oFormData">フォームデータ</param>
      /// <returns>フォームデータ</returns>
		public IFormData ReplaceFormData(string sFileName, IFormData oFormData)
		{
			try
			{
				Replace(sFileName, oFormData);
				return oFormData;
			}
			catch (CancelFormDataReplaceReaderException)
			{
				// Only a cancel becomes null; error exceptions, such as those from the point-count
				// checks, propagate to the caller.
				return null;
			}
		}

      /// <summary>
      /// 測定データ編集を行います。
      /// </summary>
      /// <param name="sFileName">フォルダ名</param>
      /// <param name="oFormData">フォームデータ</param>
		public virtual void Replace(string sFileName, IFormData oFormData)
		{
			// Reading goes into this separate object, so the target form data stays untouched
			// unless every check below passes.
			ImportData oImportData = new ImportData();

			using (FrmProjectionLengthUnitCond frmProjectionCond = new FrmProjectionLengthUnitCond())
			{
				// The owner is the first open FrmDtp that DtpOwnerForm finds.
				frmProjectionCond.Owner = DtpOwnerForm();
				frmProjectionCond.Owner.Activate();

				frmProjectionCond.InitData(moProjectionLengthUnitCond);
            // The subclass hook runs after the base init, so it can add its own settings to the
            // same dialog.
            FrmAddInfoInitData(frmProjectionCond);

				if (frmProjectionCond.ShowDialog() == DialogResult.OK)
				{
					// This must happen before MakeData, because Selector and UnitChanger read this
					// condition when the reader is built.
					frmProjectionCond.GetData(moProjectionLengthUnitCond);

					MeasureData meas = new MeasureData();
					// Resets the fresh MeasureData through Init before the subclass fills it.
					Default(meas);
					oImportData.MeasureData = meas;

					MakeData(sFileName, oImportData);

					// Runs before validation, so the checks below see the converted points.
					ExecuteAddInfoReadFormProcess(oImportData);

					// Accepted counts are 5 through 450000 inclusive: 4 points give E0121082 and
					// 450001 points give E0121081.
					if (oImportData.MeasureData.Point2d.Length() < 5)
					{
						throw new TimsErrorException("E0121082");
					}
					else if (oImportData.MeasureData.Point2d.Length() > 450000)
					{
						throw new TimsErrorException("E0121081");
					}
					else if (!ContAnaFormData.FormDataContAna.CheckEffectivePointList(oImportData.MeasureData.Point2d))
					{
						throw new TimsErrorException("E0121083");
					}
					else
					{
                  ContAnaFormData.FormDataContAna oContAnaFormData = (ContAnaFormData.FormDataContAna)oFormData;
						// Stamps the current time on meas, the object set as the import's
						// MeasureData earlier.
						meas.MeasDataInfo.MeasDate = DateTime.Now;
                  oContAnaFormData.MeasureData = oImportData.MeasureData;
                  oContAnaFormData.DiscontinuityPointData.Copy(oImportData.DiscontinuityPointData);
						oContAnaFormData.CylinderDataImportCond.Copy(oImportData.CylinderDataImportCond);
					}

					// Reached only when no exception was thrown, so defaults are saved only for
					// successful imports.
					moProjectionLengthUnitCond.SaveDefault();

					ExecuteAddInfoReplaceFormProcess();
				}
				else
				{
					// ReplaceFormData catches this and turns it into a null result.
					throw new CancelFormDataReplaceReaderException();
				}
			}
		}

      /// <summary>
      /// 追加情報の条件情報を初期化します。
      /// </summary>
      /// <param name="frmProjectionCond">射影長単位のFormクラス</param>
      protected virtual void FrmAddInfoInitData(FrmProjectionLengthUnitCond frmProjectionCond)
      {
      }

      /// <summary>
      /// ファイルを読み込む時の追加情報の処理を実行します。
      /// </summary>
      /// <param name="oReadFormData">インポートデータ</param>
      protected virtual void ExecuteAddInfoReadFormProcess(ImportData oReadFormData)
      {
      }

      /// <summary>
      /// データを置換時、追加情報の処理を実行します。
      /// </summary>
      protected virtual void ExecuteAddInfoReplaceFormProcess()
      {
      }

      /// <summary>
      /// 測定データ範囲選出を行います。
      /// </summary>
      /// <returns>測定データ範囲選出のインタフェース</returns>
		protected AbstractSelector Selector()
		{
			AbstractSelector oSelector = null;
			switch (moProjectionLengthUnitCond.ProjectionMethodCond.Type)
			{
				case ContAnaCond.SingleItem.ProjectionMethod.ProjectionMethodCond.E_ProjectionType.XY:
					oSelector = new XAxsisYAxsisSelector();
					break;
				case ContAnaCond.SingleItem.ProjectionMethod.ProjectionMethodCond.E_ProjectionType.XZ:
					oSelector = new XAxsisZAxsisSelector();
					break;
				case ContAnaCond.SingleItem.ProjectionMethod.ProjectionMethodCond.E_ProjectionType.YX:
					oSelector = new YAxsisXAxsisSelector();
					break;
				case ContAnaCond.SingleItem.ProjectionMethod.ProjectionMethodCond.E_ProjectionType.YZ:
					oSelector = new YAxsisZAxsisSelector();
					break;
				case ContAnaCond.SingleItem.ProjectionMethod.ProjectionMethodCond.E_ProjectionType.ZX:
					oSelector = new ZAxsisXAxsisSelector();
					break;
				case ContAnaCond.SingleItem.ProjectionMethod.ProjectionMethodCond.E_ProjectionType.ZY:
					oSelector = new ZAxsisYAxsisSelector();
					break;
			}

			// A projection type that matches no case leaves null.
			return oSelector;
		}

      /// <summary>
      /// 単位変更のインタフェースを取得します。
      /// </summary>
      /// <returns>単位変更のインタフェース</returns>
		protected IFileImportUnitChanger UnitChanger()
		{
			IFileImportUnitChanger oUnitChanger = null;
			switch (moProjectionLengthUnitCond.LengthUnitCond.Type)
			{
				case ContAnaCond.SingleItem.LengthUnit.LengthUnitCond.E_LengthUnitType.Inch:
					oUnitChanger = new InchUnitChanger();
					break;
				case ContAnaCond.SingleItem.LengthUnit.LengthUnitCond.E_LengthUnitType.MM:
					oUnitChanger = new MillimeterUnitChanger();
					break;
			}

			// Only Inch and MM map to a changer; any other unit type yields null.
			return oUnitChanger;
		}

      /// <summary>
      /// 測定データの編集を行います。
      /// </summary>
      /// <param name="oMeasureData">測定データ</param>
		protected void Default(MeasureData oMeasureData)
		{
         oMeasureData.Init();
		}

      /// <summary>
      /// 測定データを作成します。
      /// </summary>
      /// <param name="sFilePath">ファイルパス</param>
      /// <param name="oFormData">フォームデータ</param>
		public virtual void MakeData(string sFilePath, IFormData oFormData)
		{
		}

      /// <summary>
      /// DTPのフォームを取得します。
      /// </summary>
      /// <returns>DTPのフォーム</returns>
		protected Form DtpOwnerForm()
		{
			Form form = null;

			FormCollection fc = Application.OpenForms;

			foreach (Form o in fc)
			{
				if (o is FrmDtp)
				{
					form = o;
					break;
				}
			}

			// Null when no FrmDtp is open.
			return form;
		}
	}
}

/*
 * Handles the contour-analysis part of a dsd file opened as a dual layout. ReadCreateFormData
 * loads the contour data from the stream under a contana subpath and applies the same point-count
 * and validity checks as file import. It maps failures to TimsErrorException codes, and
 * ExecuteReplace then moves the measure and discontinuity data into the target. The layout methods
 * form a sequence that shares LayoutReflectStatusManager.IgnoreLayoutReflect: LayoutPreProcess may
 * set it, LayoutProcess applies the reflection, and LayoutAfterProcess clears it.
 */
using System;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using static Brasanor.Selrazo.Tims.SystemController.SystemControl;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.DisposeTool;
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData
{
   /// <summary>
   /// dsdファイルに含まれる輪郭解析のダブルレイアウトデータを操作するクラスです
   /// </summary>
	public class DsdContReader : IChildReplaceReader
	{
      /// <summary>
      /// DSDコンタ読取のインスタンスを初期化します。
      /// </summary>
		public DsdContReader()
		{
		}

      /// <summary>
      /// フォームデータを作成します。
      /// </summary>
      /// <returns>フォームデータ</returns>
		public IFormData CreateReplaceFormData()
		{
			// Returns an empty child import object for the caller to fill.
			return new ContAnaFormData.ImportFormData.ImportDataChild();
		}

      /// <summary>
      /// フォームデータ編集を行います。
      /// </summary>
      /// <param name="oDstFormData">フォームデータ 比較先　結果</param>
      /// <param name="oSrcFormData">フォームデータ 比較元</param>
		public static void ExecuteReplace(IFormData oDstFormData, IFormData oSrcFormData)
		{
			FormDataContAna oThickFormData = oDstFormData as FormDataContAna;
			FormDataContAna oSrcFormDataContAna = oSrcFormData as FormDataContAna;

         // Hands over the source's MeasureData object itself, while discontinuity points go
         // through Copy; both casts use as, so an argument that is not a FormDataContAna makes
         // these lines throw NullReferenceException.
         oThickFormData.MeasureData = oSrcFormDataContAna.MeasureData;
         oThickFormData.DiscontinuityPointData.Copy(oSrcFormDataContAna.DiscontinuityPointData);
		}

      /// <summary>
      /// Zipファイルを読込み、フォームデータを作成します。
      /// </summary>
      /// <param name="oStream">読込み用ドキュメントストリームコントローラー</param>
      /// <param name="sFileName">ファイル名</param>
      /// <param name="sFilePath">ファイルパス</param>
      /// <returns>読込みデータ</returns>
		public static IFormData ReadCreateFormData(DocStreamController oStream, string sFileName, string sFilePath)
		{
         // Exceptions are mapped in order: a FileVersionException becomes E0121084, a
         // TimsErrorException from the checks below passes through unchanged, and anything else is
         // wrapped as E0230004.
         try
         {
            ContAnaFormData.ImportFormData.ImportDataChild oImportData = new ContAnaFormData.ImportFormData.ImportDataChild();

            // The stream path is the given path plus \contana, so doc reads from doc\contana.
            oImportData.DocLoad(oStream, sFilePath + "\\contana");

            // Same limits as file import: 5 to 450000 points, all of which must pass
            // CheckEffectivePointList.
            if (oImportData.MeasureData.Point2d.Length() < 5)
            {
               throw new TimsErrorException("E0121082");
            }
            else if (oImportData.MeasureData.Point2d.Length() > 450000)
            {
               throw new TimsErrorException("E0121081");
            }
            else if (!FormDataContAna.CheckEffectivePointList(oImportData.MeasureData.Point2d))
            {
               throw new TimsErrorException("E0121083");
            }

				// Set only once the data has passed every check.
				oImportData.ReaderName = sFileName;

				return oImportData;
			}
			catch (SysCond.FileVersion.FileVersionException e)
			{
				// ファイルに対してバージョンが不正な場合
             throw new TimsErrorException("E0121084", e);
         }
         catch (TimsErrorException)
         {
            // Rethrown as is, so the specific error code is not replaced by the generic E0230004
            // handler below.
            throw;
         }
         catch (Exception e)
			{
				// 上記以外の例外はこのメッセージを表示
				throw new TimsErrorException("E0230004", e);
			}
		}

      /// <summary>
      /// フレームメニューアイテムを作成します。
      /// </summary>
      /// <returns>フレームメニューアイテムのリスト</returns>
		public List<IMenuItemCmdDocument> MakeFrameMenuItem()
		{
			// Returns null, not an empty list, when contour data creation is disabled.
			if (!GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateContData)
			{
				return null;
			}

			List<IMenuItemCmdDocument> menu = new List<IMenuItemCmdDocument>();

			IMenuItemCmdDocument item = new MenuItemCreateFileContAna(true);
			menu.Add(item);

			return menu;
		}

      /// <summary>
      /// ドキュメント種別毎のレイアウト反映前の
      /// 前処理を行います。
      /// </summary>
      /// <param name="oSurfFormData">反映前のフォームデータ</param>
      /// <param name="oContFormData">反映後のフォームデータ</param>
		public bool LayoutPreProcess(IFormData oSurfFormData, IFormData oContFormData)
		{
			// 起動状態としてコンタに設定
			AnalysisSystemTable.SetGeneralInfo();

			DisplayItemsGeneralInfo oGeneral = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.ConvertDisplayItemsGeneralInfo();

			// True only when a layout is selected, at least one form data is listed, and CheckData
			// finds that the list matches the active document.
			bool isLayout = false;
			if (oGeneral.GeneralSetLayoutInfo.IsSelectedLayout)
			{
				List<IFormData> oFormDatas = new List<IFormData>();

				// List order follows IsCreateSurfDataFirst; with both kinds enabled and surface
				// first, the list is [surface, contour], otherwise [contour, surface].
				if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateSurfDataFirst)
				{
					if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateSurfData)
					{
						oFormDatas.Add(oSurfFormData);
					}

					if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateContData)
					{
						oFormDatas.Add(oContFormData);
					}
				}
				else
				{
					if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateContData)
					{
						oFormDatas.Add(oContFormData);
					}

					if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateSurfData)
					{
						oFormDatas.Add(oSurfFormData);
					}
				}
				
				if (oFormDatas.Count != 0)
				{
					bool isSame = DualLayoutRefrectAccesser.CheckData(oFormDatas, DocumentManager.ActiveDocument);
					if (!isSame)
					{
						// On a mismatch the user is asked; Yes sets the ignore flag that
						// LayoutAfterProcess clears, and either answer returns false.
						bool isShow = TimsMessageBox.ShowYesNoDialog("Res_LayoutReflection", "Q0407003");
						if (isShow)
						{
							// レイアウト反映解除の処理として無視する
							LayoutReflectStatusManager.IgnoreLayoutReflect = true;
						}
					}
					else
					{
						isLayout = true;
					}
				}
			}
			return isLayout;
		}

      /// <summary>
      /// レイアウト反映処理を行います。
      /// </summary>
      /// <param name="oCommandArray">コマンド配列</param>
      /// <param name="oDocumentControl">ドキュメントコントロール</param>
		public void LayoutProcess(CommandArray oCommandArray, DocumentControl oDocumentControl)
		{
			// Reflection is handed off entirely to DualLayoutRefrectAccesser.
			DualLayoutRefrectAccesser.ExecuteReflect(oCommandArray, oDocumentControl);
		}

      /// <summary>
      /// レイアウト反映処理後に行います。
      /// </summary>
      public void LayoutAfterProcess()
      {
         // レイアウト変化解除を無視している場合は解除する
         LayoutReflectStatusManager.IgnoreLayoutReflect = false;
      }
   }
}

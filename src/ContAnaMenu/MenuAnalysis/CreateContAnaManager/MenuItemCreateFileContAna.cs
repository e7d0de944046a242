/*
 * Builds Cont analysis data for the document's selected form data when the menu command runs.
 * GetCommand first looks for an existing process-type Cont analysis marked as overlap and, if one
 * is found, links the selection into it. Otherwise it creates new Cont form data and the display
 * frames chosen in the general settings, or applies an automatic layout reflection instead.
 * Commands are gathered in one CommandArray, which is returned as the undo command. mtIsDualMode
 * decides whether the dual or the single settings are read throughout.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SystemController;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem.DisplayItemsInfo;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Page.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;

using Brasanor.Selrazo.Tims.Log;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager
{
    /// <summary>
    /// Cont 해석 데이터 생성
    /// </summary>
    public class MenuItemCreateFileContAna : MenuItemBase, IMenuItemCmdDocument
    {
        #region Private member

        /// <summary>
        /// 디버그 로그
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fixed at construction. In dual mode the dual settings are read, and layout reflection
        /// and the immediate double-click execution are skipped.
        /// </summary>
        private bool mtIsDualMode;
        #endregion

        /// <summary>
        /// MenuItemCreateFileContAna
        /// </summary>
        public MenuItemCreateFileContAna(bool tIsDualMode)
            : base("Res_ContAna", E_Menu.Analysis, "A", false, "Res_ContAna_Explanation", "I0121150", E_ToolbarCategory.DocumentCommand)
        {
            this.mtIsDualMode = tIsDualMode;
        }

        /// <summary>
        /// GetCommand
        /// </summary>
        /// <returns>IUndoCommand</returns>
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetCommand");
            
            // This flag is only consulted on the non-nominal path. The nominal path checks
            // IsCreateAnalysisData from the single settings, even in dual mode.
            bool tIsCreateContData;
            if (mtIsDualMode)
            {
                tIsCreateContData = Brasanor.Selrazo.Tims.Document.GeneralSetting.GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateContData;  
            }
            else
            {
                tIsCreateContData = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsCreateAnalysisData;
            }

            CommandArray oCommandArray = new CommandArray(true);
            // Reset before any frame is created. CreateFormData sets it to true after each frame
            // it adds and back to false when it finishes.
            oDocumentControl.IsNotFirstFrame = false;
            SystemControl.AnalysisSystemTable.SetGeneralInfo();

            // On a TimsException, every command already added to the array is undone before
            // rethrowing, so a partial creation is reversed. Other exception types propagate
            // without that undo.
            try
            {
                // Nominal data is never overlapped. It gets new form data only when analysis-data
                // creation is enabled, with the overlap flag false.
                if (ContAnaManager.IsNominalData(oDocumentControl.SelectFormData))
                {
                    if (ContAnaSystemCond.GetInstance.GeneralSettingCond.IsCreateAnalysisData)
                    { 
                        //Nominal 일 때.. 항상 생성
                        this.CreateFormData(oDocumentControl, oCommandArray, false);
                    }
                }
                else
                {
                    //오버랩 대상 FormData 확인
                    IFormData oOverlapFormData = this.CheckFormDataOverlap(oDocumentControl);
                    // When an overlap target exists, the selection is linked into it and nothing
                    // is added to oCommandArray, so the returned array holds no commands on this
                    // path.
                    if (oOverlapFormData != null)
                    {
                        this.AddFormDataOverlap(oOverlapFormData, oDocumentControl.SelectFormData);
                    }
                    else
                    {
                        if (tIsCreateContData)
                        {
                            // With overlap enabled, the new data is flagged IsOverlapCont. A later
                            // CheckFormDataOverlap call can then pick it up as the target for the
                            // next selection.
                            if (ContAnaSystemCond.GetInstance.GeneralSettingCond.IsOverlapContAna)
                            {
                                CreateFormData(oDocumentControl, oCommandArray, true);
                                CreateFormData_AddFormDataListOverlap(oDocumentControl.SelectFormData);
                            }
                            else
                            {
                                CreateFormData(oDocumentControl, oCommandArray, false);
                            }
                        }
                    }
                }
            }
            catch (SysCond.TimsExceptions.TimsException)
            {
                oCommandArray.Undo();
                throw;
            }

            return oCommandArray;
        }

        /// <summary>
        /// 오버랩 체크
        /// </summary>
        /// <param name="oDocumentControl"></param>
        /// <returns></returns>
        private IFormData CheckFormDataOverlap(DocumentControl oDocumentControl)
        {
            // Scans in list order and returns the first Cont analysis process data with the
            // overlap flag; returns null when none matches.
            foreach (IFormData iformData in oDocumentControl.Document.FormDataList)
            {
                if (iformData.DataType == E_DataType.ContAna  && 
                    iformData.FormData == E_FormData.process  &&
                    iformData.IsOverlapCont)        
                {
                    return iformData;
                }
            }
            return null;
        }        

        /// <summary>
        /// FormData 생성
        /// </summary>
        /// <param name="oDocumentControl"></param>
        /// <param name="oCommandArray"></param>
        /// <param name="tOverlapStatus"></param>
        private void CreateFormData(DocumentControl oDocumentControl, CommandArray oCommandArray, bool tOverlapStatus)
        {
            //FormData
            MenuItemCreateContAnaManager oContAnaManager = new MenuItemCreateContAnaManager();
            //1. Cont포멧의 FormData설정
            oCommandArray.Add(oContAnaManager.GetCommand(oDocumentControl));            
            // The flag is written to the selected form data as it stands after the manager command
            // has been obtained and added.
            oDocumentControl.SelectFormData.IsOverlapCont = tOverlapStatus;

			// 표시항목 설정
			List<E_DisplayItems> toContAnaDispItemList;
			GeneralSettingLayoutInfo oLayoutInfo = null;
			/// 자동실행설정 여부
			bool tIsAutoRunContAna;
			DisplayItemsGeneralInfo oDispItemsGeneralInfo;
			
			// Dual mode takes the display items, auto-run flag and layout info from the dual
			// settings. Single mode reads them straight from the general and layout settings.
			if (mtIsDualMode)
			{
				toContAnaDispItemList = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.DualContAnaDispItem;
                tIsAutoRunContAna = Brasanor.Selrazo.Tims.Document.GeneralSetting.GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunContAnalysis;
                oDispItemsGeneralInfo = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.ConvertDisplayItemsGeneralInfo();
                oLayoutInfo = oDispItemsGeneralInfo.GeneralSetLayoutInfo;
			}
			else
			{
				toContAnaDispItemList = ContAnaSystemCond.GetInstance.GeneralSettingCond.ContAnaDispItem;
				tIsAutoRunContAna = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna;
				oLayoutInfo = ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond;
			}

			IUndoCommand moMenuItem_Execute02;
			CommandActiveDblClickFrame moActiveDblClickCommand = null;
			bool tUseFrameDivide = true;

			// Layout reflection is considered only when it is not globally ignored, layout info
			// exists, and a layout is selected; otherwise frames are divided as usual.
			if (LayoutReflectStatusManager.IgnoreLayoutReflect == false
				&& oLayoutInfo != null
				&& oLayoutInfo.IsSelectedLayout)
			{
				if (mtIsDualMode == false)
				{
					// 레이아웃 반영 설정이 되어있는경우
					MenuItemLayoutReflectionAuto oLayoutReflectAuto = new MenuItemLayoutReflectionAuto(oCommandArray, oDocumentControl, oLayoutInfo);
					bool tIsCheck = oLayoutReflectAuto.CheckData(E_LayoutListAnalysisType.ContAna);

					// When the layout check fails, the user decides: Yes continues with frame
					// division, No ends with only the form data command in the array.
					if (tIsCheck == false)
					{
						// 레이아웃 체크에서 실패했을 경우에만 Frame Divide를 할 수 있게 한다.
						tUseFrameDivide = TimsMessageBox.ShowYesNoDialog("Res_LayoutReflection", "Q0407003");
					}
					else
					{
						// 틀 만드는것은 반영으로 끝냄
						oLayoutReflectAuto.Execute();
						// A successful reflection replaces frame creation. The array is cleared
						// and ClearBuffer is set, so the commands gathered so far are dropped.
						tUseFrameDivide = false;

						// 다른 Command 무시
						oCommandArray.Clear();
						oCommandArray.ClearBuffer = true;
					}
				}
				else
				{
					// In dual mode a selected layout suppresses frame creation entirely, with no
					// reflection applied.
					tUseFrameDivide = false;
				}

			}

			if (tUseFrameDivide)
			{
				// Frames are created in the order of the configured display item list. Items other
				// than the two handled cases are ignored, and a repeated item creates another
				// frame.
				foreach (E_DisplayItems eDispItem in toContAnaDispItemList)
				{
					switch (eDispItem)
					{
						case E_DisplayItems.DataInfoDisp:
							// Measure 표시용 Frame생성
							MenuItemMeasureInfo oMenuItem_MeasureInfo = new MenuItemMeasureInfo();
							moMenuItem_Execute02 = oMenuItem_MeasureInfo.GetCommand(oDocumentControl);

							// 커멘드 저장
							oCommandArray.Add(moMenuItem_Execute02);
							oDocumentControl.IsNotFirstFrame = true;
							break;

						case E_DisplayItems.ContAnaFrame:
							// Cont 표시용 Frame생성(함수 연산으로 Cont의 값을 구해 Frame에 표시)
							MenuItemCreateFrameContAna oMenuItem_ContAnaFrame = new MenuItemCreateFrameContAna();
							moMenuItem_Execute02 = oMenuItem_ContAnaFrame.GetCommand(oDocumentControl);

							// 커맨드 저장	
							oCommandArray.Add(moMenuItem_Execute02);

							// The cast relies on the Cont frame command's TargetFrame being a
							// FrameContAna.
							FrameContAna oFrameCont = (FrameContAna)moMenuItem_Execute02.TargetFrame;

							// Frame 사이즈를 Binary 사이즈로 조절
							CommandFrameSizeLocationChanged oFrameSizeChange = new CommandFrameSizeLocationChanged(oFrameCont);
							// The resize and polar-mode commands run immediately and are then
							// stored, so a later Undo of the array can reverse them.
							oFrameSizeChange.Execute();
							oCommandArray.Add(oFrameSizeChange);

							// 극좌표에 대한 정보가 있다면 편심 가능한 모드로 설정
							if (ContAnaManager.HasPolarCoordInfo(oFrameCont.ContAnaManager.ParentData(0)))
							{
								CommandChangePolarCoordDisplayMode oCommandChangePolarCoordDisplayMode = new CommandChangePolarCoordDisplayMode(oFrameCont);
								oCommandChangePolarCoordDisplayMode.Execute();
								oCommandArray.Add(oCommandChangePolarCoordDisplayMode);
							}
							// If the list holds ContAnaFrame more than once, only the last frame's
							// double-click command is kept for the execution below; earlier ones
							// are only added to the array.
							moActiveDblClickCommand = new CommandActiveDblClickFrame(oFrameCont, tIsAutoRunContAna);
							// 화면 확장 실행(테이블 표시, 퍼센티지 집중도 표시, 집중도 단순 계산 표시, Cont값을 Text로 표시 및 화면 리사이즈)
							oCommandArray.Add(moActiveDblClickCommand);

							oDocumentControl.IsNotFirstFrame = true;
							break;
					}
				}

				// In dual mode the double-click command stays in the array but is not executed
				// here.
				if (mtIsDualMode == false
					&& moActiveDblClickCommand != null)
				{
					// Dbl Click(자동실행)
					if (tIsAutoRunContAna)
					{
						// The frame is made the sole selection only when auto-run is on; the
						// double-click command executes either way.
						oDocumentControl.SelectFrameClear();
						oDocumentControl.SelectFrame(moActiveDblClickCommand.TargetFrame);
					}
					moActiveDblClickCommand.Execute();
				}

				oDocumentControl.IsNotFirstFrame = false;
			}

		}

        /// <summary>
        /// CreateFormData_AddFormDataListOverlap
        /// </summary>
        private void CreateFormData_AddFormDataListOverlap(IFormData oCreateFormData)
        {
            // Assumes the created form data is a ContAnaManager. After adding it to the overlap
            // list, the document is notified and marked changed, and its undo/redo buffer is
            // cleared.
            ContAnaManager oContAnaManager = (ContAnaManager)oCreateFormData;
            oContAnaManager.AddFormDataListOverlap();

            DocumentManager.ActiveDocument.OnChangeFormData(E_EventType.FormData_ContentModifed);
            DocumentManager.ActiveDocument.SetDocumentChanged();
            DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear(); 
    
        }

        /// <summary>
        /// 오버랩
        /// </summary>
        /// <param name="oOverlapFormData"></param>
        /// <param name="oAddFormData"></param>
        private void AddFormDataOverlap(IFormData oOverlapFormData, IFormData oAddFormData)
        {
            ContAnaManager oContAnaManager = (ContAnaManager)oOverlapFormData;
            // A negative index means the overlap target has no empty slot, so the selection is not
            // linked. Example: a result of -1 logs and returns without changing the document.
            int tNumber = oContAnaManager.FormDataManager.EmptyInfoIndexNumber();

            if (tNumber < 0)
            {
                // Not Add FormData List
                moTimsLog.Debug("Not AddFormDataOverlap");
                return;
            }

            // ProcessPolarCoord는 기준데이터에 포함되어 있으면 추가하지 않음
            if (oAddFormData is ProcessDataPolar
                && ((AbstractFormData)oAddFormData).SearchParentFormData(oContAnaManager))
            {
                moTimsLog.Debug("Not AddFormDataOverlap");
                return;
            }

            // Links the data into the free slot found above and resets the frame zoom. The undo
            // buffer is then cleared, so this link cannot be undone through undo/redo.
            oContAnaManager.FormDataManager.AddFormParentDataLink(tNumber, (IFormData)oAddFormData); 
            oContAnaManager.InitFrameZoom();

            DocumentManager.ActiveDocument.OnChangeFormData(E_EventType.FormData_ContentModifed);
            DocumentManager.ActiveDocument.SetDocumentChanged();
            DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();   
        }
    }
}

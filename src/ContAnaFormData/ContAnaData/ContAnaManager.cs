/*
 * Manages one ContAna analysis data item: an ordered list of calculation processes, the form data
 * slots they read through FormDataManager, and the display, label and tolerance conditions that
 * are saved with them. Interactive input runs from the point searches (nearest point, runs inside
 * an area, cursor crossings, angle-cursor hits, repeat ranges) into CalcPointAdd, which feeds
 * ActiveProcess, decides whether it can run and raises events for the UI. Recalculation replays
 * the process list from a chosen position through RecalculationLoop, pausing at a process that
 * needs manual input and restoring display state afterwards. Deletion gathers dependent processes,
 * removes them in reverse order and recalculates when a failed process was among them. DocSave and
 * DocLoad write and read an XML index plus one Content.xml per process and per form slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Tims.ContAna.CalcManualInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CloneContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.IconManager;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using C1.Win.C1Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
	/// <summary>
	/// Many fields are [NonSerialized] or sit behind [XmlIgnore] properties because saving does not
	/// serialize this object whole: DocSave and DocLoad write each condition object, the error
	/// state, the process list and the form data slots as separate XML pieces. Anything that must
	/// survive a save has to be added to both methods, and DocLoad must accept files where an
	/// optional piece is absent.
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public sealed class ContAnaManager : AbstractFormData, IConnectDataTranslate, IFormAnalysisDataOverlap
	{
		#region private変数

		/// <summary>
		/// Logger keyed by the declaring type; MakeActiveProcess logs start and end at Debug level,
		/// and ExecuteProcess logs each executed process's InfoLogId at Info level.
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Shared by all instances: each icon is loaded once from an embedded resource beside this
		/// type and resized to 16x16. GetIcon returns the On icon when IsOverlapCont is set and the
		/// Off icon otherwise.
		/// </summary>
		private static Icon moIconOverlap_Off = new Icon(new Icon(typeof(ContAnaManager), "ContAnaData.ico"), new Size(16, 16));
		private static Icon moIconOverlap_On = new Icon(new Icon(typeof(ContAnaManager), "OverlapCont_On.ico"), new Size(16, 16));

		/// <summary>
		/// Error state held in Check* wrappers: the list position of the failed process, its error
		/// id and the error flag. They are not serialized with the object; DocSave writes them as
		/// the elements ErrorResultIndexNumber, ErrorId and SerializedIsError, and DocLoad reads
		/// them back.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moCheckErrorResultIndexNumber = new CheckInt(0, 0, 1000, "");
		[NonSerialized]
		private readonly CheckString moCheckErrorId = new CheckString("", 0, 8);
		[NonSerialized]
		private CheckBool moCheckIsError = new CheckBool(false);

		/// <summary>
		/// The process that receives input points. It starts as an empty process, so
		/// CoordinateMode, ProcessType and CalcPointBuffer can be read before the user has chosen
		/// any process.
		/// </summary>
		private IContAnaProcessExecute moActiveProcess = new ContAnaProcessEmpty();

		/// <summary>
		/// Upper limit on the indexes returned by SearchFormPointLimitless and by the angle-cursor
		/// search when it is not in hit-test mode.
		/// </summary>
		private const int MaxSearchCount = 50;

		private FormDisplayCond moFormDisplayCond = FormDisplayCond.NewDefault();

		private FormDisplayCollationCond moFormDisplayCollationCond = FormDisplayCollationCond.NewDefault();

		private CalcElementDisplayCond moCalcElementDisplayCond = CalcElementDisplayCond.NewDefault();

		//================================================================================
		// 内部クラスでの使用のため非カプセル化

		private const int ProcessResultMaxCount = 1000;

		/// <summary>
		/// Executed processes in execution order. Position matters: recalculation replays from an
		/// index onward, ErrorResultIndexNumber is a position in this list, save folders are
		/// numbered by position, and result keys such as "3_1" start with a position.
		/// AddResultProcessList refuses to grow it past ProcessResultMaxCount.
		/// </summary>
		[Using()]
		private List<BaseContAnaProcess> moContAnaProcessResultList = new List<BaseContAnaProcess>();

		private ToleranceGradeCond moToleranceGradeCond = ToleranceGradeCond.NewDefault();
		#endregion

		private ElementLabelNameCond moElementLabelNameCond = ElementLabelNameCond.NewDefault();
		private ElementLabelManager moElementLabelManager;

		private SerializableCoord2dInfo moCollationCoordinateInfo = new SerializableCoord2dInfo();

		private AngleBasePointManager moAngleBasePointManager;
		private CursorOriginPointManager moCursorOriginPointManager;

		/// <summary>
		/// Scope result captured by RepeatSetting. While it is null, SearchRepeatPoint returns null
		/// straight away.
		/// </summary>
		private IFormScopeResult moRepeatTargetResult = null;

		/// <summary>
		/// Set only while ProcessDelete runs. DeleteData returns early when it is set, so a delete
		/// notification that arrives during a deletion cannot start a second, nested one.
		/// </summary>
		private bool mtProcessDelete;

		/// <summary>
		/// Temporary frame that UpdateCalcBody builds for a recalculation done without an on-screen
		/// frame. ActiveFrame returns it while a manual process is pending. UpdateCalcBody disposes
		/// it and sets it back to null.
		/// </summary>
		private FrameContAna moRecalcActiveFrameContAna;

		/// <summary>
		/// Each helper receives this manager so that it can reach the process list and form slots.
		/// DocLoad later replaces FormDataManager and, when the file contains one,
		/// ResultGroupManager with deserialized instances.
		/// </summary>
		public ContAnaManager()
		{
			this.FormDataManager = new FormDataManager(this);
			this.moElementLabelManager = new ElementLabelManager(this);
			this.moExecuteNormalController = new ExecuteNormalController(this);
			this.moExecuteManualController = new ExecuteManualController(this);
			this.moAngleBasePointManager = new AngleBasePointManager(this);
			this.moCursorOriginPointManager = new CursorOriginPointManager(this);
			this.moResultGroupManager = new ResultGroupManager(this);
		}

		[XmlIgnore]
		internal IFormScopeResult RepeatTargetResult
		{
			get { return this.moRepeatTargetResult; }
		}

		/// <summary>
		/// Stores the last process's last input result as the repeat target. If the process list is
		/// empty or that result is not an IFormScopeResult, the target becomes null and repeat
		/// searching is turned off.
		/// </summary>
		internal void RepeatSetting()
		{
			this.moRepeatTargetResult = this.LastInputTypeResult() as IFormScopeResult;
		}

		/// <summary>
		/// Looks for a stretch of the selected form, around the clicked index, whose ends match the
		/// Z of the repeat target's start and end points. Two candidate pairs are built. The first
		/// scans backward for whichever end comes first and then forward for the other; the second
		/// scans forward first and then backward. RepeatPointResult chooses between them. The
		/// result is null when no repeat target is set, and iClickPoint must be a valid index into
		/// the selected form's points.
		/// </summary>
		internal List<int> SearchRepeatPoint(int iClickPoint)
		{
			if (this.RepeatTargetResult == null)
			{
				return null;
			}

			int iResult = 0;
			IRPointArray2d oFormPoints = this.FormDataManager.SelectFormPointList();

			int iStartToEndModeStart = -1;
			int iStartToEndModeEnd = -1;
			int iEndToStartModeStart = -1;
			int iEndToStartModeEnd = -1;

			// Backward scan over the segments (i, i-1). In each segment the start is tested before
			// the end, and the first hit ends the scan. A code of 1 from CheckIsRangePoint keeps i
			// and a code of 2 keeps i-1, so the point on the closer side of the crossing is
			// recorded.
			for (int i = iClickPoint; 0 < i; i--)
			{
				iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i - 1], this.RepeatTargetResult.StartPoint);

				if (iResult == 1)
				{
					iStartToEndModeStart = i;
					break;
				}
				else if (iResult == 2)
				{
					iStartToEndModeStart = i - 1;
					break;
				}

				iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i - 1], this.RepeatTargetResult.EndPoint);

				if (iResult == 1)
				{
					iStartToEndModeEnd = i;
					break;
				}
				else if (iResult == 2)
				{
					iStartToEndModeEnd = i - 1;
					break;
				}
			}

			// Forward half of the first pair. If the backward scan found the end, only the start
			// is looked for here; if it found the start, only the end. If the backward scan found
			// nothing, only the start is looked for, so the pair stays incomplete.
			for (int i = iClickPoint; i < oFormPoints.Length() - 1; i++)
			{
				if (iStartToEndModeStart < 0)
				{
					iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i + 1], this.RepeatTargetResult.StartPoint);

					if (iResult == 1)
					{
						iStartToEndModeStart = i;
						break;
					}
					else if (iResult == 2)
					{
						iStartToEndModeStart = i + 1;
						break;
					}
				}
				else
				{
					iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i + 1], this.RepeatTargetResult.EndPoint);

					if (iResult == 1)
					{
						iStartToEndModeEnd = i;
						break;
					}
					else if (iResult == 2)
					{
						iStartToEndModeEnd = i + 1;
						break;
					}
				}
			}

			// Second pair, built in the opposite direction: scan forward first for whichever end
			// is hit first. Here a code of 1 keeps i and a code of 2 keeps i+1.
			for (int i = iClickPoint; i < oFormPoints.Length() - 1; i++)
			{
				iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i + 1], this.RepeatTargetResult.StartPoint);

				if (iResult == 1)
				{
					iEndToStartModeStart = i;
					break;
				}
				else if (iResult == 2)
				{
					iEndToStartModeStart = i + 1;
					break;
				}

				iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i + 1], this.RepeatTargetResult.EndPoint);

				if (iResult == 1)
				{
					iEndToStartModeEnd = i;
					break;
				}
				else if (iResult == 2)
				{
					iEndToStartModeEnd = i + 1;
					break;
				}
			}

			// Backward half of the second pair. It completes whichever end the forward scan did
			// not find, with the same rule as the first pair.
			for (int i = iClickPoint; 0 < i; i--)
			{
				if (iEndToStartModeStart < 0)
				{
					iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i - 1], this.RepeatTargetResult.StartPoint);

					if (iResult == 1)
					{
						iEndToStartModeStart = i;
						break;
					}
					else if (iResult == 2)
					{
						iEndToStartModeStart = i - 1;
						break;
					}
				}
				else
				{
					iResult = this.CheckIsRangePoint(oFormPoints[i], oFormPoints[i - 1], this.RepeatTargetResult.EndPoint);

					if (iResult == 1)
					{
						iEndToStartModeEnd = i;
						break;
					}
					else if (iResult == 2)
					{
						iEndToStartModeEnd = i - 1;
						break;
					}
				}
			}

			return this.RepeatPointResult(oFormPoints, iStartToEndModeStart, iStartToEndModeEnd, iEndToStartModeStart, iEndToStartModeEnd);
		}

		/// <summary>
		/// Picks the result from the two candidate pairs. Null if neither pair is complete. If only
		/// one pair is complete, that pair is used. If both pairs name the same indexes, that pair
		/// is used. Otherwise the pair whose X span comes closer to the repeat target's X span
		/// wins. IndexList turns a chosen pair into a list, or into null when both ends are the
		/// same index.
		/// </summary>
		private List<int> RepeatPointResult(IRPointArray2d oFormPoints, int iStartToEndModeStart, int iStartToEndModeEnd, int iEndToStartModeStart, int iEndToStartModeEnd)
		{
			////////////////////////
			// Result Null
			if (0 > iStartToEndModeStart || 0 > iStartToEndModeEnd)
			{
				if (0 > iEndToStartModeStart || 0 > iEndToStartModeEnd)
				{
					return null;
				}
			}

			////////////////////////
			// Result A
			if (0 <= iStartToEndModeStart && 0 <= iStartToEndModeEnd)
			{
				if (0 > iEndToStartModeStart || 0 > iEndToStartModeEnd)
				{
					return this.IndexList(iStartToEndModeStart, iStartToEndModeEnd);
				}
			}

			////////////////////////
			// Result B
			if (0 <= iEndToStartModeStart && 0 <= iEndToStartModeEnd)
			{
				if (0 > iStartToEndModeStart || 0 > iStartToEndModeEnd)
				{
					return this.IndexList(iEndToStartModeStart, iEndToStartModeEnd);
				}
			}

			////////////////////////
			// Result Select Min

			// Same Section
			if ((iStartToEndModeStart == iEndToStartModeStart) && (iStartToEndModeEnd == iEndToStartModeEnd))
			{
				return this.IndexList(iStartToEndModeStart, iStartToEndModeEnd);
			}

			// Between Start - End   - [    ]
			// Between Start1 - End1 - [ n1 ]
			// Between Start2 - End2 - [ n2 ]

			double dXPitch = Math.Abs(moRepeatTargetResult.StartPoint.X - moRepeatTargetResult.EndPoint.X);
			double dXPitch1 = Math.Abs(oFormPoints[iStartToEndModeStart].X - oFormPoints[iStartToEndModeEnd].X);
			double dXPitch2 = Math.Abs(oFormPoints[iEndToStartModeStart].X - oFormPoints[iEndToStartModeEnd].X);

			// Example: target X span 2.0, first pair span 1.8 and second pair span 2.5 give
			// differences of 0.2 and 0.5, so the first pair is returned. On an equal difference
			// the second pair wins.
			if (Math.Abs(dXPitch - dXPitch1) < Math.Abs(dXPitch - dXPitch2))
			{
				return this.IndexList(iStartToEndModeStart, iStartToEndModeEnd);
			}
			else
			{
				return this.IndexList(iEndToStartModeStart, iEndToStartModeEnd);
			}
		}

		/// <summary>
		/// Returns null when start and end are the same index, so a zero-length range is reported
		/// exactly like "nothing found".
		/// </summary>
		private List<int> IndexList(int iStart, int iEnd)
		{
			if (iStart == iEnd)
			{
				return null;
			}

			return new List<int> {iStart, iEnd};
		}

		/// <summary>
		/// Compares Z only; X is ignored. Returns 1 when the segment start has the check Z, or when
		/// the check Z lies strictly between the two ends and is nearer the start. Returns 2 when
		/// the end has the check Z, or when it lies between and is not nearer the start. Returns 0
		/// when both ends are on the same side. Example: start Z 1.0, end Z 3.0, check Z 1.5 give
		/// differences -0.5 and 1.5; their product is negative and 0.5 &lt; 1.5, so the result is
		/// 1.
		/// </summary>
		private int CheckIsRangePoint(IRPoint2d oStartPoint, IRPoint2d oEndPoint, ContAnaCheckValue.SerializablePoint2d oCheckPoint)
		{
			IRPoint2d oConvertCheckPoint = oCheckPoint.Point2d();

			if (JudgeConstant.IsZero(oStartPoint.Z - oConvertCheckPoint.Z))
			{
				return 1;
			}

			if (JudgeConstant.IsZero(oEndPoint.Z - oConvertCheckPoint.Z))
			{
				return 2;
			}

			if ((oStartPoint.Z - oConvertCheckPoint.Z) * (oEndPoint.Z - oConvertCheckPoint.Z) < 0)
			{
				if (Math.Abs(oStartPoint.Z - oConvertCheckPoint.Z) < Math.Abs(oEndPoint.Z - oConvertCheckPoint.Z))
				{
					return 1;
				}
				else
				{
					return 2;
				}
			}

			return 0;
		}

		/// <summary>
		/// Gathers recall candidates from every process in the given coordinate mode, in list
		/// order. Each process adds its own candidates through MakeRecallList. When
		/// tEveryGeometricElementPoint is set, null is passed in place of the active process.
		/// Returns null instead of an empty list.
		/// </summary>
		public List<BaseContAnaProcess> CalcResultElementRecall(
			IElementSelectionControl oElementSelection,
			IRPoint2d oSearchPoint,
			E_ContAnaCoordinateMode eContAnaCoordinateMode,
			bool tEveryGeometricElementPoint)
		{
			List<BaseContAnaProcess> oCalcResultElementList = new List<BaseContAnaProcess>();

			List<BaseContAnaProcess> oBaseContAnaProcessresult = this.ContAnaProcessResultList;

			foreach (BaseContAnaProcess oBaseContAnaProcess in oBaseContAnaProcessresult)
			{
				if (eContAnaCoordinateMode == oBaseContAnaProcess.CoordinateMode)
				{
					// This is a break, not a continue: the first matching process that is not
					// calculated or has failed ends the whole scan, so later processes never
					// contribute candidates.
					if (oBaseContAnaProcess.Status == E_ProcessCondition.None ||
						oBaseContAnaProcess.Status == E_ProcessCondition.CalcError)
					{
						break;
					}

					if (tEveryGeometricElementPoint)
					{
						oBaseContAnaProcess.MakeRecallList(oCalcResultElementList, null, oElementSelection, oSearchPoint);
					}
					else
					{
						oBaseContAnaProcess.MakeRecallList(oCalcResultElementList, (BaseContAnaProcess)this.ActiveProcess, oElementSelection, oSearchPoint);
					}
				}
			}

			if (oCalcResultElementList.Count == 0)
			{
				oCalcResultElementList = null;
			}

			return oCalcResultElementList;
		}

		/// <summary>
		/// Returns a flat list of start/end index pairs, one pair for each run of consecutive
		/// points strictly inside the rectangle; points on the border count as outside. Example:
		/// with 8 points where indexes 2, 3, 4 and 7 are inside, the result is [2, 4, 7, 7]. The
		/// last run is closed after the loop because no outside point follows it.
		/// </summary>
		public List<int> SearchFormPointsArea(IRPointArray2d oFormPoints, double dXmin, double dZmin, double dXmax, double dZmax)
		{
			List<int> iPointNumber = new List<int>();
			int iStartPoint = -1, iEndPoint = -1;
			bool tPointRangeUpdator = false;

			for (int i = 0; i < oFormPoints.Length(); i++)
			{
				if (oFormPoints[i].X > dXmin && oFormPoints[i].X < dXmax && oFormPoints[i].Z > dZmin && oFormPoints[i].Z < dZmax)
				{
					if (!tPointRangeUpdator)
					{
						tPointRangeUpdator = true;
						iStartPoint = i;
					}
				}
				else
				{
					if (tPointRangeUpdator)
					{
						iEndPoint = i - 1;
						tPointRangeUpdator = false;

						iPointNumber.Add(iStartPoint);
						iPointNumber.Add(iEndPoint);
					}
				}
			}

			// 最後の点を含める場合
			if (tPointRangeUpdator)
			{
				iEndPoint = oFormPoints.Length() - 1;
				iPointNumber.Add(iStartPoint);
				iPointNumber.Add(iEndPoint);
			}

			return iPointNumber;
		}

		/// <summary>
		/// Returns the element of oSelectPoints whose form point is nearest the click by squared
		/// distance. The list must not be empty, because the first candidate seeds the minimum. On
		/// a tie the earlier candidate is kept, because only a strictly smaller distance replaces
		/// it.
		/// </summary>
		public int SelectFormPoint(IRPointArray2d oFormPoints, IRPoint2d oClickPoint, List<int> oSelectPoints)
		{
			int ix = 0;
			double dShortDistance;
			Point2d oClickPoint2d = new Point2d(oClickPoint);

			if (this.ActiveProcess.CoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
			{
				// In polar mode the X of the click and of every candidate goes through
				// RadianToDegree and is multiplied by 1000 before distances are taken, so all
				// compared distances use the same converted X.
				oClickPoint2d = new Point2d(UnitChangeFunction.RadianToDegree(oClickPoint2d.X) * 1000, oClickPoint2d.Z);
				Point2d oClickFormPoint = new Point2d(UnitChangeFunction.RadianToDegree(oFormPoints[oSelectPoints[0]].X) * 1000, oFormPoints[oSelectPoints[0]].Z);
				dShortDistance = oClickPoint2d.DistanceSquared(oClickFormPoint);
			}
			else
			{
				dShortDistance = oClickPoint2d.DistanceSquared(oFormPoints[oSelectPoints[0]]);
			}

			double dBeforeDistance;

			// index０以外の点を検索
			for (int j = 1; j < oSelectPoints.Count; j++)
			{
				if (this.ActiveProcess.CoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
				{
					Point2d oClickFormPoint = new Point2d(UnitChangeFunction.RadianToDegree(oFormPoints[oSelectPoints[j]].X) * 1000, oFormPoints[oSelectPoints[j]].Z);
					dBeforeDistance = oClickPoint2d.DistanceSquared(oClickFormPoint);
				}
				else
				{
					dBeforeDistance = oClickPoint2d.DistanceSquared(oFormPoints[oSelectPoints[j]]);
				}

				if (dShortDistance > dBeforeDistance)
				{
					dShortDistance = dBeforeDistance;
					ix = j;
				}
			}

			return oSelectPoints[ix];
		}

		/// <summary>
		/// AI検索用SearchFormPoints
		/// </summary>
		public int SearchFormPoint(IRPointArray2d oFormPoints, IRPoint2d oClickPoint, CursorInputBand oErrorBand)
		{
			// Nearest form point to the click among the points inside the error band. Returns -1
			// when no point is inside. The band test compares raw X and Z differences against the
			// band's Width and Height. The ranking by squared distance uses the converted X in
			// polar mode.
			int iSearchResult = -1;
			double dShortDistance = 0.0;
			double dBeforeDistance = 0.0;

			Point2d oClickPoint2d = new Point2d(oClickPoint);

			if (this.ActiveProcess.CoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
			{
				oClickPoint2d = new Point2d(UnitChangeFunction.RadianToDegree(oClickPoint2d.X) * 1000, oClickPoint2d.Z);
			}

			for (int i = 0; i < oFormPoints.Length(); i++)
			{
				if (JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.X - oFormPoints[i].X), oErrorBand.Width) &&
					JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.Z - oFormPoints[i].Z), oErrorBand.Height))
				{
					if (iSearchResult == -1)
					{
						iSearchResult = i;
						Point2d oFormPoint = new Point2d(oFormPoints[i]);
						if (this.ActiveProcess.CoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
						{
							oFormPoint = new Point2d(UnitChangeFunction.RadianToDegree(oFormPoint.X) * 1000, oFormPoint.Z);
						}
						dShortDistance = oClickPoint2d.DistanceSquared(oFormPoint);
					}
					else
					{
						Point2d oFormPoint = new Point2d(oFormPoints[i]);
						if (this.ActiveProcess.CoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
						{
							oFormPoint = new Point2d(UnitChangeFunction.RadianToDegree(oFormPoint.X) * 1000, oFormPoint.Z);
						}
						dBeforeDistance = oClickPoint2d.DistanceSquared(oFormPoint);
						if (dShortDistance > dBeforeDistance)
						{
							iSearchResult = i;
							dShortDistance = dBeforeDistance;
						}
					}
				}
			}

			return iSearchResult;
		}

		/// <summary>
		/// 無限検索用SearchFormPoints
		/// </summary>
		public List<int> SearchFormPointLimitless(IRPointArray2d oFormPoints, IRPoint2d oCursorPoint, E_CursorVerticalHorizontal eCursorDirection)
		{
			// Finds where the form crosses a cursor line, then thins the crossings. A Vertical
			// cursor compares X differences; any other direction compares Z differences. In polar
			// mode the search threshold is scaled by a fixed factor before thinning. oFormPoints
			// must hold at least one point, because index 0 is read before the loop.
			List<int> oSearchedFormPoints = new List<int>();
			double dSearchThreshold = ContAnaInputSearchThreshold.GetInstance.Threshold;
			if (this.FormDataManager.ActiveProcessCoordinateMode.Equals(E_ContAnaCoordinateMode.PolarCoord))
			{
				dSearchThreshold = 1.7453292519943296e-05 * dSearchThreshold;
			}

			double dBeforeDiff = this.GetPointsDiff(oCursorPoint, oFormPoints[0], eCursorDirection);

			if (JudgeConstant.IsLengthZero(dBeforeDiff))
			{
				oSearchedFormPoints.Add(0);
			}

			// In each step, dNowDiff holds the previous point's difference and dBeforeDiff the
			// current point's. A crossing is recognised when the current difference is zero or the
			// sign flips between the two points.
			for (int iIndex = 1; iIndex < oFormPoints.Length(); iIndex++)
			{
				double dNowDiff = dBeforeDiff;
				dBeforeDiff = this.GetPointsDiff(oCursorPoint, oFormPoints[iIndex], eCursorDirection);

				// positionが前後線分とPointとのクロスをしている場合
				if (this.IsPositionCrossLineAndPoint(dBeforeDiff, dNowDiff))
				{
					int iSetIndex = 0;

					// 現状の点がオートポジションに近い場合
					if (JudgeConstant.IsLengthZero(dBeforeDiff))
					{
						iSetIndex = iIndex;
					}
					else if (Math.Abs(dNowDiff) > Math.Abs(dBeforeDiff))
					{
						iSetIndex = iIndex;
					}
					else
					{
						iSetIndex = iIndex - 1;
					}

					if (!oSearchedFormPoints.Contains(iSetIndex))
					{
						oSearchedFormPoints.Add(iSetIndex);
					}
				}
			}

			// ２個以下だったら幾ら無限大でも切る
			if (oSearchedFormPoints.Count <= 1)
			{
				// With zero or one crossing there is nothing to thin, so the list is returned as
				// it stands.
				return oSearchedFormPoints;
			}

			List<int> oDrawPermissionFormPoints = new List<int>();
			double dBeforeValue,dValue;

			// 始点追加
			int iPermissionIndex = oSearchedFormPoints[0];
			oDrawPermissionFormPoints.Add(iPermissionIndex);

			// オートポジションの方向によってグラフの結果点の描画判断を変える
			if (eCursorDirection == E_CursorVerticalHorizontal.Horizontal)
			{
				dBeforeValue = oFormPoints[iPermissionIndex].X;

				for (int iLoop = 1; iLoop < oSearchedFormPoints.Count; iLoop++)
				{
					int iSearchIndex = oSearchedFormPoints[iLoop];

					dValue = oFormPoints[iSearchIndex].X;

					if (JudgeConstant.IsGreaterThan(Math.Abs(dValue - dBeforeValue), dSearchThreshold))
					{
						// 描画点とする
						iPermissionIndex = iSearchIndex;
						oDrawPermissionFormPoints.Add(iPermissionIndex);
						dBeforeValue = oFormPoints[iPermissionIndex].X;

						if (oDrawPermissionFormPoints.Count == MaxSearchCount)
						{
							break;
						}
					}
				}
			}
			else
			{
				dBeforeValue = oFormPoints[iPermissionIndex].Z;

				for (int iLoop = 1; iLoop < oSearchedFormPoints.Count; iLoop++)
				{
					int iSearchIndex = oSearchedFormPoints[iLoop];

					dValue = oFormPoints[iSearchIndex].Z;

					if (JudgeConstant.IsGreaterThan(Math.Abs(dValue - dBeforeValue), dSearchThreshold))
					{
						// 描画点とする
						iPermissionIndex = iSearchIndex;
						oDrawPermissionFormPoints.Add(iPermissionIndex);
						dBeforeValue = oFormPoints[iPermissionIndex].Z;

						if (oDrawPermissionFormPoints.Count == MaxSearchCount)
						{
							break;
						}
					}
				}
			}
			return oDrawPermissionFormPoints;
		}

		/// <summary>
		/// Receives the current difference first and the previous one second. Returns true when the
		/// current point lies on the cursor, or when the two differences have strictly opposite
		/// signs. A previous difference of exactly zero does not count as a crossing here, because
		/// Math.Sign then returns 0.
		/// </summary>
		private bool IsPositionCrossLineAndPoint(double dNowDiff, double dBeforeDiff)
		{
			// positionが点上にいる場合
			if (JudgeConstant.IsLengthZero(dNowDiff))
			{
				return true;
			}

			// セカンドインデックスの値がプラスからマイナス、マイナスからプラスにクロスする場合
			if ((Math.Sign(dNowDiff) == -1 && Math.Sign(dBeforeDiff) == 1) ||
				(Math.Sign(dNowDiff) == 1 && Math.Sign(dBeforeDiff) == -1))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Signed difference between the two points along the axis the cursor measures: X for
		/// Vertical and Z for every other value.
		/// </summary>
		private double GetPointsDiff(IRPoint2d oPoint1, IRPoint2d oPoint2, E_CursorVerticalHorizontal eDirection)
		{
			switch (eDirection)
			{
				case E_CursorVerticalHorizontal.Vertical:
					return oPoint1.X - oPoint2.X;

				default:
					return oPoint1.Z - oPoint2.Z;
			}
		}

		/// <summary>
		/// Hit test for the angle cursor. Candidates come from the crossing search in mode true,
		/// which keeps both ends of every crossed segment and has no count limit. The reference
		/// point lies along the search direction at the same distance from the base point as
		/// oCalcFormPoint. A candidate must fall within dErrorBandAngle of the direction and within
		/// dErrorBandRadius of that distance; among those, the one nearest the reference point
		/// wins. Returns -1 when nothing qualifies.
		/// </summary>
		public int SearchFormPoint(IRPointArray2d oFormPoints, IRPoint2d oCalcFormPoint, IRVector2d oSearchVector, double dErrorBandRadius, double dErrorBandAngle, IRPoint2d oAngleBasePoint)
		{
			int iResult = -1;
			List<int> oCursorHitPoints = this.SearchAngleCursorFormPoint(oFormPoints, oSearchVector, oAngleBasePoint, true);

			if (oCursorHitPoints.Count == 0)
			{
				return iResult;
			}

			double dRadius = oAngleBasePoint.Distance(oCalcFormPoint);
			Vector2d oClickVector = new Vector2d(oSearchVector);

			oClickVector.Normalize();

			Point2d oClickPoint = new Point2d((oClickVector.X * dRadius) + oAngleBasePoint.X, (oClickVector.Z * dRadius) + oAngleBasePoint.Z);
			double dMinDistance = double.MaxValue;
			double dDistance = 0;

			// 当たり点と半径を絞ってあった検索用角度カーソルの位置を判定
			for (int i = 0; i < oCursorHitPoints.Count; i++)
			{
				IRPoint2d oCheckPoint = oFormPoints[oCursorHitPoints[i]];
				Vector2d oCheckDir = new Vector2d(oAngleBasePoint, oCheckPoint);
				double dAngle = Math.Abs(oClickVector.Angle(oCheckDir));

				if (JudgeConstant.IsLessEqual(dAngle, dErrorBandAngle))
				{
					// 距離を求める
					double dCheckRadius = Math.Abs(oAngleBasePoint.Distance(oCheckPoint) - dRadius);

					// 距離が当たり領域の距離以下かを判定
					if (JudgeConstant.IsLessEqual(dCheckRadius, dErrorBandRadius))
					{
						// 検索用角度カーソルの方向ベクトルの終点と検索点の距離を比較
						dDistance = oClickPoint.DistanceSquared(oCheckPoint);
						if (dMinDistance > dDistance)
						{
							iResult = oCursorHitPoints[i];
							dMinDistance = dDistance;
						}
					}
				}
			}
			return iResult;
		}

		/// <summary>
		/// Crossing indexes for the cursor ray that starts at the manager's angle base point and
		/// points toward oCursorPoint. It uses mode false: one index per crossing, limited to
		/// MaxSearchCount.
		/// </summary>
		public List<int> SearchAngleCursorFormPoint(IRPointArray2d oFormPoints, IRPoint2d oCursorPoint)
		{
			return this.SearchAngleCursorFormPoint(oFormPoints, this.AngleBasePointManager.BaseAnglePointVector(oCursorPoint), this.AngleBasePointManager.AngleBasePoint, false);
		}

		/// <summary>
		/// Walks the form against the infinite line through the base point. Each crossing is
		/// located either at a point lying on the line or at the intersection of the crossed
		/// segment with the line. RegistCheck rejects crossings behind the base point, at the base
		/// point, or closer than the threshold to the previously accepted crossing. Rejected
		/// crossings do not update oLastCrossPoint.
		/// </summary>
		private List<int> SearchAngleCursorFormPoint(IRPointArray2d oFormPoints, IRVector2d oSearchVector, IRPoint2d oAngleBasePoint, bool tMode)
		{
			List<int> oResultAllPoints = new List<int>();
			double dThreshold = ContAnaInputSearchThreshold.GetInstance.Threshold;
			Line2d oCursorLine = new Line2d(oAngleBasePoint, oSearchVector);
			IRPoint2d oLastCrossPoint = null;

			// 最初の点のカーソル線分上に使うポイントがあれば登録
			CrossPoint_PointArrayLine.E_Position ePosition = CrossPoint_PointArrayLine.PointPosition(oFormPoints[0], oCursorLine);
			if (ePosition == CrossPoint_PointArrayLine.E_Position.OnTheLine)
			{
				if (this.CalcPointRegistCheck(oSearchVector, oFormPoints[0], oAngleBasePoint))
				{
					oResultAllPoints.Add(0);
					oLastCrossPoint = oFormPoints[0];
				}
			}

			for (int iIndex = 1; iIndex < oFormPoints.Length(); iIndex++)
			{
				CrossPoint_PointArrayLine.E_Position eNowPosition = ePosition;
				ePosition = CrossPoint_PointArrayLine.PointPosition(oFormPoints[iIndex], oCursorLine);

				// カーソルの範囲内を検索
				if (CrossPoint_PointArrayLine.IsPositionCrossLineAndPoint(ePosition, eNowPosition))
				{
					IRPoint2d oCrossPoint;

					// 線分上にあるかの判定
					if (ePosition == CrossPoint_PointArrayLine.E_Position.OnTheLine)
					{
						oCrossPoint = new Point2d(oFormPoints[iIndex]);
						if (!this.RegistCheck(oCrossPoint, oSearchVector, oLastCrossPoint, dThreshold, oAngleBasePoint))
						{
							continue;
						}

						this.RegistIndex(oResultAllPoints, iIndex);
					}
					else
					{
						// 各線分とカーソル線分の交点を演算する
						IRLine2d oCheckLine = Line_PointPoint.Calc(oFormPoints[iIndex - 1], oFormPoints[iIndex]);
						oCrossPoint = CrossPoint_LineLine.Calc(oCheckLine, oCursorLine);
						if (!this.RegistCheck(oCrossPoint, oSearchVector, oLastCrossPoint, dThreshold, oAngleBasePoint))
						{
							continue;
						}

						// In mode true both ends of the segment are registered, for
						// SearchFormPoint to test. In mode false only the end nearer the
						// intersection is registered; on equal distances the earlier end is kept.
						if (tMode)
						{
							this.RegistIndex(oResultAllPoints, iIndex - 1);
							this.RegistIndex(oResultAllPoints, iIndex);
						}
						else
						{
							double dDistance1 = oFormPoints[iIndex - 1].Distance(oCrossPoint);
							double dDistance2 = oFormPoints[iIndex].Distance(oCrossPoint);

							if (JudgeConstant.IsLessEqual(dDistance1, dDistance2))
							{
								this.RegistIndex(oResultAllPoints, iIndex - 1);
							}
							else
							{
								this.RegistIndex(oResultAllPoints, iIndex);
							}
						}
					}

					oLastCrossPoint = oCrossPoint;

					if (!tMode)
					{
						if (oResultAllPoints.Count >= MaxSearchCount)
						{
							break;
						}
					}
				}
			}
			return oResultAllPoints;
		}

		/// <summary>
		/// Accepts a crossing only if it lies on the cursor's forward side, and, when a previous
		/// crossing exists, only if it is at least dThreshold away from it. This keeps nearly
		/// coincident crossings from being reported twice.
		/// </summary>
		private bool RegistCheck(IRPoint2d oCrossPoint, IRVector2d oCursorVector, IRPoint2d oLastCrossPoint, double dThreshold, IRPoint2d oAngleBasePoint)
		{
			if (!this.CalcPointRegistCheck(oCursorVector, oCrossPoint, oAngleBasePoint))
			{
				return false;
			}

			// 直前の交点との距離が閾値未満だったら検索データとはしない
			if (oLastCrossPoint != null && JudgeConstant.IsLessThan(oLastCrossPoint.Distance(oCrossPoint), dThreshold))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Adds the index only if it is not already present, so the result never contains
		/// duplicates, even when adjacent segments share an end.
		/// </summary>
		private void RegistIndex(List<int> oResultAllPoints, int iRegistIndex)
		{
			if (!oResultAllPoints.Contains(iRegistIndex))
			{
				oResultAllPoints.Add(iRegistIndex);
			}
		}

		/// <summary>
		/// False when the crossing coincides with the base point. Otherwise true when the dot
		/// product of the cursor vector and the base-to-crossing vector is zero or greater. Points
		/// perpendicular to the ray therefore pass, and points behind the base point fail.
		/// </summary>
		private bool CalcPointRegistCheck(IRVector2d oCursorVector, IRPoint2d oCrossPoint, IRPoint2d oAngleBasePoint)
		{
			if (JudgeConstant.IsLengthZero(oAngleBasePoint.Distance(oCrossPoint)))
			{
				return false;
			}

			if (JudgeConstant.IsGreaterEqualZero(oCursorVector.ScalarProduct(new Vector2d(oAngleBasePoint, oCrossPoint))))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Nearest design point to the click within the error band, counting only design points
		/// that have an interaction point; distance is measured to the design point itself. Returns
		/// -1 when nothing qualifies.
		/// </summary>
		public int SearchDesignPoint(IRPoint2d oClickPoint, CursorInputBand oErrorBand)
		{
			int iSearchResult = -1;
			double dShortDistance = 0.0;
			double dBeforeDistance = 0.0;
			IRPointArray2d oLineDesignPoints = this.FormDataManager.SubstantialDrawControl.DesignData;

			for (int i = 0; i < oLineDesignPoints.Length(); i++)
			{
				if (JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.X - oLineDesignPoints[i].X), oErrorBand.Width) &&
					JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.Z - oLineDesignPoints[i].Z), oErrorBand.Height) &&
					(this.FormDataManager.SubstantialDrawControl.IteractionPoint(i) != null))
				{
					if (iSearchResult == -1)
					{
						iSearchResult = i;
						dShortDistance = oClickPoint.DistanceSquared(oLineDesignPoints[i]);
					}
					else
					{
						dBeforeDistance = oClickPoint.DistanceSquared(oLineDesignPoints[i]);
						if (dShortDistance > dBeforeDistance)
						{
							dShortDistance = dBeforeDistance;
							iSearchResult = i;
						}
					}
				}
			}

			return iSearchResult;
		}

		/// <summary>
		/// Like SearchDesignPoint, but the band test and the distance use the interaction point's
		/// own position. Indexes with no interaction point are skipped. Returns -1 when none is
		/// within the band.
		/// </summary>
		public int SearchIteractionPoint(IRPoint2d oClickPoint, CursorInputBand oErrorBand)
		{
			int iSearchResult = -1;
			double dShortDistance = 0.0;
			double dBeforeDistance = 0.0;

			int iPointCount = this.FormDataManager.SubstantialDrawControl.DesignData.Length();
			for (int iPointIndex = 0; iPointIndex < iPointCount; iPointIndex++)
			{
				IRPoint2d oTargetPoint = this.FormDataManager.SubstantialDrawControl.IteractionPoint(iPointIndex);
				if (oTargetPoint != null &&
					JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.X - oTargetPoint.X), oErrorBand.Width) &&
					JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.Z - oTargetPoint.Z), oErrorBand.Height))
				{
					if (iSearchResult == -1)
					{
						iSearchResult = iPointIndex;
						dShortDistance = oClickPoint.DistanceSquared(oTargetPoint);
					}
					else
					{
						dBeforeDistance = oClickPoint.DistanceSquared(oTargetPoint);
						if (dShortDistance > dBeforeDistance)
						{
							dShortDistance = dBeforeDistance;
							iSearchResult = iPointIndex;
						}
					}
				}
			}

			return iSearchResult;
		}

		/// <summary>
		/// Returns index itself when it has an interaction point; otherwise the nearest index on
		/// either side that has one, or -1 when there is none. The range check and the direct test
		/// use LineDrawControl, while the neighbour scans use SubstantialDrawControl. When both
		/// sides are equally far the later index wins. Example: index 5 with neighbours at 3 and 7
		/// gives distances 2 and 2, so 7 is returned.
		/// </summary>
		public int SearchIteractionPointIndex(int index)
		{
			int beforeSearchResult = index;
			int backSearchResult = index;

			// index番目登録点番号探索(無しの場合は前後を探す)
			if (index < 0 ||
				this.FormDataManager.LineDrawControl.DesignData.Length() <= index)
			{
				return -1;
			}

			IRPoint2d oTargetPoint =
				this.FormDataManager.LineDrawControl.IteractionPoint(index);
			if (oTargetPoint != null)
			{
				return index;
			}

			// before
			if (this.BeforeSearchIteractionPoint(ref beforeSearchResult))
			{
				// back
				if (this.BackSearchIteractionPoint(ref backSearchResult))
				{
					int before = index - beforeSearchResult;
					int back = backSearchResult - index;

					if (before < back)
					{
						return beforeSearchResult;
					}
					else
					{
						return backSearchResult;
					}
				}
				else
				{
					return beforeSearchResult;
				}
			}
			else
			{
				// back
				if (this.BackSearchIteractionPoint(ref backSearchResult))
				{
					return backSearchResult;
				}
				else
				{
					return -1;
				}
			}
		}

		/// <summary>
		/// Scans downward from iPointIndex - 1 to 0 inclusive. The loop ends when the index reaches
		/// -1, so starting at 0 checks nothing. On success the ref argument is overwritten with the
		/// found index.
		/// </summary>
		public bool BeforeSearchIteractionPoint(ref int iPointIndex)
		{
			// index番目より前の登録点番号探索
			for (int beforeIndex = iPointIndex - 1; beforeIndex != -1; beforeIndex--)
			{
				if (this.FormDataManager.SubstantialDrawControl.IteractionPoint(beforeIndex) != null)
				{
					iPointIndex = beforeIndex;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Scans upward from iPointIndex + 1 to the last design point. On success it overwrites the
		/// ref argument; on failure it leaves the argument unchanged.
		/// </summary>
		public bool BackSearchIteractionPoint(ref int iPointIndex)
		{
			// index後ろの登録点番号探索
			int iPointCount = this.FormDataManager.SubstantialDrawControl.DesignData.Length();
			for (int backIndex = iPointIndex + 1; backIndex < iPointCount; backIndex++)
			{
				if (this.FormDataManager.SubstantialDrawControl.IteractionPoint(backIndex) != null)
				{
					iPointIndex = backIndex;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Re-applies the active process's conditions. The preview is hidden first in every case.
		/// When the process can run, the detailed check repeats its pre-calculation and may turn
		/// the preview on again. With tIsNextCalcPointInput the result drives the selection or
		/// next-input event; otherwise only the input panel buttons are refreshed. Every path then
		/// raises the update, selection-layer redraw and point-count events.
		/// </summary>
		public void UpdateProcessCond(bool tIsNextCalcPointInput, bool tFrmConditionview)
		{
			E_ExecuteCheckStatus eExecuteCheckStatus = E_ExecuteCheckStatus.NextInput;

			this.ActiveProcess.UpdateCond(tFrmConditionview);

			if (!this.ActiveProcess.IsExecute)
			{
				this.ActiveProcess.PreviewVisibled = false;
			}
			else
			{
				this.ActiveProcess.PreviewVisibled = false;
				eExecuteCheckStatus = this.ProcessExecuteCheckDetailOn();
			}

			if (tIsNextCalcPointInput)
			{
				switch (eExecuteCheckStatus)
				{
					case E_ExecuteCheckStatus.MultiResult:
						this.OnSelectProcess();
						break;
					case E_ExecuteCheckStatus.NextInput:
						this.OnNextPointInput();
						break;
					default:
						break;
				}
			}
			else
			{
				this.OnInputPanelButtonEnable();
			}

			this.OnUpdateProcess();
			this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
			this.OnChangeCalcPointCount();
		}

		/// <summary>
		/// The setter raises ChangeManualProcessEvent. While a process is stored here,
		/// ExecuteController returns the manual controller and ActiveFrame returns the
		/// recalculation frame. RecalculationLoop stores the process it paused at, and
		/// Recalculation clears it at the end.
		/// </summary>
		[XmlIgnore]
		public BaseContAnaProcess ManualBaseContAnaProcess
		{
			get
			{
				return this.moManualBaseContAnaProcess;
			}
			set
			{
				this.moManualBaseContAnaProcess = value;
				OnChangeManualProcess();
			}
		}

		private BaseContAnaProcess moManualBaseContAnaProcess;
		public event EventHandler<EventArgs> ChangeStatusEvent;
		private void OnChangeStatus()
		{
			if (ChangeStatusEvent != null)
			{
				ChangeStatusEvent(this, EventArgs.Empty);
			}
		}

		public event EventHandler<EventArgs> ChangeManualProcessEvent;
		private void OnChangeManualProcess()
		{
			if (ChangeManualProcessEvent != null)
			{
				ChangeManualProcessEvent(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Exposes the checked wrapper itself; ErrorResultIndexNumber reads and writes its Data.
		/// The stored value is a position in ContAnaProcessResultList, used by AddErrorMessageList.
		/// </summary>
		public CheckInt CheckErrorResultIndexNumber
		{
			get { return moCheckErrorResultIndexNumber; }
		}

		[XmlIgnore]
		public int ErrorResultIndexNumber
		{
			get { return CheckErrorResultIndexNumber.Data; }
			set { CheckErrorResultIndexNumber.Data = value; }
		}

		public CheckString CheckErrorId
		{
			get { return moCheckErrorId; }
		}

		[XmlIgnore]
		public string ErrorId
		{
			get { return CheckErrorId.Data; }
			set { CheckErrorId.Data = value; }
		}

		/// <summary>
		/// Writes the error flag without raising any event; DocLoad uses it when reading the file.
		/// IsError stores the same value but also raises ChangeStatusEvent.
		/// </summary>
		[XmlIgnore]
		public bool SerializedIsError
		{
			get { return this.moCheckIsError.Data; }
			set { this.moCheckIsError.Data = value; }
		}

		[XmlIgnore]
		public bool IsError
		{
			get
			{
				return SerializedIsError;
			}
			set
			{
				SerializedIsError = value;
				OnChangeStatus();
			}
		}

		/// <summary>
		/// True for the duration of Recalculation, set at its start and cleared near its end.
		/// </summary>
		private bool mtRecalculation;
		[XmlIgnore]
		public bool IsRecalculation
		{
			get { return mtRecalculation; }
			set { mtRecalculation = value; }
		}

		/// <summary>
		/// Allows pausing at processes that need manual input. Recalculation turns it on only when
		/// tManual is set and a process from the restart position onward has RecalcManualFlag set.
		/// It is turned off again once the manual dialog closes.
		/// </summary>
		private bool mtAvailableManual;
		[XmlIgnore]
		public bool IsAvailableManual
		{
			get { return mtAvailableManual; }
			set { mtAvailableManual = value; }
		}

		/// <summary>
		/// Next list position that RecalculationLoop will run. Recalculation sets it to the restart
		/// position, and the loop advances it before each process runs.
		/// </summary>
		private int miCalPos;
		[XmlIgnore]
		public int CalPos
		{
			get { return miCalPos; }
		}

		public List<string> ErrorMessageList()
		{
			List<string> oErrorMessageList = new List<string>();
			AddErrorMessageList(oErrorMessageList);
			return oErrorMessageList;
		}

		/// <summary>
		/// In Error state, four lines are added: a heading with the display name, a generic error
		/// text, the failed process's name and the error text for ErrorId. ErrorResultIndexNumber
		/// must still point into the list. In the three Master states, messages come from each rect
		/// slot whose connected data is not Normal.
		/// </summary>
		public void AddErrorMessageList(List<string> oErrorMessageList)
		{
			switch (this.DataCondition)
			{
				case E_DataCondition.Error:
					oErrorMessageList.Add(ResManager.GetString("Res_ContAnaCalcError") + "(" + this.DisplayNameForDetailArea + ")");
					oErrorMessageList.Add(ResManager.GetString("Res_CalcError"));
					oErrorMessageList.Add(this.ContAnaProcessResultList[ErrorResultIndexNumber].NameInfo);
					oErrorMessageList.Add(ResManager.GetErrString(this.ErrorId));
					break;
				case E_DataCondition.MasterError:
				case E_DataCondition.MasterNC:
				case E_DataCondition.MasterCollationNC:
					// Slots 0 through 10 are visited, so FormDataInfoList must hold at least
					// eleven entries in these states.
					for (int iIndex = 0; iIndex <= 10; iIndex++)
					{
						if (this.FormDataManager.FormDataInfoList[iIndex].IsRectFormData)
						{
							IConnectFormData oRectData = this.ConnectData(iIndex);
							if (oRectData.DataCondition == E_DataCondition.Normal)
							{
								continue;
							}
							oRectData.AddErrorMessageList(oErrorMessageList);
						}
					}
					break;
			}
		}

		#region Delete result
		/// <summary>
		/// Skipped while a document is being read, so loaded results stay as they are. Otherwise
		/// every process result is reset to None and cleared, the error flag is raised (and
		/// ChangeStatusEvent with it), and the rect and polar bounds are recomputed from the
		/// emptied results.
		/// </summary>
		protected override void DeleteResult(bool tReadDocument)
		{
			if (tReadDocument)
			{
				return;
			}

			this.IsError = true;

			foreach (BaseContAnaProcess oBaseContAnaProcess in ContAnaProcessResultList)
			{
				oBaseContAnaProcess.Status = E_ProcessCondition.None;
				oBaseContAnaProcess.DataClear();
			}

			this.FormDataManager.RecalcRectDataBounds(true);
			this.FormDataManager.RecalcPolarDataBounds(true);
		}
		#endregion Delete result

		/// <summary>
		/// True when any parent data carries the given document link key.
		/// </summary>
		public override bool IsDocumentLinkUpdateRecalc(int iLinkKey)
		{
			foreach (IFormData oFormData in ParentDataList)
			{
				if (oFormData.DocumentLinkKey == iLinkKey)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The finally block resets IsUpdateAfterRecalc even when UpdateCalc throws, so the flag is
		/// never left set after the call.
		/// </summary>
		public override void DocumentLinkUpdateCalc()
		{
			try
			{
				this.IsUpdateAfterRecalc = true;
				this.UpdateCalc(false, false);
			}
			finally
			{
				this.IsUpdateAfterRecalc = false;
			}
		}

		/// <summary>
		/// While a document is being read, nothing is calculated: a saved error only becomes
		/// DataCondition Error and the method returns false. With an empty process list the error
		/// flag is cleared. Otherwise a temporary frame is built, everything is recalculated from
		/// the first process (manual pauses allowed when tChangeData is set), the frame is torn
		/// down, and the process-list change event is raised.
		/// </summary>
		protected override bool UpdateCalcBody(bool tChangeData, bool tReadDocument)
		{
			if (tReadDocument)
			{
				if (IsError)
				{
					DataCondition = E_DataCondition.Error;
					return false;
				}

				return true;
			}

			if (ContAnaProcessResultList.Count == 0)
			{
				IsError = false;
				return true;
			}

			moRecalcActiveFrameContAna = FrameContAna.NewDefault();
			if (tChangeData)
			{
				moRecalcActiveFrameContAna.Manual = true;
			}

			moRecalcActiveFrameContAna.AddFormData(this);
			moRecalcActiveFrameContAna.Document = DocumentManager.ActiveDocument.Document;
			moRecalcActiveFrameContAna.BeforeDisplay();

			bool tResult = Recalculation(moRecalcActiveFrameContAna, ContAnaProcessResultList[0], tChangeData, false);

			moRecalcActiveFrameContAna.BeforeDelete();
			moRecalcActiveFrameContAna.Dispose();
			moRecalcActiveFrameContAna = null;

			System.GC.Collect();

			OnChangeProcessList();

			return tResult;
		}

		/// <summary>
		/// Form coordinates captured just before the first failed recalculation in a row. While
		/// set, a later successful recalculation positions dimension lines from this snapshot
		/// instead of the current one. It is cleared after a successful recalculation and saved
		/// with the document when present.
		/// </summary>
		[NonSerialized]
		private FormCoordinateInfo moBeforeErrorFormCoordinateInfo;
		[XmlIgnore]
		public FormCoordinateInfo BeforeErrorFormCoordinateInfo
		{
			get { return this.moBeforeErrorFormCoordinateInfo; }
			set { this.moBeforeErrorFormCoordinateInfo = value; }
		}

		/// <summary>
		/// Recalculates from oContAnaProcess to the end of the list, which must contain it. Later
		/// results are cleared, form coordinates are rolled back to those stored with that process,
		/// and the processes are run again. If the loop pauses at a manual process, the manual
		/// dialog runs with all display state saved and restored around it. Dimension lines are
		/// then restored from clones taken beforehand. Returns false and keeps the first error
		/// snapshot when the data ends in Error.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public bool Recalculation(FrameContAna oFrameContAna, BaseContAnaProcess oContAnaProcess, bool tManual, bool tCalcCondChange)
		{
			bool tManualMode = false;
			this.IsRecalculation = true;

			this.miCalPos = this.ContAnaProcessResultList.IndexOf(oContAnaProcess);
			int iProcessCount = this.ContAnaProcessResultList.Count;

			// 再計算対象以後の計算結果を初期化する。
			int ipos;
			// Every result from the restart position onward is cleared before anything runs, so a
			// run that stops early leaves the later processes in status None. Draw, LayoutSearch
			// and CalcResultElementRecall stop at such a process.
			for (ipos = this.miCalPos; ipos < iProcessCount; ipos++)
			{
				// 演算結果の初期化
				this.ContAnaProcessResultList[ipos].Status = E_ProcessCondition.None;
				this.ContAnaProcessResultList[ipos].DataClear();

				// 手動の演算が必要な演算処理が存在しているかを判定
				if (this.ContAnaProcessResultList[ipos].RecalcCond.RecalcManualFlag)
				{
					// 手動の演算が必要
					tManualMode = true;
				}
			}

			// 基本的には自動演算のようにする
			this.IsAvailableManual = false;

			if (tManual)
			{
				if (tManualMode)
				{
					this.IsAvailableManual = true;
				}
			}

			// Snapshot of the current form coordinates, taken before the rollback. When the run
			// ends Normal, dimension lines are positioned from it, unless an earlier error
			// snapshot exists.
			FormCoordinateInfo oFormCoordinateInfo = new FormCoordinateInfo();
			this.FormDataManager.FormDataInfoListToFormCoordinateInfo(oFormCoordinateInfo);

			List<BaseContAnaProcess> oProcessList = new List<BaseContAnaProcess>();
			// Clones of every process, made before any run. RecoveryDimensionLinePosition pairs
			// them back with the live processes by position afterwards.
			foreach (BaseContAnaProcess oBaseProcess in ContAnaProcessResultList)
			{
				oProcessList.Add(oBaseProcess.Clone());
			}

			// ロールバック
			this.FormDataManager.FormCoordinateInfoToFormDataInfoList(oContAnaProcess.FormCoordinateInfo);

			this.RecalculationLoop(oFrameContAna, tCalcCondChange);

			// 手作業演算の場合
			if (this.ManualBaseContAnaProcess != null)
			{
				// ↓Menu表示状態保持
				FormDisplayCond oFormDisplayCond_Keep = this.FormDisplayCond.Clone();
				FormDisplayCollationCond oFormDisplayCollationCond_Keep = this.FormDisplayCollationCond.Clone();

				// Form表示状態保持(MenuSettingから表示指定した時以外を想定してる)
				List<bool> oFormDataInfo_Rect_Keep = new List<bool>();
				List<bool> oFormDataInfo_Polar_Keep = new List<bool>();
				foreach (FormDataInfo oFormDataInfo in this.FormDataManager.FormDataInfoList)
				{
					oFormDataInfo_Rect_Keep.Add(oFormDataInfo.RectDisplayFlag);
					oFormDataInfo_Polar_Keep.Add(oFormDataInfo.PolarDisplayFlag);
				}

				// 選択Form指定保持
				int iRectSelectFormNumber_Keep = this.FormDataManager.RectSelectFormNumber;
				int iPolarSelectFormNumber_Keep = this.FormDataManager.PolarSelectFormNumber;

				// 基準点保持
				AngleBasePointData oAngleBasePointData_Keep = this.AngleBasePointManager.AngleBasePointData.Clone();
				// The angle base points are cleared for the dialog's run; the copy taken just
				// above puts them back afterwards.
				this.AngleBasePointManager.AngleBasePointData.Clear();

				// 表示条件保持
				CollationDisplayCond oSubstantialDisplayCond_Keep = new CollationDisplayCond();
				CollationDisplayCond oLineDisplayCond_Keep = new CollationDisplayCond();
				oSubstantialDisplayCond_Keep.Copy(this.FormDataManager.SubstantialDisplayCond);
				oLineDisplayCond_Keep.Copy(this.FormDataManager.LineDisplayCond);

				FrmCalcManualInput oCalcManualInput = ContAnaFrame.FrameContAnaManualController.GetInstance.ManualDialog;

				// Frame倍率を保持を一時的に変更した倍率(2D右画面に手作業演算Frameが表示されている場合)に対応する
				SizeDouble oFrameSizeKeep = oFrameContAna.Rectangle.Size.Clone();
				// The frame is enlarged for the dialog and its previous size is put back as soon
				// as ShowDialog returns.
				oFrameContAna.ExtentionMaxValueFrameSize();

				oCalcManualInput.WindowState = oFrameContAna.FrmCalcManualInputWindowState;
				oCalcManualInput.InitData(oFrameContAna);
				DialogResult oDrRet = oCalcManualInput.ShowDialog();
				oFrameContAna.Rectangle.Size = oFrameSizeKeep;

				this.IsAvailableManual = false;

				// On Cancel, the paused process is run automatically, and if that run succeeds the
				// loop continues with the rest of the list.
				if (oDrRet == DialogResult.Cancel)
				{
					bool tRecalc = this.RecalculationLoopBody(oFrameContAna, this.ManualBaseContAnaProcess, tCalcCondChange);

					if (tRecalc)
					{
						this.RecalculationLoop(oFrameContAna, tCalcCondChange);
					}
				}

				// 表示条件復帰
				this.FormDataManager.SubstantialDisplayCond.Copy(oSubstantialDisplayCond_Keep);
				this.FormDataManager.LineDisplayCond.Copy(oLineDisplayCond_Keep);

				// Collation draw data is rebuilt only when collation data exists, after its
				// display conditions have been restored.
				if (this.FormDataManager.IsCollationDataPresent())
				{
					this.FormDataManager.SubstantialDrawControl.InitDrawData();
					this.FormDataManager.LineDrawControl.InitDrawData();
				}

				// Menu表示状態復帰
				this.FormDisplayCond.Copy(oFormDisplayCond_Keep);
				this.FormDisplayCollationCond.Copy(oFormDisplayCollationCond_Keep);

				// Form表示状態復帰
				for (int iLoop = 0; iLoop < this.FormDataManager.FormDataInfoList.Count; iLoop++)
				{
					this.FormDataManager.FormDataInfoList[iLoop].RectDisplayFlag = oFormDataInfo_Rect_Keep[iLoop];
					this.FormDataManager.FormDataInfoList[iLoop].PolarDisplayFlag = oFormDataInfo_Polar_Keep[iLoop];
				}

				// 選択Form指定復帰
				this.FormDataManager.RectSelectFormNumber = iRectSelectFormNumber_Keep;
				this.FormDataManager.PolarSelectFormNumber = iPolarSelectFormNumber_Keep;
				this.FormDataManager.RecalcRectDataBounds(true);
				this.FormDataManager.RecalcPolarDataBounds(true);
				this.FormDataManager.RecalcSubstantialCollationDataBounds(true);
				this.FormDataManager.RecalcLineCollationDataBounds(true);

				// 基準点復帰
				this.AngleBasePointManager.AngleBasePointData.Copy(oAngleBasePointData_Keep);
			}

			// Dimension-line positions are restored from the clones before they may be moved to
			// the coordinate snapshot below.
			RecoveryDimensionLinePosition(oProcessList);

			if (DataCondition == E_DataCondition.Normal)
			{
				// 直前に一度でも異常処理をしたことがあったら、最初に異常が発生した時点を逃さないようにキープする。
				if (this.BeforeErrorFormCoordinateInfo != null)
				{
					// キープ値があったら、更新しない。
					ChangeDimensionLinePosition(this.BeforeErrorFormCoordinateInfo);
				}
				else
				{
					ChangeDimensionLinePosition(oFormCoordinateInfo);
				}
			}

			ManualBaseContAnaProcess = null;
			IsAvailableManual = false;
			this.IsRecalculation = false;

			// With a condition change, every child data item is recalculated as well.
			if (tCalcCondChange)
			{
				foreach (IFormData oChildData in ChildDataList)
				{
					// 再帰演算
					oChildData.UpdateCalc(false);
				}
			}

			// Only the first failure in a series stores a snapshot; later failures leave it
			// unchanged.
			if (DataCondition == E_DataCondition.Error)
			{
				if (this.BeforeErrorFormCoordinateInfo == null)
				{
					this.BeforeErrorFormCoordinateInfo = oFormCoordinateInfo.Clone();
				}
				return false;
			}

			this.BeforeErrorFormCoordinateInfo = null;

			return true;
		}

		/// <summary>
		/// Runs the 4-argument Recalculation, then, when tChildRecalc is set, recalculates each
		/// child data item that is tied to a process from the restart position onward. If the data
		/// went from a non-Normal state to Normal, the scan starts at position 0, so every child
		/// tied to any process is updated. Application.DoEvents lets pending repaints run before
		/// the wait cursor is shown.
		/// </summary>
		public bool Recalculation(FrameContAna oFrameContAna, BaseContAnaProcess oContAnaProcess, bool tManual, bool tCalcCondChange, bool tChildRecalc)
		{
			E_DataCondition ePrevCondition = this.DataCondition;

			bool tResult = Recalculation(oFrameContAna, oContAnaProcess, tManual, tCalcCondChange);

			E_DataCondition eAfterCondition = this.DataCondition;

			// 後続データの策定
			if (tChildRecalc)
			{
				// 再計算おのnタイミングを表示し描画更新フラグを起動させるとイベント呼出しされてる
				// 現在の演算中の再描画を促進するためDoEventsを実行
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

				int i = ContAnaProcessResultList.IndexOf(oContAnaProcess);

				if ((ePrevCondition != E_DataCondition.Normal) && (eAfterCondition == E_DataCondition.Normal))
				{
					i = 0;
				}

				int iCount = ContAnaProcessResultList.Count;
				foreach (IFormData oFormData in ChildDataList)
				{
					for (int ix = i; ix < iCount; ix++)
					{
						if (IsRelatedData(ContAnaProcessResultList[ix], oFormData))
						{
							oFormData.UpdateCalc(false);
							break;
						}
					}
				}

				Cursor.Current = Cursors.Default;
			}

			return tResult;
		}

		/// <summary>
		/// Only rect-coordinate processes have their dimension lines moved; polar and collation
		/// processes are left alone.
		/// </summary>
		private void ChangeDimensionLinePosition(FormCoordinateInfo oFormCoordinateInfo)
		{
			for (int i = 0; i < this.ContAnaProcessResultList.Count; i++)
			{
				BaseContAnaProcess oBaseContAnaProcess = this.ContAnaProcessResultList[i];
				if (oBaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
				{
					oBaseContAnaProcess.ChangeDimensionLinePosition(oFormCoordinateInfo);
				}
			}
		}

		/// <summary>
		/// Pairs each live process with the clone at the same position, so the list must have the
		/// same length as when the clones were taken.
		/// </summary>
		private void RecoveryDimensionLinePosition(List<BaseContAnaProcess> oProcessList)
		{
			for (int i = 0; i < this.ContAnaProcessResultList.Count; i++)
			{
				BaseContAnaProcess oBaseContAnaProcess = this.ContAnaProcessResultList[i];
				oBaseContAnaProcess.RecoveryDimensionLinePosition(oProcessList[i]);
			}
		}

		/// <summary>
		/// Runs processes from miCalPos onward. There are three ways out. Reaching the end sets
		/// Normal, clears the error flag and clears the manual process. Meeting a process that
		/// needs manual input, while manual pausing is allowed, stores it and returns; miCalPos
		/// already points past it. A body run that returns false (an error, or no undo command)
		/// stops the loop and clears the manual process.
		/// </summary>
		public void RecalculationLoop(FrameContAna oFrameContAna, bool tCalcCondChange)
		{
			BaseContAnaProcess oBaseContAnaProcess;
			bool tRecalc;

			// 演算処理数が再計算開始番号以下の場合や手作業演算を行わない場合、演算を完了している。
			while (true)
			{
				// 演算処理数が再計算開始番号以下の場合、演算完了
				if (this.miCalPos == this.ContAnaProcessResultList.Count)
				{
					// 一応初期化しておく(正常以外＝初期化の意味合いが大きい。)
					DataCondition = E_DataCondition.Normal;
					IsError = false;
					ManualBaseContAnaProcess = null;
					return;
				}

				// 次に演算する処理を取得
				oBaseContAnaProcess = this.ContAnaProcessResultList[this.miCalPos++];

				// 手作業演算が可能な場合
				if (IsAvailableManual)
				{
					if (oBaseContAnaProcess.RecalcCond.RecalcManualFlag)
					{
						// 手作業演算が必要な場合、一時中断
						ManualBaseContAnaProcess = oBaseContAnaProcess;
						return;
					}
				}

				// 次の処理へ移行し、再演算させる場合
				tRecalc = this.RecalculationLoopBody(oFrameContAna, oBaseContAnaProcess, tCalcCondChange);
				if (!tRecalc)
				{
					// 再演算させない場合、演算完了
					break;
				}
			}

			ManualBaseContAnaProcess = null;
		}

		/// <summary>
		/// Stores the current form coordinates into the process, refreshes its calculation points,
		/// executes it, and applies the result through its undo command. Returns false when there
		/// is no undo command. A TimsException marks the process CalcError, records its position
		/// and error id, and sets DataCondition Error together with the error flag.
		/// </summary>
		private bool RecalculationLoopBody(FrameContAna oFrameContAna, BaseContAnaProcess oBaseContAnaProcess, bool tCalcCondChange)
		{
			try
			{
				this.FormDataManager.FormDataInfoListToFormCoordinateInfo(oBaseContAnaProcess.FormCoordinateInfo);

				oBaseContAnaProcess.CalcPointBuffer.UpdateCalcPoint();

				oBaseContAnaProcess.ProcessExecute();

				ICommandProcess oCommandProc = oBaseContAnaProcess.CreateUndoCommand(oFrameContAna) as ICommandProcess;
				if (oCommandProc == null)
				{
					return false;
				}

				oCommandProc.UpdateProcess(tCalcCondChange);

				return true;
			}
			catch (TimsException exception)
			{
				oBaseContAnaProcess.Status = E_ProcessCondition.CalcError;
				this.ErrorResultIndexNumber = this.ContAnaProcessResultList.IndexOf(oBaseContAnaProcess);
				this.ErrorId = exception.ErrorId;
				DataCondition = E_DataCondition.Error;
				IsError = true;
				return false;
			}
		}

		/// <summary>
		/// A child data item counts as related when it is the form data a translate process
		/// produced, or the result data of a polar transfer process.
		/// </summary>
		private bool IsRelatedData(BaseContAnaProcess oBaseContAnaProcess, IFormData oFormData)
		{
			// 各処理で作成した情報を参照しているか
			if (oBaseContAnaProcess.TranslateFormData != null)
			{
				if (oBaseContAnaProcess.TranslateFormData.Equals(oFormData))
				{
					return true;
				}
			}

			if (oBaseContAnaProcess.ProcessType == Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.E_ContAnaProcessType.TransferPolar)
			{
				FormDataContAna oFormDataContAna = ((CalcTransferPolar)oBaseContAnaProcess).ResultFormDataContAna;
				if (oFormDataContAna.Equals(oFormData))
				{
					return true;
				}
			}

			return false;
		}

		#region ExecuteController

		/// <summary>
		/// Switches on ManualBaseContAnaProcess: the normal controller when no manual process is
		/// pending, the manual controller while one is.
		/// </summary>
		public ExecuteController ExecuteController
		{
			get
			{
				if (this.ManualBaseContAnaProcess == null)
				{
					return this.moExecuteNormalController;
				}
				else
				{
					return this.moExecuteManualController;
				}
			}
		}

		[NonSerialized]
		private ExecuteController moExecuteNormalController;

		[NonSerialized]
		private ExecuteController moExecuteManualController;

		#endregion

		#region Event

		#region NextPointInputEvent
		/// <summary>
		/// Several events in this region pass null as the sender, so handlers must not rely on it.
		/// The arguments carry ActiveProcess, HoldProcess or a layer flag instead.
		/// </summary>
		public event EventHandler<ContAnaProcessEventArgs> NextPointInputEvent;
		public void OnNextPointInput()
		{
			if (NextPointInputEvent != null)
			{
				ContAnaProcessEventArgs e = new ContAnaProcessEventArgs(ActiveProcess);

				NextPointInputEvent(null, e);
			}
		}
		#endregion

		#region SelectProcessEvent
		public event EventHandler<ContAnaProcessEventArgs> SelectProcessEvent;
		/// <summary>
		/// Passes HoldProcess, not ActiveProcess, so handlers of an AI process receive the process
		/// whose results are being chosen.
		/// </summary>
		public void OnSelectProcess()
		{
			if (SelectProcessEvent != null)
			{
				ContAnaProcessEventArgs e = new ContAnaProcessEventArgs(this.HoldProcess);

				SelectProcessEvent(null, e);
			}
		}
		#endregion

		#region RightClickSelectProcessEvent
		internal event EventHandler RightClickSelectProcessEvent;
		internal void OnRightClickSelectProcess()
		{
			if (RightClickSelectProcessEvent != null)
			{
				RightClickSelectProcessEvent(null, EventArgs.Empty);
			}
		}
		#endregion

		#region RightClickSelectFormEvent
		internal event EventHandler<SelectFormMenuEventArgs> RightClickSelectFormEvent;
		internal void OnRightClickSelectForm(int iFormNo)
		{
			if (RightClickSelectFormEvent != null)
			{
				RightClickSelectFormEvent(this, new SelectFormMenuEventArgs(iFormNo));
			}
		}
		#endregion

		#region RightClickSettingEvent
		internal event EventHandler<EventArgs> RightClickSettingEvent;
		internal void OnRightClickSetting()
		{
			if (RightClickSettingEvent != null)
			{
				RightClickSettingEvent(this, EventArgs.Empty);
			}
		}
		#endregion

		#region ChangeCalcPointCountEvent
		public event EventHandler<CalcPointCountEventArgs> ChangeCalcPointCountEvent;
		public void OnChangeCalcPointCount()
		{
			if (ChangeCalcPointCountEvent != null)
			{
				CalcPointCountEventArgs e = new CalcPointCountEventArgs(this.moActiveProcess.CalcPointBuffer.CalcPointCount);

				ChangeCalcPointCountEvent(this, e);
			}
		}
		#endregion

		#region CreateProcessEvent
		public event EventHandler<ContAnaProcessEventArgs> CreateProcessEvent;
		public void OnCreateProcess()
		{
			if (CreateProcessEvent != null)
			{
				ContAnaProcessEventArgs e = new ContAnaProcessEventArgs(ActiveProcess);

				CreateProcessEvent(null, e);
			}
		}
		#endregion

		#region ShowFrmConditionview
		public event EventHandler<ContAnaProcessEventArgs> ShowFrmConditionviewEvent;
		public void OnShowFrmConditionviewEvent(IContAnaProcessExecute oProcess)
		{
			if (this.ShowFrmConditionviewEvent != null)
			{
				ContAnaProcessEventArgs e = new ContAnaProcessEventArgs(oProcess);
				this.ShowFrmConditionviewEvent(null, e);
			}
		}
		#endregion

		#region ExecuteProcessEvent
		public event EventHandler<EventArgs> ExecuteProcessEvent;
		public void OnExecuteProcess()
		{
			if (ExecuteProcessEvent != null)
			{
				ExecuteProcessEvent(null, EventArgs.Empty);
			}
		}
		#endregion

		#region UpdateProcessEvent
		public event EventHandler<EventArgs> UpdateProcessEvent;
		public void OnUpdateProcess()
		{
			if (UpdateProcessEvent != null)
			{
				UpdateProcessEvent(null, EventArgs.Empty);
			}
		}
		#endregion

		#region DblClickUpdateLayerDrawEvent
		public event EventHandler<LayerDrawEventArgs> DblClickUpdateLayerDrawEvent;
		private void OnDblClickUpdateLayerDraw(E_LayerDrawFlag eLayerDrawFlag)
		{
			if (DblClickUpdateLayerDrawEvent != null)
			{
				LayerDrawEventArgs e = new LayerDrawEventArgs(eLayerDrawFlag);

				DblClickUpdateLayerDrawEvent(null, e);
			}
		}
		#endregion

		#region UpdateLayerDrawEvent
		public event EventHandler<LayerDrawEventArgs> UpdateLayerDrawEvent;
		public void OnUpdateLayerDraw(E_LayerDrawFlag eLayerDrawFlag)
		{
			if (UpdateLayerDrawEvent != null)
			{
				LayerDrawEventArgs e = new LayerDrawEventArgs(eLayerDrawFlag);

				UpdateLayerDrawEvent(null, e);
			}
		}
		#endregion

		#region RightClickAnaCondEvent
		internal event EventHandler<AnaCondMenuEventArgs> RightClickAnaCondEvent;
		internal void OnRightClickAnaCond(E_AnaCondMenu eAnaCondMenu)
		{
			if (RightClickAnaCondEvent != null)
			{
				RightClickAnaCondEvent(this, new AnaCondMenuEventArgs(eAnaCondMenu));
			}
		}
		#endregion

		#region UpdateCollationCondEvent
		public event EventHandler<EventArgs> UpdateCollationCondEvent;
		public void OnUpdateCollationCond()
		{
			if (UpdateCollationCondEvent != null)
			{
				UpdateCollationCondEvent(null, EventArgs.Empty);
			}
		}
		#endregion

		#region ChildUpdateProperty

		private bool moChildUpdate;

		[XmlIgnore]
		internal bool IsChildUpdate
		{
			get { return moChildUpdate; }
			set { moChildUpdate = value; }
		}

		private bool moUpdateAfterRecalc;

		[XmlIgnore]
		internal bool IsUpdateAfterRecalc
		{
			get { return moUpdateAfterRecalc; }
			set { moUpdateAfterRecalc = value; }
		}

		[XmlIgnore]
		public FormDisplayCond FormDisplayCond
		{
			get
			{
				return moFormDisplayCond;
			}
			set
			{
				moFormDisplayCond = value;
			}
		}

		[XmlIgnore]
		public FormDisplayCollationCond FormDisplayCollationCond
		{
			get
			{
				return moFormDisplayCollationCond;
			}
			set
			{
				moFormDisplayCollationCond = value;
			}
		}

		[XmlIgnore]
		public CalcElementDisplayCond CalcElementDisplayCond
		{
			get
			{
				return moCalcElementDisplayCond;
			}
			set
			{
				moCalcElementDisplayCond = value;
			}
		}
		#endregion ChildUpdateProperty

		#region ChangeProcessListEvent
		public event EventHandler<EventArgs> ChangeProcessListEvent;
		/// <summary>
		/// Suppressed while DocumentManager.SuspendDrawing is set. AddResultProcessList and the
		/// deletion paths call this after every change, so bulk operations do not redraw for each
		/// step.
		/// </summary>
		public void OnChangeProcessList()
		{
			if (DocumentManager.SuspendDrawing)
			{
				return;
			}

			if (ChangeProcessListEvent != null)
			{
				ChangeProcessListEvent(this, EventArgs.Empty);
			}
		}
		#endregion

		#region InputPanelButtonEnableEvent
		public event EventHandler<EventArgs> InputPanelButtonEnableEvent;
		public void OnInputPanelButtonEnable()
		{
			if (InputPanelButtonEnableEvent != null)
			{
				InputPanelButtonEnableEvent(this, EventArgs.Empty);
			}
		}
		#endregion

		#region ChangeDimensionLineEvent
		public event EventHandler<EventArgs> ChangeDimensionLineEvent;
		public void OnChangeDimensionLine()
		{
			if (ChangeDimensionLineEvent != null)
			{
				ChangeDimensionLineEvent(this, EventArgs.Empty);
			}
		}
		#endregion
		#endregion

		#region ActiveProcess

		[XmlIgnore]
		public IContAnaProcessExecute ActiveProcess
		{
			get { return this.moActiveProcess; }
			set { this.moActiveProcess = value; }
		}

		/// <summary>
		/// For an AI process, returns the process it targets; otherwise returns ActiveProcess.
		/// Result selection and execution go through this property, so they act on the target.
		/// </summary>
		[XmlIgnore]
		public IContAnaProcessExecute HoldProcess
		{
			get
			{
				if (!this.moActiveProcess.IsAI)
				{
					return this.moActiveProcess;
				}

				return ((AbstractCalcAIProcess)this.moActiveProcess).TargetProcess;
			}
		}

		/// <summary>
		/// Re-creates the active process in the same coordinate mode. The same process instance is
		/// kept when it takes calculation-point input; otherwise a new empty process is used.
		/// </summary>
		public void MakeSameActiveProcess()
		{
			if (this.ActiveProcess.HasCalcPointInput)
			{
				this.MakeActiveProcess(this.ActiveProcess.CoordinateMode, this.ActiveProcess);
				return;
			}

			this.MakeActiveProcess(this.ActiveProcess.CoordinateMode, new ContAnaProcessEmpty());
		}

		/// <summary>
		/// The previous process type is read before the switch, because ReDrawLayer needs both the
		/// old and the new type. The controller creates the process, after which it is initialised,
		/// given the current form coordinates, and the menu mode flags are reset. Events then fire
		/// in order: creation, next input, executability check, redraw, point count.
		/// </summary>
		public void MakeActiveProcess(E_ContAnaCoordinateMode eCoordinateMode, IContAnaProcessExecute oProcess)
		{
			moTimsLog.Debug("Start MakeActiveProcess");

			E_ContAnaProcessType ePreProcessType = this.ActiveProcess.ProcessType;

			this.ExecuteController.MakeActiveProcess(eCoordinateMode, oProcess);
			this.ActiveProcess.Init();
			this.FormDataManager.FormDataInfoListToFormCoordinateInfo(this.ActiveProcess.FormCoordinateInfo);

			ContAnaMenuTool.SetProcessFormFixed = false;
			ContAnaMenuTool.SetCalcProcessMode = false;
			ContAnaMenuTool.SetCandidateSelectMode = false;
			ContAnaMenuTool.SetFormCompositoinSelectMode = false;

			this.OnCreateProcess();
			this.OnNextPointInput();
			this.ProcessExecuteCheck();
			this.ReDrawLayer(ePreProcessType);
			this.OnChangeCalcPointCount();

			moTimsLog.Debug("End MakeActiveProcess");
		}

		private void ReDrawLayer(E_ContAnaProcessType ePreContAnaProcessType)
		{
			if (this.IsReDrawFrameLayer(ePreContAnaProcessType))
			{
				this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.FrameLayer | E_LayerDrawFlag.SelectionLayer);
				return;
			}

			this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
		}

		/// <summary>
		/// The frame layer is redrawn as well when either the new or the previous process is one of
		/// the three dual-surface transfer types; any other change redraws only the selection
		/// layer.
		/// </summary>
		private bool IsReDrawFrameLayer(E_ContAnaProcessType ePreContAnaProcessType)
		{
			switch (this.ActiveProcess.ProcessType)
			{
				case E_ContAnaProcessType.DualSurfDataTransfer:
				case E_ContAnaProcessType.LineDualSurfDataTransfer:
				case E_ContAnaProcessType.CircleDualSurfDataTransfer:
					return true;
			}

			switch (ePreContAnaProcessType)
			{
				case E_ContAnaProcessType.DualSurfDataTransfer:
				case E_ContAnaProcessType.LineDualSurfDataTransfer:
				case E_ContAnaProcessType.CircleDualSurfDataTransfer:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Applies the user's choice among several results, then shows the preview and executes. A
		/// TimsException from any step hides the preview and shows the message instead of
		/// propagating.
		/// </summary>
		public void SelectResult(IDisplayController oDisplayController, int iSelectIndex)
		{
			try
			{
				this.HoldProcess.SelectResult(iSelectIndex);
				this.InitDimensionLine();
				this.ActiveProcess.PreviewVisibled = true;
				this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
				this.ExecuteProcess(oDisplayController);
			}
			catch (TimsException exception)
			{
				this.HoldProcess.PreviewVisibled = false;
				exception.ShowMessage();
			}
		}

		/// <summary>
		/// When the point is accepted, the check result decides what follows. SelectAICalcProcess
		/// does nothing more here. Execute raises next-input and then execute. MultiResult asks for
		/// a result choice. NextInput asks for another point and refreshes the information view
		/// when the process wants it. A rejected point only asks for input again. The selection
		/// layer and the point count are refreshed in every case.
		/// </summary>
		public void CalcPointAdd(CalcPointInputTypeResult oInputTypeResult)
		{
			if (this.AddCalcPoint(oInputTypeResult))
			{
				switch (this.ProcessExecuteCheck())
				{
					case E_ExecuteCheckStatus.SelectAICalcProcess:
						break;
					case E_ExecuteCheckStatus.Execute:
						this.OnNextPointInput();
						this.OnExecuteProcess();
						break;
					case E_ExecuteCheckStatus.MultiResult:
						this.OnSelectProcess();
						break;
					case E_ExecuteCheckStatus.NextInput:
						this.OnNextPointInput();
						if (this.ActiveProcess.IsUpdateInformationView)
						{
							this.OnUpdateProcess();
						}
						break;
					default:
						break;
				}
			}
			else
			{
				this.OnNextPointInput();
			}

			this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
			this.OnChangeCalcPointCount();
		}

		/// <summary>
		/// Returns false and shows the message when the process rejects the point. Otherwise the
		/// menu's form-fixed flag is copied from the process and calculation mode is switched on.
		/// The selection layer is redrawn in every case, even when the point is rejected.
		/// </summary>
		private bool AddCalcPoint(CalcPointInputTypeResult oInputTypeResult)
		{
			bool tResult = true;

			try
			{
				this.ActiveProcess.AddCalcPoint(oInputTypeResult);
				ContAnaMenuTool.SetProcessFormFixed = this.ActiveProcess.ProcessFormFixed;
				ContAnaMenuTool.SetCalcProcessMode = true;
				tResult = true;
			}
			catch (TimsException exception)
			{
				exception.ShowMessage();
				tResult = false;
			}
			finally
			{
				this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
			}

			return tResult;
		}

		/// <summary>
		/// NextInput when the process cannot run yet. When DetailOnOff is set, the detailed check
		/// is used, which never returns Execute, so execution waits for an explicit request.
		/// Otherwise the plain check is used, which can return Execute.
		/// </summary>
		private E_ExecuteCheckStatus ProcessExecuteCheck()
		{
			if (!this.ActiveProcess.IsExecute)
			{
				this.ActiveProcess.PreviewVisibled = false;
				return E_ExecuteCheckStatus.NextInput;
			}

			if (this.ActiveProcess.DetailOnOff)
			{
				return this.ProcessExecuteCheckDetailOn();
			}

			return this.ProcessExecuteCheckDetailOff();
		}

		/// <summary>
		/// Pre-calculates and reports MultiResult when several results exist. Otherwise the preview
		/// is shown only for a single-operation process. Both exception types hide the preview
		/// without any message and fall back to NextInput.
		/// </summary>
		private E_ExecuteCheckStatus ProcessExecuteCheckDetailOn()
		{
			try
			{
				this.ActiveProcess.PreCalc();

				if (this.ActiveProcess.HasMultiResult)
				{
					return E_ExecuteCheckStatus.MultiResult;
				}

				if (!this.ActiveProcess.MultiOperation())
				{
					this.InitDimensionLine();
					this.ActiveProcess.PreviewVisibled = true;
				}

				return E_ExecuteCheckStatus.NextInput;
			}
			catch (TimsException)
			{
				this.ActiveProcess.PreviewVisibled = false;
				return E_ExecuteCheckStatus.NextInput;
			}
			catch (ContAnaProcessException)
			{
				this.ActiveProcess.PreviewVisibled = false;
				return E_ExecuteCheckStatus.NextInput;
			}
		}

		/// <summary>
		/// An AI process that still needs a process choice returns before any pre-calculation. A
		/// successful pre-calculation always shows the preview and returns Execute. A TimsException
		/// shows its message; a ContAnaProcessException is handled without one.
		/// </summary>
		private E_ExecuteCheckStatus ProcessExecuteCheckDetailOff()
		{
			if (this.ActiveProcess.IsAICalcProcessSelect)
			{
				return E_ExecuteCheckStatus.SelectAICalcProcess;
			}

			try
			{
				this.ActiveProcess.PreCalc();

				if (this.ActiveProcess.HasMultiResult)
				{
					return E_ExecuteCheckStatus.MultiResult;
				}

				if (!this.ActiveProcess.MultiOperation())
				{
					this.InitDimensionLine();
				}

				this.ActiveProcess.PreviewVisibled = true;
				return E_ExecuteCheckStatus.Execute;
			}
			catch (TimsException exception)
			{
				this.ActiveProcess.PreviewVisibled = false;
				exception.ShowMessage();
				return E_ExecuteCheckStatus.NextInput;
			}
			catch (ContAnaProcessException)
			{
				this.ActiveProcess.PreviewVisibled = false;
				return E_ExecuteCheckStatus.NextInput;
			}
		}

		/// <summary>
		/// The controller may cancel through ProcessCondEdit. In that case nothing runs and false
		/// is returned. Otherwise the process is logged, its execute information saved, the process
		/// executed and its result handed to the controller, and then the frame and result layers
		/// are redrawn.
		/// </summary>
		public bool ExecuteProcess(IDisplayController oDisplayController)
		{
			IContAnaProcessExecute oProcess = this.HoldProcess;

			bool tExecute = this.ExecuteController.ProcessCondEdit(oProcess);
			if (tExecute)
			{
				moTimsLog.Info(oProcess.InfoLogId);
				oProcess.SaveExecuteInfo();
				oProcess.ProcessExecute();
				this.ExecuteController.ExecuteProcess(oDisplayController, oProcess);
				this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.FrameLayer | E_LayerDrawFlag.ResultLayer);
			}

			return tExecute;
		}

		public void RefreshPreview()
		{
			this.OnDblClickUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
		}

		public void InitDimensionLine()
		{
			this.ExecuteController.InitDimensionLine(this.ActiveProcess);
		}

		/// <summary>
		/// Outcome of the executability check, used by CalcPointAdd and UpdateProcessCond to choose
		/// the event to raise.
		/// </summary>
		private enum E_ExecuteCheckStatus
		{
			NextInput = 0,
			Execute = 1,
			MultiResult = 2,
			SelectAICalcProcess = 3,
		}

		#endregion ActiveProcess

		#region FormData override

		public override E_FormData FormData
		{
			get { return E_FormData.ContAna; }
		}

		public override E_DataType DataType
		{
			get { return E_DataType.Analysis; }
		}

		public override string DisplayName
		{
			get { return ResManager.GetString("Res_ContAna"); }
		}

		public override Icon GetIcon
		{
			get
			{
				if (this.IsOverlapCont)
				{
					return moIconOverlap_On;
				}

				return moIconOverlap_Off;
			}
		}

		/// <summary>
		/// This data item cannot be remeasured, have its data file or input replaced, or have its
		/// measurement, process or nominal data edited.
		/// </summary>
		public override bool IsEnabledRemeasure
		{
			get { return false; }
		}

		public override bool IsEnabledReplaceDataFile
		{
			get { return false; }
		}

		public override bool IsEnabledReplaceRsinput
		{
			get { return false; }
		}

		public override bool IsEnabledChangeMeasure
		{
			get { return false; }
		}

		public override bool IsEnabledChangeProcess
		{
			get { return false; }
		}

		public override bool IsEnabledEditNomData
		{
			get { return false; }
		}

		/// <summary>
		/// Data operations offer a single clone command. Each command carries its menu item object
		/// in UserData.
		/// </summary>
		public override List<C1Command> MenuDataOperation()
		{
			List<C1Command> oCommandList = new List<C1Command>();

			C1Command oCommand = new C1Command();
			oCommand.UserData = new MenuItemContAnaClone();
			oCommand.Icon = ContAnaFormIconManager.ContAnaCloneDataIcon;
			oCommandList.Add(oCommand);

			return oCommandList;
		}

		/// <summary>
		/// Analysis menu with four commands in a fixed order: frame, measure information,
		/// calculation result frame and collation result frame.
		/// </summary>
		public override List<C1Command> MenuAnalysis()
		{
			List<C1Command> oCommandList = new List<C1Command>();

			C1Command oCommand = new C1Command();
			oCommand.UserData = new MenuItemFrameContAna();
			oCommand.Icon = ContAnaFormIconManager.FrameContAnaIcon;
			oCommandList.Add(oCommand);

			oCommand = new C1Command();
			oCommand.UserData = new MenuItemMeasureInfo();
			oCommand.Icon = ContAnaFormIconManager.MeasureInfoIcon;
			oCommandList.Add(oCommand);

			oCommand = new C1Command();
			oCommand.UserData = new MenuItemCreateFrameCalcResult();
			oCommand.Icon = ContAnaFormIconManager.FrameCalcResultIcon;
			oCommandList.Add(oCommand);

			oCommand = new C1Command();
			oCommand.UserData = new MenuItemCreateFrameCollationResult();
			oCommand.Icon = ContAnaFormIconManager.FrameCollationResultIcon;
			oCommandList.Add(oCommand);

			return oCommandList;
		}

		public override List<IFormDataWriter> FormDataWriter()
		{
			return null;
		}

		/// <summary>
		/// Validates every persisted piece: the form slots, every condition object, comments,
		/// base-point managers, the error snapshot when present, and every process.
		/// </summary>
		public override void CheckData()
		{
			this.FormDataManager.CheckData();
			this.CalcElementDisplayCond.CheckData();
			this.ElementLabelNameCond.CheckData();
			this.FormDisplayCond.CheckData();
			this.FormDisplayCollationCond.CheckData();
			this.MeasureComments.CheckData();
			this.AngleBasePointManager.CheckData();
			this.CursorOriginPointManager.CheckData();
			if (this.BeforeErrorFormCoordinateInfo != null)
			{
				this.BeforeErrorFormCoordinateInfo.CheckData();
			}

			foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
			{
				oProcess.CheckData();
			}
		}

		public override void DataClear()
		{
		}

		#endregion FormData override

		#region DocSave / DocLoad

		/// <summary>
		/// Writes ContAnaDataInfo.xml under sSavePath as one ContAnaDataInfo element. Its children
		/// are the condition objects, the error state, the process list index, the form slot index,
		/// the base points, the result groups, the error snapshot when present, and the tolerance
		/// grade condition. Each process and each slot also goes to its own Content.xml, whose path
		/// is kept in an href attribute. DocLoad finds the elements by name, so their order is
		/// free, but each name has to match what DocLoad selects.
		/// </summary>
		public override void DocSave(DocStreamController oStreamCont, string sSavePath)
		{
			Stream oStream = oStreamCont.GetWriter(sSavePath + "\\ContAnaDataInfo.xml");
			using (XmlTextWriter oWriter = new XmlTextWriter(oStream, Encoding.UTF8))
			{
				oWriter.WriteStartDocument();
				oWriter.WriteStartElement("ContAnaDataInfo");

				XmlSerializer oSerializer = new XmlSerializer(this.ElementLabelNameCond.GetType());
				oSerializer.Serialize(oWriter, this.ElementLabelNameCond);

				oSerializer = new XmlSerializer(this.FormDisplayCond.GetType());
				oSerializer.Serialize(oWriter, this.FormDisplayCond);

				oSerializer = new XmlSerializer(this.FormDisplayCollationCond.GetType());
				oSerializer.Serialize(oWriter, this.FormDisplayCollationCond);

				oSerializer = new XmlSerializer(this.CalcElementDisplayCond.GetType());
				oSerializer.Serialize(oWriter, this.CalcElementDisplayCond);

				this.WriteErrorResultIndexNumber(oWriter);
				this.WriteErrorId(oWriter);
				this.WriteSerializedIsError(oWriter);
				this.WriteContAnaProcessResultList(oWriter, oStreamCont, sSavePath);
				this.WriteFormDataManager(oWriter, oStreamCont, sSavePath);

				// SerializePreProcess runs before serializing, to prepare the data so that
				// SerializeAfterProcess can relink it after loading.
				this.AngleBasePointManager.AngleBasePointData.SerializePreProcess(this);
				oSerializer = new XmlSerializer(this.AngleBasePointManager.AngleBasePointData.GetType());
				oSerializer.Serialize(oWriter, this.AngleBasePointManager.AngleBasePointData);

				oSerializer = new XmlSerializer(this.CursorOriginPointManager.CursorOriginPointData.GetType());
				oSerializer.Serialize(oWriter, this.CursorOriginPointManager.CursorOriginPointData);

				this.ResultGroupManager.SerializePreProcess(this);
				oSerializer = new XmlSerializer(this.ResultGroupManager.GetType());
				oSerializer.Serialize(oWriter, this.ResultGroupManager);

				if (this.BeforeErrorFormCoordinateInfo != null)
				{
					oSerializer = new XmlSerializer(this.BeforeErrorFormCoordinateInfo.GetType());
					oSerializer.Serialize(oWriter, this.BeforeErrorFormCoordinateInfo);
				}

				oSerializer = new XmlSerializer(this.ToleranceGradeCond.GetType());
				oSerializer.Serialize(oWriter, this.ToleranceGradeCond);

				oWriter.WriteEndElement();
				oWriter.WriteEndDocument();
				oWriter.Flush();
			}
		}

		private void WriteErrorResultIndexNumber(XmlWriter oWriter)
		{
			oWriter.WriteStartElement("ErrorResultIndexNumber");
			oWriter.WriteValue(this.ErrorResultIndexNumber);
			oWriter.WriteEndElement();
		}

		private void WriteErrorId(XmlWriter oWriter)
		{
			oWriter.WriteStartElement("ErrorId");
			oWriter.WriteValue(this.ErrorId);
			oWriter.WriteEndElement();
		}

		private void WriteSerializedIsError(XmlWriter oWriter)
		{
			oWriter.WriteStartElement("SerializedIsError");
			oWriter.WriteValue(this.SerializedIsError);
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// FormDataManager is serialized inside FormDataManagerInfo, next to the FormDataInfoList
		/// index. Collation information is saved separately through its own DocSave.
		/// </summary>
		private void WriteFormDataManager(XmlWriter oWriter, DocStreamController oStreamCont, string sSavePath)
		{
			this.FormDataManager.SerializePreProcess();

			oWriter.WriteStartElement("FormDataManagerInfo");

			XmlSerializer oSerializer = new XmlSerializer(this.FormDataManager.GetType());
			oSerializer.Serialize(oWriter, this.FormDataManager);

			this.WriteFormDataInfoList(oWriter, oStreamCont, sSavePath);
			this.FormDataManager.FormCollationInfo.DocSave(oStreamCont, sSavePath);

			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Each slot gets a folder named by its two-digit position, for example
		/// FormDataInfoList\03, holding Content.xml and whatever the slot itself writes there.
		/// </summary>
		private void WriteFormDataInfoList(XmlWriter oWriter, DocStreamController oStreamCont, string sSavePath)
		{
			int iCounter = 0;

			oWriter.WriteStartElement("FormDataInfoList");

			foreach (FormDataInfo oFormDataInfo in this.FormDataManager.FormDataInfoList)
			{
				string sFolder = sSavePath + "\\FormDataInfoList\\" + iCounter.ToString("00");
				string sHref = sFolder + "\\Content.xml";

				this.WriteFormDataInfo(oWriter, sHref, oFormDataInfo);
				this.WriteObjToSeparateFile(sHref, oFormDataInfo, oStreamCont);
				oFormDataInfo.DocSave(oStreamCont, sFolder);

				iCounter++;
			}

			oWriter.WriteEndElement();
		}

		private void WriteFormDataInfo(XmlWriter oWriter, string sHref, FormDataInfo oFormDataInfo)
		{
			oWriter.WriteStartElement("FormDataInfo");
			oWriter.WriteAttributeString("Type", oFormDataInfo.GetType().FullName);
			oWriter.WriteAttributeString("Assembly", oFormDataInfo.GetType().Assembly.FullName);
			oWriter.WriteAttributeString("href", sHref);
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Every process is prepared for serialization before any of them is written. Each entry
		/// records the concrete type, the assembly and an href, so that DocLoad can rebuild the
		/// right subclass. The folders hold at most 100 entries each, as GetObjectFolder shows.
		/// </summary>
		private void WriteContAnaProcessResultList(XmlWriter oWriter, DocStreamController oStreamCont, string sSavePath)
		{
			int iElemCounter = 0;
			int iFolderCounter = 0;

			foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
			{
				oProcess.SerializePreProcess();
			}

			oWriter.WriteStartElement("ContAnaProcessResultList");

			foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
			{
				string sFolder = sSavePath + "\\ProcessResultList\\" + this.GetObjectFolder(iElemCounter, iFolderCounter);
				string sHref = sFolder + "\\Content.xml";

				this.WriteContAnaProcess(oWriter, sHref, oProcess);
				this.WriteObjToSeparateFile(sHref, oProcess, oStreamCont);
				oProcess.DocSave(oStreamCont, sFolder);

				// Example: after the 100th process (position 99) the element counter reaches 100,
				// the folder counter goes from 0 to 1 and the element counter wraps to 0. Folders
				// therefore run 0000\00 to 0000\99, then 0001\00.
				iElemCounter++;
				iFolderCounter += iElemCounter / 100;
				iElemCounter %= 100;
			}

			oWriter.WriteEndElement();
		}

		private void WriteContAnaProcess(XmlWriter oWriter, string sHref, BaseContAnaProcess oBaseContAnaProcess)
		{
			oWriter.WriteStartElement("BaseContAnaProcess");
			oWriter.WriteAttributeString("Type", oBaseContAnaProcess.GetType().FullName);
			oWriter.WriteAttributeString("Assembly", oBaseContAnaProcess.GetType().Assembly.FullName);
			oWriter.WriteAttributeString("href", sHref);
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Serializes the object by its runtime type, so subclasses keep their own fields.
		/// </summary>
		private void WriteObjToSeparateFile(string sHref, object obj, DocStreamController oStreamCont)
		{
			Stream oStream = oStreamCont.GetWriter(sHref);
			using (XmlWriter oWriter = new XmlTextWriter(oStream, Encoding.UTF8))
			{
				XmlSerializer oSerializer = new XmlSerializer(obj.GetType());
				oSerializer.Serialize(oWriter, obj);
				oWriter.Flush();
			}
		}

		/// <summary>
		/// Four-digit folder counter followed by a two-digit element counter, for example
		/// "0001\07".
		/// </summary>
		private string GetObjectFolder(int iElemCounter, int iFolderCounter)
		{
			return iFolderCounter.ToString("0000") + "\\" + iElemCounter.ToString("00");
		}

		/// <summary>
		/// DTD processing is prohibited and no resolver is set for both the outer reader and every
		/// fragment read. The condition objects, the three error elements, the process list and
		/// FormDataManagerInfo must exist, because their nodes are used without a null check. The
		/// collation display, base points, cursor origin, result groups, error snapshot and
		/// tolerance grade are optional. A missing collation display or tolerance grade condition
		/// gets a new default object.
		/// </summary>
		public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
		{
			XmlDocument oDoc = new XmlDocument();
			Stream oStream = oStreamCont.GetReader(sSavePath + "\\ContAnaDataInfo.xml");
			using (XmlTextReader oReader = new XmlTextReader(oStream))
			{
				oReader.DtdProcessing = DtdProcessing.Prohibit;
				oReader.XmlResolver = null;
				oDoc.Load(oReader);

				XmlNode oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(ElementLabelNameCond).Name);
				this.ElementLabelNameCond = (ElementLabelNameCond)this.ReadElement(oNode.OuterXml, typeof(ElementLabelNameCond));

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(FormDisplayCond).Name);
				this.FormDisplayCond = (FormDisplayCond)this.ReadElement(oNode.OuterXml, typeof(FormDisplayCond));

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(FormDisplayCollationCond).Name);
				if (oNode != null)
				{
					this.FormDisplayCollationCond = (FormDisplayCollationCond)this.ReadElement(oNode.OuterXml, typeof(FormDisplayCollationCond));
				}
				else
				{
					this.FormDisplayCollationCond = new FormDisplayCollationCond();
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(CalcElementDisplayCond).Name);
				this.CalcElementDisplayCond = (CalcElementDisplayCond)this.ReadElement(oNode.OuterXml, typeof(CalcElementDisplayCond));

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/ErrorResultIndexNumber");
				this.ErrorResultIndexNumber = Convert.ToInt32(oNode.InnerText);

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/ErrorId");
				this.ErrorId = oNode.InnerText;

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/SerializedIsError");
				// The flag is written through SerializedIsError, so loading raises no status
				// event.
				this.SerializedIsError = Convert.ToBoolean(oNode.InnerText);

				// Processes are appended through AddResultProcessList, so the list must be empty
				// before loading; DocumentLinkUpdateChild deletes every process first.
				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/ContAnaProcessResultList");
				if (oNode.HasChildNodes)
				{
					this.ReadContAnaProcessResultList(oNode, oStreamCont);
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/FormDataManagerInfo");
				if (oNode.HasChildNodes)
				{
					this.ReadFormDataManager(oDoc, oNode, oStreamCont, sSavePath);
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(AngleBasePointData).Name);
				if (oNode != null)
				{
					this.AngleBasePointManager.AngleBasePointData = (AngleBasePointData)this.ReadElement(oNode.OuterXml, typeof(AngleBasePointData));
					this.AngleBasePointManager.AngleBasePointData.SerializeAfterProcess(this);
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(CursorOriginPointData).Name);
				if (oNode != null)
				{
					this.CursorOriginPointManager.CursorOriginPointData = (CursorOriginPointData)this.ReadElement(oNode.OuterXml, typeof(CursorOriginPointData));
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(ResultGroupManager).Name);
				if (oNode != null)
				{
					this.moResultGroupManager = (ResultGroupManager)this.ReadElement(oNode.OuterXml, typeof(ResultGroupManager));
					this.ResultGroupManager.SerializeAfterProcess(this);
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(FormCoordinateInfo).Name);
				if (oNode != null)
				{
					this.moBeforeErrorFormCoordinateInfo = (FormCoordinateInfo)this.ReadElement(oNode.OuterXml, typeof(FormCoordinateInfo));
				}

				oNode = oDoc.SelectSingleNode("ContAnaDataInfo/" + typeof(ToleranceGradeCond).Name);
				if (oNode != null)
				{
					this.moToleranceGradeCond = (ToleranceGradeCond)this.ReadElement(oNode.OuterXml, typeof(ToleranceGradeCond));
				}
				else
				{
					this.moToleranceGradeCond = new ToleranceGradeCond();
				}
			}
		}

		/// <summary>
		/// Replaces the FormDataManager created in the constructor with the deserialized one, fills
		/// its slot list from the separate files, loads collation information, and relinks the
		/// manager to this data item.
		/// </summary>
		private void ReadFormDataManager(XmlDocument oDoc, XmlNode oNode, DocStreamController oStreamCont, string sSavePath)
		{
			oNode = oDoc.SelectSingleNode("ContAnaDataInfo/FormDataManagerInfo/" + typeof(FormDataManager).Name);
			this.FormDataManager = (FormDataManager)this.ReadElement(oNode.OuterXml, typeof(FormDataManager));

			oNode = oDoc.SelectSingleNode("ContAnaDataInfo/FormDataManagerInfo/FormDataInfoList");
			if (oNode.HasChildNodes)
			{
				this.ReadFormDataInfoList(oNode, oStreamCont);
			}

			this.FormDataManager.FormCollationInfo.DocLoad(oStreamCont, sSavePath);
			this.FormDataManager.SerializeAfterProcess(this);
		}

		/// <summary>
		/// A list node with exactly 10 children is rejected. Each child's Type, Assembly and href
		/// attributes select the class to deserialize from Content.xml. The slot then loads its own
		/// files from the folder part of href. IO and XML errors are rethrown as
		/// TimsErrorException.
		/// </summary>
		private void ReadFormDataInfoList(XmlNode oParentNode, DocStreamController oStreamCont)
		{
			if (oParentNode.ChildNodes.Count == 10)
			{
				throw new TimsErrorException("E0102002");
			}

			foreach (XmlNode oNode in oParentNode.ChildNodes)
			{
				string sType = "";
				string sAssembly = "";
				string sHref = "";

				try
				{
					foreach (XmlAttribute oAttribute in oNode.Attributes)
					{
						if (oAttribute.Name == "Type")
						{
							sType = oAttribute.Value;
						}
						if (oAttribute.Name == "href")
						{
							sHref = oAttribute.Value;
						}
						if (oAttribute.Name == "Assembly")
						{
							sAssembly = oAttribute.Value;
						}
					}
				}
				catch (XmlException exception)
				{
					throw new TimsErrorException("E0102000", exception);
				}

				try
				{
					FormDataInfo oFormDataInfo = null;
					using (Stream oStream = oStreamCont.GetReader(sHref))
					{
						Type oType = TypePicker.GetTypeByName(sType, sAssembly);
						XmlSerializer oSerializer = new XmlSerializer(oType);
						oFormDataInfo = (FormDataInfo)oSerializer.Deserialize(oStream);

						string sFolder = sHref.Substring(0, sHref.LastIndexOf("\\"));
						oFormDataInfo.DocLoad(oStreamCont, sFolder);
					}

					this.FormDataManager.FormDataInfoList.Add(oFormDataInfo);
				}
				catch (IOException exception)
				{
					throw new TimsErrorException("E0102001", exception);
				}
				catch (XmlException exception)
				{
					throw new TimsErrorException("E0102001", exception);
				}
			}
		}

		/// <summary>
		/// More than ProcessResultMaxCount entries are rejected before anything is read. Every
		/// process is deserialized as its saved subclass, loads its folder, and is appended.
		/// SerializeAfterProcess runs only after the whole list is in place, so each call sees the
		/// complete list.
		/// </summary>
		private void ReadContAnaProcessResultList(XmlNode oParentNode, DocStreamController oStreamCont)
		{
			if (oParentNode.ChildNodes.Count > ProcessResultMaxCount)
			{
				throw new TimsErrorException("E0102005");
			}

			foreach (XmlNode oNode in oParentNode.ChildNodes)
			{
				string sType = "";
				string sAssembly = "";
				string sHref = "";

				try
				{
					foreach (XmlAttribute oAttribute in oNode.Attributes)
					{
						if (oAttribute.Name == "Type")
						{
							sType = oAttribute.Value;
						}
						if (oAttribute.Name == "href")
						{
							sHref = oAttribute.Value;
						}
						if (oAttribute.Name == "Assembly")
						{
							sAssembly = oAttribute.Value;
						}
					}
				}
				catch (XmlException exception)
				{
					throw new TimsErrorException("E0102003", exception);
				}

				try
				{
					BaseContAnaProcess oProcess = null;
					using (Stream oStream = oStreamCont.GetReader(sHref))
					{
						Type oType = TypePicker.GetTypeByName(sType, sAssembly);
						XmlSerializer oSerializer = new XmlSerializer(oType);
						oProcess = (BaseContAnaProcess)oSerializer.Deserialize(oStream);

						string sFolder = sHref.Substring(0, sHref.LastIndexOf("\\"));
						oProcess.DocLoad(oStreamCont, sFolder);
					}

					this.AddResultProcessList(oProcess);
				}
				catch (IOException exception)
				{
					throw new TimsErrorException("E0102004", exception);
				}
				catch (XmlException exception)
				{
					throw new TimsErrorException("E0102004", exception);
				}
			}

			foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
			{
				oProcess.SerializeAfterProcess(this);
			}
		}

		/// <summary>
		/// Deserializes one node's OuterXml as a stand-alone document with the same reader settings
		/// as the outer file.
		/// </summary>
		private object ReadElement(string sXmlString, Type oType)
		{
			using (XmlTextReader oReader = new XmlTextReader(sXmlString, XmlNodeType.Document, null))
			{
				oReader.DtdProcessing = DtdProcessing.Prohibit;
				oReader.XmlResolver = null;

				XmlSerializer oSerializer = new XmlSerializer(oType);
				object oResult = oSerializer.Deserialize(oReader);
				return oResult;
			}
		}

		#endregion DocSave / DocLoad

		#region ContAnaManager Link

		/// <summary>
		/// Checks whether the selected form data may take part in relinking, and throws otherwise.
		/// It is refused when it is itself a parent; the code differs depending on whether it
		/// matches the first parent or a later one. It is also refused when, as nominal data, one
		/// of its parents is a parent here, or when it is a parent of the design data in slot 0.
		/// CheckReplacementData runs per parent until it first returns true, and can throw on its
		/// own.
		/// </summary>
		internal void CheckContAnaManagerIndex(DocumentControl oDocumentControl)
		{
			bool tFirst = true;
			bool tReplacement = false;
			int iSelectIndex = oDocumentControl.Document.FormDataIndex(oDocumentControl.SelectFormData);

			foreach (AbstractFormData oParentData in ParentDataList)
			{
				int iParentIndex = oDocumentControl.Document.FormDataIndex(oParentData);
				if (iParentIndex == iSelectIndex)
				{
					if (tFirst)
					{
						throw new TimsErrorException("E0125401");
					}

					throw new TimsErrorException("E0125402");
				}

				if (IsNominalData(oDocumentControl.SelectFormData))
				{
					AbstractNominalData oNominalData = oDocumentControl.SelectFormData as AbstractNominalData;
					if (oNominalData.IsParentFormData(oParentData))
					{
						throw new TimsErrorException("E0125500");
					}
				}

				if (!tReplacement)
				{
					tReplacement = this.CheckReplacementData(oDocumentControl.SelectFormData, oParentData);
				}

				tFirst = false;
			}

			if (this.FormDataManager.IsDesignDataPresent)
			{
				AbstractNominalData oDesignData = this.ConnectData(0) as AbstractNominalData;
				if (oDesignData.IsParentFormData(oDocumentControl.SelectFormData))
				{
					throw new TimsErrorException("E0125500");
				}
			}
		}

		/// <summary>
		/// Checks run in this order: a nominal or polar selection is accepted; a nominal parent
		/// gives false; a polar parent with a non-nominal, non-polar selection throws; any other
		/// case is accepted.
		/// </summary>
		private bool CheckReplacementData(IFormData oSelectFormData, AbstractFormData oParentData)
		{
			if (IsNominalData(oSelectFormData))
			{
				return true;
			}

			if (HasPolarCoordInfo(oSelectFormData))
			{
				return true;
			}

			if (IsNominalData(oParentData))
			{
				return false;
			}

			if (HasPolarCoordInfo(oParentData))
			{
				throw new TimsErrorException("E0125408");
			}

			return true;
		}

		/// <summary>
		/// Copies the parent order of another manager, but substitutes the selected form data for
		/// the first parent whose nominal-or-not kind matches. When the selection carries polar
		/// data, the rect slot connected to it receives its polar information. After recalculation,
		/// a selection that replaced nothing is added as a new link: slot 0 for nominal data,
		/// otherwise the first empty slot.
		/// </summary>
		internal void MakeContAnaManagerLink(DocumentControl oDocumentControl, ContAnaManager oSelectContAnaManager)
		{
			bool tNotReplaced = true;

			foreach (AbstractFormData oParentData in oSelectContAnaManager.ParentDataList)
			{
				int iIndex = oDocumentControl.Document.FormDataIndex(oParentData);
				if (tNotReplaced && IsNominalData(oDocumentControl.SelectFormData) == IsNominalData(oParentData))
				{
					iIndex = oDocumentControl.Document.FormDataIndex(oDocumentControl.SelectFormData);
					tNotReplaced = false;
				}

				this.AddParentDataIndex(iIndex);
			}

			this.MakeParentDataLink(oDocumentControl.Document);

			if (HasPolarCoordInfo(oDocumentControl.SelectFormData))
			{
				foreach (FormDataInfo oFormDataInfo in this.FormDataManager.FormDataInfoList)
				{
					if (oFormDataInfo.IsRectFormData && oFormDataInfo.ConnectionFormDataInfo.ConnectFormData.Equals(oDocumentControl.SelectFormData))
					{
						oFormDataInfo.PolarLinkData(((IPolarCoordInfo)oDocumentControl.SelectFormData).PolarCoordinateInfo);
						break;
					}
				}
			}

			this.UpdateCalc(true);

			if (tNotReplaced)
			{
				int iInfoIndex;
				if (IsNominalData(oDocumentControl.SelectFormData))
				{
					iInfoIndex = 0;
				}
				else
				{
					iInfoIndex = this.FormDataManager.EmptyInfoIndexNumber();
				}

				this.FormDataManager.AddFormParentDataLink(iInfoIndex, oDocumentControl.SelectFormData);
			}
		}

		/// <summary>
		/// Links the clone to exactly the same parents as its source, computes the data condition
		/// as when reading a file, and then recalculates.
		/// </summary>
		internal void MakeContAnaCloneLink(DocumentControl oDocumentControl)
		{
			ContAnaManager oSourceManager = (ContAnaManager)oDocumentControl.SelectFormData;

			foreach (AbstractFormData oParentData in oSourceManager.ParentDataList)
			{
				this.AddParentDataIndex(oDocumentControl.Document.FormDataIndex(oParentData));
			}

			this.CalcDataCondtionWhenRead();
			this.MakeParentDataLink(oDocumentControl.Document);
			this.UpdateCalc(false, true);
		}

		/// <summary>
		/// Returns a clone of the first parent's comments, or null when it has none; at least one
		/// parent must exist.
		/// </summary>
		public override MeasureComment MeasureComments
		{
			get
			{
				if (this.ParentDataList[0].MeasureComments == null)
				{
					return null;
				}

				return this.ParentDataList[0].MeasureComments.Clone();
			}
		}

		public override bool IsEnabledSave
		{
			get { return false; }
		}

		public override bool IsEnabledProtect
		{
			get { return false; }
		}

		public override bool IsEnabledCommentEdit
		{
			get { return false; }
		}

		/// <summary>
		/// Adds the basic ContAna option to the document's option list when OptionManager.IsBasic
		/// reports it missing, then lets each process add the options it needs.
		/// </summary>
		public override void CheckOption(CheckDocumentOption oDocumentOption)
		{
			if (!OptionManager.IsBasic(E_Option_Basic.ContAna))
			{
				oDocumentOption.Add(E_Option_Basic.ContAna);
			}

			foreach (BaseContAnaProcess oProcess in this.moContAnaProcessResultList)
			{
				oProcess.CheckContOption(oDocumentOption);
			}
		}

		#endregion ContAnaManager Link

		#region Overlap

		public override bool IsEnabledOverlapCont
		{
			get { return true; }
		}

		/// <summary>
		/// Turning the option on needs the user's confirmation and clears the flag on every ContAna
		/// analysis data item in the active document, so only this one keeps it; the available form
		/// data are then linked. In both directions the document is marked changed and its
		/// undo/redo buffer is cleared.
		/// </summary>
		public void SetOverlapCont()
		{
			if (this.IsOverlapCont)
			{
				this.IsOverlapCont = false;
			}
			else
			{
				if (!TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0108500"))
				{
					return;
				}

				foreach (IFormData oFormData in DocumentManager.ActiveDocument.Document.FormDataList)
				{
					if (oFormData.DataType == E_DataType.Analysis && oFormData.FormData == E_FormData.ContAna)
					{
						oFormData.IsOverlapCont = false;
					}
				}

				this.IsOverlapCont = true;
				this.AddFormDataListOverlap();
			}

			DocumentManager.ActiveDocument.OnChangeFormData(E_EventType.Change);
			DocumentManager.ActiveDocument.SetDocumentChanged();
			DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
		}

		/// <summary>
		/// Collects the document's analysis data in the order measured forms, nominal data, process
		/// data, counting only entries that have a point list. Each entry is linked to the first
		/// empty slot unless one of these holds: it is nominal, it is polar process data derived
		/// from this item, a rect slot already links it, or it is a parent of the design data. The
		/// loop stops when no slot is free. Frame zoom is reset only if something was added.
		/// </summary>
		internal void AddFormDataListOverlap()
		{
			List<IFormData> oMeasureDataList = new List<IFormData>();
			List<IFormData> oNominalDataList = new List<IFormData>();
			List<IFormData> oProcessDataList = new List<IFormData>();

			foreach (IFormData oFormData in DocumentManager.ActiveDocument.Document.FormDataList)
			{
				if (oFormData.DataType != E_DataType.Analysis)
				{
					continue;
				}

				switch (oFormData.FormData)
				{
					case E_FormData.Form:
						if (((FormDataContAna)oFormData).PointList != null)
						{
							oMeasureDataList.Add(oFormData);
						}
						break;

					case E_FormData.Nominal:
						oNominalDataList.Add(oFormData);
						break;

					case E_FormData.Process:
						if (((IConnectFormData)oFormData).PointList != null)
						{
							oProcessDataList.Add(oFormData);
						}
						break;

					default:
						break;
				}
			}

			List<IFormData> oTargetList = new List<IFormData>();
			oTargetList.AddRange(oMeasureDataList);
			oTargetList.AddRange(oNominalDataList);
			oTargetList.AddRange(oProcessDataList);

			bool tAdded = false;
			foreach (IFormData oFormData in oTargetList)
			{
				if (IsNominalData(oFormData))
				{
					continue;
				}

				if (oFormData is ProcessDataPolar && ((AbstractFormData)oFormData).SearchParentFormData(this))
				{
					continue;
				}

				bool tRegistered = false;
				foreach (FormDataInfo oFormDataInfo in this.FormDataManager.FormDataInfoList)
				{
					if (oFormDataInfo.IsRectFormData && oFormDataInfo.ConnectionFormDataInfo.ConnectFormData.Equals(oFormData))
					{
						tRegistered = true;
						break;
					}
				}

				if (tRegistered)
				{
					continue;
				}

				if (this.FormDataManager.IsDesignDataPresent)
				{
					AbstractNominalData oDesignData = this.ConnectData(0) as AbstractNominalData;
					if (oDesignData.IsParentFormData(oFormData))
					{
						continue;
					}
				}

				int iEmptyIndex = this.FormDataManager.EmptyInfoIndexNumber();
				if (iEmptyIndex < 0)
				{
					break;
				}

				this.FormDataManager.AddFormParentDataLink(iEmptyIndex, oFormData);
				tAdded = true;
			}

			if (tAdded)
			{
				this.InitFrameZoom();
			}
		}

		/// <summary>
		/// Reinitialises the data area of every ContAna frame that shows this data, so newly linked
		/// forms fit the view.
		/// </summary>
		internal void InitFrameZoom()
		{
			foreach (Frame oFrame in this.FrameList)
			{
				FrameContAna oFrameContAna = oFrame as FrameContAna;
				if (oFrameContAna != null)
				{
					oFrameContAna.InitDataArea();
				}
			}
		}

		internal static bool IsNominalData(IFormData oFormData)
		{
			AbstractNominalData oNominalData = oFormData as AbstractNominalData;
			if (oNominalData != null)
			{
				return true;
			}

			return false;
		}

		internal static bool HasPolarCoordInfo(IFormData oFormData)
		{
			IPolarCoordInfo oPolarCoordInfo = oFormData as IPolarCoordInfo;
			if (oPolarCoordInfo != null && oPolarCoordInfo.IsPolarData)
			{
				return true;
			}

			return false;
		}

		#endregion Overlap

		#region Version / Document link

		/// <summary>
		/// Applies the base version update, then lets every process update itself. The variant that
		/// runs after recalculation does the same through its own override.
		/// </summary>
		public sealed override void UpdateFormData(VersionInfo oVersionInfo)
		{
			base.UpdateFormData(oVersionInfo);

			foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
			{
				oProcess.UpdateVersion(oVersionInfo);
			}
		}

		public sealed override void UpdateFormDataAfterUpdateCalc(VersionInfo oVersionInfo)
		{
			base.UpdateFormDataAfterUpdateCalc(oVersionInfo);

			foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
			{
				oProcess.UpdateVersionAfterUpdateCalc(oVersionInfo);
			}
		}

		/// <summary>
		/// Analysis data cannot be converted down to an older file version; both members throw
		/// ArgumentException whenever they are read.
		/// </summary>
		[XmlIgnore]
		public override List<IVersionDown> VersionDownList
		{
			get { throw new ArgumentException("Can't VersionDown AnalysisData;"); }
		}

		public override string VersionDownKey
		{
			get { throw new ArgumentException("Can't VersionDown AnalysisData;"); }
		}

		/// <summary>
		/// A data item inserted from another document starts with overlap and apply turned off.
		/// </summary>
		public override void InsertPreProcess(DocumentControl oMasterDocument, int iDocumentLinkKey)
		{
			this.IsOverlapCont = false;
			this.IsApplyContAna = false;
		}

		public override void DocumentLinkUpdatePreProcess(DocumentControl oMasterDocument, int iDocumentLinkKey)
		{
		}

		/// <summary>
		/// Replaces this item's processes with those of the linked manager. The translate outputs
		/// and polar transfer results of the current processes are collected in order, all
		/// processes are deleted, and the linked manager is round-tripped through a temporary zip
		/// (DocSave, then DocLoad). The saved outputs are then reattached in the same order, so
		/// both managers must hold the same number and order of these process kinds. IsChildUpdate
		/// stays set for the duration, so ProcessDelete allows deleting such processes.
		/// </summary>
		protected override void DocumentLinkUpdateChild(IFormData oLinkForm)
		{
			try
			{
				this.IsChildUpdate = true;

				ContAnaManager oLinkContAnaManager = oLinkForm as ContAnaManager;

				FrameContAna oFrameContAna = FrameContAna.NewDefault();
				oFrameContAna.AddFormData(this);
				oFrameContAna.Document = DocumentManager.ActiveDocument.Document;
				oFrameContAna.BeforeDisplay();

				// 変換データ・極座標変換データを退避
				List<IFormDataTranslate> oTranslateList = new List<IFormDataTranslate>();
				List<FormDataContAna> oTransferPolarList = new List<FormDataContAna>();
				foreach (BaseContAnaProcess oProcess in oFrameContAna.ContAnaManager.ContAnaProcessResultList)
				{
					if (oProcess.IsTranslateProcess)
					{
						oTranslateList.Add(oProcess.TranslateFormData);
					}
					else if (oProcess.ProcessType == E_ContAnaProcessType.TransferPolar)
					{
						oTransferPolarList.Add(((CalcTransferPolar)oProcess).ResultFormDataContAna);
					}
				}

				this.AllProcessDelete(oFrameContAna);
				oFrameContAna.BeforeDelete();
				oFrameContAna.Dispose();
				oFrameContAna = null;
				System.GC.Collect();

				using (DocZipStreamController oZipStreamCont = new DocZipStreamController(FileVersionManager.Document, false))
				{
					// The temporary file only backs the zip stream; it is deleted once loading has
					// finished.
					string sTempFile = Path.GetTempFileName();
					oZipStreamCont.Create(sTempFile);
					oLinkContAnaManager.DocSave(oZipStreamCont, "form");
					this.DocLoad(oZipStreamCont, "form");
					System.IO.File.Delete(sTempFile);
				}

				this.IsOverlapCont = false;
				this.IsApplyContAna = false;

				// 退避したデータを再接続
				int iTranslateIndex = 0;
				int iTransferPolarIndex = 0;
				for (int iIndex = 0; iIndex < this.ContAnaProcessResultList.Count; iIndex++)
				{
					BaseContAnaProcess oProcess = this.ContAnaProcessResultList[iIndex];
					if (oProcess.IsTranslateProcess)
					{
						oProcess.TranslateFormData = oTranslateList[iTranslateIndex];
						oProcess.TranslateFormData.ResultContAnaData = oProcess;
						iTranslateIndex++;
					}
					else if (oProcess.ProcessType == E_ContAnaProcessType.TransferPolar)
					{
						CalcTransferPolar oTransferPolar = (CalcTransferPolar)oProcess;
						oTransferPolar.DocumentLinkUpdateTransferPolar(oTransferPolarList[iTransferPolarIndex], oProcess);
						iTransferPolarIndex++;
					}
				}
			}
			finally
			{
				this.IsChildUpdate = false;
			}
		}

		public sealed override E_AnalysisFormDataType AnalysisFormDataType
		{
			get { return E_AnalysisFormDataType.ContAna; }
		}

		#endregion Version / Document link

		#region FormDataManager

		[NonSerialized]
		private FormDataManager moFormDataManager;

		[XmlIgnore]
		public FormDataManager FormDataManager
		{
			get { return moFormDataManager; }
			set { moFormDataManager = value; }
		}

		/// <summary>
		/// Returns empty details when no rect slot is selected. Slot DesignData gives the nominal
		/// data's details; any other slot is treated as measured form data.
		/// </summary>
		public override DataDetailListCollection DataDetail()
		{
			if (this.FormDataManager.RectSelectFormNumber < 0)
			{
				// 明細データなし
				return new DataDetailListCollection();
			}

			MakeDataDetailHeader oDetailList = new MakeDataDetailHeader(this);

			if (this.FormDataManager.RectSelectFormNumber == (int)E_AnalysisFormNumber.DesignData)
			{
				// 理論データ情報
				AbstractNominalData oDesignData = (AbstractNominalData)this.ConnectData((int)E_AnalysisFormNumber.DesignData);

				oDetailList.GetDetailList.AddRange(oDesignData.DataDetailInfo());
			}
			else
			{
				// 通常データ情報
				FormDataContAna oNormalData = (FormDataContAna)this.ConnectData(this.FormDataManager.RectSelectFormNumber);
				oDetailList.GetDetailList.AddRange(oNormalData.DataDetailInfo());
			}

			return oDetailList.GetDetailList;
		}

		#endregion FormDataManager

		#region ContAnaProcessResultList

		[XmlIgnore]
		public List<BaseContAnaProcess> ContAnaProcessResultList
		{
			get { return moContAnaProcessResultList; }
			set { moContAnaProcessResultList = value; }
		}

		/// <summary>
		/// Asks each process in order to build a "_"-separated key for the target, and returns the
		/// first non-empty key, or an empty string when none matches.
		/// </summary>
		public string GetContAnaProcessResultIndex(BaseContAnaProcess oTargetProcess)
		{
			foreach (BaseContAnaProcess oBaseContAnaProcess in ContAnaProcessResultList)
			{
				string sResultIndex = oBaseContAnaProcess.GetContAnaProcessResultIndex(oTargetProcess, "_");
				if (!string.IsNullOrEmpty(sResultIndex))
				{
					return sResultIndex;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// The key's first part is a list position, and an optional second part, after "_", is
		/// handed to that process. Example: "3_1" picks the process at 3, then its sub-result "1".
		/// Parts after the second are ignored, and a key without "_" returns the process itself.
		/// </summary>
		public BaseContAnaProcess GetContAnaProcessResult(string sKey)
		{
			string sInnerIndex = sKey;
			string sInnerIndex2 = string.Empty;

			if (sKey.Contains("_"))
			{
				char[] cSplit = { '_' };
				string[] sIndexList = sKey.Split(cSplit, StringSplitOptions.RemoveEmptyEntries);
				sInnerIndex = sIndexList[0];
				sInnerIndex2 = sIndexList[1];
			}
			BaseContAnaProcess oBaseContAnaProcess = ContAnaProcessResultList[int.Parse(sInnerIndex)];

			if (!string.IsNullOrEmpty(sInnerIndex2))
			{
				oBaseContAnaProcess = oBaseContAnaProcess.GetContAnaProcessResult(sInnerIndex2);
			}
			return oBaseContAnaProcess;
		}

		#endregion

		#region ToleranceGradeCond プロパティ

		[XmlIgnore]
		public ToleranceGradeCond ToleranceGradeCond
		{
			get { return moToleranceGradeCond; }
			set { moToleranceGradeCond = value; }
		}
		#endregion

		/// <summary>
		/// Recomputes every process's upper and lower limits from the active document's options.
		/// </summary>
		public override void ApplyOptionCond()
		{
			DocumentControl oDocumentControl = DocumentManager.ActiveDocument;
			foreach (BaseContAnaProcess oBaseContAnaProcess in this.ContAnaProcessResultList)
			{
				oBaseContAnaProcess.InitUpperLowerLimit(oDocumentControl);
			}
		}

		[XmlIgnore]
		public ElementLabelNameCond ElementLabelNameCond
		{
			get { return moElementLabelNameCond;}
			set { moElementLabelNameCond = value;}
		}

		public ElementLabelManager ElementLabelManager
		{
			get { return moElementLabelManager;}
		}


		public AngleBasePointManager AngleBasePointManager
		{
			get { return this.moAngleBasePointManager; }
		}

		public CursorOriginPointManager CursorOriginPointManager
		{
			get { return this.moCursorOriginPointManager; }
		}

		#region FormData

		[XmlIgnore]
		public SerializableCoord2dInfo CollationCoordinateInfo
		{
			get { return this.moCollationCoordinateInfo; }
		}

		/// <summary>
		/// Links the data as the last parent and returns its index, which is the parent count minus
		/// one.
		/// </summary>
		public int AddFormData(IFormData oFormData)
		{
			this.AddParentData(oFormData);
			this.MakeParentDataLink();
			return ParentDataList.Count - 1;
		}

		public IFormData ParentData(int iParentIndex)
		{
			return ParentDataList[iParentIndex];
		}

		public void RemoveParentData(int iParentIndex)
		{
			RemoveParentData(ParentDataList[iParentIndex]);
		}

		#endregion

		#region 演算結果作業関連
		#region private 演算結果値引き出し function

		/// <summary>
		/// Last process in the list, or null when the list is empty; LastInputTypeResult builds on
		/// it.
		/// </summary>
		public BaseContAnaProcess LastContAnaProcess()
		{
			int i = ContAnaProcessResultList.Count;
			if (i <= 0)
			{
				return null;
			}
			else
			{
				return ContAnaProcessResultList[i - 1];
			}
		}

		public CalcPointInputTypeResult LastInputTypeResult()
		{
			BaseContAnaProcess oBaseContAnaProcess = this.LastContAnaProcess();
			if (oBaseContAnaProcess != null)
			{
				return oBaseContAnaProcess.CalcPointBuffer.LastInputTypeResult;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// When result groups are being displayed, returns the group manager's own list, not a
		/// copy. Otherwise returns a new list of the processes whose output type is RectPolar.
		/// </summary>
		public List<IResultCalcData> MakeRectPolarCalcList()
		{
			if (this.ResultGroupManager.IsGroupDisplay)
			{
				return this.ResultGroupManager.ResultGroupList;
			}

			List<IResultCalcData> oRectPolarCalcList = new List<IResultCalcData>();
			foreach (IResultCalcData oDisplayProperty in ContAnaProcessResultList)
			{
				if (oDisplayProperty.ResultOutputType == E_CalcResultAreaOutputType.RectPolar)
				{
					oRectPolarCalcList.Add(oDisplayProperty);
				}
			}
			return oRectPolarCalcList;
		}

		public List<IResultCalcData> MakeCollationCalcList()
		{
			List<IResultCalcData> oCollationCalcList = new List<IResultCalcData>();
			foreach (BaseContAnaProcess oBaseContAnaProcess in ContAnaProcessResultList)
			{
				if (oBaseContAnaProcess.ResultOutputType == E_CalcResultAreaOutputType.Collation)
				{
					oCollationCalcList.Add(oBaseContAnaProcess);
				}
			}
			return oCollationCalcList;
		}

		/// <summary>
		/// 指定した表示モードの演算結果の有無
		/// </summary>
		internal bool ExistDisplayModeCalc(E_ContAnaCoordinateMode eDisplayMode)
		{
			// Collation mode looks for Collation output; every other mode looks for RectPolar
			// output.
			E_CalcResultAreaOutputType eType;
			if (eDisplayMode == E_ContAnaCoordinateMode.Collation)
			{
				eType = E_CalcResultAreaOutputType.Collation;
			}
			else
			{
				eType = E_CalcResultAreaOutputType.RectPolar;
			}

			foreach (BaseContAnaProcess oBaseContAnaProcess in ContAnaProcessResultList)
			{
				if (oBaseContAnaProcess.ResultOutputType == eType)
				{
					return true;
				}
			}

			return false;
		}

		#endregion

		/// <summary>
		/// Group view of the results, kept in step with ContAnaProcessResultList by
		/// AddResultProcessList and RemoveResultProcessList.
		/// </summary>
		[NonSerialized]
		private ResultGroupManager moResultGroupManager;

		[XmlIgnore]
		public ResultGroupManager ResultGroupManager
		{
			get { return moResultGroupManager; }
		}

		#region AddResult & RemoveResult Function

		/// <summary>
		/// Throws once the list already holds ProcessResultMaxCount processes. Otherwise the
		/// process is appended, added to the result groups and the list-change event is raised.
		/// </summary>
		public void AddResultProcessList(BaseContAnaProcess oProcess)
		{
			if (ContAnaProcessResultList.Count == ProcessResultMaxCount)
			{
				throw new TimsErrorException("E0120900");
			}

			ContAnaProcessResultList.Add(oProcess);

			this.ResultGroupManager.Add(oProcess);

			OnChangeProcessList();
		}

		/// <summary>
		/// Removes the process from the list and from the groups without raising the change event;
		/// ProcessDelete raises it once at the end.
		/// </summary>
		public void RemoveResultProcessList(BaseContAnaProcess oRemoveProcess)
		{
			ContAnaProcessResultList.Remove(oRemoveProcess);

			this.ResultGroupManager.Remove(oRemoveProcess);
		}

		#endregion

		#region Process削除関連

		/// <summary>
		/// 全ProcessDelete
		/// </summary>
		public void AllProcessDelete(FrameContAna oFrameContAna)
		{
			// With no processes only the groups are cleared. Otherwise form coordinates are
			// restored to those stored with the first process, that is, the state before any
			// process ran, and every process is deleted.
			if (ContAnaProcessResultList.Count == 0)
			{
				this.ResultGroupManager.RemoveAllGroup();
				OnChangeProcessList();
				return;
			}

			RemoveCoordinateInfo oRemoveCoordinateInfo = new RemoveCoordinateInfo();
			oRemoveCoordinateInfo.ChangeCoordInfo = true;
			oRemoveCoordinateInfo.FormCoordinateInfo.Copy(ContAnaProcessResultList[0].FormCoordinateInfo);

			this.ProcessDelete(oFrameContAna, ContAnaProcessResultList, oRemoveCoordinateInfo);

			this.ResultGroupManager.RemoveAllGroup();

			OnChangeProcessList();
		}

		/// <summary>
		/// Process選択指定削除
		/// </summary>
		public void SelectProcessDelete(FrameContAna oFrameContAna, BaseContAnaProcess oBaseContAnaProcess)
		{
			RemoveFormInfo oRemoveFormInfo = new RemoveFormInfo();

			this.SearchProcessDelete(oFrameContAna, oBaseContAnaProcess, oRemoveFormInfo);
		}

		/// <summary>
		/// Builds the list to delete. With a process given, it starts with that process, and each
		/// later process may add itself through DependenceCheck. Without one, each process is
		/// checked against the forms marked in oRemoveFormInfo. The current form coordinates are
		/// captured first, and dependence checks may adjust them before ProcessDelete applies them.
		/// </summary>
		private void SearchProcessDelete(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, RemoveFormInfo oRemoveFormInfo)
		{
			if (ContAnaProcessResultList.Count == 0)
			{
				return;
			}

			RemoveCoordinateInfo oRemoveCoordinateInfo = new RemoveCoordinateInfo();
			List<BaseContAnaProcess> oProcessList = new List<BaseContAnaProcess>();
			int iStart;
			int iEnd;

			if (oProcess != null)
			{
				oProcessList.Add(oProcess);
				this.FormDataManager.FormDataInfoListToFormCoordinateInfo(oRemoveCoordinateInfo.FormCoordinateInfo);
				oProcess.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

				iStart = ContAnaProcessResultList.IndexOf(oProcess) + 1;
				iEnd = ContAnaProcessResultList.Count - 1;
			}
			else
			{
				this.FormDataManager.FormDataInfoListToFormCoordinateInfo(oRemoveCoordinateInfo.FormCoordinateInfo);
				iStart = 0;
				iEnd = ContAnaProcessResultList.Count - 1;
			}

			for (int iLoop = iStart; iLoop <= iEnd; iLoop++)
			{
				ContAnaProcessResultList[iLoop].DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
			}

			this.ProcessDelete(oFrameContAna, oProcessList, oRemoveCoordinateInfo);
		}

		/// <summary>
		/// Form指定削除(Rect Data)
		/// </summary>
		public void RectFormDelete(FrameContAna oFrameContAna, int index)
		{
			// Deleting a rect slot marks its polar counterpart as well, so processes on the polar
			// data derived from it are removed too.
			RemoveFormInfo oRemoveFormInfo = new RemoveFormInfo();

			oRemoveFormInfo.RectList[index] = true;
			oRemoveFormInfo.PolarList[index] = true;

			this.SearchProcessDelete(oFrameContAna, null, oRemoveFormInfo);
		}

		/// <summary>
		/// Form指定削除(Polar Data)
		/// </summary>
		public void PolarFormDelete(FrameContAna oFrameContAna, int index)
		{
			RemoveFormInfo oRemoveFormInfo = new RemoveFormInfo();

			oRemoveFormInfo.PolarList[index] = true;

			this.SearchProcessDelete(oFrameContAna, null, oRemoveFormInfo);
		}

		/// <summary>
		/// Form指定削除(Collation Data)
		/// </summary>
		public void CollationFormDelete(FrameContAna oFrameContAna)
		{
			RemoveFormInfo oRemoveFormInfo = new RemoveFormInfo();

			oRemoveFormInfo.Collation = true;

			this.SearchProcessDelete(oFrameContAna, null, oRemoveFormInfo);
		}

		/// <summary>
		/// Form指定削除
		/// </summary>
		public void RemoveFormDelete(FrameContAna oFrameContAna, RemoveFormInfo oRemoveFormInfo)
		{
			this.SearchProcessDelete(oFrameContAna, null, oRemoveFormInfo);
		}

		/// <summary>
		/// For a document-linked item, outside document insertion and child updates, the delete is
		/// refused when it contains a translate or polar transfer process; the message names the
		/// first such process. Processes are undone and removed from last to first, the form
		/// coordinates are restored, and then either recalculation runs, because a failed process
		/// was removed, or the error index is moved to the shifted position of the first failed
		/// process.
		/// </summary>
		[SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public void ProcessDelete(FrameContAna oFrameContAna, List<BaseContAnaProcess> oProcessList, RemoveCoordinateInfo oRemoveCoordinateInfo)
		{
			if (this.DocumentLinkKey != -1)
			{
				if (!DocumentManager.IsInsertingDocument && !this.IsChildUpdate)
				{
					#region
					bool tCheckOK = true;

					foreach (BaseContAnaProcess oProcess in oProcessList)
					{
						if (oProcess.IsTranslateProcess == true)
						{
							tCheckOK = false;
						}
						else if (oProcess.ProcessType == E_ContAnaProcessType.TransferPolar)
						{
							tCheckOK = false;
						}

						if (tCheckOK == false)
						{
							StringBuilder oMsgText = new StringBuilder();

							oMsgText.AppendLine();

							oMsgText.Append(ResManager.GetErrString(oProcess.DocumentLinkDeleteMessage));

							throw new TimsErrorException("E0000218", oMsgText.ToString());
						}
					}
					#endregion
				}
			}

			bool tNGCalcFlag = false;

			this.mtProcessDelete = true;

			#region 削除結果取り出し

			int iLast = oProcessList.Count - 1;
			// Reverse order removes dependent processes, which come later in the list, before the
			// processes they rely on.
			for (int iLoop = iLast; iLoop >= 0; iLoop--)
			{
				ICommandProcess oCommandProc = oProcessList[iLoop].CreateUndoCommand(oFrameContAna) as ICommandProcess;
				if (oCommandProc != null)
				{
					oCommandProc.DeleteProcess();
				}

				if (oProcessList[iLoop].Status == E_ProcessCondition.CalcError)
				{
					tNGCalcFlag = true;
				}

				this.AngleBasePointManager.ElementDeleteCheck(oProcessList[iLoop]);

				RemoveResultProcessList(oProcessList[iLoop]);
			}

			this.FormDataManager.FormCoordinateInfoToFormDataInfoList(oRemoveCoordinateInfo.FormCoordinateInfo);

			#endregion

			#region 演算を再実行する場合

			// Example: if position 4 failed and was deleted, the first process with status None is
			// found and recalculation restarts there with a condition change, which also updates
			// children. When every remaining process is calculated, only the children are
			// recalculated.
			if (tNGCalcFlag)
			{
				this.DataCondition = E_DataCondition.Normal;
				this.IsError = false;

				int iProcessNo = -1;

				// 最初の正常に演算が完了している所まで戻る
				for (int iIndex = 0; iIndex < this.ContAnaProcessResultList.Count; iIndex++)
				{
					if (this.ContAnaProcessResultList[iIndex].Status == E_ProcessCondition.None)
					{
						iProcessNo = iIndex;
						break;
					}
				}

				if (iProcessNo != -1)
				{
					// 再演算
					this.Recalculation(null, this.ContAnaProcessResultList[iProcessNo], false, true);
				}
				else
				{
					// 再演算
					foreach (IFormData oChildData in ChildDataList)
					{
						// 再演算
						oChildData.UpdateCalc(false);
					}
				}
			}
			else if (this.DataCondition == E_DataCondition.Error)
			{
				for (int iIndex = 0; iIndex < this.ContAnaProcessResultList.Count; iIndex++)
				{
					if (this.ContAnaProcessResultList[iIndex].Status == E_ProcessCondition.CalcError)
					{
						this.ErrorResultIndexNumber = iIndex;
						break;
					}
				}
			}
			#endregion

			this.FormDataManager.RecalcRectDataBounds(true);
			this.FormDataManager.RecalcPolarDataBounds(true);
			this.FormDataManager.RecalcSubstantialCollationDataBounds(true);
			this.FormDataManager.RecalcLineCollationDataBounds(true);

			this.mtProcessDelete = false;
			OnChangeProcessList();
		}

		#endregion

		#region ContAna表示関連

		/// <summary>
		/// Draws the processes in the requested mode whose form number is displayed, in list order.
		/// Like CalcResultElementRecall, it stops at the first matching process that is not
		/// calculated or has failed, so nothing after it is drawn.
		/// </summary>
		public void Draw(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, E_ContAnaCoordinateMode eDisplayMode, List<int> oDisplayList)
		{
			List<BaseContAnaProcess> oBaseContAnaProcessResultList = this.ContAnaProcessResultList;
			foreach (BaseContAnaProcess oBaseContAnaProcess in oBaseContAnaProcessResultList)
			{
				// 計算結果の描画条件(モード/FormIndex)以外は処理を行わない。
				if ((oBaseContAnaProcess.CoordinateMode == eDisplayMode &&
					oDisplayList.Contains(oBaseContAnaProcess.FormNumber)))
				{
					if (oBaseContAnaProcess.Status == E_ProcessCondition.None ||
						oBaseContAnaProcess.Status == E_ProcessCondition.CalcError)
					{
						break;
					}
					oBaseContAnaProcess.Draw(oResultDrawControl, eLayer, this.CalcElementDisplayCond);
				}
			}
		}

		#endregion

		#region ContAna関連

		/// <summary>
		/// Returns the first layout target hit among the displayed processes in the given mode,
		/// stopping at the first uncalculated or failed one, or null when nothing is hit.
		/// </summary>
		public ILayoutTarget LayoutSearch(IElementSelectionControl oElementSelectioin, IRPoint2d oClickPoint, E_ContAnaCoordinateMode eDisplayMode)
		{
			List<int> oDisplayList = this.GetDisplayList(eDisplayMode);

			foreach (BaseContAnaProcess oBaseContAnaProcess in ContAnaProcessResultList)
			{
				if (this.CheckLayoutSearch(oBaseContAnaProcess, eDisplayMode, oDisplayList))
				{
					if (oBaseContAnaProcess.Status == E_ProcessCondition.None ||
						oBaseContAnaProcess.Status == E_ProcessCondition.CalcError)
					{
						break;
					}

					ILayoutTarget oTarget = oBaseContAnaProcess.LayoutSearch(oElementSelectioin, oClickPoint);
					if (oTarget != null)
					{
						return oTarget;
					}
				}
			}
			return null;
		}

		private bool CheckLayoutSearch(BaseContAnaProcess oProcess, E_ContAnaCoordinateMode eDisplayMode, List<int> oDisplayList)
		{
			if (oProcess == null)
			{
				return false;
			}

			// データが表示座標系やformNo以外なら飛ばす
			if (oProcess.CoordinateMode != eDisplayMode)
			{
				return false;
			}

			if (!oDisplayList.Contains(oProcess.FormNumber))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Each display mode reads its own visible-slot list from FormDataManager; an unknown mode
		/// gets an empty list, which matches nothing.
		/// </summary>
		private List<int> GetDisplayList(E_ContAnaCoordinateMode eDisplayMode)
		{
			List<int> oDisplayList;
			switch (eDisplayMode)
			{
				case E_ContAnaCoordinateMode.RectCoord:
					oDisplayList = this.FormDataManager.DisplayFormList();
					break;

				case E_ContAnaCoordinateMode.PolarCoord:
					oDisplayList = this.FormDataManager.DisplayPolarList();
					break;

				case E_ContAnaCoordinateMode.Collation:
					oDisplayList = this.FormDataManager.DisplayCollationList();
					break;

				default:
					oDisplayList = new List<int>();
					break;
			}
			return oDisplayList;
		}

		#endregion ContAna関連

		#region Frame

		/// <summary>
		/// While a manual process is pending, returns the recalculation frame. Otherwise returns
		/// the frame of this data that is the document's active selected frame, or null when none
		/// is.
		/// </summary>
		public FrameContAna ActiveFrame
		{
			get
			{
				if (this.ManualBaseContAnaProcess != null)
				{
					return this.moRecalcActiveFrameContAna;
				}
				foreach (Frame oFrame in this.FrameList)
				{
					if (Object.Equals(oFrame, oFrame.Document.DocumentControl.SelectedFrames.ActiveFrame()))
					{
						return oFrame as FrameContAna;
					}
				}
				return null;
			}

		}

		[XmlIgnore]
		internal FrameContAna RecalcActivateFrameContAna
		{
			get { return moRecalcActiveFrameContAna; }
			set { moRecalcActiveFrameContAna = value; }
		}

		#endregion Frame

		#region Frame Use

		public int GetDataIndex(IConnectContAnaData oConnectContAnaData)
		{
			return this.ContAnaProcessResultList.IndexOf((BaseContAnaProcess)oConnectContAnaData);
		}

		public IConnectContAnaData GetData(int index)
		{
			return ContAnaProcessResultList[index];
		}

		/// <summary>
		/// Ignored while ProcessDelete is running and for processes no longer in the list;
		/// otherwise deletes the process together with its dependents.
		/// </summary>
		public void DeleteData(IConnectContAnaData oConnectContAnaData)
		{
			if (this.mtProcessDelete)
			{
				return;
			}

			BaseContAnaProcess oProcess = (BaseContAnaProcess)oConnectContAnaData;

			if (this.ContAnaProcessResultList.Contains(oProcess))
			{
				SelectProcessDelete(null, oProcess);
			}
		}

		#endregion Frame Use

		#region Result panel

		/// <summary>
		/// True for Normal, CollationNC and Error; false for the three Master states and for any
		/// other value.
		/// </summary>
		public bool FormDataDisplayCondition
		{
			get
			{
				bool tRet = false;

				switch (this.DataCondition)
				{
					case E_DataCondition.Normal:
						tRet = true;
						break;

					case E_DataCondition.CollationNC:
						tRet = true;
						break;

					case E_DataCondition.Error:
						tRet = true;
						break;

					case E_DataCondition.MasterError:
						tRet = false;
						break;

					case E_DataCondition.MasterNC:
						tRet = false;
						break;

					case E_DataCondition.MasterCollationNC:
						tRet = false;
						break;
				}

				return tRet;
			}
		}
		#endregion

		#region Document Link

		/// <summary>
		/// 判定値を解析データの判定値に変換する。
		/// </summary>
		internal E_DtpResult JudgeValue()
		{
			// CollationNC maps to OK; Error, MasterError and MasterNC map to NG. Every other
			// state, MasterCollationNC included, is summarised by CalcDtpResult from each
			// process's status (CalcError adds NG, CollationError adds NC) and from the collation
			// NG status.
			CalcDtpResult oDtpResult;

			switch (this.DataCondition)
			{
				case E_DataCondition.CollationNC:
					return E_DtpResult.OK;

				case E_DataCondition.Error:
					return E_DtpResult.NG;

				case E_DataCondition.MasterError:
					return E_DtpResult.NG;

				case E_DataCondition.MasterNC:
					return E_DtpResult.NG;

				default:
					oDtpResult = new CalcDtpResult();
					oDtpResult.Init();

					foreach (BaseContAnaProcess oProcess in this.ContAnaProcessResultList)
					{
						if (oProcess.Status == E_ProcessCondition.CalcError)
						{
							oDtpResult.AddResult(E_DtpResult.NG);
						}

						if (oProcess.Status == E_ProcessCondition.CollationError)
						{
							oDtpResult.AddResult(E_DtpResult.NC);
						}
					}

					if (this.FormDataManager.FormCollationInfo.NGStatus)
					{
						oDtpResult.AddResult(E_DtpResult.NC);
					}

					return oDtpResult.DtpResult;
			}
		}

		internal void RemoveFrame(Frame oFrame)
		{
			FrameList.Remove(oFrame);
		}

		#endregion Document Link

		#endregion 演算結果作業関連

		#region 内部処理

		/// <summary>
		/// Deletes all processes through a temporary frame built for the purpose, then tears that
		/// frame down.
		/// </summary>
		public override void ConnectDelete()
		{
			FrameContAna oFrameContAna = FrameContAna.NewDefault();
			oFrameContAna.AddFormData(this);
			oFrameContAna.Document = DocumentManager.ActiveDocument.Document;
			oFrameContAna.BeforeDisplay();
			this.AllProcessDelete(oFrameContAna);
			oFrameContAna.BeforeDelete();
			oFrameContAna.Dispose();
			oFrameContAna = null;
			System.GC.Collect();
		}

		#endregion
		#region Interactiv関連

		/// <summary>
		/// Records each ContAna frame's line-view scroll position when collation data exists.
		/// SetCollationDrawLinePitch restores them by the same order and the same filter, so the
		/// frame list must not change between the two calls.
		/// </summary>
		internal List<PointD> GetCollationDrawCurrentViewPointList()
		{
			List<PointD> oCurrentViewPointList = new List<PointD>();

			if (!this.FormDataManager.IsCollationDataPresent())
			{
				return oCurrentViewPointList;
			}

			foreach (Frame oFrame in FrameList)
			{
				FrameContAna oFrameContAna = oFrame as FrameContAna;
				if (oFrameContAna == null || oFrameContAna.FrameDisplayManager.LineDrawController.FrameContAna == null)
				{
					continue;
				}
				oCurrentViewPointList.Add(oFrameContAna.FrameDisplayManager.LineDrawController.DrawManager.CurrentViewBasePoint);
			}

			return oCurrentViewPointList;
		}

		/// <summary>
		/// Rebuilds the line draw data and bounds, then scrolls each matching frame back to the
		/// position recorded for it, in the same order.
		/// </summary>
		internal void SetCollationDrawLinePitch(List<PointD> oCurrentViewPointList)
		{
			if (!this.FormDataManager.IsCollationDataPresent())
			{
				return;
			}

			this.FormDataManager.LineDrawControl.InitDrawData();

			this.FormDataManager.RecalcLineCollationDataBounds(true);

			int iPointNo = 0;
			foreach (Frame oFrame in FrameList)
			{
				FrameContAna oFrameContAna = oFrame as FrameContAna;
				if (oFrameContAna == null || oFrameContAna.FrameDisplayManager.LineDrawController.FrameContAna == null)
				{
					continue;
				}
				oFrameContAna.FrameDisplayManager.LineDrawController.PrepareToDraw();
				PointD oPrevViewPoint = oCurrentViewPointList[iPointNo];
				oFrameContAna.FrameDisplayManager.LineDrawController.DrawManager.ScrollXTo(oPrevViewPoint.X);
				oFrameContAna.FrameDisplayManager.LineDrawController.DrawManager.ScrollYTo(oPrevViewPoint.Y);
				iPointNo++;
			}
		}

		#endregion Interactiv関連

		#region Top

		/// <summary>
		/// Returns the ContAna frame with the smallest Top, or null when there is none; on equal
		/// Top values the first frame is kept.
		/// </summary>
		internal FrameContAna CalcTopFrame()
		{
			FrameContAna oTopFrame = null;

			double dMinTop = double.MaxValue;
			foreach (Frame oFrame in FrameList)
			{
				FrameContAna oFrameContAna = oFrame as FrameContAna;
				if (oFrameContAna != null)
				{
					if (JudgeConstant.IsLessThan(oFrameContAna.Top, dMinTop))
					{
						dMinTop = oFrameContAna.Top;
						oTopFrame = oFrameContAna;
					}
				}
			}
			return oTopFrame;
		}

		#endregion

		#region ConnectData
		/// <summary>
		/// Form data connected to the slot; the slot number must be a valid index into
		/// FormDataInfoList.
		/// </summary>
		[SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal IConnectFormData ConnectData(int iFormNumber)
		{
			return this.FormDataManager.FormDataInfoList[iFormNumber].ConnectionFormDataInfo.ConnectFormData;
		}

		internal DiscontinuityPointData ConnectDataDiscontinuityPoint(int iFormNumber)
		{
			return this.ConnectData(iFormNumber).DiscontinuityPointData;
		}

		/// <summary>
		/// Copies the slot's measured points for the index range into a new array, swaps X and Z
		/// when the data is shown vertically, and converts the copy with the slot's coordinate
		/// information. The slot must hold FormDataContAna. The overload below does the same for
		/// all points.
		/// </summary>
		public IRPointArray2d RawMeasureFormDataC2(int iFormNumber, int iStartIndex, int iEndIndex)
		{
			FormDataInfo oFormDataInfo = this.FormDataManager.FormDataInfoList[iFormNumber];
			FormDataContAna oFormData = this.ConnectData(iFormNumber) as FormDataContAna;
			PointArray2d oPointArray2d = PointArray2d.FromToPoint(oFormData.MeasureData.Point2d, iStartIndex, iEndIndex);
			if (oFormData.MeasureData.DisplayDataVertical)
			{
				for (int i = 0; i < oPointArray2d.Length(); i++)
				{
					oPointArray2d[i] = new Point2d(oPointArray2d[i].Z, oPointArray2d[i].X);
				}
			}
			PointArray_PointArray.CalcConvertC1toC2(oFormDataInfo.CoordinateInfo.Coord2dInfo(), oPointArray2d);
			return oPointArray2d;
		}

		public IRPointArray2d RawMeasureFormDataC2(int iFormNumber)
		{
			FormDataInfo oFormDataInfo = this.FormDataManager.FormDataInfoList[iFormNumber];
			FormDataContAna oFormData = this.ConnectData(iFormNumber) as FormDataContAna;
			PointArray2d oPointArray2d = new PointArray2d(oFormData.MeasureData.Point2d);
			if (oFormData.MeasureData.DisplayDataVertical)
			{
				for (int i = 0; i < oPointArray2d.Length(); i++)
				{
					oPointArray2d[i] = new Point2d(oPointArray2d[i].Z, oPointArray2d[i].X);
				}
			}
			PointArray_PointArray.CalcConvertC1toC2(oFormDataInfo.CoordinateInfo.Coord2dInfo(), oPointArray2d);
			return oPointArray2d;
		}

		#endregion ConnectData
	}
}

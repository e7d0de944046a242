using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NormalCalc;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NormalCalc {
	/// <summary>
	/// 側面トレース変換の正規化法の結果クラスです。
	/// </summary>
	[Serializable]
	public class CalcNormalSurfData : SurfDataCalcElement {
		private static System.Drawing.Icon moIcon
			= new System.Drawing.Icon(typeof(CalcNormalSurfData), "CalcNormalSurfData.ico");

		/// <summary>
		/// 実行条件データを取得する。<br />
		/// Get workCond data of Execution Condition.
		/// </summary>
		[XmlElement( ElementName="CalcNormalSurfDataCond")]
		public CalcSurfDataCond CalcNormalSurfDataCond {
			get { return this.moCalcSurfDataCond; }
			set { this.moCalcSurfDataCond = value; }
		}

		/// <summary>
		/// 側面トレース変換のデータの妥当性チェックを行います。
		/// </summary>
		public override void CheckData() {
			base.CheckData();
			this.CalcNormalSurfDataCond.CheckData();
		}

		/// <summary>
		/// 指定したオブジェクトのフィールドやプロパティを自インスタンスへコピーする。
		/// </summary>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess) {
			base.Copy(oBaseContAnaProcess);

			CalcNormalSurfData calcNormalSurfData = (CalcNormalSurfData) oBaseContAnaProcess;

			this.CalcNormalSurfDataCond.Copy(calcNormalSurfData.CalcNormalSurfDataCond);
		}

		/// <summary>
		/// Saves element default configuration.
		/// </summary>
		public override void SaveDefault() {
			base.SaveDefault();

			// Only UseArc and Arc are reset to their defaults before the condition saves itself as
			// the default.
			CalcSurfDataCond oDefaultCond = CalcSurfDataCond.NewDefault();
			this.CalcNormalSurfDataCond.UseArc = oDefaultCond.UseArc;
			this.CalcNormalSurfDataCond.Arc = oDefaultCond.Arc;
			this.CalcNormalSurfDataCond.SaveDefault();
		}

		private CalcSurfDataCond moCalcSurfDataCond = CalcSurfDataCond.NewDefault();

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public CalcNormalSurfData() {
		}

		
		/// <summary>
		/// 解析プロセス種別
		/// </summary>
		public override E_ContAnaProcessType ProcessType {
			get { return E_ContAnaProcessType.NormalSurfDataTransfer; }
		}

		/// <summary>
		/// 要素名を表す多言語リソースキーを取得する。
		/// </summary>
		public override string ResKeyContAnaProcessName {
			get { return "Res_NormalSurfData"; }
		}

		/// <summary>
		/// Get Icon
		/// </summary>
		public override System.Drawing.Icon Icon {
			get { return CalcNormalSurfData.moIcon; }
		}

		/// <summary>
		/// 解析プロセスを作成します。
		/// </summary>
		public override BaseContAnaProcess CreateContAnaProcess() {
			return new CalcNormalSurfData();
		}

		/// <summary>
		/// 実行条件ツリーノードを作成します。
		/// </summary>
		protected override void CalcCondTreeNode( CondTreeNode uRootNode ) {
			CondAsyncTreeNode tChild = new CondAsyncTreeNode();

			// 実行条件登録
			tChild.MakePanel = delegate() {
				CalcSurfDataCondPanel tCondPanel = new CalcSurfDataCondPanel();
				// The panel is bound to the live condition object, so edits in the panel change
				// this element's condition.
				tCondPanel.InitData( this.CalcNormalSurfDataCond );
				return tCondPanel;
			};

			tChild.ResKey = "Res_CalculationCond";
			uRootNode.Nodes.Add( tChild );
		}

		/// <summary>
		/// Get parameter that controls the number of calculation points.
		/// </summary>
		public override InputTypeInfo InputTypeInfo {
			get {
				return new InputTypeInfo( E_InputType.FormScope, true, true, false, false, false );
			}
		}

		/// <summary>
		/// Check it is enabled that all form selections.
		/// </summary>
		public override bool IsFormAllSelect {
			get { return true; }
		}

		/// <summary>
		/// Check it is possible to re-enter.
		/// </summary>
		public override bool EnabledReentry {
			get { return false; }
		}
		
		/// <summary>
		/// セットアップ完了前に演算結果を参照できるか。
		/// </summary>
		public override bool VisibleBeforeCalcResult {
			get { return false; }
		}

		/// <summary>
		/// Check it is visible show original data.
		/// </summary>
		public override bool VisibleOrigin {
			get { return false; }
		}

		/// <summary>
		/// Add calculation points information. <br />
		/// Control the behavior to replace existing calc points are added.
		/// </summary>
		public override void AddCalcPoint( CalcPointInputTypeResult obj ) {
			// Only one calculation-point input is kept; a new one replaces the old.
			this.CalcPointBuffer.Clear();
			this.CalcPointBuffer.Add( obj );

			// Is setting the processing using the move and use the scope
			if ( obj as IFormPointResult != null ) {
				this.CalcNormalSurfDataCond.UseCalcScope = true;
			} else {
				this.CalcNormalSurfDataCond.UseCalcScope = false;
			}
		}

		/// <summary>
		/// Processing the operation can be performed.
		/// </summary>
		public override bool IsExecute {
			get {
				// Execution needs at least one calculation-point input.
				return this.CalcPointBuffer.CalcPointList.Count != 0;
			}
		}

		/// <summary>
		/// Performs the conversion formula by using a normal method to the side surface trace.
		/// </summary>
		private PointArray2d TransformSurfNormal( IRPointArray2d oCalcPoints, int iXSign, int iZSign ) {
			// Normalized to start from the measurement position, when you setting the column-based measurement position is starting to form
			if ( iXSign == -1 ) {
				// Reversing the points makes index 0 the measurement start when the direction is
				// negative, so the origin taken below is always the start point.
				oCalcPoints = PointArray2d.FromToPoint( oCalcPoints, oCalcPoints.Length() - 1, 0 );
			}

			// Returns the normalized formulaic
			PointArray2d tConvertPoint = new PointArray2d( oCalcPoints.Length() );
			// Every point is shifted so the first point becomes (0, 0); for example, points (5, 2)
			// and (7, 3) become (0, 0) and (2, 1) when the Z sign is 1.
			double tXOrg = oCalcPoints[0].X;
			double tZOrg = oCalcPoints[0].Z;
			for ( int i = 0; i < oCalcPoints.Length(); i++ ) {
				tConvertPoint[i] = new Point2d(
					oCalcPoints[i].X - tXOrg,
					( oCalcPoints[i].Z - tZOrg ) * iZSign
				);
			}

			return tConvertPoint;
		}

		/// <summary>
		/// Converts the sloping orientated to the normalized value.
		/// </summary>
		private PointArray2d TransformSurfNormalMeasDirection( IRPointArray2d oCalcPoints, int iXSign, int iZSign ) {
			PointArray2d tConvertPoint = new PointArray2d( oCalcPoints.Length() );
			// The first point is the origin, and its X offset is measured as an absolute distance
			// whose sign comes only from iXSign.
			double tXOrg = oCalcPoints[0].X;
			double tZOrg = oCalcPoints[0].Z;

			// Normalizes the direction of the slope
			for ( int i = 0; i < oCalcPoints.Length(); i++ ) {
				// Because of Math.Abs, X values run one way from zero; for example, with an origin
				// X of 10 and iXSign = -1, a point at X 7 maps to -3.
				tConvertPoint[i] = new Point2d(
					Math.Abs( tXOrg - oCalcPoints[i].X ) * iXSign, 
					( oCalcPoints[i].Z - tZOrg ) * iZSign
				);
			}		

			return tConvertPoint;
		}
		
		/// <summary>
		/// 解析を行います。<br />
		/// 形状データ要素のチェック、形状データの作成を行い演算を行います。
		/// </summary>
		protected override void Execute() {
			// Check the algorithm allowed for the format of the numbers of
			this.CheckEnableContDataTrans( this.FormNumber, "E0115600" );

			// Convert calculated points
			IRPointArray2d tPoint = this.GetCalcPoints( this.CalcNormalSurfDataCond );

			// Convert the data in the direction of the X axis
			int tAbsorbX = 1;
			int tAbsorbZ = 1;
			int tAbsorbOutputX = 1;
			int tAbsorbOutputZ = 1;

			// Form number 0 takes no direction from measured data, so both signs stay at +1.
			if ( this.CalcPointBuffer.FormNumber != 0 ) {
				MeasureDataInfo tMeasDataInf;
				FormDataContAna tFormDataContAna = ContAnaManager.ConnectData( this.FormNumber ) as FormDataContAna;
				tMeasDataInf = tFormDataContAna.MeasureData.MeasDataInfo;

				// A false DirectionType or StylusDirection flips the X or Z sign, which is used
				// later to pick and orient the range.
				if ( !tMeasDataInf.DirectionType ) {
					tAbsorbX = -1;
				}

				if ( !tMeasDataInf.StylusDirection ) {
					tAbsorbZ = -1;
				}
			}

			if ( this.CalcNormalSurfDataCond.MeasDirection ) {
				PointArray2d tMeasurePoint;

				// Stylus-uncorrected coordinates are used only when the data comes from a measured
				// form and corrected data is not requested.
				if ( ( this.CalcPointBuffer.FormNumber != 0 ) && ( !this.CalcNormalSurfDataCond.UseCorrectedData ) ) {
					tMeasurePoint = new PointArray2d( this.ContAnaManager.FormDataManager.FormDataInfoList[ this.FormNumber ].Coord1PointListNonStylus );
				} else {
					tMeasurePoint = new PointArray2d( this.ContAnaManager.FormDataManager.FormDataInfoList[ this.FormNumber ].Coord1PointList );
				}

				tMeasurePoint = new PointArray2d( this.ChangeVertialData( tMeasurePoint ) );

				int tStart;
				int tEnd;
				// With a negative X direction the point list is reversed in place, so StartIndex
				// and EndIndex must be mirrored as (Length - 1 - index) to point at the same
				// samples.
				if ( tAbsorbX < 0 ) {
					PointArray2d tProcessA = new PointArray2d( tMeasurePoint );
					int tB = 0;
					for ( int i = tProcessA.Length() - 1; i >= 0; i-- ) {
						tMeasurePoint[ tB++ ] = tProcessA[ i ];
					}

					// This picks whichever index is smaller so that tStart <= tEnd; for example,
					// with Length 100, Start 10 and End 40 become 59 and 89.
					if ( this.StartIndex == Math.Min( this.StartIndex, this.EndIndex ) ) {
						tStart = tMeasurePoint.Length() - 1 - this.EndIndex;
						tEnd = tMeasurePoint.Length() - 1 - this.StartIndex;
					} else {
						tStart = tMeasurePoint.Length() - 1 - this.StartIndex;
						tEnd = tMeasurePoint.Length() - 1 - this.EndIndex;
					}

					// The output X sign becomes negative so the reversed data still runs in the
					// measured direction.
					tAbsorbOutputX = -1;
				} else {
					if ( this.StartIndex == Math.Min( this.StartIndex, this.EndIndex ) ) {
						tStart = this.StartIndex;
						tEnd = this.EndIndex;
					} else {
						tStart = this.EndIndex;
						tEnd = this.StartIndex;
					}
				}

				tPoint = PointArray2d.FromToPoint( tMeasurePoint, tStart, tEnd );
			} else {
				// Outside measurement-direction mode, the Z sign follows the stylus direction
				// directly.
				tAbsorbOutputZ = tAbsorbZ;

				IFormScopeResult tCalcPoint = this.CalcPointBuffer[ 0 ] as IFormScopeResult;
				// When there is no scope result or the full form is used, the sign starts from the
				// measured direction and is flipped if the first and last X do not agree with it;
				// a partial scope takes its sign only from the order of its own end points.
				if ( ( tCalcPoint == null ) || ( tPoint.Length() == this.ContAnaManager.FormDataManager.FormPointLength( this.CoordinateMode, this.FormNumber ) ) ) {
					tAbsorbOutputX = tAbsorbX;
					if ( ( tAbsorbOutputX == -1 && tPoint[0].X < tPoint[tPoint.Length() - 1].X ) || ( tAbsorbOutputX == 1 && tPoint[0].X >= tPoint[tPoint.Length() - 1].X ) ) {
						tAbsorbOutputX *= -1;
					}
				} else {
					if ( tPoint[0].X < tPoint[tPoint.Length() - 1].X ) {
						tAbsorbOutputX = 1;
					} else {
						tAbsorbOutputX = -1;
					}
				}
			}

			if ( this.CalcNormalSurfDataCond.MeasDirection ) {
				this.Result = this.TransformSurfNormalMeasDirection( tPoint, tAbsorbOutputX, tAbsorbOutputZ );

				// Fewer than 5 resulting points is reported as an error rather than producing a
				// profile.
				if ( this.Result.Length() < 5 ) {
					throw new TimsErrorException( "E0272803" );
				}

				// If X still decreases after the transform, the points are reversed and re-based
				// on the last point, so the profile starts at the end surface with rising X.
				if ( this.Result[0].X > this.Result[this.Result.Length() - 1].X ) {
					// Normalized towards forward measurement results the figure to start from the extreme end surface.
					int tIndex = this.Result.Length() - 1;
					double tOrgX = this.Result[ tIndex ].X;
					double tOrgZ = this.Result[ tIndex ].Z;

					PointArray2d tNewResult = new PointArray2d( this.Result.Length() );
					int tNewIndex2;
					int tOldIndex = tIndex;
					tNewIndex2 = 0;
					while ( tOldIndex >= 0 ) {
						// X and Z are rebased on the new first point, but the Z sign is not
						// applied again here.
						tNewResult[ tNewIndex2 ] = new Point2d( this.Result[ tOldIndex ].X - tOrgX, this.Result[ tOldIndex ].Z - tOrgZ );
						tOldIndex--;
						tNewIndex2++;
					} 
					this.Result = tNewResult;
				}
			} else {
				this.Result = this.TransformSurfNormal( tPoint, tAbsorbOutputX, tAbsorbOutputZ );

				if ( this.Result.Length() < 5 ) {
					throw new TimsErrorException( "E0272803" );
				}
			}

			// Step of the data acquisition points are checked for the presence of inclusion.
			this.CheckXDiff( this.Result );

			// Converts the measurement results and calculation results in FormData
			this.MakeTranslateFormData();
		}

		/// <summary>
		/// あらかじめのチェック処理を行います。
		/// </summary>
		public override void PreCalc() {
			// Form data settings check
			DocumentManager.ActiveDocument.CheckMakeFormDataCond();

			// Check the algorithm allowed for the format of the numbers of
			this.CheckEnableContDataTrans( this.FormNumber, "E0115600" );

			// In case excluded, forms or use a group can only be used from the original data
            if (!this.ContAnaManager.IsRecalculation && this.ContAnaManager.DocumentLinkKey != -1) {
                // This process may only run from the original data; when the document is linked
                // and this is not a recalculation, it is refused.
                throw new TimsErrorException("E0000218");
            }

			// Was obtained calculation points in order to verify that the operation
			this.GetCalcPoints( this.CalcNormalSurfDataCond );
		}

		/// <summary>
		/// プロセス内の説明のリソースキーを取得し設定します。
		/// </summary>
		public override string ExplanationResKey {
			get { return "Res_CalcPointInput"; }
		}

		/// <summary>
		/// ログで使用する情報のIDを取得及び設定します。
		/// </summary>
		public override string InfoLogId {
			get { return "I0115600"; }
		}

		/// <summary>
		/// Returns whether the element is fixed form to reference.
		/// </summary>
		public override bool ProcessFormFixed {
			get { return false; }
		}

		/// <summary>
		/// Whether to allowing or not the change of the execution condition menu.
		/// </summary>
		public override bool IsChangeCalcCondMenu {
			get { return true; }
		}

		/// <summary>
		/// Whether to allow or not the calculation data removal menu.
		/// </summary>
		public override bool IsDeleteCalcDataMenu {
			get { return true; }
		}

		/// <summary>
		/// Whether conditions and whether or not it is equal to the conditions required for the re-calculation.
		/// </summary>
		public override bool RecalcCondCheck(BaseContAnaProcess obj) {
			if (base.RecalcCondCheck(obj)) {
				return true;
			}

			// The cast assumes obj is the same process type; any other type throws
			// InvalidCastException.
			CalcNormalSurfData tCalcNormalSurfData = (CalcNormalSurfData)obj;
			if (this.CalcNormalSurfDataCond.RecalcCondCheck(tCalcNormalSurfData.CalcNormalSurfDataCond)) {
				return true;
			}

			return false;
		}

		
		/// <summary>
		/// Display controlling information about the element.
		/// </summary>
		protected override DisplayCondArray ElementDisplayEnabled {
			get {
				// "要素ラベル", "リーダ線", "幾何要素交点", "幾何図形", "演算点（始点のみ）", "寸法線"
				return new DisplayCondArray( true, true, false, false, true );
			}
		}

		/// <summary>
		/// ヘルプのマップIDを取得します。
		/// </summary>
		public override int HelpMapId {
			get { return 1607130500; }
		}
		
		/// <summary>
		/// Acquires a panel that displayed Conditionview.
		/// </summary>
		protected override CtlConditionview ConditionviewPanel {
			get {
				CtlCalcSurfConditionview tPanel = new CtlCalcSurfConditionview();
				tPanel.InitData( this.CalcNormalSurfDataCond );

				return tPanel;
			}
		}

		/// <summary>
		/// Calculation point information was obtained in the format of selection method.
		/// </summary>
		[XmlIgnore]
		protected override IFormScopeAllResult MeasureCalcPointBuffer {
			// The cast assumes the single buffered input implements IFormScopeAllResult and that
			// the buffer is not empty.
			get { return (IFormScopeAllResult)this.CalcPointBuffer[0]; }
		}

		/// <summary>
		/// 演算プロセス生成成功後、バージョン情報を更新する。
		/// </summary>
		public override void UpdateVersionAfterUpdateCalc(SysCond.FileVersion.VersionInfo oVersionInfo)
		{
			base.UpdateVersionAfterUpdateCalc(oVersionInfo);

			// With the SL measurement option, measurement-direction mode is forced on after the
			// version update.
			if (OptionManager.IsMeasure(E_Option_Measure.SL))
			{
				// 計測オプションがSLの場合は計測方向にチェック
				this.CalcNormalSurfDataCond.MeasDirection = true;
			}
		}
	}
}

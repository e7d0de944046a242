/*
 * Rotates the coordinate system about the origin so that its Z axis lines up with one recalled
 * point, line, circle or ellipse. As in the other rotation processes, a single buffered entry is
 * kept and is replaced on each pick. Execute turns that entry into a direction vector and
 * normalizes its angle. It then rotates by the negated ComplAngle of that angle. SaveExecuteInfo
 * records the form number of the same entry.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZAxisSet
{
	[Serializable]
	public class CalcRotationZAxisSet : CoordinateControlElemnt
	{
		/// <summary>
		/// Only these four recall types pass IsElementRecall, and only after the base check also
		/// passes.
		/// </summary>
		public CalcRotationZAxisSet() : base( E_CoordinateControlParameterType.Rotate , true )
		{
			ElementList.Add( E_ElementRecallType.Point );
			ElementList.Add( E_ElementRecallType.Line );
			ElementList.Add( E_ElementRecallType.Circle );
			ElementList.Add( E_ElementRecallType.Ellipse );
		}
		public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.RotationZAxisSet; } }
		public override string ResKeyContAnaProcessName { get { return "Res_RotationZAxisSet"; } }
		public override Icon Icon { get { return moIcon; } }
		
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcRotationZAxisSet();
		}

		public override bool HasCalcPointInput { get { return true; } }
		public override InputTypeInfo InputTypeInfo
		{
			get
			{
				return new InputTypeInfo( E_InputType.ElementRecall , true , false , false , true , true );
			}
		}
		public override bool IsFormAllSelect { get { return false; } }
		public override bool EnabledReentry { get { return false; } }
		public override bool VisibleBeforeCalcResult { get { return true; } }
		public override bool VisibleOrigin { get { return false; } }
		
		/// <summary>
		/// Removing the old entry first keeps at most one selection, which is the count IsExecute
		/// waits for.
		/// </summary>
		public override void AddCalcPoint( CalcPointInputTypeResult obj )
		{
			if ( CalcPointBuffer.Count > 0 )
				CalcPointBuffer.RemoveAt( 0 );
			CalcPointBuffer.Add( obj );
		}
		public override bool IsElementRecall( BaseContAnaProcess obj )
		{
			if ( !base.IsElementRecall( obj ) )
				return false;
			return ElementList.Contains( obj.ElementRecallType );
		}
		public override E_CalcResultAreaOutputType ResultOutputType { get { return E_CalcResultAreaOutputType.RectPolar; } }
		public override bool IsChangeCalcCondMenu { get { return true; } }
		public override bool IsDeleteCalcDataMenu { get { return true; } }
		public override bool IsExecute
		{
			get
			{
				if ( CalcPointBuffer.Count == 1 )
					return true;
				return false;
			}
		}
		
		protected override void Execute()
		{
			Point2d origin = SerializablePoint2d.OriginPoint();
			
			//originと指定点とを結ぶ線分を作り,角度を出す
			Vector2d v;
			// A recalled line supplies its own direction instead of a picked point. Every other
			// type uses the first point of its first calc entry.
			if ( CalcPointBuffer[ 0 ].ElementRecallType == E_ElementRecallType.Line )
			{
				//※※仕様＞ベタ直線の場合始点から終点のベクトルにする
				v = new Vector2d(((LineElement) CalcPointBuffer[0].ProcessElement).Coord2Line.Direction);
			}
			//指定点がoriginと等しい場合は、Z軸にベクトル作成。
			else if( origin.Equals( (Point2d)CalcPointBuffer.GetCalcPoint( 0 )[ 0 ] ) )
			   v = SerializableVector2d.Vector2dZAxis();
			else
				v = new Vector2d( origin , (Point2d)CalcPointBuffer.GetCalcPoint( 0 )[ 0 ] );
				
			// Unlike the X-axis process, v is not flipped by sign here. Normal180 is applied
			// before ComplAngle is taken, and RotateTransfer receives the negation of that result.
			Angle2d angle = new Angle2d( v.Angle() );
			angle.Normal180();
			
			RotateTransfer( origin , new Angle2d( -1 * angle.ComplAngle() ) );
		}
		public override string ExplanationResKey { get { return "Res_ZAxisPointInput"; } }
		public override string InfoLogId { get { return "I0116700"; } }
		public override bool ProcessFormFixed { get { return false; } }
		public override IRPoint2d ReservedViewPoint { get { return null; } }

		public override int HelpMapId
		{
			get
			{
				return 1607090800;
			}
		}

		/// <summary>
		/// Depends on the single buffered entry that IsExecute requires, and sets the target form
		/// before the base save runs.
		/// </summary>
		public override void SaveExecuteInfo()
		{
			TargetFormNumber = CalcPointBuffer.CalcPointList[ 0 ].FormNumber;
			base.SaveExecuteInfo();
		}

	    /// <summary>
	    /// Loaded once per type from the embedded resource and shared through the Icon property.
	    /// </summary>
	    static private Icon moIcon = new Icon(typeof(CalcRotationZAxisSet), "CalcRotationZAxisSet.ico");
	}
}

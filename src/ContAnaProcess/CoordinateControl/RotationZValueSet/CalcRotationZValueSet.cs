/*
 * Rotates the coordinate system about the origin so that a recalled point's second coordinate
 * becomes the Z value held in RotationZValueSetCond. Picks are buffered one at a time as in the
 * other rotation processes. Execute checks the point's distance R against the wanted value d and
 * builds a unit target direction whose second part is d/R. It then rotates by the angle from that
 * target to the point's current direction. The condition object holds d and a static default that
 * new processes clone.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZValueSet
{
	[Serializable]
	public class CalcRotationZValueSet : CoordinateControlElemnt
	{
		public CalcRotationZValueSet() : base( E_CoordinateControlParameterType.Rotate , true )
		{
			ElementList.Add( E_ElementRecallType.Point );
			ElementList.Add( E_ElementRecallType.Line );
			ElementList.Add( E_ElementRecallType.Circle );
			ElementList.Add( E_ElementRecallType.Ellipse );
		}
		public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.RotationZValueSet; } }
		public override string ResKeyContAnaProcessName { get { return "Res_RotationZValueSet"; } }
		public override Icon Icon { get { return moIcon; } }
		
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcRotationZValueSet();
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
			Point2d point = (Point2d) CalcPointBuffer.GetCalcPoint( 0 )[ 0 ];
			double d = this.RotationZValueSetCond.ZValue ;
			
			//originと指定点が等しい場合は、回転作成を作成出来ないのでそんな点を指定するんじゃねーよをいうエラー
			if( origin.Equals( point ) )
				throw new TimsErrorException( "E0117201" );
			
			// The origin has already been rejected, so v1 has a direction. Both errors happen
			// before RotateTransfer, so a failed run changes nothing.
			Vector2d v1 = new Vector2d( origin , point );
			Vector2d v2;
			// A second coordinate larger than R cannot be reached by rotation, so |d| > R is an
			// error. When R and |d| match within tolerance, v2 = (0,d) is used, which avoids
			// taking the root of a slightly negative number.
			if( JudgeConstant.IsLessThan( point.R , Math.Abs( d ) ) )
				throw new TimsErrorException( "E0117200" );
			else if( JudgeConstant.IsEqual( point.R , Math.Abs( d ) ) )
				v2 = new Vector2d( origin , new Point2d( 0 , d ) );
			else
				v2 = new Vector2d(  Math.Sqrt( 1 - ( d / point.R ) * ( d / point.R ) ) , d / point.R );
			// v2 has second part d/R and a non-negative first part. Point (5,0) with d = 3 gives
			// v2 = (0.8,0.6) at about 36.87°, so a2 ≈ −36.87°. Point (4,3) with d = 3 already lies
			// along v2, so a2 = 0.
			Angle2d a2 = new Angle2d(v1.Angle() - v2.Angle());
			RotateTransfer( origin , a2 );
		}
		public override string ExplanationResKey { get { return "Res_MoveSource"; } }
		public override string InfoLogId { get { return "I0117200"; } }
		public override bool ProcessFormFixed { get { return false; } }

		public override void CheckData()
		{
			base.CheckData();
			this.RotationZValueSetCond.CheckData();
		}

		/// <summary>
		/// The cast throws unless the argument is a CalcRotationZValueSet. Only ZValue is copied
		/// into this process's existing condition object.
		/// </summary>
		public override void Copy( BaseContAnaProcess oBaseContAnaProcess )
		{
			base.Copy( oBaseContAnaProcess );
			CalcRotationZValueSet calcRotationZValueSet = (CalcRotationZValueSet) oBaseContAnaProcess;
			this.RotationZValueSetCond.Copy( calcRotationZValueSet.RotationZValueSetCond );
		}

		/// <summary>
		/// Also makes the current ZValue the starting value for conditions created later by
		/// NewDefault.
		/// </summary>
		public override void SaveDefault()
		{
			base.SaveDefault();
			this.RotationZValueSetCond.SaveDefault();
		}

		//【設定値】
		[NonSerialized]
		private RotationZValueSetCond moRotationZValueSetCond = RotationZValueSetCond.NewDefault();
		/// <summary>
		/// XML serialization carries the condition through this public property under the element
		/// name RotationZValueSetCond.
		/// </summary>
		[XmlElement( ElementName = "RotationZValueSetCond" )]
		public RotationZValueSetCond RotationZValueSetCond
		{
			get{ return moRotationZValueSetCond ; }
			set{ moRotationZValueSetCond = value ; }
		}

		//パネルの内容への反映・取り込み
		protected override CtlConditionview ConditionviewPanel
		{
			// Builds a fresh panel on each access and initializes it from the current condition.
			get
			{
				CtlRotationZValueSetCondview ctl = new CtlRotationZValueSetCondview();
				ctl.InitData( this.RotationZValueSetCond );
				return ctl;
			}
		}

		public override IRPoint2d ReservedViewPoint { get { return null; } }

		public override int HelpMapId
		{
			get
			{
				return 1607091200;
			}
		}

		/// <summary>
		/// Reads the one buffered entry, so this runs only sensibly after a selection has been
		/// made.
		/// </summary>
		public override void SaveExecuteInfo()
		{
			TargetFormNumber = CalcPointBuffer.CalcPointList[ 0 ].FormNumber;
			base.SaveExecuteInfo();
		}
		
	    static private Icon moIcon = new Icon(typeof(CalcRotationZValueSet), "RotationZValueSet.ico");
	}

	[Serializable]
	public class RotationZValueSetCond
	{
		/// <summary>
		/// Shared by all instances. It starts at ZValue 0 and is changed only by SaveDefault.
		/// </summary>
		static private readonly RotationZValueSetCond Default = new RotationZValueSetCond();

		//【Z】
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckZValue = new CheckDoubleZMinusLimitToPlusLimit( 0 );
		public CheckDoubleContAna CheckZValue
		{
			get{ return moCheckZValue; }
		}
		/// <summary>
		/// ZValue is stored as Data on the check object, so CheckZValue and this property always
		/// see the same number.
		/// </summary>
		[XmlElement( ElementName = "ZValue"  )]
		public double ZValue { get { return moCheckZValue.Data ; } set { moCheckZValue.Data = value ; } }

		//コンストラクタ
		public RotationZValueSetCond(){}
		
		//データチェック
		public void CheckData()
		{
		}
		//コピー
		public void Copy( RotationZValueSetCond obj )
		{
			ZValue = obj.ZValue ;
		}
		//クローン
		public RotationZValueSetCond Clone()
		{
			// Copy moves only ZValue, so the clone gets its own check object with the same value.
			RotationZValueSetCond ret = new RotationZValueSetCond();
			ret.Copy( this );
			return ret;
		}
		//デフォルトへ戻す
		static public RotationZValueSetCond NewDefault() { return Default.Clone() ; }
		//デフォルトを変更して保存する
		public void SaveDefault()
		{
			// Overwrites the shared default with this value. Existing conditions are unaffected,
			// and only later NewDefault calls pick it up.
			Default.Copy( this );
		}
	}
}

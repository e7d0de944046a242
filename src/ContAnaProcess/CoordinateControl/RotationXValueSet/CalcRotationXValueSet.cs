/*
 * Rotates the coordinate system about the origin so that a recalled point ends up with the X value
 * held in RotationXValueSetCond. Selection works as in the axis-set processes, with one buffered
 * entry that each pick replaces. Execute compares the point's distance R from the origin with the
 * wanted value d, builds a target unit direction and rotates by the angle between the point's
 * direction and that target. RotationXValueSetCond carries d, feeds the condition panel and keeps
 * a shared static default that new processes clone.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationXValueSet
{
	[Serializable]
	public class CalcRotationXValueSet : CoordinateControlElemnt
	{
		public CalcRotationXValueSet() : base( E_CoordinateControlParameterType.Rotate , true )
		{
			ElementList.Add( E_ElementRecallType.Point );
			ElementList.Add( E_ElementRecallType.Line );
			ElementList.Add( E_ElementRecallType.Circle );
			ElementList.Add( E_ElementRecallType.Ellipse );
		}
		public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.RotationXValueSet; } }
		public override string ResKeyContAnaProcessName { get { return "Res_RotationXValueSet"; } }
		public override Icon Icon { get { return moIcon; } }
		
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcRotationXValueSet();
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
			double d = this.RotationXValueSetCond.XValue ;
			
			//originと指定点が等しい場合は、回転作成を作成出来ないのでそんな点を指定するんじゃねーよをいうエラー
			if( origin.Equals( point ) )
				throw new TimsErrorException( "E0117101" );
			
			// Both errors are thrown before RotateTransfer, so a failed run changes nothing. The
			// origin is rejected first because its R is 0 and it has no direction.
			Vector2d v1 = new Vector2d( origin , point );
			Vector2d v2;
			// No rotation that keeps distance R can reach an X larger than R, so |d| > R is an
			// error. When R and |d| match within tolerance, v2 = (d,0) is used, which avoids
			// taking the root of a slightly negative number. For example, d = -5 and R = 5 point
			// v2 along the negative X axis.
			if( JudgeConstant.IsLessThan( point.R , Math.Abs( d ) ) )
				throw new TimsErrorException( "E0117100" );
			else if( JudgeConstant.IsEqual( point.R , Math.Abs( d ) ) )
				v2 = new Vector2d( origin , new Point2d( d , 0 ) );
			else
				v2 = new Vector2d( d / point.R , Math.Sqrt( 1 - ( d / point.R ) * ( d / point.R ) ) );
			// v2 is a unit vector with X part d/R and a non-negative Y part. Point (0,5) with d =
			// 3 gives v2 = (0.6,0.8) at about 53.13°, so a2 ≈ 90° − 53.13° = 36.87°. Point (3,4)
			// with d = 3 already points along v2, so a2 = 0.
			Angle2d a2 = new Angle2d(v1.Angle() - v2.Angle());
			RotateTransfer( origin , a2 );
		}
		public override string ExplanationResKey { get { return "Res_MoveSource"; } }
		public override string InfoLogId { get { return "I0117100"; } }
		public override bool ProcessFormFixed { get { return false; } }

		public override void CheckData()
		{
			base.CheckData();
			this.RotationXValueSetCond.CheckData();
		}

		/// <summary>
		/// The argument must be a CalcRotationXValueSet or the cast throws. Only XValue is copied
		/// into this process's existing condition object.
		/// </summary>
		public override void Copy( BaseContAnaProcess oBaseContAnaProcess )
		{
			base.Copy( oBaseContAnaProcess );
			CalcRotationXValueSet calcRotationXValueSet = (CalcRotationXValueSet) oBaseContAnaProcess;
			this.RotationXValueSetCond.Copy( calcRotationXValueSet.RotationXValueSetCond );
		}

		/// <summary>
		/// Besides the base defaults, this stores the current XValue as the value that later
		/// NewDefault calls start from.
		/// </summary>
		public override void SaveDefault()
		{
			base.SaveDefault();
			this.RotationXValueSetCond.SaveDefault();
		}

		//【設定値】
		[NonSerialized]
		private RotationXValueSetCond moRotationXValueSetCond = RotationXValueSetCond.NewDefault();
		/// <summary>
		/// XML serialization reads and writes the condition through this public property under the
		/// element name RotationXValueSetCond.
		/// </summary>
		[XmlElement( ElementName = "RotationXValueSetCond" )]
		public RotationXValueSetCond RotationXValueSetCond
		{
			get{ return moRotationXValueSetCond ; }
			set{ moRotationXValueSetCond = value ; }
		}

		//パネルの内容への反映・取り込み
		protected override CtlConditionview ConditionviewPanel
		{
			// Builds a new panel on every access and fills it from the current condition object.
			get
			{
				CtlRotationXValueSetCondview ctl = new CtlRotationXValueSetCondview();
				ctl.InitData( this.RotationXValueSetCond );
				return ctl;
			}
		}

		public override IRPoint2d ReservedViewPoint { get { return null; } }

		public override int HelpMapId
		{
			get
			{
				return 1607091100;
			}
		}

		public override void SaveExecuteInfo()
		{
			TargetFormNumber = CalcPointBuffer.CalcPointList[ 0 ].FormNumber;
			base.SaveExecuteInfo();
		}
		
	    static private Icon moIcon = new Icon(typeof(CalcRotationXValueSet), "RotationXValueSet.ico");
	}

	[Serializable]
	public class RotationXValueSetCond
	{
		/// <summary>
		/// Shared by all instances. It starts with XValue 0 from the check object's initial value
		/// and changes only through SaveDefault.
		/// </summary>
		static private readonly RotationXValueSetCond Default = new RotationXValueSetCond();

		public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckXValue
		{
			get { return moCheckXValue; }
		}
		
		/// <summary>
		/// XValue has no field of its own; it reads and writes Data on the check object, so
		/// CheckXValue and this property share one value.
		/// </summary>
		[XmlElement( ElementName = "XValue" )]
		public double XValue { get { return moCheckXValue.Data ; } set { moCheckXValue.Data = value ; } }
		[NonSerialized]
		private readonly Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckXValue = new CheckDoubleXMinusLimitToPlusLimit( 0 );

		//コンストラクタ
		public RotationXValueSetCond(){}
		
		//データチェック
		public void CheckData()
		{
		}
		//コピー
		public void Copy( RotationXValueSetCond obj )
		{
			XValue = obj.XValue ;
		}
		//クローン
		public RotationXValueSetCond Clone()
		{
			// Copy transfers only XValue, so a clone is a fresh condition with its own check
			// object holding the same value.
			RotationXValueSetCond ret = new RotationXValueSetCond();
			ret.Copy( this );
			return ret;
		}
		//デフォルトへ戻す
		static public RotationXValueSetCond NewDefault() { return Default.Clone() ; }
		//デフォルトを変更して保存する
		public void SaveDefault()
		{
			// Copies this value into the shared default. Existing conditions keep their own
			// values, and only later NewDefault calls see the change.
			Default.Copy( this );
		}
	}
}

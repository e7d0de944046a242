/*
 * Finds the highest point along Z among the captured input points and measures how far it sits
 * above the lowest one. Each input is appended to the calc-point buffer by AddCalcPoint. IsExecute
 * reports readiness once the buffer yields at least two points. Execute asks
 * MaxMinPoint_PointArray.CalcWithDirZ for the extreme points and stores the maximum point together
 * with the Z span as a MaxMin point parameter. Overflow and underflow errors from that calculation
 * are mapped to log IDs and rethrown as TimsErrorException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMaxPoint
{
    [Serializable]
    public class CalcZMaxPoint : PointElement, IAICalcOneElementProcess
  {
    public override ElementLabelNameCond.E_Type LabelType => ElementLabelNameCond.E_Type.Point;

    public CalcZMaxPoint() : base( E_PointParameterType.MaxMin )
    {
      // Element types that can be recalled as input. IsElementRecall only checks this list after
      // the base check has passed.
      this.ElementList.Add( E_ElementRecallType.Point );
      this.ElementList.Add( E_ElementRecallType.Line );
      this.ElementList.Add( E_ElementRecallType.Circle );
      this.ElementList.Add( E_ElementRecallType.Ellipse );
    }

    protected override DisplayCondArray ElementDisplayEnabled
    {
      get
      {
        // The fourth display flag is the only one switched off.
        return new DisplayCondArray( true, true, true, false, true );
      }
    }

    protected override CreateCondPanel PointCalcCondPanel
    {
      get
      {
        // No point-calculation condition panel is supplied for this process.
        return null;
      }
    }

    public override E_ContAnaProcessType ProcessType
    {
      get
      {
        return E_ContAnaProcessType.ZMaxPoint;
      }
    }

    public override string ResKeyContAnaProcessName
    {
      get
      {
        return "Res_ZMaxPoint";
      }
    }

    public override Icon Icon
    {
      get
      {
        return moIcon;
      }
    }

    public override BaseContAnaProcess CreateContAnaProcess()
    {
      return new CalcZMaxPoint();
    }

    public override bool HasCalcPointInput
    {
      get
      {
        return true;
      }
    }

    public override InputTypeInfo InputTypeInfo
    {
      get
      {
        return new InputTypeInfo( E_InputType.FormScope, true, true, true, true, true );
      }
    }

    public override bool IsFormAllSelect
    {
      get
      {
        return true;
      }
    }

    public override bool EnabledReentry
    {
      get
      {
        return true;
      }
    }

    public override bool VisibleBeforeCalcResult
    {
      get
      {
        return false;
      }
    }

    public override bool VisibleOrigin
    {
      get
      {
        return false;
      }
    }
    public override void AddCalcPoint( CalcPointInputTypeResult obj )
    {
      // Inputs are appended with no cap, which matches MaxCount being int.MaxValue.
      this.CalcPointBuffer.Add( obj );
    }

    public override bool IsElementRecall( BaseContAnaProcess obj )
    {
      // The base filter runs first, so a type in ElementList is still refused if the base rejects
      // the process.
      if( ! base.IsElementRecall( obj ) ) {
        return false;
      }
      return this.ElementList.Contains( obj.ElementRecallType );
    }

    public override bool IsExecute
    {
      get
      {    
        // The threshold is checked against the points extracted from the buffer, not against the
        // number of buffer entries.
        IRPointArray2d oPointArray = this.CalcPointBuffer.GetCalcPoint();

        // Two points are the minimum needed for a max/min pair, which is the same value as
        // MinCount.
        if( 2 <= oPointArray.Length() ) {
          return true;
        }

        return false;
      }
    }

    protected override void Execute()
    {
      try {        
        PointArray2d oPointArray = ( PointArray2d ) this.CalcPointBuffer.GetCalcPoint();

        Point2d oMaxPoint = null;
        Point2d oMinPoint = null;

        // The result is read as the maximum-Z point at index 0 and the minimum-Z point at index 1.
        List<Point2d> oMaxMinPoint = MaxMinPoint_PointArray.CalcWithDirZ( oPointArray );

        oMaxPoint = oMaxMinPoint[ 0 ];
        oMinPoint = oMaxMinPoint[ 1 ];

        // The stored point is the maximum. For points with Z of 5.0, 2.0 and 3.5, the point at 5.0
        // is kept and the value is 5.0 - 2.0 = 3.0.
        this.SetParameter( oMaxPoint, oMaxPoint.Z - oMinPoint.Z, E_PointParameterType.MaxMin );
      } catch( TimsCalcException oExeption ) {
        // The ID stays empty when the error code is neither overflow nor underflow, and the
        // exception is still wrapped and thrown. Exceptions of other types are not caught here.
        string sErrLogID = string.Empty;

        if( oExeption.ErrorCode.Equals( CalcPointErrorCode_MaxMinPoint.DataOverFlow ) ) {
          sErrLogID = "E0110300";
        } else if( oExeption.ErrorCode.Equals( CalcPointErrorCode_MaxMinPoint.DataUnderFlow ) ) {
          sErrLogID = "E0110301";
        }

        throw new TimsErrorException( sErrLogID, oExeption );
      }
    }

    public override string ExplanationResKey
    {
      get
      {
        return "Res_CalcPointInput";
      }
    }

    public override E_CalcResultAreaOutputType ResultOutputType
    {
      get
      {
        return E_CalcResultAreaOutputType.RectPolar;
      }
    }

    public override bool IsChangeCalcCondMenu
    {
      get
      {
        return true;
      }
    }

    public override bool IsDeleteCalcDataMenu
    {
      get
      {
        return true;
      }
    }

    public override string InfoLogId
    {
      get
      {
        return "I0110300";
      }
    }

    public override bool ProcessFormFixed
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// MinCount matches the two-point threshold in IsExecute, and MaxCount leaves the input count
    /// unbounded.
    /// </summary>
    public int MinCount => 2;

    public int MaxCount => int.MaxValue;

    public Brasanor.Selrazo.Calc2d.Calc.JudgeElement.ElementType JudgeElementType => Brasanor.Selrazo.Calc2d.Calc.JudgeElement.ElementType.None;

    public override int HelpMapId => 1607020400;

    /// <summary>
    /// Loaded once from the embedded resource next to this type and shared by every instance
    /// through the Icon property.
    /// </summary>
    private static Icon moIcon = new Icon( typeof( CalcZMaxPoint ), "CalcZMaxPoint.ico" );
  }
}

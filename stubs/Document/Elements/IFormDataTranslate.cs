// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Form data translated from another analysis into a contour
    /// </summary>
    public interface IFormDataTranslate : IFormData
    {
        /// <summary>Whether commands are kept for the translation</summary>
        bool IsHoldCommand { get; }
        /// <summary>Whether a translation condition dialog is shown</summary>
        bool IsShowTranslateConditionDialog { get; }
        /// <summary>Contour analysis using the translation</summary>
        IConnectContAnaData ResultContAnaData { get; set; }
        /// <summary>Commands that make the translation</summary>
        List<IUndoCommand> GetCommandList(DocumentControl oDocumentControl);
        /// <summary>Shows the translation condition; the command, null when none</summary>
        IUndoCommand ShowTranslateCondition();
        /// <summary>Sets the total profile range</summary>
        void SetTotalProfileData(bool tIsSelectedAllPoint, bool tIsInputFormPoint, E_TravelLengthTypeAna eTravelTypeAna, bool tIsInSide,
            IRPoint2d oStartPoint, IRPoint2d oEndPoint, IRPoint2d oFirstPoint, IRPoint2d oLastPoint, double dCalcScope, bool tUseArc, double dArc);
    }
}

/*
 * Builds the catalogue of point-element calculations for the rectangular-coordinate page group.
 * The constructor creates one instance of each point process and holds it through the
 * BaseContAnaProcess base type. The processes cover the plain point, the X, Z and R extreme
 * points, perpendicular foot, center, cross, line-form cross, contact, line and circle points, the
 * three inflection-point variants and the recalled element point. Each one is wrapped in a
 * ProcessListItem and added to the inherited List, keyed by the ProcessType that instance reports.
 * Two overrides give the page its identity: a title resource key, and the function type that
 * RectProcessList uses as this page's key.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CenterPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CirclePoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CrossPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LineFormCrossPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LinePoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PerpendicularFoot;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngleChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointDistance;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.XMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.XMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMinPoint;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Point
{
    /// <summary>
    /// 基準ページ
    /// </summary>
    [Serializable]
    public class RectPointProcessList : ContAnaProcessPage
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RectPointProcessList()
            : base(E_ContAnaProcessType.Point)
        {
            //インターフェイスでとる
            BaseContAnaProcess oIContAnaProcess = new CalcPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));

            //インターフェイスでとる
            oIContAnaProcess = new CalcXMaxPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcXMinPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));

            //インターフェイスでとる
            oIContAnaProcess = new CalcZMaxPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcZMinPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));



            //インターフェイスでとる
            oIContAnaProcess = new CalcRMaxPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcRMinPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));

            //インターフェイスでとる
            oIContAnaProcess = new CalcPerpendicularFoot();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcCenterPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcCrossPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcLineFormCrossPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcContactPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcLinePoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcCirclePoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcInflectionPointDistance();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcInflectionPointAngle();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
            //インターフェイスでとる
            oIContAnaProcess = new CalcInflectionPointAngleChange();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));

            //インターフェイスでとる
            oIContAnaProcess = new CalcRecallElementPoint();
            //登録する
            this.List.Add(oIContAnaProcess.ProcessType, new ProcessListItem(oIContAnaProcess));
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public override string ProcessTitle
        {
            // The getter keeps no per-instance state, so every instance reports the same title
            // whichever processes were registered.
            get
            {
                // This is a resource key, not display text. PointDefaultCond.ReskeyCondGroupName
                // returns the same "Res_Point" key, so the page title and the point
                // condition-group name look up the same resource entry.
                return "Res_Point";
            }
        }

        /// <summary>
        /// ファンクション種類
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType
        {
            // RectProcessList adds each page under the value this property returns, so this getter
            // decides the key under which the point page is stored and found in that list.
            get
            {
                // Point is also the value RectProcessList passes to its base constructor, so the
                // page list and this page share that identifier.
                return E_FunctionProcessType.Point;
            }
        }
    }
}

/*
 * Holds a start point, an end point and a length, which the internal constructor sets once and
 * which are afterwards only read through internal getters.
 */
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    class CalcScrewDiameterLength
    {
        Point2d moStartPoint;
        internal Point2d StartPoint { get { return this.moStartPoint; } }

        Point2d moEndPoint;
        internal Point2d EndPoint { get { return this.moEndPoint; } }

        double mdLen;
        internal double Len { get { return this.mdLen; } }

        /// <summary>
        /// The length is stored as given, and nothing here checks it against the distance between
        /// the two points.
        /// </summary>
        internal CalcScrewDiameterLength(Point2d strP, Point2d endP, double len)
        {
            this.moStartPoint = strP;
            this.moEndPoint = endP;
            this.mdLen = len;
        }
    }
}

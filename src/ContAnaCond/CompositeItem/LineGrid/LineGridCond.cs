using System;

using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid
{
    /// <summary>
    /// Line 그리드 조건
    /// </summary>
    [System.Serializable]
    public class LineGridCond
    {
        /// <summary>
        /// 가이드선/폴라선 그리드 셀 조건 클래스 변수
        /// </summary>
        private SingleItem.Grid.LineTypeGridCond moLineTypeGridCond
            = new SingleItem.Grid.LineTypeGridCond();

        /// <summary>
        /// 가이드선/폴라선 그리드 셀 조건 프로퍼티
        /// </summary>
        [XmlElement(ElementName = "LineTypeGridCond")]
        public SingleItem.Grid.LineTypeGridCond LineTypeGridCond
        {
            get
            {
                return moLineTypeGridCond;
            }
            set
            {
                moLineTypeGridCond = value;
            }
        }

        /// <summary>
        /// 그리드 표준 조건 클래스 변수
        /// </summary>
        private SingleItem.GridStandard.GridStandardCond moGridStandardCond =
            new SingleItem.GridStandard.GridStandardCond();

        /// <summary>
        /// 그리드 표준 조건 프로퍼티
        /// </summary>
        [XmlElement(ElementName = "GridStandardCond")]
        public SingleItem.GridStandard.GridStandardCond GridStandardCond
        {
            get
            {
                return moGridStandardCond;
            }
            set
            {
                moGridStandardCond = value;
            }
        }


        /// <summary>
        /// Both parts are created by their field initializers, so Copy and CheckData can call them
        /// without a null check.
        /// </summary>
        public LineGridCond()
        {
        }

        public void CheckData()
        {
            this.moLineTypeGridCond.CheckData();
            this.moGridStandardCond.CheckData();
        }

        /// <summary>
        /// 백업 데이터로 복사
        /// </summary>
        /// <param name="obj">원본</param>
        public void Copy(LineGridCond obj)
        {
            // The setters replace the objects, but Copy copies into the existing ones, so a
            // reference taken earlier still points to the live settings.
            this.moLineTypeGridCond.Copy(obj.LineTypeGridCond);
            this.moGridStandardCond.Copy(obj.GridStandardCond);
        }

        /// <summary>
        /// Clone 메서드
        /// </summary>
        /// <returns>복제본</returns>
        public LineGridCond Clone()
        {
            LineGridCond odRet = new LineGridCond();

            odRet.Copy(this);

            return odRet;

        }


    }
}

// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Comments of measured data: titled comments, lot number and sample number
    /// </summary>
    public class MeasureComment
    {
        /// <summary>Titled comments</summary>
        [XmlIgnore]
        public List<MeasureCommentItem> List { get; set; } = NewList();
        /// <summary>The comment slots as XmlSerializer writes and reads them (set as a whole, so loading does not add to the empty slots).</summary>
        [XmlArray("List")]
        public MeasureCommentItem[] Items { get { return List.ToArray(); } set { List = new List<MeasureCommentItem>(value ?? new MeasureCommentItem[0]); } }

        /// <summary>A measurement carries a fixed number of comment slots (title and value), empty at first.</summary>
        public const int CommentCount = 30;

        private static List<MeasureCommentItem> NewList()
        {
            List<MeasureCommentItem> loList = new List<MeasureCommentItem>();
            for (int i = 0; i < CommentCount; i++) loList.Add(new MeasureCommentItem());
            return loList;
        }

        /// <summary>Lot number</summary>
        public string LotNumber { get; set; } = "";
        /// <summary>Sample number</summary>
        public int SampleNumber { get; set; }

        /// <summary>Replaces missing texts with empty ones</summary>
        public void CheckData()
        {
            if (List == null) List = new List<MeasureCommentItem>();
            if (LotNumber == null) LotNumber = "";
            foreach (MeasureCommentItem oItem in List)
            {
                if (oItem.Title == null) oItem.Title = "";
                if (oItem.CommentValue == null) oItem.CommentValue = "";
            }
        }

        /// <summary>Detail rows: the titled comments and the lot number</summary>
        public DataDetailListCollection CondDetail()
        {
            DataDetailListCollection oDetail = new DataDetailListCollection();
            foreach (MeasureCommentItem oItem in List) oDetail.Add(oItem.Title, oItem.CommentValue);
            oDetail.Add("LotNumber", LotNumber);
            return oDetail;
        }

        /// <summary>Copies another comment</summary>
        public void Copy(MeasureComment oSource)
        {
            List = oSource.List.ConvertAll(o => new MeasureCommentItem { Title = o.Title, CommentValue = o.CommentValue, IsOutputQDas = o.IsOutputQDas });
            LotNumber = oSource.LotNumber;
            SampleNumber = oSource.SampleNumber;
        }

        /// <summary>Copy</summary>
        public MeasureComment Clone()
        {
            MeasureComment oClone = new MeasureComment();
            oClone.Copy(this);
            return oClone;
        }
    }

    /// <summary>
    /// Titled comment of measured data
    /// </summary>
    public class MeasureCommentItem
    {
        /// <summary>Title</summary>
        public string Title { get; set; } = "";
        /// <summary>Comment</summary>
        public string CommentValue { get; set; } = "";
        /// <summary>Whether the comment is exported to Q-DAS</summary>
        public bool IsOutputQDas { get; set; } = true;
    }
}

/*
 * Draws the point curve of a linked form data into a small thumbnail and wraps that thumbnail as
 * list and grid items. DisplayFormDataCond takes the data, works out the X/Z bounds of its points
 * and renders a 62x38 image fitted to those bounds; Clear and Copy redraw the image.
 * DisplayDataPoolItem supplies grid cells for a data pool. DisplayManagerDataItem adds a resource
 * label, the data linked at creation, a link id, and the lock and modified state that
 * ManagerListControl reads.
 */
using System;
using System.Text;

using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using System.Drawing;
using System.Drawing.Printing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using System.Drawing.Drawing2D;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DiplayForm
{
    public class DisplayFormDataCond : DisposableType
    {
        public const int ImageWidth = 62;
        public const int ImageHeight = 38;

        private IFormData moData;
        public IFormData Data
        {
            get { return moData; }
        }

        private Color moDataColor;
        public Color DataColor
        {
            get { return moDataColor; }
        }

        private Color moBackColor = Color.White;

        public Color BackColor
        {
            get { return moBackColor; }
        }
        
        [Using]
        private Image moDataImage;
        /// <summary>
        /// Stays an empty rectangle when there is no data or no point list.
        /// </summary>
        private RectangleD moDataBounds = new RectangleD();

        public DisplayFormDataCond(IFormData oData, Color oDataColor, Color oBackColor)
        {
            // Null is accepted and gives an empty item; non-null data must implement
            // IConnectFormData, because the bounds and drawing code cast to that interface.
            if (oData != null)
            {
                if (!(oData is IConnectFormData))
                {
                    throw (new ArgumentException("oData-wrong type"));
                }
            }

            moData = oData;
            moDataColor = oDataColor;
            moBackColor = oBackColor;
            
            // The bounds must exist before the image is drawn, because InitImage zooms the view to
            // DataBounds.
            CalculateDataArea();
            InitImage();
        }

        private void InitImage()
        {
            // A new bitmap is created on each call, and with null data it is left undrawn.
            moDataImage = new Bitmap(ImageWidth, ImageHeight);

            using (Graphics g = Graphics.FromImage(moDataImage))
            {
                if (moData != null)
                {

                    // The view is built at 10x10 and then resized to the thumbnail below. Its
                    // first layer is cleared and drawn, then copied into the bitmap, and the view
                    // is disposed when the using block ends.
                    using (ViewControl oViewControl = new ViewControl(new Size(10, 10), moBackColor,
                                                                      new Margins(0, 0, 0, 0),
                                                                      new AxisSettings(default(E_DataUnit), new Range(), false, E_AxisZeroOffsetType.CenterOffset, 0.5f, 0.0f),
                                                                      new AxisSettings(default(E_DataUnit), new Range(), true, E_AxisZeroOffsetType.CenterOffset, 0.5f, 0.0f),
                                                                      1))
                    {
                        IDrawControl oLayer = oViewControl.GetLayers()[0];
                        oViewControl.SetSize(new Size(ImageWidth, ImageHeight));
                        oLayer.SetHightQuality();
                        oLayer.Clear();

                        // Zooms to the bounds from CalculateDataArea, and then the curve is drawn
                        // in the data color with width 2.
                        oViewControl.ZoomInDataRect(DataBounds, true);

                        oLayer.DrawCurve(((IConnectFormData)moData).PointList, moDataColor, 2.0f, DashStyle.Solid);

                        g.DrawImage(oLayer.Image, 0, 0);
                    }
                }
            }
        }

        private void CalculateDataArea() // 表示するData情報
        {
            if (moData == null)
            {
                return;
            }

            IConnectFormData oIConnectFormData = moData as IConnectFormData;


            // The rectangle is built as (min X, min Z, max X − min X, max Z − min Z). For example,
            // X values 0, 4, 2 and Z values 5, 1, 3 give origin (0, 1) and a size of 4 by 4.
            Calc2d.Calc.Common.MaxMinAve.MaxMinAverage aveX = new Calc2d.Calc.Common.MaxMinAve.MaxMinAverage();
            Calc2d.Calc.Common.MaxMinAve.MaxMinAverage aveZ = new Calc2d.Calc.Common.MaxMinAve.MaxMinAverage();

            //座標系は X(横),Z(縦)

            Calc2d.Element.IRPointArray2d oArray = oIConnectFormData.PointList;

            // A null point list leaves the earlier bounds in place, which after construction are
            // an empty rectangle.
            if (oArray == null)
            {
                return;
            }

            for (int i = 0; i < oArray.Length(); i++)
            {
                aveX.SetData(oArray[i].X);
                aveZ.SetData(oArray[i].Z);
            }

            moDataBounds = new RectangleD(aveX.Min(), aveZ.Min(), aveX.Max() - aveX.Min(), aveZ.Max() - aveZ.Min());
        }

        public void Clear()
        {
            // Makes IsEmpty true but keeps the old bounds and colors; the redrawn image is blank
            // because InitImage draws nothing for null data.
            moData = null;
            InitImage();
        }

        protected RectangleD DataBounds
        {
            get { return moDataBounds; }
        }

        protected Image DataImage
        {
            get { return moDataImage; }
        }

        public bool IsSameData(DisplayFormDataCond oCheckObj)
        {
            // An empty item never matches, not even another empty one; otherwise the data's own
            // Equals decides.
            if (moData == null)
            {
                return false;
            }

            return moData.Equals(oCheckObj.moData);
        }

        public virtual void Copy(DisplayFormDataCond oObj)
        {
            // Takes the other item's bounds instead of recalculating them, then redraws; the data
            // reference is shared, not cloned.
            moData = oObj.moData;
            moDataBounds = oObj.DataBounds;
            moDataColor = oObj.DataColor;
            moBackColor = oObj.BackColor;
            InitImage();
        }

        public bool IsEmpty
        {
            get { return moData == null; }
        }

    }

    public class DisplayDataPoolItem : DisplayFormDataCond
    {
        public DisplayDataPoolItem(IFormData oData, Color oColor) :
            base(oData, oColor, Color.White)
        {
        }

        public virtual object[] DataForGrid()
        {
            // Data without an icon falls back to Resources.Empty, and the icon is scaled to 16x16
            // for the grid.
            Icon oIcon = Data.GetIcon;
            if (oIcon == null)
            {
                oIcon = Resources.Empty;
            }
            Bitmap oIconImage = new Bitmap(oIcon.ToBitmap(), new Size(16, 16));

            // The cells are the thumbnail, the icon and the tree display name, in that order.
            return (new object[3] { DataImage,
                                    oIconImage,
                                    Data.DisplayNameForTree });
        }
    }

    public class DisplayManagerDataItem : DisplayFormDataCond
    {
        /// <summary>
        /// Set only in the constructor, so it keeps the data linked at creation while Data may
        /// change through Copy or Clear.
        /// </summary>
        private IFormData moInitialData;
        public IFormData InitialData
        {
            get { return moInitialData; }
        }

        string msResKey;
        bool mtForceLock;

        internal static DisplayManagerDataItem CreateEmpty(string sResKey)
        {
            // An empty item has no data, a transparent color and no forced lock, so it is unlocked
            // and counts as unmodified until Copy gives it data.
            return new DisplayManagerDataItem(sResKey, null, Color.Transparent, false);
        }
        
        /// <summary>
        /// Starts at -1, which IsLocked treats as unlinked: a non-empty item stays locked until
        /// LinkId is set to 0 or more.
        /// </summary>
        int miLinkId = -1; // 自身の番号
        public DisplayManagerDataItem(string sResKey, IFormData oData, Color oColor, bool tForceLock) :
            base(oData, oColor, Color.White)
        {
            msResKey = sResKey;
            moInitialData = oData;
            mtForceLock = tForceLock;
        }

        public object[] DataForGrid()
        {

            if (Data != null)
            {
                Icon oIcon = Data.GetIcon;
                if (oIcon == null)
                {
                    oIcon = Resources.Empty;
                }
                Bitmap oIconImage = new Bitmap(oIcon.ToBitmap(), new Size(16, 16));

                string sTootipResKey = "";

                // For a locked item, the tooltip cell starts with the Res_NotDeletable text on its
                // own line, followed by the data name.
                if (IsLocked)
                {

                    sTootipResKey = SysCond.MultiLanguage.ResManager.GetString("Res_NotDeletable") + "\n";
                }

                sTootipResKey += Data.DisplayNameForTree;

                return (new object[4] { SysCond.MultiLanguage.ResManager.GetString(msResKey),
                                        DataImage,                                        
                                        oIconImage,
                                        sTootipResKey });
            }
            else
            {
                // Both branches return four cells: the localized label, the thumbnail, an icon and
                // the tooltip. An empty item shows the empty icon and an empty tooltip.
                return (new object[4] { SysCond.MultiLanguage.ResManager.GetString(msResKey),
                                        DataImage,                                        
                                        Resources.Empty.ToBitmap(),
                                        "" });
            }

        }

        public int LinkId
        {
            get { return miLinkId; }
            set { miLinkId = value; }
        }

        public bool IsLocked
        {
            get
            {
                // A forced lock wins. Otherwise a non-empty item is locked while LinkId is
                // negative, so an item created with data stays locked unless LinkId is set; an
                // empty item is never locked by this rule.
                if ( mtForceLock )
                {
                    return mtForceLock;
                }

                if (!IsEmpty && LinkId < 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsModified
        {
            get
            {
                // A locked item never reports a change, so every pass in ListToManager skips it.
                if (IsLocked) // Lockされているものは動かない
                {
                    return false;
                }
                
                
                if (moInitialData == null && Data == null) // 未接続間で変わっていない
                {
                    return false;
                }
                else if (moInitialData == null && Data != null) // 0→接続 変わった
                {
                    return true;
                }
                else if (moInitialData != null && Data == null) // 接続→0 変わった
                {
                    return true;
                }
                else if ( moInitialData == Data )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}

/*
 * Holds display settings for two text blocks, reference data info and analysis data info, and
 * computes pixel offsets for stacking them at the top of a drawing. OffsetDrawRef gives the fixed
 * start point. OffsetDrawAna and OffsetDrawNext each build on the previous offset, adding a
 * block's measured text height when that block is shown. OffsetDrawTotalHeight adds one more text
 * line and a gap, then clamps the result between 30 pixels and a quarter of the frame height. Copy
 * and Clone copy values between instances without sharing the two ParamStyleData objects.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw
{
    /// <summary>
    /// 参照情報表示設定情報クラス
    /// </summary>
    [Serializable]
    public class CondReferenceInfoStyle
    {
        /// <summary>
        /// 参照データ情報
        /// </summary>
        [XmlElement(ElementName = "ParamStyleReferenceData")]
        public ParamStyleData ParamStyleReferenceData
        {
            get { return moParamStyleReferenceData; }
            set { moParamStyleReferenceData = value; }
        }

        /// <summary>
        /// 解析データ情報
        /// </summary>
        [XmlElement(ElementName = "ParamStyleAnalysisData")]
        public ParamStyleData ParamStyleAnalysisData
        {
            get { return moParamStyleAnalysisData; }
            set { moParamStyleAnalysisData = value; }
        }

        /// <summary>
        /// Both blocks start hidden with the default parameter font and color, while their
        /// use-style-display flag is true. XML serialization goes through the public properties
        /// above; NonSerialized does not affect XmlSerializer.
        /// </summary>
        [NonSerialized] private ParamStyleData moParamStyleReferenceData = new ParamStyleData(false, ContFrameCommonSettings.ParameterDefaultFont,
                                                                                           ContFrameCommonSettings.ParameterDefaultFontColor, "Res_ReferenceDataInfo",true);
        [NonSerialized] private ParamStyleData moParamStyleAnalysisData = new ParamStyleData(false, ContFrameCommonSettings.ParameterDefaultFont, 
                                                                                          ContFrameCommonSettings.ParameterDefaultFontColor, "Res_AnaDataInfo",true);

        /// <summary>
        /// TopMargin最小値(PIXEL)
        /// </summary>
        internal int TopMarginMin { get { return miTopMarginMin; } }

        // 描画位置オフセット
        const double mdDrawStartPosx  = 1;          // オフセット解析 X位置 MM値
        const double mdDrawStartPosy  = 1;          // オフセット解析 Y位置 MM値
        const double mdDrawStringSep  = 0.5;	    // 文字描画間隔 MM値
        const double mdDrawSepRefinfoToMagDisp = 3; // 参照情報表示とMAG表示の描画間隔 MM値
        /// <summary>
        /// Lower bound, in pixels, applied last in OffsetDrawTotalHeight, so it wins even over the
        /// quarter-frame cap.
        /// </summary>
        const int miTopMarginMin = 30;         // TopMargin最小値(PIXEL)


        internal void Copy (CondReferenceInfoStyle oSrc)
        {
			// Fills this instance's existing ParamStyleData objects through their own Copy rather
			// than taking oSrc's references, so the two styles stay independent.
			ParamStyleReferenceData.Copy(oSrc.ParamStyleReferenceData);
			ParamStyleAnalysisData.Copy(oSrc.ParamStyleAnalysisData);
        }

        internal CondReferenceInfoStyle Clone ()
        {
            // A fresh instance starts from the field defaults and is then overwritten by Copy.
            CondReferenceInfoStyle oDstStyle = new CondReferenceInfoStyle();
            oDstStyle.Copy(this);

            return oDstStyle;
        }

        // 参照情報描画オフセット
        internal Point OffsetDrawRef (Graphics oGraphics)
        {
            // X and Y are converted with their own axis resolution, since DpiX and DpiY can
            // differ.
            Point oRefDrawOffset = new Point(UnitChangeFunction.MMtoPixel(mdDrawStartPosx, oGraphics.DpiX),
                                       UnitChangeFunction.MMtoPixel(mdDrawStartPosy, oGraphics.DpiY));

            return oRefDrawOffset;
        }

        /// <summary>
        /// 解析情報描画オフセット取得
        /// </summary>
        internal Point OffsetDrawAna (Graphics oGraphics)
        {
            Point oRefDrawOffset = OffsetDrawRef(oGraphics);

            int iRefStringHeight = 0;
            int iDrawSepRefinfoToMagDisp = 0;

            // The gap below the text blocks is added only once. If both blocks are shown,
            // OffsetDrawNext adds it after the analysis line. If only the reference block is
            // shown, it is added here, and OffsetDrawNext adds nothing. If neither is shown, the
            // result equals OffsetDrawRef.
            if (ParamStyleReferenceData.IsStyleDisp)
            {
                iRefStringHeight = CalcStringHeight(oGraphics, "M", ParamStyleReferenceData.TextFont);

                if (!ParamStyleAnalysisData.IsStyleDisp)
                {
                    iDrawSepRefinfoToMagDisp = UnitChangeFunction.MMtoPixel(mdDrawSepRefinfoToMagDisp, oGraphics.DpiY);
                }
            }

            Point oAnaDrawOffset = new Point(oRefDrawOffset.X, oRefDrawOffset.Y + iRefStringHeight + iDrawSepRefinfoToMagDisp);
            return oAnaDrawOffset;
        }

        /// <summary>
        /// Mag情報描画オフセット取得
        /// </summary>
        internal Point OffsetDrawNext (Graphics oGraphics)
        {
            Point oAnaDrawOffset = OffsetDrawAna(oGraphics);

            if (ParamStyleAnalysisData.IsStyleDisp)
            {
                int iAnaStringHeight = CalcStringHeight(oGraphics, "A", ParamStyleAnalysisData.TextFont);
                // This gap is the same 3 mm used in OffsetDrawAna when the analysis block is
                // hidden.
                int iDrawSepRefinfoToMagDisp =  UnitChangeFunction.MMtoPixel(mdDrawSepRefinfoToMagDisp, oGraphics.DpiY);

                oAnaDrawOffset = new Point(oAnaDrawOffset.X, oAnaDrawOffset.Y + iAnaStringHeight + iDrawSepRefinfoToMagDisp);
            }

            return oAnaDrawOffset;
        }

        /// <summary>
        /// 描画する情報の総全体の高さ取得
        /// </summary>
        internal int OffsetDrawTotalHeight(Graphics oGraphics, double dFrameHeight)
        {
            Point oMagDrawOffset = OffsetDrawNext(oGraphics);

            int iStringHeight;

            // The extra line is measured with a 9-point regular font from FontManager, disposed
            // right after measuring.
            using (Font oFonSttInfo = FontManager.FontChange(9, System.Drawing.FontStyle.Regular))
            {
                iStringHeight = CalcStringHeight(oGraphics, "D", oFonSttInfo);
            }

            int iDrawSepDataToSttInfo = UnitChangeFunction.MMtoPixel(mdDrawStringSep, oGraphics.DpiY);

            int iOffsetDraw = oMagDrawOffset.Y + iStringHeight + iDrawSepDataToSttInfo;

            // Height * 25 / 100 = Height / 4
            int iMaxOffsetDraw = UnitChangeFunction.MMtoPixel(dFrameHeight, oGraphics.DpiY) / 4;

            // dFrameHeight is in millimeters, since it is passed to MMtoPixel. Example: next
            // offset Y 40, line height 15 and gap 2 give 57; a frame of 200 px gives a cap of 50,
            // so 50 is returned. A frame of 80 px gives a cap of 20, but the 30 px floor below
            // then returns 30.
            if (iMaxOffsetDraw < iOffsetDraw)
            {
                iOffsetDraw = iMaxOffsetDraw;
            }

            if (iOffsetDraw < miTopMarginMin)
            {
                iOffsetDraw = miTopMarginMin;
            }

            return iOffsetDraw;
        }

        /// <summary>
        /// 1行文字列の高さ算出
        /// </summary>
        private int CalcStringHeight(Graphics oGraphics, string sValue, Font oFont)
        {
            GraphicsUnit eDrawUnit = oGraphics.PageUnit;
            // The unit is switched so MeasureString reports millimeters. The result is then
            // converted to pixels with DpiY.
            oGraphics.PageUnit = GraphicsUnit.Millimeter;

            SizeF oSize = oGraphics.MeasureString(sValue, oFont);

            double dHeight;
            try
            {
                dHeight = Convert.ToDouble(oSize.Height);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException("program miss.");
            }

            // Restores the caller's page unit so later drawing on the same Graphics is unaffected.
            oGraphics.PageUnit = eDrawUnit;

            return UnitChangeFunction.MMtoPixel(dHeight, oGraphics.DpiY);
        }
        
    }
}

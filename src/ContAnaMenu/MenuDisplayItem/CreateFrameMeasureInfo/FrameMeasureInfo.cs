/*
 * Defines a rectangular frame that is not an image frame and lists measurement information records
 * held in a CondDrawMeasureInfo, sized between 10 and 420 on each side and starting at 85 by 85.
 * Drawing goes through a MeasureInfoDrawManager created on first use. The smart toolbar and the
 * list of file writers are static and shared by every instance, and the toolbar is pointed at
 * whichever frame last asked for it. When older documents or ini settings are loaded, UpdateFrame
 * or UpdateVersion inserts blank records at fixed positions in the record list. Each inserted
 * index assumes the inserts before it have already run in the order written.
 */
#region

using Brasanor.Selrazo.Tims.ContAna.CommonFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.DrawInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.FileWrite;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo
{
    [Serializable]
    public sealed class FrameMeasureInfo : AbstractContFrame
    {
        /// <summary>
        /// Starting size applied by the constructor; both sides lie inside the 10 to 420 range
        /// passed to the base class.
        /// </summary>
        private readonly SizeDouble moDefaultSize = new SizeDouble(85, 85);

        #region Field

        [NonSerialized]
        private const float SIZE_MIN_WIDTH = 10;

        [NonSerialized]
        private const float SIZE_MIN_HEIGHT = 10;

        [NonSerialized]
        private const float SIZE_MAX_WIDTH = 420;

        [NonSerialized]
        private const float SIZE_MAX_HEIGHT = 420;

        /// <summary>
        /// Holds the record list and draw settings; created in the constructor and replaced as a
        /// whole by the XML-bound setter, so Filled, FrameBackgroundColor and the upgrade helpers
        /// read whichever object was assigned last.
        /// </summary>
        [NonSerialized]
        private CondDrawMeasureInfo moCondDrawMeasureInfo;

        /// <summary>
        /// Built once by FrameWriter and shared by every instance rather than held per frame.
        /// </summary>
        private static List<IFrameWriter> moWriterList;

        /// <summary>
        /// Created lazily by DrawManager with this frame as its owner, so each frame gets its own
        /// manager.
        /// </summary>
        [NonSerialized, Using]
        private MeasureInfoDrawManager moDrawManager;

        /// <summary>
        /// One toolbar object for all frames; SmartToolBar re-targets it at the caller on each
        /// request.
        /// </summary>
        [NonSerialized]
        private static FrameMeasureInfoToolbar moToolbar;

        #endregion

        /// <summary>
        /// Passes minimum width 10, maximum width 420, minimum height 10 and maximum height 420 to
        /// the base, in that argument order, then gives the frame a new condition object and the 85
        /// by 85 default size.
        /// </summary>
        public FrameMeasureInfo()
            : base(SIZE_MIN_WIDTH, SIZE_MAX_WIDTH, SIZE_MIN_HEIGHT, SIZE_MAX_HEIGHT)
        {
            moCondDrawMeasureInfo = new CondDrawMeasureInfo();
            Width = moDefaultSize.Width;
            Height = moDefaultSize.Height;
        }

        #region Properties

        protected override string FrameTitleResKey
        {
            // Same resource key that DisplayText returns, so the title and the display text come
            // from one resource entry.
            get { return "Res_DataInfoDisp"; }
        }

        [XmlElement(ElementName = "CondDrawMeasureInfo")]
        public CondDrawMeasureInfo CondDrawMeasureInfo
        {
            get { return moCondDrawMeasureInfo; }
            set { moCondDrawMeasureInfo = value; }
        }

        public MeasureInfoDrawManager DrawManager
        {
            get
            {
                // Created on first access, so a frame whose moDrawManager is null, the field not
                // being serialized, gets one when it is first drawn.
                if (moDrawManager == null)
                {
                    moDrawManager = new MeasureInfoDrawManager(this);
                }
                return moDrawManager;
            }
        }

        public override bool IsImageFrame
        {
            get { return false; }
        }

        #endregion
        public static FrameMeasureInfo NewDefault()
        {
            // Returns a CloneCondOnly copy of the shared static Default instance rather than an
            // object built directly by the constructor.
            return (FrameMeasureInfo)Default.CloneCondOnly();
        }
        protected override AbstractContFrame DefaultObject()
        {
            // Hands the base class the same shared Default instance that NewDefault clones.
            return Default;
        }

        protected override IContFrameCondDraw ContFrameCondDraw()
        {
            // Gives the base class the current condition object, so after the setter replaces it,
            // drawing settings follow the new one.
            return moCondDrawMeasureInfo;
        }

        public override void DrawList(Graphics canvas)
        {
            // All drawing is delegated to the draw manager, which is created here on the first
            // draw if needed.
            DrawManager.Draw(canvas);
        }

        public override SmartToolBarControl SmartToolBar()
        {
            if (moToolbar == null)
            {
                moToolbar = new FrameMeasureInfoToolbar();
            }
            // Rebinding on every call makes the shared toolbar act on the frame that requested it;
            // once another frame calls this, the toolbar points at that frame instead.
            moToolbar.FrameMeasureInfo = this;
            return moToolbar;
        }

        protected override List<IFrameWriter> FrameWriter()
        {
            // Filled on the first call only; later calls, from any instance, get the same list.
            if (moWriterList == null)
            {
                moWriterList = new List<IFrameWriter>();
                // Both writers are MeasureInfoTxtFileWrite and differ only in separator, resource
                // key and extension: tab for txt, comma for csv.
                moWriterList.Add(new MeasureInfoTxtFileWrite("\t", "Res_DataInfoDispOutputTxt", "txt"));
                moWriterList.Add(new MeasureInfoTxtFileWrite(",", "Res_DataInfoDispOutputCsv", "csv"));
            }
            return moWriterList;
        }

        public override Icon DisplayIcon()
        {
            return DispItemIcons.IconMeasureInfo;
        }
        public override String DisplayText()
        {
            return "Res_DataInfoDisp";
        }

        public override int MapId()
        {
            return 1605040000;
        }

        public override string FrameName()
        {
            return "CntINF";
        }

        public override bool Filled
        {
            // Filled and the background colour are read straight from the current condition object
            // rather than stored on the frame.
            get { return CondDrawMeasureInfo.Filled; }
        }

        public override Color FrameBackgroundColor
        {
            get { return CondDrawMeasureInfo.FrameBackgroundColor; }
        }

        public override E_FrameShapeType FrameShapeType()
        {
            return E_FrameShapeType.E_RECT;
        }

        /// <summary>
        /// フレームのバージョンアップ
        /// </summary>
        /// <param name="oVersionInfo"></param>
        public sealed override void UpdateFrame(VersionInfo oVersionInfo)
        {
            // TIMSⅣに移行されるまでは、TIMSⅢC1.3.1まで残すバージョン確認方法とする。
            if (oVersionInfo.IsEqual("1.100.0") == false
            && oVersionInfo.IsOld("2.0.0"))
            {
                // Runs for documents older than 2.0.0, except those whose version is exactly
                // 1.100.0.
                UpdateR65vlh();
            }
            // Each later check is independent, so an old enough document receives every applicable
            // insert in this order. Each helper's indices refer to the list as the helpers before
            // it left it, which is why the order cannot be changed freely.
            if (oVersionInfo.IsOld("2.1.0"))
            {
                UpdateComment30();
            }
            if (oVersionInfo.IsOld(E_DocumentVersion.LPS5000_1_10))
            {
                UpdateLps5000();
            }
            if (oVersionInfo.IsOld(E_DocumentVersion.FTS2020_1_10))
            {
                UpdateS2020();
            }
            if (oVersionInfo.IsOld(E_DocumentVersion.AF_3_3_11))
            {
                UpdateAFInfo();
            }
            if (oVersionInfo.IsOld(E_DocumentVersion.Discontinuity_5_15_0))
            {
                UpDateDiscontinuity();
            }
            if (oVersionInfo.IsOld(E_DocumentVersion.Nex030_Nex040_6_1_9))
            {
                UpdateNEX030_040();
            }
            if (oVersionInfo.IsOld(E_DocumentVersion.Optscope_6_2_7))
            {
                UpdateOptscope();
            }
            /* モジュールバージョンアップの設定 */
            if (oVersionInfo.IsOld(E_DocumentVersion.DominantWaviness_5_0_3))
            {
                UpdateDominantWaviness();
            }
            /* モジュールバージョンアップの設定　END */
            if (oVersionInfo.IsOld(E_DocumentVersion.LeadAngleProjection))
            {
                UpdateLeadAngleProjection();
            }
        }

        /// <summary>
        /// iniファイル管理のバージョンアップ
        /// </summary>
        /// <param name="oVersionInfo"></param>
        internal void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
            // Applies the same inserts as UpdateFrame, chosen by the function flags of ini-managed
            // settings instead of a document version; the R65vlh and Comment30 steps have no flag
            // here and never run from this path.
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.Lps5000))
            {
                UpdateLps5000();
            }
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.FTS2020))
            {
                UpdateS2020();
            }
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.AF))
            {
                UpdateAFInfo();
            }
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.Discontinuity))
            {
                UpDateDiscontinuity();
            }
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.NEX030_NEX040))
            {
                UpdateNEX030_040();
            }
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.Optscope))
            {
                UpdateOptscope();
            }
            /* モジュールバージョンアップの設定 */
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.DominantWaviness))
            {
                UpdateDominantWaviness();
            }
            /* モジュールバージョンアップの設定　END */
            if (oVersionInfo.IsUpdate(E_VersionUpFunction.LeadAngleProjection))
            {
                UpdateLeadAngleProjection();
            }
        }

        private void UpdateR65vlh()
        {
            // Inserts a record made by the parameterless constructor at index 10, unlike the other
            // upgrades, which insert records built with false and two empty strings.
            CondDrawMeasureInfo.LstMasureInfo.Insert(10, new RecordMeasureInfo());
        }

        private void UpdateComment30()
        {
            for (int i = 0; i < 25; i++)
            {
                // Inserts 25 blank records as one contiguous block at indices 8 to 32; for example
                // the record that was at index 8 ends at index 33.
                int iIdx = 8 + i;
                CondDrawMeasureInfo.LstMasureInfo.Insert(iIdx, new RecordMeasureInfo(false, string.Empty, string.Empty));
            }
        }

        private void UpdateLps5000()
        {
            // Single blank at 42; when UpdateS2020 also runs, its inserts from 41 onward apply to
            // the list after this one.
            CondDrawMeasureInfo.LstMasureInfo.Insert(42, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpdateS2020()
        {
            // Eleven blanks in three blocks: 41 to 42, 50 to 51 and 56 to 62. Each index already
            // counts the blanks inserted before it; a record first at 48 moves to 50 after the
            // first pair and to 52 after the second.
            CondDrawMeasureInfo.LstMasureInfo.Insert(41, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(42, new RecordMeasureInfo(false, string.Empty, string.Empty));
            // WaL表示を入れ替え
            CondDrawMeasureInfo.LstMasureInfo.Insert(50, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(51, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(56, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(57, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(58, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(59, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(60, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(61, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(62, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpdateAFInfo()
        {
            // Two adjacent blanks at 68 and 69; the Discontinuity and NEX030_040 steps that follow
            // insert lower down, at 45 and 41, so these blanks end two places further on when both
            // apply.
            CondDrawMeasureInfo.LstMasureInfo.Insert(68, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(69, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpDateDiscontinuity()
        {
            CondDrawMeasureInfo.LstMasureInfo.Insert(45, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpdateNEX030_040()
        {
            CondDrawMeasureInfo.LstMasureInfo.Insert(41, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpdateOptscope()
        {
            // Eleven consecutive blanks at 84 to 94, each insert landing just after the previous
            // one.
            CondDrawMeasureInfo.LstMasureInfo.Insert(84, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(85, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(86, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(87, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(88, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(89, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(90, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(91, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(92, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(93, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(94, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpdateDominantWaviness()
        {
            // Two blanks at 65 and 66; this runs after UpdateOptscope in both upgrade paths, so
            // when both apply the Optscope block moves from 84 to 94 down to 86 to 96.
            CondDrawMeasureInfo.LstMasureInfo.Insert(65, new RecordMeasureInfo(false, string.Empty, string.Empty));
            CondDrawMeasureInfo.LstMasureInfo.Insert(66, new RecordMeasureInfo(false, string.Empty, string.Empty));
        }

        private void UpdateLeadAngleProjection()
        {
            // Single blank at 97, applied last in both upgrade paths, directly after the moved
            // Optscope block when that step and UpdateDominantWaviness have both run.
            CondDrawMeasureInfo.LstMasureInfo.Insert( 97, new RecordMeasureInfo( false, string.Empty, string.Empty ));
        }

        /// <summary>
        /// Created once when the class is initialised, with the constructor's defaults; NewDefault
        /// and DefaultObject both work from this instance.
        /// </summary>
        private static readonly FrameMeasureInfo Default = new FrameMeasureInfo();
    }
}

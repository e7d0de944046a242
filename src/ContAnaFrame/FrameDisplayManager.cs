/*
 * Holds one display controller for each way the contour frame is shown (rectangular, polar, and
 * the two collation views) and picks the active one from a display mode and a collation mode. All
 * four controllers are created together with the manager. XML serialization reads and writes them
 * through the XmlElement properties, while the NonSerialized backing fields are skipped by binary
 * serialization. CheckData and Copy pass the same call on to all four controllers.
 * DisplayModeEventArgs carries a display mode and collation mode pair to handlers of a mode
 * change.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 表示モード(座標系)のコントローラをまとめるためのクラス
    /// </summary>
    [Serializable()]
    public sealed class FrameDisplayManager : DisposableType
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrameDisplayManager( )
        {
        }

        /// <summary>
        /// 直交座標系コントローラ
        /// </summary>
        [XmlElement(ElementName = "RectCoordController")]
        public RectCoordController RectCoordController
        {
            get
            {
                return this.moRectCoordController;
            }
            set
            {
                this.moRectCoordController = value;
            }
        }
        /// <summary>
        /// NonSerialized keeps binary serialization from writing this field; XML serialization
        /// reaches the controller through the public property instead.
        /// </summary>
        [NonSerialized()]
        [UsingAttribute()]
        private RectCoordController moRectCoordController = new RectCoordController();

        /// <summary>
        /// 極座標系コントローラ
        /// </summary>
        [XmlElement(ElementName = "PolarCoordController")]
        public PolarCoordController PolarCoordController
        {
            get
            {
                return this.moPolarCoordController;
            }
            set
            {
                this.moPolarCoordController = value;
            }
        }
        [NonSerialized()]
        [UsingAttribute()]
        private PolarCoordController moPolarCoordController = new PolarCoordController();

        /// <summary>
        /// 展開実測コントローラ
        /// </summary>
        [XmlElement(ElementName = "SubstantialDrawController")]
        public SubstantialDrawController SubstantialDrawController
        {
            get
            {
                return this.moSubstantialDrawController;
            }
            set
            {
                this.moSubstantialDrawController = value;
            }
        }
        [NonSerialized()]
        [UsingAttribute()]
        private SubstantialDrawController moSubstantialDrawController = new SubstantialDrawController();

        /// <summary>
        /// 展開線図コントローラ
        /// </summary>
        [XmlElement(ElementName = "LineDrawController")]
        public LineDrawController LineDrawController
        {
            get
            {
                return this.moLineDrawController;
            }
            set
            {
                this.moLineDrawController = value;
            }
        }
        [NonSerialized()]
        [UsingAttribute()]
        private LineDrawController moLineDrawController = new LineDrawController();

        /// <summary>
        /// 直交座標系、極座標系、展開線図、展開実測のコントローラ取得
        /// </summary>
        /// <param name="eDisplayMode">表示モード</param>
        /// <param name="eCollationMode">展開(実測線図)モード</param>
        /// <returns></returns>
        public DisplayController GetDisplayController(E_ContAnaCoordinateMode eDisplayMode, E_CollationMode eCollationMode)
        {
            // Stays null for any display mode not listed in the switch, and that null is returned.
            DisplayController oDisplayController = null;

            // eCollationMode is consulted only in the Collation case and is ignored for
            // rectangular and polar.
            switch (eDisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    oDisplayController = this.RectCoordController;
                    break;

                case E_ContAnaCoordinateMode.PolarCoord:
                    oDisplayController = this.PolarCoordController;
                    break;

                case E_ContAnaCoordinateMode.Collation:
                    // SubstantialDraw gives the measured-draw controller; every other collation
                    // mode gives the line-draw controller.
                    if (eCollationMode == E_CollationMode.SubstantialDraw)
                    {
                        oDisplayController = this.SubstantialDrawController;
                    }
                    else//線図描画
                    {
                        oDisplayController = this.LineDrawController;
                    }

                    break;
            }
            return oDisplayController;
        }

        /// <summary>
        /// ズーム値のデータをチェックし、必要に応じて修正する。
        /// </summary>
        public void CheckData()
        {
            // Delegates the zoom-value check to each of the four controllers in turn.
            this.RectCoordController.CheckData();
            this.PolarCoordController.CheckData();
            this.SubstantialDrawController.CheckData();
            this.LineDrawController.CheckData();
        }

        /// <summary>
        /// ディープコピーの作成
        /// </summary>
        /// <param name="oManager">コピー元 FrameDisplayManager クラス</param>
        public void Copy(FrameDisplayManager oManager)
        {
            // Copies into the existing controller objects instead of replacing them, so references
            // to this manager's controllers stay the same. oManager must not be null.
            this.RectCoordController.Copy(oManager.RectCoordController);
            this.PolarCoordController.Copy(oManager.PolarCoordController);
            this.SubstantialDrawController.Copy(oManager.SubstantialDrawController);
            this.LineDrawController.Copy(oManager.LineDrawController);
        }

    }

    /// <summary>
    /// 表示モード変更イベントの引数
    /// </summary>
    public class DisplayModeEventArgs : EventArgs
    {
        /// <summary>表示モード</summary>
        private readonly E_ContAnaCoordinateMode meDisplayMode;
        /// <summary>展開(実測線図)モード</summary>
        private readonly E_CollationMode meCollationModee;

        /// <summary>
        /// 表示モード
        /// </summary>
        public E_ContAnaCoordinateMode DisplayMode
        {
            get
            {
                return this.meDisplayMode;
            }
        }

        /// <summary>
        /// 展開(実測線図)モード
        /// </summary>
        public E_CollationMode CollationMode
        {
            get
            {
                return this.meCollationModee;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eDisplayMode">表示モード</param>
        /// <param name="eCollationMode">展開(実測線図)モード</param>
        public DisplayModeEventArgs(E_ContAnaCoordinateMode eDisplayMode, E_CollationMode eCollationMode)
        {
            // Both values are fixed here; the readonly fields keep the event args unchanged for
            // every handler.
            this.meDisplayMode = eDisplayMode;
            this.meCollationModee = eCollationMode;
        }
    }
}

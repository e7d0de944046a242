/*
 * Keeps one cursor origin point together with an active flag and a reference to the engine.
 * RegistCursorOriginPoint stores coordinates, marks the origin active and notifies the frame and
 * engine, while Clear deactivates it and zeroes the coordinates. Copy and Clone share the engine
 * reference but give the copy its own origin data.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    #region 一般群

    /// <summary>カーソル原点登録クラス</summary>
    [System.Serializable]
    public class CursorOriginPointManager
    {
        #region メンバー変数

        /// <summary>エンジン</summary>
        [System.NonSerialized]
        private ContAnaManager moContAnaManager;

        /// <summary>カーソル原点データを保持する</summary>
        [System.NonSerialized]
        private CursorOriginPointData moCursorOriginPointData = new CursorOriginPointData();

        #endregion

        /// <summary>コンストラクタ</summary>
        public CursorOriginPointManager()
		{
		}

        /// <summary>コンストラクタ引数付き</summary>
        public CursorOriginPointManager(ContAnaManager oContAnaManager)
        {
            // The parameterless constructor leaves the engine null; Clone uses it and relies on
            // Copy to fill the engine in.
            moContAnaManager = oContAnaManager;
        }

        #region プロパティ

        /// <summary>エンジンクラス</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ContAnaManager ContAnaManager
        {
            get { return moContAnaManager; }
        }

        /// <summary>カーソル原点データを保持する</summary>
        [System.Xml.Serialization.XmlIgnore]
        public CursorOriginPointData CursorOriginPointData
        {
            get { return moCursorOriginPointData; }
            set { moCursorOriginPointData = value; }
        }


        /// <summary>
        /// カーソル原点プロパティ
        /// </summary>
        public IRPoint2d CursorOriginPoint
        {
            // Reads the stored point whether or not the origin is active, so after Clear it
            // reflects the zeroed coordinates.
            get { return CursorOriginPointData.CursorOriginPoint.Point2d(); }
        }

        #endregion

        #region publicメソッドリスト


        /// <summary>
        /// カーソル原点を登録する
        /// </summary>
        public void RegistCursorOriginPoint(IRTuple2d oArbitraryPoint, FrameContAna oFrameContAna)
        {
            // The coordinates are written into the existing point object.
            moCursorOriginPointData.CursorOriginPoint.X = oArbitraryPoint.X;
            moCursorOriginPointData.CursorOriginPoint.Z = oArbitraryPoint.Z;
            // Active is set only after both coordinates are written. The frame then returns to its
            // normal operation state before the engine is told to take the next point input.
            CursorOriginPointData.Active = true;
            oFrameContAna.OperationStateChangeNormal();
            oFrameContAna.ContAnaManager.OnNextPointInput();

            // The document is flagged as changed only when the engine has no manual base process.
            if (oFrameContAna.ContAnaManager.ManualBaseContAnaProcess == null)
            {
                oFrameContAna.Document.DocumentControl.SetDocumentChanged();
            }
        }

        /// <summary>
        /// カーソル原点を無効にする
        /// </summary>
        public void Clear()
        {
            // Unlike registration, clearing neither notifies the frame or engine nor flags the
            // document as changed.
            CursorOriginPointData.Active = false;
            CursorOriginPointData.CursorOriginPoint.X = 0;
            CursorOriginPointData.CursorOriginPoint.Z = 0;
        }

		/// <summary>入力データのチェックを行う</summary>
        public void CheckData()
		{
		}

        /// <summary>内容をコピーする</summary>
        public void Copy(CursorOriginPointManager oCursorOriginPointManager)
		{
            moContAnaManager = oCursorOriginPointManager.ContAnaManager;
            // The cursor origin values are copied into a new data object, so a clone and its source
            // keep separate cursor origins.
            CursorOriginPointData = oCursorOriginPointManager.CursorOriginPointData.Clone();
		}

        /// <summary>クローンを作成する</summary>
        public CursorOriginPointManager Clone()
		{
            CursorOriginPointManager oCursorOriginPointManager = new CursorOriginPointManager();
            oCursorOriginPointManager.Copy(this);
            
            return oCursorOriginPointManager;
		}

		#endregion
	}

	#endregion

}

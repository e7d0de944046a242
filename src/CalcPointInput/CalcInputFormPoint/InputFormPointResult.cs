/*
 * Holds one form-vertex calculation point: the cursor orientation, the point the user gave, the
 * index of the matching vertex in the form's vertex list, and a point used for drawing.
 * UpdateCalcPoint searches the form's vertices for the stored point inside the cursor input band
 * for the current orientation, then refreshes the drawing point from the vertex it found.
 * MoveBefore and MoveBack step the index along the same vertex list and keep Point and the drawing
 * point in line with it. The drawing point is stored in coordinate system 1 and converted to
 * system 2 on every read while the process is in RectCoord mode. Drawing, bit-array registration
 * and sigma filtering all work from FormNumber and PointIndex rather than from the stored
 * coordinates.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// 入力図形頂点演算の情報を格納するクラスです。
    /// </summary>
    public class InputFormPointResult : CalcPointInputTypeResult, IFormPointResult
    {
        /// <summary>
        /// カーソル垂直水平
        /// </summary>
        public E_CursorVerticalHorizontal CursorVerticalHorizontal
        {
            // The CheckEnum behind this property starts as Horizontal. UpdateCalcPoint passes this
            // value to CursorInputBand, so it decides the band used in the vertex search.
            get { return moCheckCursorVerticalHorizontal.Data; }
            set { moCheckCursorVerticalHorizontal.Data = value; }
        }
        //---

        /// <summary>
        /// 描画用頂点
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DrawPoint")]
        public SerializablePoint2d DrawPoint
        {
            // The backing field is marked NonSerialized, which only affects binary serialization;
            // XmlSerializer still writes this public property under the element name DrawPoint.
            get { return moDrawPoint; }
            set { moDrawPoint = value; }
        }
        /// <summary>
        /// アクセサ_描画用頂点
        /// １側の描画用頂点
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private IRPoint2d Coord1DrawPoint
        {
            // The setter copies into the existing DrawPoint object instead of replacing it, so
            // DrawPoint keeps the same instance; the getter goes through Point2d rather than
            // handing out the stored object.
            get { return DrawPoint.Point2d(); }
            set { DrawPoint.Copy(value); }
        }
        /// <summary>
        /// アクセサ_描画用頂点
        /// ２側の描画用頂点
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private IRPoint2d Coord2DrawPoint
        {
            // In RectCoord mode the stored point is converted from system 1 to system 2 using the
            // shape's coordinate info; in any other mode it is returned unchanged.
            get
            {
                // ２側?
                if (BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    // 指定頂点に対する２次元座標情報
                    return Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2((IRCoord2dInfo)ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawPoint);
                }
                else
                {
                    return Coord1DrawPoint;
                }
            }
            // The inverse of the getter: in RectCoord mode the given system-2 point is converted back to
            // system 1 before it is stored, so the getter returns it converted again.
            set
            {
                // ２側?
                if (BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    // 指定頂点に対する２次元座標情報
                    Coord1DrawPoint = Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1((IRCoord2dInfo)ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
                    // This return is needed: falling through to the plain assignment below would
                    // overwrite the converted system-1 point with the raw system-2 value.
                    return;
                }
                Coord1DrawPoint = value;
            }
        }

        /// <summary>
        /// 計算点
        /// </summary>
        public SerializablePoint2d Point
        {
            // Point is the search key that UpdateCalcPoint matches against the form's vertices.
            // MoveBefore and MoveBack overwrite it with the exact coordinates of the newly
            // selected vertex.
            get { return moPoint; }
            set { moPoint = value; }
        }
        /// <summary>
        /// 頂点配列番号
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PointIndex")]
        public int PointIndex
        {
            // The CheckInt behind this property has a range of 0 to int.MaxValue and starts at 0.
            // MoveBefore treats 0 as the first vertex, so it never steps below it. The field is
            // NonSerialized, but XmlSerializer still writes this public property as PointIndex.
            get { return moCheckPointIndex.Data; }
            set { moCheckPointIndex.Data = value; }
        }

        /// <summary>
        /// カーソル垂直水平
        /// </summary>
        private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckCursorVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);

        /// <summary>
        /// 描画用頂点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawPoint = new SerializablePoint2d();

        /// <summary>
        /// 計算点
        /// </summary>
        private SerializablePoint2d moPoint = new SerializablePoint2d();

        /// <summary>
        /// 頂点配列番号
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckPointIndex = new CheckInt(0, 0, int.MaxValue, "");

        /// <summary>
        /// 演算結果の内容を格納するデータ構造体のコレクションのデフォルトコンストラクタです。
        /// </summary>
        public InputFormPointResult()
            : base()
        {
        }

        /// <summary>
        /// 演算結果の内容を格納するデータ構造体のコレクションのコンストラクタです。
        /// </summary>
        /// <param name="oFrameContAna">連続測定解析コマンドの測定処理を行うマネージャクラスのフレームワークのインスタンスを取得します。</param>
        /// <param name="eCursorVerticalHorizontal">カーソル垂直水平を取得します。</param>
        /// <param name="oPoint">頂点を取得します。</param>
        /// <param name="iPointIndex">頂点配列番号を取得します。</param>
        public InputFormPointResult(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FrameContAna oFrameContAna, E_CursorVerticalHorizontal eCursorVerticalHorizontal, Brasanor.Selrazo.Calc2d.Element.IRPoint2d oPoint, int iPointIndex)
            : base(oFrameContAna)
        {
            //データの処理
            this.CursorVerticalHorizontal = eCursorVerticalHorizontal;

            // Point is filled by copying into the instance created with the field. DrawPoint is
            // not set here; it stays at its default until UpdateCalcPoint or UpdataDrawCalcPoint
            // resolves a vertex.
            this.Point.Copy(oPoint);
            this.PointIndex = iPointIndex;
        }

        /// <summary>
        /// 頂点配列をコピーします。
        /// </summary>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            //基底クラスの処理
            base.Copy(obj);
            //キャストする
            InputFormPointResult oTargetResult = (InputFormPointResult)obj;
            //カーソル垂直水平をコピーします。
            this.CursorVerticalHorizontal = oTargetResult.CursorVerticalHorizontal;
            //描画用頂点をコピーします。
            this.DrawPoint.Copy(oTargetResult.DrawPoint);
            //計算点をコピーします。
            this.Point.Copy(oTargetResult.Point);
            //頂点配列番号をコピーします。
            this.PointIndex = oTargetResult.PointIndex;
        }

        /// <summary>
        /// 記憶された値が有効かどうかを検査し、
        /// 無効なら補正します。。
        /// </summary>
        public override void CheckData()
        {
            // The base state is checked first, then both stored points; the cursor orientation and
            // PointIndex rely on their own Check wrappers and are not rechecked here.
            base.CheckData();
            this.DrawPoint.CheckData();
            this.Point.CheckData();
        }

        /// <summary>
        /// IsMove
        /// </summary>
        public override bool IsMove
        {
            // Returns true for this result type. MoveBefore and MoveBack below implement stepping
            // the vertex index.
            get { return true; }
        }

        /// <summary>
        /// IsAutoExpand
        /// </summary>
        public override bool IsAutoExpand
        {
            // Returns false, which matches the empty ExpandPointsRange below.
            get { return false; }
        }

        /// <summary>
        /// 計算点再演算
        /// </summary>
        public override void UpdateCalcPoint()
        {
            //X,Y座標
            try
            {
                // 頂点配列番号を探す
                this.PointIndex = this.ContAnaManager.SearchFormPoint(
                                                       this.ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, this.FormNumber),
                                                       this.Point.Point2d(),
                                                       BaseContAnaProcess.ErrorBandCond.CursorInputBand( this.CursorVerticalHorizontal ) );

                //　描画用頂点
                Coord2DrawPoint = this.ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, PointIndex);
            }
            catch (Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckValueException oExp)
            {
                //アラーム発生

                throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0120801", oExp);
            }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        public override void Draw(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
        {
            // A normal redraw uses the colour given by the caller and a StraightCross mark.
            // SelectDraw and ActiveDraw go through the same private overload with SelectMark and
            // their own colours.
            this.Draw(obj, eLayer, oColor, Brasanor.Selrazo.Tims.Drawing.E_DotType.StraightCross);
        }
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="obj">対象とするオブジェクト</param>
        /// <param name="eLayer">対象のレイヤ</param>
        /// <param name="oColor">色</param>
        /// <param name="eDotType">描画種類</param>
        private void Draw(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor, Brasanor.Selrazo.Tims.Drawing.E_DotType eDotType)
        {
            //頂点座標
            obj.DrawCalcPoint(eLayer, this.Coord2DrawPoint, eDotType, oColor);
        }

        /// <summary>
        /// 表示データ種類のアクティブ状態を再描画
        /// </summary>
        public override void SelectDraw(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // The selected-but-inactive state differs from ActiveDraw only in colour:
            // SelectNoneColor here, SelectColor there.
            this.Draw(obj, eLayer, this.SelectNoneColor, this.SelectMark);
        }

        /// <summary>
        /// 表示データ種類のアクティブ状態を再描画
        /// </summary>
        public override void ActiveDraw(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IResultDrawControl obj, E_TargetLayer eLayer)
        {
            this.Draw(obj, eLayer, this.SelectColor, this.SelectMark);
        }
        /// <summary>
        /// 演算点のビット配列情報を追加
        /// </summary>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // The form is registered under the current coordinate mode first, and then this
            // result's vertex index is registered under the same form number.
            oObj.AddForm(BaseContAnaProcess.CoordinateMode, this.FormNumber);
            oObj.AddPoint(this.FormNumber, this.PointIndex);
        }

        /// <summary>
        /// 演算点のビット配列情報よりσ範囲外の点を除く
        /// </summary>
        /// <param name="oSigmaObj">σ演算結果</param>
        /// <param name="oObj">演算点のビット配列情報情報</param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            //σ範囲外?
            if (!oSigmaObj.IsInJudge( this.ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, PointIndex).X, this.ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, PointIndex).Z))
            {
                // The vertex's X and Z are looked up by FormNumber and PointIndex, not taken from
                // Point. Only this one vertex is removed when the sigma judge rejects it; a vertex
                // that passes leaves the bit array unchanged.
                oObj.RemovePoint(this.FormNumber, this.PointIndex);
            }
        }

        /// <summary>
        /// 本演算で使用する演算点の情報から、拡大する点の範囲を求める
        /// </summary>
        /// <param name="oSigmaObj">σ演算結果</param>
        /// <param name="oObj">演算点のビット配列情報情報</param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// 描画用頂点　再演算
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            //　描画用頂点
            Coord2DrawPoint = this.ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, PointIndex);
        }

        /// <summary>
        /// カーソルを１つ前に移動
        /// </summary>
        /// <returns></returns>
        public override bool MoveBefore()
        {
            // 成功表示
            bool bRet = false;

            // カーソルを１つ前に移動
            // 頂点配列の先頭位置?
            if (this.PointIndex == 0)
            {
            }
            else
            {
                // 頂点配列番号デクリメント
                this.PointIndex--;

                // 計算点
                this.Point.Copy(this.ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, this.PointIndex));

                // 描画用頂点
                Coord2DrawPoint = this.Point.Point2d();

                // カーソル位置更新イベントをコールする
                ContAnaMenuTool.OnInputCalcPointStateEvent();

                // 表示
                bRet = true;
            }

            // Returns false with no change and no event when PointIndex is 0. Otherwise, for
            // example with index 3: the index becomes 2, Point and the drawing point take vertex
            // 2's coordinates, the cursor-position event is raised, and the method returns true.
            return bRet;
        }

        /// <summary>
        /// カーソルを１つ後ろに移動
        /// </summary>
        public override bool MoveBack()
        {
            // 成功表示
            bool bRet = false;

            // カーソルを１つ後ろに移動
            // 頂点配列の添え字が最後位置?
            if (this.PointIndex == this.BelongFormLastIndexNumber)
            {
            }
            else
            {
                // 頂点配列番号インクリメント
                this.PointIndex++;

                // 計算点
                this.Point.Copy(this.ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, this.PointIndex));

                // 描画用頂点
                Coord2DrawPoint = this.Point.Point2d();

                // カーソル位置更新イベントをコールする
                ContAnaMenuTool.OnInputCalcPointStateEvent();

                // 表示
                bRet = true;
            }

            // This mirrors MoveBefore at the other end. When PointIndex equals
            // BelongFormLastIndexNumber, it returns false and nothing changes. Otherwise the index
            // goes up by one, Point and the drawing point follow the new vertex, and the event is
            // raised.
            return bRet;
        }

        /// <summary>
        /// 図形数が変更されたときＲＥＤＯをクリアするかの判別
        /// </summary>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            // 図形番号がリストの物と同じ場合、ロールバックリストをクリアしない
            if (this.FormNumber == iFormNumber)
            {
                // Returns true only when the given form number equals this result's FormNumber;
                // every other number gives false.
                return true;
            }
            // 図形番号がリストの物と違う場合、ロールバックリストをクリアする
            return false;
        }

        /// <summary>
        /// 注視点を設定するために使用する現在のアクティブ点
        /// </summary>
        internal override Brasanor.Selrazo.Calc2d.Element.Point2d GetActivePoint
        {
            // A new Point2d is built from Coord2DrawPoint, so in RectCoord mode the caller gets
            // the system-2 position as a separate object.
            get { return new Brasanor.Selrazo.Calc2d.Element.Point2d(Coord2DrawPoint); }
        }
    }
}

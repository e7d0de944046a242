using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System.Xml.Serialization;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormScope
{
    /// <summary>
    /// 角度カーソル指定 in フォーム一括指定の指定結果
    /// </summary>
    [Serializable]
    public class InputAngleFormScopeResult : InputAngleCursorResult, IFormScopeResult, IFormScopeAllResult, IRangeIndex, IFormScopeIndexListResult
    {
        # region プロパティ

        /// <summary>
        /// カーソルのタイプを取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "CursorType")]
        public E_CursorType CursorType
        {
            set { moCursorType.Data = value; }
            get { return moCursorType.Data; }
        }

        /// <summary>
        /// (カーソルに対して)角度サーチを行う始点ベクトルを取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "AngleSearchStartVector")]
        public SerializableVector2d AngleSearchStartVector
        {
            get { return this.moAngleSearchStartVector; }
            set { this.moAngleSearchStartVector = value; }
        }

        /// <summary>
        /// (カーソルに対して)角度サーチを行う終点ベクトルを取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "AngleSearchEndVector")]
        public SerializableVector2d AngleSearchEndVector
        {
            get { return moAngleSearchEndVector; }
            set { moAngleSearchEndVector = value; }
        }

        /// <summary>
        /// 描画の始点を取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint
        {
            get { return this.moDrawStartPoint; }
            set { this.moDrawStartPoint = value; }
        }

        /// <summary>
        /// 描画の始点を取得/設定する。
        /// </summary>
        [XmlIgnore()]
        private IRPoint2d Coord1DrawStartPoint
        {
            get
            {
                // Reads the stored draw start point, which is kept in coordinate system 1;
                // Coord2DrawStartPoint converts it for display.
                return this.DrawStartPoint.Point2d();
            }
            set
            {
                this.DrawStartPoint.Copy(value);
            }
        }

        /// <summary>
        /// 描画の始点を取得/設定する。
        /// </summary>
        [XmlIgnore()]
        public IRPoint2d Coord2DrawStartPoint
        {
            get
            {
                // The conversion uses the coordinate info of the current process form number, not
                // this.FormNumber, so both must refer to the same form.
                return PointArrayData.PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), this.Coord1DrawStartPoint);
            }
            set
            {
                // Converts back to coordinate system 1 before storing, so the serialized
                // DrawStartPoint always stays in coordinate system 1.
                this.Coord1DrawStartPoint = PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
            }
        }

        /// <summary>
        /// 始点を取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "StartPoint")]
        public SerializablePoint2d StartPoint
        {
            get { return this.moStartPoint; }
            set { this.moStartPoint = value; }
        }

        /// <summary>
        /// 描画の終点を取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "DrawEndPoint")]
        public SerializablePoint2d DrawEndPoint
        {
            get { return this.moDrawEndPoint; }
            set { this.moDrawEndPoint = value; }
        }

        /// <summary>
        /// 描画の終点を取得/設定する。
        /// </summary>
        [XmlIgnore()]
        private IRPoint2d Coord1DrawEndPoint
        {
            get
            {
                return this.DrawEndPoint.Point2d();
            }
            set
            {
                this.DrawEndPoint.Copy(value);
            }
        }

        /// <summary>
        /// 描画の終点を取得/設定する。
        /// </summary>
        [XmlIgnore()]
        public IRPoint2d Coord2DrawEndPoint
        {
            get
            {
                // Same conversion as for the start point; the current process form number selects
                // the coordinate info.
                return PointArrayData.PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), this.Coord1DrawEndPoint);
            }
            set
            {
                this.Coord1DrawEndPoint = PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
            }
        }

        /// <summary>
        /// 終点を取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "EndPoint")]
        public SerializablePoint2d EndPoint
        {
            get { return this.moEndPoint; }
            set { this.moEndPoint = value; }
        }

        /// <summary>
        /// チェック開始点を取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "StartIndex")]
        public int StartIndex
        {
            get { return this.moCheckStartIndex.Data; }
            set { this.moCheckStartIndex.Data = value; }
        }

        /// <summary>
        /// チェック終了点を取得/設定する。
        /// </summary>
        [XmlElement(ElementName = "EndIndex")]
        public int EndIndex
        {
            get { return this.moCheckEndIndex.Data; }
            set { this.moCheckEndIndex.Data = value; }
        }

        /// <summary>
        /// 始点と終点のうち小さい方のインデックスを取得する。
        /// </summary>
        public int MinIndex
        {
            // Start and end may arrive in either order, so every range loop uses MinIndex and
            // MaxIndex instead of StartIndex and EndIndex.
            get { return Math.Min(this.StartIndex, this.EndIndex); }
        }

        /// <summary>
        /// 始点と終点のうち大きい方のインデックスを取得する。
        /// </summary>
        public int MaxIndex
        {
            get { return Math.Max(this.StartIndex, this.EndIndex); }
        }


        /// <summary>
        /// フォームデータを取得する。[μm]
        /// </summary>
        /// <returns>フォームデータ[μm]</returns>
        public IRPointArray2d RawMeasureFormData
        {
            // Returns the raw points from MinIndex to MaxIndex for this result's own form, so a
            // reversed start and end gives the same span.
            get { return ContAnaManager.RawMeasureFormDataC2(this.FormNumber, this.MinIndex, this.MaxIndex); }
        }

        /// <summary>
        /// 指定範囲の開始/終了インデックスのリストを取得する。
        /// </summary>
        [XmlIgnore()]
        public List<int[]> StartEndIndexList
        {
            // This result always covers one continuous span, so the list holds exactly one pair.
            get { return new List<int[]>() { new int[] { this.MinIndex, this.MaxIndex } }; }
        }
        # endregion

        #region 変数

        /// <summary>
        /// ポイント設定のカーソルタイプを保持する
        /// </summary>
        [NonSerialized] 
        private readonly CheckEnum<E_CursorType> moCursorType = new CheckEnum<E_CursorType>(E_CursorType.CursorTypeNone); 

        /// <summary>
        /// (カーソルに対して)角度サーチを行う始点ベクトル
        /// </summary>
        [NonSerialized] 
        private SerializableVector2d moAngleSearchStartVector = new SerializableVector2d(); 

        /// <summary>
        /// (カーソルに対して)角度サーチを行う終点ベクトル
        /// </summary>
        [NonSerialized] 
        private SerializableVector2d moAngleSearchEndVector = new SerializableVector2d(); 

        /// <summary>
        /// 描画上の始点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();

        /// <summary>
        /// (カーソルから)角度サーチを行った始点
        /// </summary>
        [NonSerialized] 
        private SerializablePoint2d moStartPoint = new SerializablePoint2d(); 

        /// <summary>
        /// 描画上の終点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();

        /// <summary>
        /// (カーソルから)角度サーチを行った終点
        /// </summary>
        [NonSerialized] 
        private SerializablePoint2d moEndPoint = new SerializablePoint2d(); 

        /// <summary>
        /// データチェック開始地点
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckStartIndex = new CheckInt(0, 0, int.MaxValue, ""); 

        /// <summary>
        /// データチェック終了地点
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckEndIndex = new CheckInt(0, 0, int.MaxValue, ""); 

        # endregion

        # region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public InputAngleFormScopeResult()
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="oFrameContAna">コンタアナ ウィンドウオブジェクト</param>
        /// <param name="oStartPoint">始点</param>
        /// <param name="oEndPoint">終点</param>
        /// <param name="iStartIndex">サーチの始点番号</param>
        /// <param name="iEndIndex">サーチの終点番号</param>
        /// <param name="oAngleSearchStartVector">(カーソルに対して)角度サーチを行った始点ベクトル</param>
        /// <param name="oAngleSearchEndVector">(カーソルに対して)角度サーチを行った終点ベクトル</param>
        /// <param name="eCursorType">カーソル種別</param>
        /// <exception cref="TimsException">コンストラクタでの例外</exception>
        public InputAngleFormScopeResult(FrameContAna oFrameContAna, IRPoint2d oStartPoint, IRPoint2d oEndPoint, int iStartIndex, int iEndIndex, IRVector2d oAngleSearchStartVector, IRVector2d oAngleSearchEndVector, E_CursorType eCursorType)
            : base(oFrameContAna)
        {
            // 始点変数設定
            this.StartPoint.Copy(oStartPoint);
            // The CheckInt range is 0 to int.MaxValue, so a negative index fails its check instead
            // of being stored.
            this.StartIndex = iStartIndex;

            // 終点変数設定
            this.EndPoint.Copy(oEndPoint);
            this.EndIndex = iEndIndex;

            // カーソルの始点ベクトルと終点ベクトルを設定
            this.AngleSearchStartVector.Copy(oAngleSearchStartVector);
            this.AngleSearchEndVector.Copy(oAngleSearchEndVector);
            // The cursor type decides whether UpdateCalcPoint does an angle search or a cursor
            // band search.
            this.CursorType = eCursorType;
        }
        # endregion

        /// <summary>
        /// オブジェクトのデータをコピーする。
        /// </summary>
        /// <param name="obj">コピーするデータを持つオブジェクト</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            // 点指定種類情報
            base.Copy(obj);
            // オブジェクトをキャストして格納
            InputAngleFormScopeResult oAngleFormScopeResult = (InputAngleFormScopeResult)obj;

            // 描画始点
            this.DrawStartPoint.Copy(oAngleFormScopeResult.DrawStartPoint);
            // 始点
            this.StartPoint.Copy(oAngleFormScopeResult.StartPoint);
            // 計算始点インデックス
            this.StartIndex = oAngleFormScopeResult.StartIndex;

            // 描画終点
            this.DrawEndPoint.Copy(oAngleFormScopeResult.DrawEndPoint);
            // 終点
            this.EndPoint.Copy(oAngleFormScopeResult.EndPoint);
            // 計算終点インデックス
            this.EndIndex = oAngleFormScopeResult.EndIndex;

            // 角度サーチの始点ベクトル
            this.AngleSearchStartVector.Copy(oAngleFormScopeResult.AngleSearchStartVector);
            // 角度サーチの終点ベクトル
            this.AngleSearchEndVector.Copy(oAngleFormScopeResult.AngleSearchEndVector);
            // カーソルタイプ
            this.CursorType = oAngleFormScopeResult.CursorType;
        }

        /// <summary>
        /// 連続照合情報のチェック
        /// </summary>
        public override void CheckData()
        {
            // The base data is checked first, then the points and vectors held by this class.
            base.CheckData();

            this.DrawStartPoint.CheckData();
            this.StartPoint.CheckData();

            this.DrawEndPoint.CheckData();
            this.EndPoint.CheckData();

            this.AngleSearchStartVector.CheckData();
            this.AngleSearchEndVector.CheckData();

        }

        /// <summary>
        /// 移動機能の可否を取得する。
        /// </summary>
        public override bool IsMove
        {
            get { return true; }
        }

        /// <summary>
        /// 自動拡張機能の可否を取得する。
        /// </summary>
        public override bool IsAutoExpand
        {
            get { return true; }
        }

        /// <summary>
        /// 計算点情報を更新する。
        /// </summary>
        /// <exception cref="TimsException">取得できなかった場合の例外</exception>
        public override void UpdateCalcPoint()
        {
            try
            {
                // With no cursor, each end is found by an angle search around the search vector,
                // using the angle radius and theta from the error band conditions.
                if (this.CursorType == E_CursorType.CursorTypeNone)
                {
                    // カーソルが使用されていない場合
                    StartIndex = ContAnaManager.SearchFormPoint( // フォームデータから始点を取得
                        ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, this.FormNumber), // フォームデータ
                        this.StartPoint.Point2d(), // 表示上の始点
                        this.AngleSearchStartVector.Vector2d(), // カーソルに対して角度サーチを行う始点ベクトル
                        BaseContAnaProcess.ErrorBandCond.AngleRadius, // 角度サーチ範囲(半径)
                        BaseContAnaProcess.ErrorBandCond.AngleTheta, // 角度サーチ範囲(角度)
                        this.AngleBasePointPosition() // 指定用帯の基準位置
                        );
                    // The end point is searched on its own, so the two searches can return indices
                    // in either order.
                    EndIndex = ContAnaManager.SearchFormPoint( // フォームデータから終点を取得
                        ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, this.FormNumber), // フォームデータ
                        this.EndPoint.Point2d(), // 表示上の終点
                        this.AngleSearchEndVector.Vector2d(), // カーソルに対して角度サーチを行う終点ベクトル
                        BaseContAnaProcess.ErrorBandCond.AngleRadius, // 角度サーチ範囲(半径)
                        BaseContAnaProcess.ErrorBandCond.AngleTheta, // 角度サーチ範囲(角度)
                        this.AngleBasePointPosition() // 指定用帯の基準位置
                        );
                }
                else
                {
                    // カーソルが使用されている場合
                    E_CursorVerticalHorizontal eCursorVerticalHorizontal = E_CursorVerticalHorizontal.Vertical;
                    // Vertical is the default, so any cursor type other than CursorHorizontal uses
                    // the vertical band.
                    if (this.CursorType == E_CursorType.CursorHorizontal)
                    {
                        eCursorVerticalHorizontal = E_CursorVerticalHorizontal.Horizontal;
                    }
                    // With a cursor, the nearest form point inside the cursor band is searched
                    // instead of doing an angle search.
                    StartIndex = ContAnaManager.SearchFormPoint( // フォームデータから始点を取得
                        ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, this.FormNumber), // フォームデータ
                        this.StartPoint.Point2d(), // カーソルの始点
                        BaseContAnaProcess.ErrorBandCond.CursorInputBand(eCursorVerticalHorizontal) // カーソルの指定用帯
                        );
                    EndIndex = ContAnaManager.SearchFormPoint( // フォームデータから終点を取得
                        ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, this.FormNumber), // フォームデータ
                        this.EndPoint.Point2d(), // カーソルの終点
                        BaseContAnaProcess.ErrorBandCond.CursorInputBand(eCursorVerticalHorizontal) // カーソルの指定用帯
                        );
                }

                // 表示上出力される始点を更新
                this.Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, this.StartIndex);
                // 表示上出力される終点を更新
                this.Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, this.FormNumber, this.EndIndex);

            }
            catch (CheckValueException oCheckValueException)
            {
                // A failed value check, for example a negative index from the search, is rethrown
                // as error E0120801.
                throw new TimsErrorException("E0120801", oCheckValueException);
            }
        }

        /// <summary>
        /// 通常状態の描画を行う。
        /// </summary>
        /// <param name="obj">描画のコントローラー</param>
        /// <param name="eLayer">描画を行うレイヤー</param>
        /// <param name="oColor">指定色</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // Normal drawing uses one colour for both ends, and the dot shape tells start and end
            // apart.
            this.Draw(obj, eLayer, oColor, oColor,E_DotType.DotTypeSmallCross, E_DotType.DotTypeSmallTriangle);
        }

        /// <summary>
        /// 点指定結果を描画する。
        /// </summary>
        /// <param name="obj">描画コントローラ</param>
        /// <param name="eLayer">描画を行うレイヤ</param>
        /// <param name="oColorStart">始点の色</param>
        /// <param name="oColorEnd">終点の色</param>
        /// <param name="eDotTypeStart">始点の点種</param>
        /// <param name="eDotTypeEnd">終点の点種</param>
        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColorStart, Color oColorEnd, E_DotType eDotTypeStart, E_DotType eDotTypeEnd)
        {
            // 始点を描画する。
            obj.DrawCalcPoint(eLayer, this.Coord2DrawStartPoint, eDotTypeStart,
                              oColorStart);

            // 終点を描画する。
            obj.DrawCalcPoint(eLayer, this.Coord2DrawEndPoint, eDotTypeEnd,
                              oColorEnd);
        }

        /// <summary>
        /// 選択状態の描画を行う。
        /// </summary>
        /// <param name="obj">描画コントローラーのオブジェクト.</param>
        /// <param name="eLayer">描画を行うレイヤー.</param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // While selected, the base point used for the angle search is drawn as well as the two
            // ends.
            this.AngleBasePointDraw(obj, eLayer);
            this.Draw(obj, eLayer, SelectNoneColor, SelectNoneColor, SelectMark, SelectMark);
        }

        /// <summary>
        /// アクティブな結果の描画を行います。
        /// </summary>
        /// <param name="obj">描画コントローラーのオブジェクト.</param>
        /// <param name="eLayer">描画を行うレイヤー.</param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Only the end point gets SelectColor, because MoveBefore and MoveBack move only the
            // end.
            this.Draw(obj, eLayer, SelectNoneColor, SelectColor, SelectMark, SelectMark);
        }

        #region 取り込み

        /// <summary>
        /// 点指定のサーチ結果から計算データを取得し、引数のクラスに格納する。
        /// </summary>
        /// <param name="oObj">計算データのクラス</param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // The form is registered before its points so the points have a form to belong to.
            oObj.AddForm(this.BaseContAnaProcess.CoordinateMode, this.FormNumber);
            // The span includes both ends: indices 3 to 7 add 5 points.
            for (int i = MinIndex; i <= MaxIndex; i++)
            {
                oObj.AddPoint(this.FormNumber, i);
            }

        }

        /// <summary>
        /// 異常点の除外を行う
        /// </summary>
        /// <param name="oSigmaObj">σ値の算出クラス</param>
        /// <param name="oObj">計算データのクラス</param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            for (int i = MinIndex; i <= MaxIndex; i++)
            {
                // Points inside the span that fail the sigma judgement are removed from the
                // calculation data.
                if (!oSigmaObj.
                    IsInJudge(ContAnaManager.FormDataManager.
                    FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i).X,
                    ContAnaManager.FormDataManager.
                    FormPoint(this.BaseContAnaProcess.CoordinateMode,
                    this.FormNumber, i).Z))
                {
                    oObj.RemovePoint(this.FormNumber, i);
                }
            }
        }

        /// <summary>
        /// 拡張性チェック用のXZ値を増やす
        /// </summary>
        /// <param name="oSigmaObj">σ値の算出クラス</param>
        /// <param name="oObj">計算データのクラス</param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // 始点
            for (int i = MinIndex - 1; i >= 0; i--)
            {
                // Grows outward from MinIndex one point at a time and stops at the first point
                // that fails the judgement, so only an unbroken run is added.
                if (!oSigmaObj.
                    IsInJudge(ContAnaManager.FormDataManager.
                    FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i).X,
                    ContAnaManager.FormDataManager.
                    FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i).Z))
                {
                    break;
                }

                // Only the calculation data and the drawn point grow; StartIndex keeps its value.
                oObj.AddPoint(this.FormNumber, i);

                // 低い側の描画点（通常は始点）をサーチした点に変更
                if (this.StartIndex <= this.EndIndex)
                {
                    this.Coord2DrawStartPoint = ContAnaManager.FormDataManager.
                        FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i);
                }
                else
                {
                    this.Coord2DrawEndPoint = ContAnaManager.FormDataManager.
                        FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i);
                }
            }

            // 終点
            for (int i = MaxIndex + 1; i <= this.BelongFormLastIndexNumber; i++)
            {
                // Same outward growth past MaxIndex, limited by the last index of the form.
                if (!oSigmaObj.
                    IsInJudge(ContAnaManager.FormDataManager.
                    FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i).X,
                    ContAnaManager.FormDataManager.
                    FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i).Z))
                {
                    break;
                }

                oObj.AddPoint(this.FormNumber, i);

                // 高い側の描画点（通常は終点）をサーチした点に変更
                if (this.StartIndex <= this.EndIndex)
                {
                    this.Coord2DrawEndPoint = ContAnaManager.FormDataManager.
                        FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i);
                }
                else
                {
                    this.Coord2DrawStartPoint = ContAnaManager.FormDataManager.
                        FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, i);
                }
            }
        }

        /// <summary>
        /// (描画上の)始点、終点の位置を更新する。
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            // (描画上の)始点を更新
            this.Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, this.StartIndex);
            // (描画上の)終点を更新
            this.Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(this.BaseContAnaProcess.CoordinateMode, this.FormNumber, this.EndIndex);
        }
        #endregion

        #region カーソル＆微動操作
        /// <summary>
        /// カーソルを1点前へ移動する。
        /// </summary>
        /// <returns>移動可能状態</returns>
        /// <exception cref="TimsException">処理中の例外</exception>
        public override bool MoveBefore()
        {
            // 終点のインデックスがフォームの先頭と重なった場合
            if (this.EndIndex == 0)
            {
                // 何もせず「移動不可能状態」を出力する。
                return false;
            }

            // 終点の計算用インデックスを更新
            this.EndIndex -= 1;

            // 終点を更新
            this.EndPoint.Copy(ContAnaManager.FormDataManager.FormPoint(this.BaseContAnaProcess.CoordinateMode,
                                                                        this.FormNumber, this.EndIndex));
            // 終点を更新（描画用）
            this.Coord2DrawEndPoint = this.EndPoint.Point2d();
            // 終点サーチ用ベクトルを更新（描画用）
            this.AngleSearchEndVector.Copy(this.BaseAnglePointVector(this.EndPoint.Point2d()));

            // 計算点の数を確認して指定結果表示を更新する。
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            // Reaching this point means the end moved by one.
            return true;
        }

        /// <summary>
        /// カーソルを1点後へ移動する。
        /// </summary>
        /// <returns>移動可能状態</returns>
        /// <exception cref="TimsException">処理中の例外</exception>
        public override bool MoveBack()
        {
            // 点指定の終点のインデックスがフォームの最大値と重なった場合
            if (this.EndIndex == this.BelongFormLastIndexNumber)
            {
                // 何もせず「移動不可能状態」を出力する。
                return false;
            }

            // 終点の計算用インデックスを更新
            this.EndIndex += 1;

            // 終点を更新
            this.EndPoint.Copy(ContAnaManager.FormDataManager.FormPoint(this.BaseContAnaProcess.CoordinateMode,
                                                                         this.FormNumber, this.EndIndex));
            // 終点を更新（描画用）
            this.Coord2DrawEndPoint = this.EndPoint.Point2d();
            // 終点サーチ用ベクトルを更新（描画用）
            this.AngleSearchEndVector.Copy(this.BaseAnglePointVector(this.EndPoint.Point2d()));

            // 計算点の数を確認して指定結果表示を更新する。
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            // Returns true after a move of one point, or false at the last point of the form.
            return true;
        }

        /// <summary>
        /// 全選択がされた場合の欠損点指定描画を消去するフォームを判別する
        /// </summary>
        /// <param name="iFormNumber">フォーム番号</param>
        /// <returns>true：欠損点指定描画を消去する</returns>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {            
            // Only results on the form being fully selected are cleared.
            if (this.FormNumber == iFormNumber)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 描画上の終点をアクティブな点として取得する
        /// </summary>
        /// <returns>アクティブな点</returns>
        internal override Point2d GetActivePoint
        {
            get
            {
                // A copy is returned so callers can't move the drawn end point.
                return new Point2d(this.Coord2DrawEndPoint);
            }
        }

        /// <summary>
        /// 座標リストの計算処理状態作成
        /// </summary>
        internal override List<int> MakeDiscontinuityList()
        {
            // Uses the ordered span, so a reversed start and end gives the same list.
            return this.MakeDiscontinuityList(this.MinIndex, this.MaxIndex);
        }

        /// <summary>
        /// 角度カーソル改善でのバージョンアップで使っている処理
        /// ・StartIndex,EndIndexはそのまま使用
        /// </summary>
        internal override double AngleCursorImproveUpdateVersion()
        {
            // サーチベクトルの作成
            AngleSearchStartVector.Copy(this.BaseAnglePointVector(this.StartPoint.Point2d()));
            // Both search vectors are rebuilt from the stored points, while StartIndex and
            // EndIndex keep their values.
            AngleSearchEndVector.Copy(this.BaseAnglePointVector(this.EndPoint.Point2d()));

            // 指定時に使っていたｎ点法の基準位置を取得
            IRPoint2d oBasePoint = AngleBasePointPosition();
            // 基準位置から始点までの距離を返す
            return oBasePoint.Distance(StartPoint.Point2d());
        }
        #endregion
    }
}

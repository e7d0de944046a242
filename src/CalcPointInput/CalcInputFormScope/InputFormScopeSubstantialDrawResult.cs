/*
 * Holds a range picked on the substantial drawing as the base start and end indices, the
 * design-point coordinates at those indices, and the cursor movement direction. UpdateCalcPoint
 * uses the stored coordinates, not the old indices, to recover the range. It searches for the
 * design points near StartPoint and EndPoint within the input band for the stored direction. The
 * coordinates and direction are written as XML elements. MoveBefore and MoveBack refresh only
 * EndPoint after the base moves the range.
 */
using System;

using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Xml;

using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Tims.Drawing;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;

using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.CadConvert;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

using Brasanor.Selrazo.Tims.Dtp;

using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
    /// <summary>
    /// InputFormScopeSubstantialDrawResult.cs
    /// 実描画範囲入力の結果イメージのクラスを提供します。
    /// </summary>
    [Serializable]
    public class InputFormScopeSubstantialDrawResult : InputFormScopeCollationResult
    {
        #region チェック値の変数宣言

        /// <summary>
        /// 移動方向の設定。
        /// </summary>
        [NonSerialized]readonly CheckEnum<E_CursorVerticalHorizontal> 
            moCheckCursorVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);

        #endregion
        
        #region プロパティ処理

        /// <summary>
        /// X軸・Y軸方向のどちらにカーソルを移動できるか設定する機能です。
        /// </summary>
        [XmlElement(ElementName = "CursorVerticalHorizontal")]
        public E_CursorVerticalHorizontal CursorVerticalHorizontal
        {
            // Held in a CheckEnum that starts at Horizontal until a constructor or Copy sets it.
            get { return moCheckCursorVerticalHorizontal.Data;}
            set { moCheckCursorVerticalHorizontal.Data = value;}
        }

        #endregion

        #region 計測点データ変数

        /// <summary>
        /// 計測開始点
        /// </summary>
        [XmlElement(ElementName = "StartPoint")]
        public SerializablePoint2d StartPoint
        {
            // The setter replaces the instance, while the constructor, Copy and the move methods
            // call Copy on the existing one.
            get { return moStartPoint; }
            set { moStartPoint = value; }
        }

        /// <summary>
        /// 計測終了点
        /// </summary>
        [XmlElement(ElementName = "EndPoint")]
        public SerializablePoint2d EndPoint
        {
            get { return moEndPoint; }
            set { moEndPoint = value; }
        }

        /// <summary>
        /// 計測開始点
        /// </summary>
        private SerializablePoint2d moStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 計測終了点
        /// </summary>
        private SerializablePoint2d moEndPoint = new SerializablePoint2d();

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary> 
        /// デフォルトコンストラクタ
        /// </summary>
        public InputFormScopeSubstantialDrawResult()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"> これを保持する親画面 </param>
        /// <param name="eCursorVerticalHorizontal"> 垂直/水平 </param>
        /// <param name="iStartPointIndex"> 開始計測点 </param>
        /// <param name="iEndPointIndex"> 終了計測点 </param>
        public InputFormScopeSubstantialDrawResult(FrameContAna oFrameContAna, E_CursorVerticalHorizontal eCursorVerticalHorizontal,
                                    int iStartPointIndex, int iEndPointIndex)
            : base(oFrameContAna, iStartPointIndex, iEndPointIndex)
        {
            // The direction is stored first because UpdateCalcPoint later builds its search band
            // from it.
            this.CursorVerticalHorizontal = eCursorVerticalHorizontal;

            // Both indices must lie within DesignData, since the design point at each one is read
            // here.
            this.StartPoint.Copy(oFrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[iStartPointIndex]);
            this.EndPoint.Copy(oFrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[iEndPointIndex]);
        }

        #endregion

        #region 結果イメージ処理
        
        #region コピー処理

        /// <summary>
        /// コピー処理
        /// </summary>
        /// <param name="obj"> コピーする結果イメージ </param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);

            // A direct cast, so another result type throws InvalidCastException after the base
            // copy has already run.
            InputFormScopeSubstantialDrawResult oTmp = (InputFormScopeSubstantialDrawResult)obj;

            // The direction is taken over along with both stored points.
            this.CursorVerticalHorizontal = oTmp.CursorVerticalHorizontal;

            this.StartPoint.Copy(oTmp.StartPoint);
            this.EndPoint.Copy(oTmp.EndPoint);
        }
        
        #endregion

        #region データの正当性チェック

        /// <summary>
        /// データのチェック処理を行います。この機能は初期化の中で使用しているチェッククラスの
        /// データの整数性・データの範囲をチェックします。
        /// </summary>
        public override void CheckData()
        {
            // The base checks run first, then each stored point checks its own data.
            base.CheckData();

            this.StartPoint.CheckData();
            this.EndPoint.CheckData();

        }
        
        #endregion

        #region マウス処理

        /// <summary>
        /// カーソルを前に移動
        /// </summary>
        /// <returns>
        /// 実行可否
        /// </returns>
        public override bool MoveBefore()
        {
            //計測範囲開始計測点の移動
            bool bRet = base.MoveBefore();

            //計測範囲終了計測点をアップデート
            this.EndPoint.Copy(ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[EndPointIndex]);

            // メニューのツールバー更新
            ContAnaMenuTool.OnInputCalcPointStateEvent();


            // bRet is the base's result; EndPoint and the toolbar are refreshed even when the base
            // move failed, EndPointIndex must lie within DesignData, and StartPoint is not
            // touched.
            return bRet;
        }

        /// <summary>
        /// カーソルを後ろに移動
        /// </summary>
        /// <returns>
        /// 実行可否
        /// </returns>
        public override bool MoveBack()
        {
            //計測範囲開始計測点の移動
            bool bRet = base.MoveBack();

            //計測範囲終了計測点をアップデート
            this.EndPoint.Copy(ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[EndPointIndex]);

            // メニューのツールバー更新
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            // Same as MoveBefore: only EndPoint follows the moved range, and the base's flag is
            // returned.
            return bRet;
        }
        
        #endregion

        #region 計測点更新処理

        /// <summary>
        /// 計算データが消えてしまったとき再作成する
        /// 計測範囲を変更するときに起こる
        /// </summary>
        public override void UpdateCalcPoint()
        {
            try
            {
                // The start index is found again by searching design points near the stored start
                // coordinates, within the band for the stored direction.
                this.StartPointIndex = ContAnaManager.SearchDesignPoint(this.StartPoint.Point2d(),
                                                                    BaseContAnaProcess.ErrorBandCond.CursorInputBand(this.CursorVerticalHorizontal));

                // The end index is found the same way from the stored end coordinates.
                this.EndPointIndex = ContAnaManager.SearchDesignPoint(this.EndPoint.Point2d(),
                                                                    BaseContAnaProcess.ErrorBandCond.CursorInputBand(this.CursorVerticalHorizontal));

                // The drawing data is rebuilt from the recovered indices.
                this.UpdataDrawCalcPoint();
            }
            catch(CheckValueException oCheckEx)
            {
                //登録データを修復できない場合は結果クラスを削除
                throw new TimsErrorException("E0120801",oCheckEx);
            }
        }
        
        #endregion

        #region 選択した点データ取得

        /// <summary>
        /// 描画への表示時の計測点座標を取得する
        /// X→指定したの計測点
        /// Z→周波数特性の計算結果
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get
            {
                Point2d oWork = new Point2d();
                // Uses EndPointIndex as the active point, which must lie within
                // PointReturnDataList.
                PointReturnData oReturnData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[EndPointIndex];

                //マウスで指定した箇所の配列の番号を大体とする
                oWork.X = EndPointIndex;
                // X is the end index and Z the Deviation at it.
                oWork.Z = oReturnData.Deviation;

                return oWork;
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Builds a line through one picked element's point at a set angle, running from where that line
 * crosses the X or Z axis to the point. CalcVirtualLine keeps a single pick in CalcPointBuffer and
 * replaces it on each new pick. Execute takes that element's point, draws a line at
 * VirtualLineAngleCond's angle, picks the axis from the reference-axis setting (deciding it itself
 * for AutoDistinction) and passes the crossing-to-point line to SetParameter. VirtualLineAngleCond
 * holds the angle inside a check object, along with the reference axis. The process's CheckData,
 * Copy and SaveDefault pass through to it, and new conditions are clones of a static default that
 * SaveDefault overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.VirtualLine
{
    /// <summary>
    /// 仮想線要素を表す。
    /// </summary>
    [Serializable()]
    public class CalcVirtualLine : LineElement
    {
        public override Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Line;
            }
        }

        /// <summary>
        /// 仮想線角度条件
        /// </summary>
        [NonSerialized()]
        private VirtualLineAngleCond moVirtualLineAngleCond
                                    = VirtualLineAngleCond.NewDefault();

        /// <summary>
        /// イメージ
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(
            typeof(CalcVirtualLine), "CalcVirtualLine.ico");
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcVirtualLine()
            : base(E_LineParameterType.Absoluteness)
        {
            // Any of these four kinds can be the single base element, both on the first pick and
            // on a replacing pick.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }

        #region Copy
        protected override ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray(
                          true
                        , true
                        , true
                        , true
                        , false);
            }
        }
        #endregion

        #region UIに使用するもの
        protected override SysCond.MultiLanguage.Component.CondForm.CreateCondPanel LineCalcCondPanel
        {
            get
            {
                // As in the other line processes, this returns a delegate that builds a new panel
                // loaded with the current LineCalcCond each time it runs.
                return new CreateCondPanel(
                    delegate()
                    {
                        CtlAbsolutenessLineCalcCond oCond = new CtlAbsolutenessLineCalcCond();
                        oCond.InitData(this.LineCalcCond);
                        return oCond;
                    });
            }
        }
        #endregion

        #region メニュー表示、生成に使用するもの

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.VirtualLine; }
        }

        public override string ResKeyContAnaProcessName
        {
            get { return "Res_VirtualLine"; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcVirtualLine();
        }
        #endregion

        #region 初期表示、フォーカス外れ時に使用するもの

        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.ElementRecall); }
        }
        #endregion

        #region フォームが一括選択を行うかどうか
        public override bool IsFormAllSelect
        {
            get { return false; }
        }
        #endregion

        #region リエントリ可能かどうか
        public override bool EnabledReentry
        {
            get { return false; }
        }
        #endregion

        #region 演算結果表示エリアに表示するかどうか
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        #endregion

        #region 原点の利用ボタンが表示されるかどうか
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        #endregion


        #region 演算逆引き情報に追加されたすべて
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            //CalcPointBufferに登録されている時(==1)は、
            //古いものを削除する
            if (this.CalcPointBuffer.Count == 1)
            {
                // The buffer holds at most one pick: a new pick clears the old one before it is
                // added, so the latest element is the base element.
                this.CalcPointBuffer.Clear();
            }

            //このメソッドに渡されたデータを登録する
            this.CalcPointBuffer.Add(obj);
        }
        #endregion

        #region 追加された要素が、演算可能な要素か
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            if (this.CalcPointBuffer.Count == 0)
            {
                // An empty buffer only needs the candidate's kind to be in ElementList.
                return this.ElementList.Contains(obj.ElementRecallType);
            }
            else
            {
                //同じ物がクリックされた場合は、はじく
                for (int i = 0; i < this.CalcPointBuffer.Count; i++)
                {
                    // Once a pick exists, the same element is rejected, but any other element of
                    // an accepted kind may replace it. No pair rule applies because only one
                    // element is used.
                    if (obj.Equals(this.CalcPointBuffer[i].ProcessElement))
                    {
                        return false;
                    }
                }

                return this.ElementList.Contains(obj.ElementRecallType);
            }
        }
        #endregion

        #region 演算結果表示エリアに表示する列数
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        #region 演算元情報
        [System.Xml.Serialization.XmlIgnore()]
        public override List<string> CalcInfo
        {
            get
            {
                return this.CalcPointBuffer.CalcPointInfo();
            }
        }
        #endregion

        #region 演算条件
        /// <summary>
        /// 演算条件
        /// </summary>
        [XmlElement(ElementName = "VirtualLineAngleCond")]
        public VirtualLineAngleCond VirtualLineAngleCond
        {
            // The backing field is marked NonSerialized, so runtime serialization of the class
            // skips it, while XML serialization reaches the condition through this property.
            get
            {
                return this.moVirtualLineAngleCond;
            }
            set
            {
                this.moVirtualLineAngleCond = value;
            }
        }
        #endregion

        #region 演算条件変更
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        #endregion

        #region 演算条件クリア
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        #region 演算実行
        public override bool IsExecute
        {
            get
            {
                // A single buffered pick is enough to execute.
                if (this.CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        protected override void Execute()
        {
            try
            {
                Selrazo.Calc2d.Element.Line2d oCalcLine = null;
                // The buffered element's Coord2GeometricElementPoint is cast to Point2d and used
                // as the base point, so the line runs through that element's point.
                Selrazo.Calc2d.Element.Point2d oBasePoint 
                    = (Selrazo.Calc2d.Element.Point2d)((CalcElement)this.CalcPointBuffer[0].ProcessElement)
                    .Coord2GeometricElementPoint;
                Selrazo.Calc2d.Element.Point2d oSecondBasePoint = null;
                // The stored angle becomes a direction vector through Angle2d.DirectionCosine. The
                // line through the base point in that direction is the one whose axis crossing is
                // sought.
                Selrazo.Calc2d.Element.Vector2d oVector
                    = new Selrazo.Calc2d.Element.Angle2d(this.VirtualLineAngleCond.AngleValue).DirectionCosine();
                
                //直線を作る
                oCalcLine 
                    = new Selrazo.Calc2d.Element.Line2d(oBasePoint, oVector);

                //角度基準軸
                Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType
                    calcLineType
                        = this.VirtualLineAngleCond.LineReferenceAxisCond.Type;

                switch(calcLineType)
                {
                    // AutoDistinction is turned into X or Z here, so the second switch only
                    // handles those two. For a line that meets both axes, the crossing with the
                    // smaller or equal R wins, with X winning ties. For example, R 5 at the X
                    // crossing and R 8 at the Z crossing selects X.
                    case Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.AutoDistinction:
                        
                        // A zero crossing angle with the axis line built from Coord2OriginPoint
                        // and Coord2XAxisCosine means the line does not meet the X axis, so Z is
                        // used. The Z-axis test below is the mirror case.
                        if (Selrazo.Calc2d.Element.JudgeConstant.IsAngleZero(
                                Selrazo.Calc2d.Calc.Angle.CrossAngle.CrossAngle_LineLine.Calc(
                                    oCalcLine
                                    , new Selrazo.Calc2d.Element.Line2d(this.Coord2OriginPoint, this.Coord2XAxisCosine)).Angle)
                        )
                        {
                            //X軸と平行な場合は優先順位により、Z軸から原点算出
                            calcLineType
                                = Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.Z;                                                        
                        }
                        else if (Selrazo.Calc2d.Element.JudgeConstant.IsAngleZero(
                                    Selrazo.Calc2d.Calc.Angle.CrossAngle.CrossAngle_LineLine.Calc(
                                        oCalcLine
                                        , new Selrazo.Calc2d.Element.Line2d(this.Coord2OriginPoint, this.Coord2ZAxisCosine)).Angle)
                        )
                        {
                            //Z軸と平行な場合は優先順位により、X軸から原点算出
                            calcLineType
                                = Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.X;                                                        
                        }
                        else if (Selrazo.Calc2d.Element.JudgeConstant.IsLessEqual(
                                    oCalcLine.CalcXAxisCrossPoint().R,
                                    oCalcLine.CalcZAxisCrossPoint().R))
                        {
                            //Z軸からの長さよりX軸からの長さが等しくなる点を基準点とする時、X軸から原点算出
                            calcLineType
                                = Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.X;
                        }
                        else
                        {
                            //X軸からの長さよりZ軸からの長さが等しくなる点を基準点とする時、Z軸から原点算出
                            calcLineType
                                = Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.Z;
                        }
                        break;                
                }

                // The chosen axis crossing becomes the second base point; the first switch leaves
                // every other setting unchanged.
                switch(calcLineType)
                {
                    case Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.X:
                        //X軸の長さを取得する
                        oSecondBasePoint = oCalcLine.CalcXAxisCrossPoint();
                        break;
                    case Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond.E_LineReferenceAxisType.Z:
                        //Z軸の長さを取得する
                        oSecondBasePoint = oCalcLine.CalcZAxisCrossPoint();
                        break;
                }

                // When this check passes, the result line runs from the axis crossing to the base
                // point and goes to SetParameter.
                if (oSecondBasePoint.Equals(oBasePoint))
                {
                    //角度が0で同じ点のときは、この関数を通りません。よって、仮想線の最低長が0になるX軸かZ軸と基準点が一致していると判断します。
                    //ユーザーのすこぶる個人的な見解ですが、基準点が一番短くなる点のため、最低長ということにしておきます。
                    //第2基準点に基準点と同じものをセットしているので、これで2点から直線を作る時に直線が出来上がりません。
                    //よって画面上にエラーメッセージを出してやらないと、何故直線が出来上がらなかったのかわからないままになってしまいます。
                    throw new SysCond.TimsExceptions.TimsErrorException("E0112200");
                }
                //演算結果
                ContAnaCheckValue.SerializableLine2d CalcedLine2d
                    = new Tims.ContAna.ContAnaCheckValue.SerializableLine2d(oSecondBasePoint, oBasePoint);

                //パラメータを返す
                this.SetParameter(CalcedLine2d);
            }
            catch (Selrazo.Calc2d.Exception.TimsCalcException tce)
            {
                //演算処理中にエラーが発生しました。
                throw new SysCond.TimsExceptions.TimsErrorException(string.Empty, tce);
            }
            catch (Selrazo.Calc2d.Element.Exception.ElementException ee)
            {

                // NoCrossPoint maps to E0112201. Any other ElementException code is rethrown with
                // an empty message code, as is every TimsCalcException caught above.
                string strErrCode = string.Empty;

                if (ee.ErrorCode.Equals(Selrazo.Calc2d.Element.Exception.CalcElementErrorCode.NoCrossPoint))
                {
                    //平面Xと平面Zはクロスポイントを持たないため、要素を作成できません。
                    strErrCode = "E0112201";
                }

                //演算処理中にエラーが発生しました。
                throw new SysCond.TimsExceptions.TimsErrorException(strErrCode, ee);

            }
        }
        #endregion

        #region 演算逆引き情報ラベルの下部に表示する説明文のリソースキー
        public override string ExplanationResKey
        {
            get
            {
                // The prompt does not change with the pick count, since only one base element is
                // needed.
                return "Res_BasePointSelect";
            }
        }
        #endregion

        #region データチェック
        public override void CheckData()
        {
            // The base class checks run first, then the angle condition's own check.
            base.CheckData();

            this.VirtualLineAngleCond.CheckData();
        }
        #endregion

        #region コピー
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The argument is cast to CalcVirtualLine, so it must be that type. The angle
            // condition is copied value by value into this instance's existing condition instead
            // of sharing the other's object.
            CalcVirtualLine oCalcVirtualLine = (CalcVirtualLine)oBaseContAnaProcess;

            this.VirtualLineAngleCond.Copy(oCalcVirtualLine.VirtualLineAngleCond);
        }
        #endregion

        #region デフォルトパラメータをクリアし、現在の設定値をデフォルトパラメータにする
        public override void SaveDefault()
        {
            // Besides the base defaults, the angle condition's SaveDefault overwrites the static
            // default template. Later NewDefault calls, including the field initializer of every
            // new CalcVirtualLine, then start from these values.
            base.SaveDefault();
            this.VirtualLineAngleCond.SaveDefault();
        }
        #endregion

        #region 演算条件方向表示
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A fresh view is created and filled from the current angle condition on every
                // access.
                CtlVirtualLineAngleCondview oCtl = new CtlVirtualLineAngleCondview();
                oCtl.InitData(this.VirtualLineAngleCond);
                return oCtl;
            }
        }
        #endregion

        #region 演算処理一定ログのID
        public override string InfoLogId
        {
            get { return "I0112200"; }
        }
        #endregion

        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        #region 詳細情報の表示ON/OFFの標示
        public override bool DetailOnOff
        {
            get { return false; }
        }
        #endregion

        #region 演算のために行った計算が詳細情報として利用できるかどうか
        public override bool IsDetail
        {
            get { return false; }
        }
        #endregion

        #region ヘルプ
        public override int HelpMapId { get { return 1607030700; } }
        #endregion

    }


    /// <summary>
    /// Holds the virtual line's angle and reference-axis settings. The angle lives inside a
    /// range-checking object and is read and written through AngleValue. A private static Default
    /// instance is the template that NewDefault clones and SaveDefault overwrites.
    /// </summary>
    [Serializable()]
    public class VirtualLineAngleCond
    {
        /// <summary>
        /// 角度チェック条件（-360.000 ～ 360.000）
        /// </summary>
        [NonSerialized()]
        private readonly ContAnaCheckValue.CheckDoubleContAna moCheckAngleValue
                        = new Tims.ContAna.ContAnaCheckValue.Angle.CheckDoubleAngleMinus360ToPlus360(0);

        /// <summary>
        /// 角度チェック条件
        /// </summary>
        public ContAnaCheckValue.CheckDoubleContAna CheckAngleValue
        {
            get
            {
                // This is the same readonly object that backs AngleValue, so its Data is the value
                // AngleValue sets.
                return this.moCheckAngleValue;
            }
        }

        /// <summary>
        /// 角度
        /// </summary>
        /// <remarks>
        /// 必ずCheckAngleValueの値(Dataプロパティ)から取得すること。
        /// UIのEditTextのテキストから取得してはいけない。
        /// </remarks>
        [XmlElement(ElementName = "CheckAngleValue")]
        public double AngleValue
        {
            get
            {
                // The angle is stored only as the check object's Data, with no field of its own.
                // Because the check object is NonSerialized, XML persists the angle through this
                // property under the element name CheckAngleValue.
                return this.moCheckAngleValue.Data;
            }
            set
            {
                this.moCheckAngleValue.Data = value;
            }
        }

        /// <summary>
        /// 角度基準軸
        /// </summary>
        private Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond moLineReferenceAxisCond
                                                                = new Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond();
        [XmlElement(ElementName = "LineReferenceAxisCond")]
        public Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.LineReferenceAxisCond LineReferenceAxisCond
        {
            get
            {
                return this.moLineReferenceAxisCond;
            }
            set
            {
                // The setter replaces the reference outright, unlike Copy, which copies values
                // into the existing object.
                this.moLineReferenceAxisCond = value;
            }
        }


        /// <summary>
        /// Created once with the parameterless constructor and shared by all instances in the
        /// process. It is never handed out directly, only cloned by NewDefault and written by
        /// SaveDefault.
        /// </summary>
        private static readonly VirtualLineAngleCond Default = new VirtualLineAngleCond();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VirtualLineAngleCond()
        {
        }

        #region データチェック
        /// <summary>
        /// 現在の値がパラメータの定義値に従っているか、単体でチェック
        /// </summary>
        public void CheckData()
        {
        }

        #endregion


        #region コピー

        /// <summary>
        /// このオブジェクトを指定したオブジェクトの値で置き換える。
        /// </summary>
        /// <param name="obj">置き換える値を持ったオブジェクト</param>
        public void Copy(VirtualLineAngleCond obj)
        {
            // Assigning AngleValue goes through the check object's Data. The axis condition is
            // copied into this object's own instance rather than taking obj's reference.
            this.AngleValue = obj.AngleValue;
            this.LineReferenceAxisCond.Copy(obj.LineReferenceAxisCond);
        }

        /// <summary>
        /// コピーを作成する。
        /// </summary>
        public VirtualLineAngleCond Clone()
        {
            // The new instance has its own check object and axis condition from its field
            // initializers, and Copy only fills them. The clone therefore shares neither object
            // with the source.
            VirtualLineAngleCond oObj = new VirtualLineAngleCond();
            oObj.Copy(this);

            return oObj;
        }
        #endregion
        
        #region デフォルト値
        /// <summary>
        /// デフォルトパラメータから新しく生成する。
        /// </summary>
        public static VirtualLineAngleCond NewDefault()
        {
            // Every new condition starts as a clone of Default, so it reflects the last
            // SaveDefault call made on any instance.
            return Default.Clone();
        }

        /// <summary>
        /// デフォルトパラメータをクリアし、現在の設定値をデフォルトパラメータにする
        /// </summary>
        public void SaveDefault()
        {
            // Writes this object's values into the shared Default object; the static reference
            // itself is never replaced.
            VirtualLineAngleCond.Default.Copy(this);
        }
        #endregion

    }

}

/*
 * Computes the crossing angle between two picked line elements and uses the click positions on
 * each line to choose between two angle formulas. AddCalcPoint and IsElementRecall fill
 * CalcPointBuffer with at most two Line picks, and IsExecute requires two of them. Execute then
 * calls CrossAngleCalcType, which projects each click onto its line, finds where the lines cross,
 * stores that point in Coord2CrossPoint and rebuilds Coord2AngleDrawInfo as two rays from it.
 * Execute reads those fields afterwards, so the classification must run before the angle is taken.
 * The other overrides return fixed settings for the surrounding analysis framework.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using ContAnaCheckValue_SerializableLine2dName = Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.SerializableLine2d;
using Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.CrossAngle
{
    /// <summary>
    /// 計算クロス角
    /// </summary>
    [Serializable]
    public class CalcCrossAngle
        : CrossAngleElement, Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement.IAICalcTwoElementProcess
    {
        #region フィールド
        /// <summary>
        /// 座標系アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCrossAngle), "CalcCrossAngle.ico");
        #endregion フィールド

        #region static
        /// <summary>
        /// 前回AI処理から選択されていた通りの選択ができるかの可能性リスト
        /// </summary>
        private static AI.TwoElement.CalcAITwoElementAvailableList moAvailableList = null;
        #endregion static

        #region プロパティ

         /// <summary>
        /// ラベルタイプ
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.CrossAngle; }
        }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCrossAngle()
        {
            // Line is the only element type accepted as the first pick, because IsElementRecall
            // checks this list while the buffer is still empty.
            this.ElementList.Add(E_ElementRecallType.Line);
            // Registers the single Line/Line pair that IsElementRecall looks up through CreateKey
            // when it checks the second pick, so IsElementRecall rejects any other pairing.
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Line);
        }

        #region 条件
        /// <summary>
        /// 表示条件
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // A new array of five false flags is built on every read, so no caller can alter a
                // shared instance through this getter.
                return new DisplayCondArray(false, false, false, false, false);
            }
        }
        #region 表示条件
        /// <summary>
        /// 表示条件
        /// </summary>
        protected override CreateCondPanel CrossAngleCalcCondPanel
        {
            get
            {
                // The factory delays building the control, so CrossAngleCalcCond is read when the
                // panel is actually created, not when this property is read.
                return new CreateCondPanel(() =>
                {
                    CtlCrossAngleCalcCond oCtl = new CtlCrossAngleCalcCond();
                    oCtl.InitData(CrossAngleCalcCond);
                    return oCtl;
                });
            }
        }
        #endregion 表示条件

        #endregion 条件

        #region プロパティ
        /// <summary>
        /// 種類
        /// </summary>
        /// <returns>E_ContAnaProcessType</returns>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.CrossAngle;
            }
        }

        /// <summary>
        /// 解析処理名キー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CrossAngle"; }
        }

        /// <summary>
        /// 解析処理アイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }
        #endregion プロパティ

        #region メソッド
        /// <summary>
        /// 複写処理
        /// </summary>
        /// <returns>BaseContAnaProcess</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance made by the constructor above, so none of this instance's
            // picks or results are passed on to it.
            return new CalcCrossAngle();
        }

        #region CalcPointInput
        /// <summary>
        /// 計算箇所のクリック操作のタイプ
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算箇所のクリック操作のタイプ情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // The input is taken as an element recall, which is why ClickPoint below casts
                // each buffered result to InputElementRecallResult.
                return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
            }
        }
        #endregion CalcPointInput

        /// <summary>
        /// 全選択フォームを表示する
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 解析処理後、再登録ボタンで再計測が可能か
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果確認ダイアログで表示するかどうかを返します
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// オリジン表示可で表示するかどうかを返します
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 要素に対して詳細処理が実行されているかどうか返します。
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 自動処理のオン・オフコントロールをセットするかどうか返します。
        /// </summary>
        public override bool DetailOnOff
        {
            get { return false; }
        }
        #endregion プロパティ

        #region Validate
        #region ClickPoint
        /// <summary>
        /// クリックポイントを追加
        /// </summary>
        /// <param name="obj">CalcPointInputTypeResult</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer never grows past two picks. Once it is full, the second pick is dropped
            // and the new one takes its place, so the first line stays fixed. For example, picks
            // A, B and then C leave the buffer as [A, C].
            if (this.CalcPointBuffer.Count == 2)
            {
                this.CalcPointBuffer.RemoveAt(1);
            }
            this.CalcPointBuffer.Add(obj);
        }
        #endregion ClickPoint

        #region AddCalcPoint
        /// <summary>
        /// 要素による解析処理登録か
        /// 要素が存在して、かつ特別な条件が必要かどうか(true:普通に処理(基本的にはこれ)。 false、特別な条件が必要)
        /// </summary>
        /// <param name="obj">要素と計算基準点情報</param>
        /// <returns>bool</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // 1つ目
            if (CalcPointBuffer.Count == 0)
            {
                // With no pick yet, only the element type is checked. For the second pick, the
                // code below refuses the same element again and requires the pair (first type,
                // this type) to be among the combinations registered in the constructor, which
                // holds only Line with Line.
                return this.ElementList.Contains(obj.ElementRecallType);
            }

            // 自身(2つ目を選択する時)

            if (obj.Equals(CalcPointBuffer[0].ProcessElement) != false) return false;

            // 2つ目
            return this.CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
        }
        #endregion AddCalcPoint

        #region CalcCrossAngle
        /// <summary>
        /// 表示方式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// ダブルクリック(計算条件を変更するメニュー)
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Deleteキー(計算データを削除するメニュー)
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 実行可能か
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Both lines must be picked, because Execute and CrossAngleCalcType index
                // CalcPointBuffer[0] and [1] directly.
                if (this.CalcPointBuffer.Count == 2)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// クロス角計算タイプ
        /// </summary>
        /// <returns>E_CrossAngleType</returns>
        private E_CrossAngleType CrossAngleCalcType()
        {
            // Each click is replaced by its perpendicular foot on its own line, so the position
            // tests below use points that lie exactly on the picked lines.
            IRPoint2d oClick0 = ClickPoint(CalcPointBuffer[0]);
            IRPoint2d oClick1 = ClickPoint(CalcPointBuffer[1]);
            // If either pick has no click point, the result is None and Coord2CrossPoint and
            // Coord2AngleDrawInfo keep their previous values. Execute then falls back to the two
            // whole lines.
            if (oClick0 == null || oClick1 == null) return E_CrossAngleType.None;

            ContAnaCheckValue_SerializableLine2dName oCoord2Line0 = new ContAnaCheckValue.SerializableLine2d(((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
            ContAnaCheckValue_SerializableLine2dName oCoord2Line1 = new ContAnaCheckValue.SerializableLine2d(((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
            // This draw info of the two full lines is used only for its CrossPoint, the
            // intersection of the picked lines.
            ContAnaCheckValue.AngleDrawInfo oAngleDrawInfo = new ContAnaCheckValue.AngleDrawInfo(oCoord2Line0, oCoord2Line1);
            Coord2CrossPoint = oAngleDrawInfo.CrossPoint.Point2d();
            // Coord2AngleDrawInfo becomes two segments from the crossing point to each projected
            // click. Execute takes its ray angles from these segments, so it depends on this
            // assignment having run.
            Coord2AngleDrawInfo = new ContAnaCheckValue.AngleDrawInfo(
                new ContAnaCheckValue_SerializableLine2dName(Coord2CrossPoint, oClick0),
                new ContAnaCheckValue_SerializableLine2dName(Coord2CrossPoint, oClick1)
            );

            // Each click is classified by its direction from the crossing point. If either
            // projected click lands exactly on the crossing point, the whole classification gives
            // None.
            E_ClickPositionInfo eClickPosition0 = ClickPositionInfo(oClick0, Coord2CrossPoint);
            E_ClickPositionInfo eClickPosition1 = ClickPositionInfo(oClick1, Coord2CrossPoint);
            //클릭위치가 교점 0일때
            if (eClickPosition0 == CalcCrossAngle.E_ClickPositionInfo.None || eClickPosition1 == CalcCrossAngle.E_ClickPositionInfo.None)
            {
                return E_CrossAngleType.None;
            }

            // Four tables are nested into one lookup. The outer key is the first click's position
            // and the inner key is the second click's position; each table covers all four
            // non-None positions, so both lookups always find an entry.
            Dictionary<E_ClickPositionInfo, E_CrossAngleType> oZPlusDic = new Dictionary<E_ClickPositionInfo, E_CrossAngleType>();
            // Z+
            oZPlusDic.Add(E_ClickPositionInfo.ZPlus, E_CrossAngleType.LargeSmall);     // Z+
            oZPlusDic.Add(E_ClickPositionInfo.ZMinus, E_CrossAngleType.SmallLarge);     // Z-
            oZPlusDic.Add(E_ClickPositionInfo.XPlus, E_CrossAngleType.LargeSmall);     // X+
            oZPlusDic.Add(E_ClickPositionInfo.XMinus, E_CrossAngleType.SmallLarge);     // X-

            // Z-
            Dictionary<E_ClickPositionInfo, E_CrossAngleType> oZMinusDic = new Dictionary<E_ClickPositionInfo, E_CrossAngleType>();
            oZMinusDic.Add(E_ClickPositionInfo.ZPlus, E_CrossAngleType.SmallLarge);     // Z+
            oZMinusDic.Add(E_ClickPositionInfo.ZMinus, E_CrossAngleType.LargeSmall);     // Z-
            oZMinusDic.Add(E_ClickPositionInfo.XPlus, E_CrossAngleType.SmallLarge);     // X+
            oZMinusDic.Add(E_ClickPositionInfo.XMinus, E_CrossAngleType.LargeSmall);     // X-

            // X+
            Dictionary<E_ClickPositionInfo, E_CrossAngleType> oXPlusDic = new Dictionary<E_ClickPositionInfo, E_CrossAngleType>();
            oXPlusDic.Add(E_ClickPositionInfo.ZPlus, E_CrossAngleType.LargeSmall);     // Z+
            oXPlusDic.Add(E_ClickPositionInfo.ZMinus, E_CrossAngleType.SmallLarge);     // Z-
            // When both clicks lie on the X side of the crossing point (zero Z offset for both),
            // the result is None, and Execute treats it like a missing click.
            oXPlusDic.Add(E_ClickPositionInfo.XPlus, E_CrossAngleType.None);     // X+
            oXPlusDic.Add(E_ClickPositionInfo.XMinus, E_CrossAngleType.None);     // X-

            // X-
            Dictionary<E_ClickPositionInfo, E_CrossAngleType> oXMinusDic = new Dictionary<E_ClickPositionInfo, E_CrossAngleType>();
            oXMinusDic.Add(E_ClickPositionInfo.ZPlus, E_CrossAngleType.SmallLarge);     // Z+
            oXMinusDic.Add(E_ClickPositionInfo.ZMinus, E_CrossAngleType.LargeSmall);     // Z-
            oXMinusDic.Add(E_ClickPositionInfo.XPlus, E_CrossAngleType.None);     // X+
            oXMinusDic.Add(E_ClickPositionInfo.XMinus, E_CrossAngleType.None);     // X-

            Dictionary<E_ClickPositionInfo, Dictionary<E_ClickPositionInfo, E_CrossAngleType>> oClickTypeDic = new Dictionary<E_ClickPositionInfo, Dictionary<E_ClickPositionInfo, E_CrossAngleType>>()
            {
                {E_ClickPositionInfo.ZPlus, oZPlusDic}, 
                {E_ClickPositionInfo.ZMinus, oZMinusDic}, 
                {E_ClickPositionInfo.XPlus, oXPlusDic}, 
                {E_ClickPositionInfo.XMinus, oXMinusDic}, 
            };

            // For example, a first click at ZPlus with a second at XMinus gives SmallLarge. ZMinus
            // with ZMinus gives LargeSmall, and XPlus with XMinus gives None.
            return oClickTypeDic[eClickPosition0][eClickPosition1];
        }

        /// <summary>
        /// クリック位置(X,Z)
        /// </summary>
        private enum E_ClickPositionInfo
        {
            /// <summary>
            /// None marks a click at the crossing point itself. ClickPositionInfo lets the Z sign
            /// take priority over the X sign.
            /// </summary>
            None,
            ZPlus,
            ZMinus,
            XPlus,
            XMinus,
        }

        /// <summary>
        /// クロス角結果タイプ
        /// </summary>
        private enum E_CrossAngleType
        {
            /// <summary>
            /// None sends Execute down the whole-line branch. The other two values choose between
            /// the difference of the ray angles and pi minus that difference.
            /// </summary>
            None,
            LargeSmall,
            SmallLarge,
        }

        /// <summary>
        /// クリック位置を返す
        /// </summary>
        /// <param name="oClickPoint">Click点</param>
        /// <param name="oCrossPoint">交点</param>
        /// <returns>E_ClickPositionInfo</returns>
        private E_ClickPositionInfo ClickPositionInfo(IRPoint2d oClickPoint, IRPoint2d oCrossPoint)
        {
            // Works on the offset of the click from the crossing point. Any nonzero Z offset
            // decides the result on its own, and X is checked only when Z is zero. For example,
            // offset (X=5, Z=-0.1) gives ZMinus, while (X=-3, Z=0) gives XMinus.
            Point2d oPoint2d = new Point2d();
            oPoint2d.X = oClickPoint.X - oCrossPoint.X;
            oPoint2d.Z = oClickPoint.Z - oCrossPoint.Z;
            if (oPoint2d.Z.IsZero())
            {
                if (oPoint2d.X.IsZero())
                {
                    return E_ClickPositionInfo.None;
                }
                else if (oPoint2d.X.IsGreaterThanZero())
                {
                    return E_ClickPositionInfo.XPlus;
                }
                else
                {
                    return E_ClickPositionInfo.XMinus;
                }
            }
            else if (oPoint2d.Z.IsGreaterThanZero())
            {
                return E_ClickPositionInfo.ZPlus;
            }
            else
            {
                return E_ClickPositionInfo.ZMinus;
            }
        }

        /// <summary>
        /// CalcCrossAngleを実行する
        /// </summary>
        protected override void Execute()
        {
            // Besides returning the type, CrossAngleCalcType refreshes Coord2CrossPoint and
            // Coord2AngleDrawInfo, which the default branch below reads.
            E_CrossAngleType eCrossAngleType = CrossAngleCalcType();
            switch (eCrossAngleType)
            {
                case E_CrossAngleType.None:
                    // Without a usable classification, the result is the draw info of the two full
                    // lines, copied into new serializable lines, rather than a computed angle.
                    ContAnaCheckValue_SerializableLine2dName oSerializableLine0 = new ContAnaCheckValue_SerializableLine2dName();
                    ContAnaCheckValue_SerializableLine2dName oSerializableLine1 = new ContAnaCheckValue_SerializableLine2dName();

                    oSerializableLine0.Copy(((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    oSerializableLine1.Copy(((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    SetParameter(new ContAnaCheckValue.AngleDrawInfo(oSerializableLine0, oSerializableLine1));

                    break;
                default:
                    // Both ray angles are normalised with Normal180 before they are compared, and
                    // the comparison decides which ray counts as the larger one.
                    Angle2d oAngle1 = (Angle2d)Coord2AngleDrawInfo.Line1.Angle;
                    oAngle1.Normal180();
                    Angle2d oAngle2 = (Angle2d)Coord2AngleDrawInfo.Line2.Angle;
                    oAngle2.Normal180();

                    ContAnaCheckValue_SerializableLine2dName oLargeLine;
                    ContAnaCheckValue_SerializableLine2dName oSmallLine;
                    //treu면 1번이 크고 false면 2번이 큼
                    if (oAngle1.Angle.IsGreaterThan(oAngle2.Angle) != false)
                    {
                        //クリック順番に線を登録する
                        oLargeLine = Coord2AngleDrawInfo.SerializableLine1;
                        oSmallLine = Coord2AngleDrawInfo.SerializableLine2;
                    }
                    else
                    {
                        // Ties also end up here, because when the two normalised angles are equal
                        // the second ray is taken as the larger.
                        oLargeLine = Coord2AngleDrawInfo.SerializableLine2;
                        oSmallLine = Coord2AngleDrawInfo.SerializableLine1;
                    }

                    //AngleDrawInfoを作り直す。
                    Angle2d oAngle = new Angle2d();
                    // LargeSmall reports the absolute difference of the two rays' angles, and
                    // SmallLarge reports pi minus it. For example, ray angles of 2.0 and 0.5 rad
                    // give 1.5 for LargeSmall and about 1.6416 for SmallLarge. These angles come
                    // from Line2d() again, not from the normalised copies used for the comparison.
                    if (eCrossAngleType == E_CrossAngleType.LargeSmall)
                    {
                        Coord2AngleDrawInfo = new ContAnaCheckValue.AngleDrawInfo(oSmallLine, oLargeLine);
                        oAngle.Angle = Math.Abs(oLargeLine.Line2d().Angle.Angle - oSmallLine.Line2d().Angle.Angle);
                    }
                    else
                    {
                        Coord2AngleDrawInfo = new ContAnaCheckValue.AngleDrawInfo(oLargeLine, oSmallLine);
                        oAngle.Angle = Math.PI - Math.Abs(oLargeLine.Line2d().Angle.Angle - oSmallLine.Line2d().Angle.Angle);
                    }
                    // The result is normalised the same way as the compared ray angles before it
                    // is stored through SetParameter.
                    oAngle.Normal180();
                    SetParameter(oAngle);
                    break;
            }
        }

        /// <summary>
        /// クリックポイントを取得
        /// </summary>
        /// <param name="oCalcPointInputTypeResult">要素結果</param>
        /// <returns>IRPoint2d</returns>
        private IRPoint2d ClickPoint(CalcPointInputTypeResult oCalcPointInputTypeResult)
        {
            // Assumes each buffered result is an element-recall result, which matches the input
            // type that InputTypeInfo declares.
            CalcPointInput.CalcInputElementRecall.InputElementRecallResult oElementRecall = oCalcPointInputTypeResult as CalcPointInput.CalcInputElementRecall.InputElementRecallResult;
            // A pick without a click point yields null, and CrossAngleCalcType turns that into the
            // None type.
            if (oElementRecall.ClickPointExist == false) return null;
            IRLine2d oCoord2Line = ((LineElement)oElementRecall.ProcessElement).Coord2Line;
            // Returns the foot of the perpendicular from the click to the picked line.
            return Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oElementRecall.ClickPoint.Point2d(), oCoord2Line);
        }
        #endregion CalcCrossAngle
        #endregion Validate

        #region 固定文言除去
        /// <summary>
        /// メッセージテキスト
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Before any pick, the prompt asks for the first element; once one or two picks
                // exist, it asks for the second.
                if (this.CalcPointBuffer.CalcPointCount == 0) return "Res_SelectFirstElement";
                return "Res_SelectSecondElement";
            }
        }

        /// <summary>
        /// [解析処理情報]ログID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0113500";
            }
        }

        /// <summary>
        /// 全選択フォームを表示する
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }
        #endregion 固定文言除去

        /// <summary>
        /// AIに渡す情報
        /// </summary>
        public AI.TwoElement.CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // The list is static and built on first use, so all instances share one list
                // holding only the Line/Line pair.
                if (moAvailableList == null)
                {
                    moAvailableList = new AI.TwoElement.CalcAITwoElementAvailableList();
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Line);
                }
                return moAvailableList;
            }
        }

        /// <summary>
        /// Helpのmapid
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607060500; }
        }
    }
}

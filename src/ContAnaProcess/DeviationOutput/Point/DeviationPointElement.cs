/*
 * Defines the shared behaviour of a deviation output point, which reports how one collation point
 * compares and draws it with X and Z dimension lines. The constructor seeds the display,
 * recalculation and error-band settings from the saved defaults and puts one CollationX and one
 * CollationZ into ParameterList, and every later step works on those two entries in place. The
 * status is derived from the collation comparison entry chosen by DeviationPointIndex, and
 * dimension line placement uses the form number recorded when analysis ran. Display and visibility
 * settings go to the settings panels and come back as lists that are matched to the parameters by
 * enumeration position, so both directions must enumerate in the same order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDimensionLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point
{
    /// <summary>
    /// 偏差出力 ポイントの元のクラス
    /// </summary>
    [Serializable]
    public abstract class DeviationPointElement : BaseContAnaProcess
    {
        /// <summary>
        /// 要素の表示条件の有効無効
        /// </summary>
        protected abstract DisplayCondArray ElementDisplayEnabled { get; }

        /// <summary>
        /// 座標変換クラス
        /// </summary>
        public ICoordinateChange CoordinateChange
        {
            // Hands out this element itself as the coordinate converter, so dimension line drawing
            // and positioning get their conversions from this element's own implementation.
            get { return this; }
        }
        /// <summary>
        /// 偏差の出力ポイントのインデックス
        /// </summary>
        [NonSerialized]
        private int miDeviationPointIndex = -1;
        /// <summary>
        /// 偏差の出力ポイントのインデックスにアクセス
        /// </summary>
        [XmlElement(ElementName = "DeviationPointIndex")]
        public int DeviationPointIndex
        {
            get
            {
                // Stays -1 until a value is assigned. The Status getter uses this value to index
                // PointReturnDataList, so it must be a valid position in that list before Status
                // is read.
                return miDeviationPointIndex;
            }
            set
            {
                miDeviationPointIndex = value;
            }
        }
        /// <summary>
        /// ステータスの設定と問い合わせを処理する
        /// </summary>
        [XmlElement(ElementName = "Status")]
        public override E_ProcessCondition Status
        {
            get
            {
                // Only an Ok or CollationOk base status is re-evaluated. It is first reset to
                // CollationOk and then downgraded to CollationError when the comparison entry for
                // this point is not OK. Any other base status is returned as it is, without
                // consulting the comparison result.
                if ((base.Status == E_ProcessCondition.Ok) || (base.Status == E_ProcessCondition.CollationOk))
                {
                    // Reading Status therefore writes the base status as a side effect, so each
                    // read brings the stored state in line with the current comparison result.
                    Status = E_ProcessCondition.CollationOk;

                    // 照合結果のステータス
                    PointReturnData.E_Status CollatingPositionStatus = ContAnaManager.FormDataManager.FormCollationInfo
                        .ComparisonResult.PointReturnDataList[DeviationPointIndex].Status();
                    // For example, if the base status is Ok and the entry at DeviationPointIndex
                    // reports a status other than OK, the base ends up holding CollationError.
                    if (CollatingPositionStatus != PointReturnData.E_Status.OK)
                    {
                        Status = E_ProcessCondition.CollationError;
                    }
                }
                // The value returned is read from CheckStatus, not from base.Status, so this
                // relies on the base setter storing into CheckStatus.
                return CheckStatus.Data;
            }

            set
            {
                base.Status = value;
            }
        }
        /// <summary>
        /// ラベルのタイプ
        /// </summary>
        public override E_Type LabelType
        {
            get
            {
                // No label type is offered, which is why label editing is switched off in the
                // display-condition panel built below.
                return E_Type.None;
            }
        }
        /// <summary>
        ///  ラベル名をPointインデックス番号に設定する
        /// </summary>
        public override void GetDefaultLabel()
        {
            // The label is the one-based point number. Index 0 gives "1", and the unassigned index
            // -1 gives "0".
            Label = (DeviationPointIndex + 1).ToString();
        }
        /// <summary>
        /// 計算結果の出力先
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                // Results of this element go to the collation result area.
                return E_CalcResultAreaOutputType.Collation;
            }
        }

        /// <summary>
        /// 元の解析条件情報を変更できるか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算データを削除できるか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// クリックされたポイントが取得要素の近くにあるかどうか
        /// </summary>
        /// <param name="oElementSelector">要素選択クラス</param>
        /// <param name="oClickPoint">クリックされた座標</param>
        /// <returns>クリックされた要素の情報（なければnull）</returns>
        public override ILayoutTarget LayoutSearch(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            // Only parameters that have a dimension line condition and a visible dimension line
            // are hit-tested. The first line under the click wins, so X is tried before Z when
            // both overlap.
            foreach (var oItem in ParameterList)
            {
                if (oItem.Value.DimensionLineCond == null) continue;
                if (oItem.Value.DimensionLineVisibled == true)
                {
                    // 選択している時のみ

                    // 寸法線に重なっているかのチェック
                    if (oItem.Value.IsDimensionLineSelected(oElementSelector, oClickPoint))
                    {
                        // 寸法線が選択された
                        return new DimensionLineSelectionResult(oItem.Value, this);
                    }
                }
            }

            // Null means the click touched no visible dimension line of this element.
            return null;
        }

        /// <summary>
        /// XMLシリアライズ専用（保存 ・読み込み両用）
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> SerializeOnly_ParameterList
        {
            get
            {
                // Saving writes the live dictionary, so the stored entries are the actual
                // CollationX and CollationZ instances.
                return moParameterList;
            }

            // On load the incoming entries are copied into the existing instances instead of
            // replacing the dictionary. This keeps the concrete CollationX/CollationZ types and
            // their owner links that the constructor set up.
            set
            {
                // 読み込み時用
                // 参照先が変わらないように中身をコピーする

                foreach (var oKey in value.Keys)
                {
                    // Only keys present in the loaded data are copied. An entry the file lacks
                    // keeps the default the constructor gave it, and a key that was never created
                    // here has no instance to copy into.
                    moParameterList[oKey].Copy(value[oKey]);
                }
            }
        }

        /// <summary>
        /// 要素毎のパラメータリスト
        /// </summary>
        private SerializableDictionary<E_ParameterCollationType, ParameterCollationValue>
            moParameterList = new SerializableDictionary<E_ParameterCollationType, ParameterCollationValue>();

        /// <summary>
        /// 要素毎のパラメータリストにアクセス
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> ParameterList
        {
            get
            {
                // Callers get the live dictionary. Its two entries are created once in the
                // constructor and are then updated in place by Copy, load and the settings panels.
                return moParameterList;
            }
        }

        /// <summary>
        /// Resultに入れるパラメータリスト
        /// </summary>
        [XmlIgnore]
        public override System.Collections.Generic.List<IResultParamData> ResultParameterList
        {
            get
            {
                // A new list is built on every read, in dictionary enumeration order. The two
                // parameter display methods below pair its entries with panel lists by position.
                var oList = new System.Collections.Generic.List<IResultParamData>();
                foreach (var oKey in ParameterList.Keys)
                {
                    oList.Add(ParameterList[oKey]);
                }
                return oList;
            }
        }

        /// <summary>
        /// 結果一覧の要素名（リソースキー）
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get
            {
                // Resource key for the group name shown in the result list.
                return "Res_DeviationOutput";
            }
        }

        /// <summary>
        /// 要素再生成の種類の設定と問い合わせを処理する
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            // This element is never regenerated by the element recall mechanism.
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 追加パネルへ渡す表示条件入力状態の有無
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ポイント描画
        /// </summary>
        /// <param name="obj">解析結果描画クラス</param>
        /// <param name="eLayer">描画先のレイヤ</param>
        /// <param name="oCalcElementDisplayCond">表示条件</param>
        public override void Draw
            (IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {
            // The style comes from the display condition passed in, while whether each part is
            // drawn comes from this element's own DisplayCondArray flags.
            CalcElementStyleCond oElementCond = oCalcElementDisplayCond.ElementStyleCond;

            // ポイント描画
            if (DisplayCondArray.GeometricElementPoint.DisplayFlag)
            {
                // The point is drawn from its collation index, not from stored coordinates, so the
                // drawing side resolves where the point lies.
                obj.DrawCollationPoint(eLayer, 
                    DeviationPointIndex, 
                    oElementCond.ElementPointStyle.DisplayColor,
                    (float)(oElementCond.ElementPointStyle.PointSize));
            }

            // 要素ラベル描画
            if (DisplayCondArray.ElementLabel.DisplayFlag)
            {
                // The label colour and font are both read from the dimension-line label style, so
                // they match the dimension line captions.
                obj.DrawCollationPointLabel(eLayer,
                    Label,
                    DeviationPointIndex,
                    oElementCond.DimensionLineElementLabelCond.ElementLabelStyle.Color,
                    oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont);
            }

            /////////////////////
            // 寸法線

            foreach (var kvp in ParameterList)
            {
                // A parameter without a dimension line condition is skipped, so it is neither
                // drawn nor deleted.
                if (kvp.Value.DimensionLineCond == null) continue;

                // A hidden line is actively deleted instead of just not being drawn, so a line
                // drawn earlier does not stay on screen after it is switched off.
                if (kvp.Value.DimensionLineVisibled)
                {
                    // 選択している時のみ描画
                    kvp.Value.DrawDimensionLine(obj,
                        eLayer,
                        DeviationPointIndex,
                        oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color,
                        oCalcElementDisplayCond.DimensionValueColor(kvp.Value.Status),
                        CoordinateChange,
                        oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond);
                }
                else
                {
                    kvp.Value.DeleteDimensionLine();
                }
            }
        }

        /// <summary>
        /// 表示設定タブで制御する条件があるか
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ツリーに表示する条件を作成する
        /// ツリーに条件表示させるためにはオーバーロードする
        /// </summary>
        /// <param name="oList">表示条件ツリー達</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // 表示条件
            var oDisplayNode = ElementDisplayCondTreeNode();

            // 寸法線
            DimensionLineCondTreeNode(oDisplayNode);

            // 再計算する条件
            RecalcCondTreeNode(oDisplayNode);

            // Only one top-level node is added. The dimension line and recalculation nodes hang
            // under the display-condition node.
            oList.Add(oDisplayNode);
        }

        /// <summary>
        /// The display-setting state is refreshed before the node is built. The panel itself is
        /// created only when the tree asks for it through MakePanel, and at that point it reads the
        /// element's current conditions and parameter list.
        /// </summary>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // This call happens on every tree build, before any panel exists.
            ElementDisplayCondDisplaySetting();

            return new CondAsyncTreeNode
            {
                MakePanel = delegate
                {
                    // The panel works on the element's own condition objects and parameter list,
                    // not on copies, and label editing is switched off to match LabelType None.
                    var oCtl = new CtlElementDisplayCond();
                    oCtl.InitData(CheckLabel, DisplayCondArray, ErrorBandCond, ParameterList);
                    oCtl.DisplayCondEnabledSettings(ElementDisplayEnabled);
                    oCtl.LabelEnabledSettings(false);
                    return oCtl;
                },

                ResKey = ResKeyContAnaProcessName,
            };
        }

        /// <summary>
        /// Adds a child node whose panel edits the dimension line settings of both X and Z through
        /// the live ParameterList.
        /// </summary>
        private void DimensionLineCondTreeNode(CondTreeNode uRootNode)
        {
            var oChildNode = new CondAsyncTreeNode();
            oChildNode.MakePanel = delegate
            {
                var oCtl = new CtlElementCollationDimensionLineCond();
                oCtl.InitData(this.ParameterList);
                return oCtl;
            };
            oChildNode.ResKey = "Res_DimensionLine";
            uRootNode.Nodes.Add(oChildNode);
        }

        /// <summary>
        /// 変更ファイルに対して再計算するか
        /// </summary>
        /// <param name="obj">変更箇所の要素クラス</param>
        /// <returns>true=再計算必要、false=不要</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Recalculation need is decided entirely by the base class.
            return base.RecalcCondCheck(obj);
        }

        /// <summary>
        /// パラメータをセットしてデータチェックする。
        /// </summary>
        /// <param name="index">インデックスの値</param>
        public void SetParameter(int index)
        {
            ((CollationX)(ParameterList[E_ParameterCollationType.X])).ResultIndex = index;
            ((CollationZ)(ParameterList[E_ParameterCollationType.Z])).ResultIndex = index;
        }

        /// <summary>
        /// 寸法線位置を初期化する
        /// </summary>
        public override void InitDimensionLinePosition()
        {
            // Parameters without a dimension line condition keep no line position and are left
            // untouched.
            foreach (var oItem in ParameterList)
            {
                if (oItem.Value.DimensionLineCond != null)
                {
                    // Positions are computed through this element's coordinate conversion, scaled
                    // by BaseLength.
                    oItem.Value.InitDimensionLinePosition(CoordinateChange, BaseLength);
                }
            }
        }

        /// <summary>
        /// 計測点補正後座標の再計算
        /// </summary>
        /// <param name="oFormCoordinateInfo">フォーム座標系情報</param>
        public override void ChangeDimensionLinePosition(FormCoordinateInfo oFormCoordinateInfo)
        {
            // Unlike initialisation, every parameter is called here, including ones without a
            // dimension line condition.
            foreach (var oItem in ParameterList)
            {
                // FormNumber resolves to TargetFormNumber, so the recalculation uses the form that
                // was selected when the analysis ran, not the current selection.
                oItem.Value.ChangeDimensionLinePosition(
                    CoordinateChange,
                    FormNumber,
                    oFormCoordinateInfo);
            }
        }

        /// <summary>
        /// 寸法線位置を復元する
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The source must be a DeviationPointElement that has the same parameter keys.
            // Positions are restored key by key, so X takes X and Z takes Z.
            var oDeviationPointElement = (DeviationPointElement)oBaseContAnaProcess;

            foreach (var oBaseItem in ParameterList)
            {
                var oItem = oBaseItem.Value;
                oItem.RecoveryDimensionLinePosition(oDeviationPointElement.ParameterList[oBaseItem.Key]);
            }
        }

        /// <summary>
        /// データチェックする
        /// </summary>
        public override void CheckData()
        {
            // The base checks run first, then each collation parameter checks its own data.
            base.CheckData();

            foreach (var oBaseItem in ParameterList)
            {
                oBaseItem.Value.CheckData();
            }
        }

        /// <summary>
        /// プロパティをコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Base properties are copied first, then the parameter contents are copied into the
            // existing instances, so their owner links stay on this element.
            base.Copy(oBaseContAnaProcess);
            DeviationPointElement oDeviationPointElement = (DeviationPointElement)oBaseContAnaProcess;

            // コピー
            foreach (var oKey in ParameterList.Keys)
            {
                // 寸法線の中身のコピー
                ParameterList[oKey].Copy(oDeviationPointElement.ParameterList[oKey]);
            }
            // The point index and target form are copied last. Together they decide which
            // comparison entry and which form this copy refers to.
            DeviationPointIndex = oDeviationPointElement.DeviationPointIndex;
            TargetFormNumber = oDeviationPointElement.TargetFormNumber;
        }

        /// <summary>
        /// 解析条件のデフォルトを保存します
        /// </summary>
        public override void SaveDefault()
        {
            // The current settings are written into a new default condition object, which is
            // persisted at the end.
            base.SaveDefault();

            var oDefaultCond = DeviationPointDefaultCond.NewDefault();
            oDefaultCond.RecalcCond.Copy(RecalcCond);
            oDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);

            // When the calculation point option is enabled, the whole display array is saved as
            // the default.
            if (ElementDisplayEnabled.CalcPoint.DisplayFlag)
            {
                oDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
            }
            else
            {
                // When the option is disabled, the default's existing CalcPoint flag is kept. This
                // stops a value the user could not edit from overwriting the stored default.
                bool oSaveFlag = oDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag;
                oDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
                oDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag = oSaveFlag;
            }

            // Only X and Z are saved, which matches the two parameters the constructor creates.
            oDefaultCond.ParameterCollationList[E_ParameterCollationType.X]
                .Copy(ParameterList[E_ParameterCollationType.X]);
            oDefaultCond.ParameterCollationList[E_ParameterCollationType.Z]
                .Copy(ParameterList[E_ParameterCollationType.Z]);

            oDefaultCond.ErrorBandCond.Copy(ErrorBandCond);

            // Nothing is persisted until this call, after all the copies above.
            oDefaultCond.SaveDefault();
        }

        /// <summary>
        /// Every new element starts from the saved defaults, so a default written by SaveDefault
        /// shapes the next element created.
        /// </summary>
        protected DeviationPointElement()
        {
            var oCond = DeviationPointDefaultCond.NewDefault();
            RecalcCond.Copy(oCond.RecalcCond);
            DisplayCondFrmElementCond.Copy(oCond.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oCond.DisplayCondArray);
            ErrorBandCond.Copy(oCond.ErrorBandCond);

            // Each parameter is created with this element, and the owner reference is set again
            // after the Copy calls so it ends up on this element.
            var oX = new CollationX(this);
            var oZ = new CollationZ(this);
            oX.Copy(oCond.ParameterCollationList[E_ParameterCollationType.X]);
            oZ.Copy(oCond.ParameterCollationList[E_ParameterCollationType.Z]);
            oX.BaseContAnaProcess = this;
            oZ.BaseContAnaProcess = this;

            // X is inserted before Z, and the position-based display lists follow this enumeration
            // order.
            ParameterList.Add(E_ParameterCollationType.X, oX);
            ParameterList.Add(E_ParameterCollationType.Z, oZ);
        }

        /// <summary>
        /// 計算結果リストに追加する
        /// </summary>
        public override bool IsAddCalcResult
        {
            // Results of this element are added to the calculation result list.
            get { return true; }
        }

        /// <summary>
        /// Undoの対象とするか
        /// </summary>
        public override bool IsUndo
        {
            // Changes to this element take part in undo.
            get { return true; }
        }

        /// <summary>
        /// Undoコマンドで使用する IUndoCommand を作成する
        /// </summary>
        /// <param name="oFrameContAna">UndoManager が生成するコマンド（Undo,Cancel メニュー）</param>
        /// <returns>Undo コマンド</returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // The undo command wraps this whole element within the given frame.
            return new CommandProcessElement(oFrameContAna, this);
        }

        /// <summary>
        /// 解析結果の保存
        /// （この時点で解析処理は完了しているため、解析結果に必要なデータを保存しておく必要がある）
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // The form that is selected at execution time is captured here. FormNumber and
            // dimension line positioning use this value later.
            base.SaveExecuteInfo();

            // 解析実行時の数値を保存
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }

        /// <summary>
        /// 対象フォーム番号
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");

        /// <summary>
        /// Checkクラスにアクセス
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            get
            {
                // Exposes the check object that holds the target form number, so the value can be
                // edited with its checks.
                return moCheckTargetFormNumber;
            }
        }
        /// <summary>
        /// 対象フォーム番号
        /// </summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            // The value lives inside the check object. The field is excluded from binary
            // serialization, but the value is still saved and loaded through this XML property.
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>
        /// フォーム番号
        /// </summary>
        public override int FormNumber
        {
            get
            {
                // The element belongs to the form it was executed on, not to the form that is
                // currently selected.
                return TargetFormNumber;
            }
        }

        /// <summary>
        /// This element holds no data that needs clearing.
        /// </summary>
        public override void DataClear()
        {
            // なし
        }
        /// <summary>
        /// データクリアに伴う削除対象要素かどうか
        /// </summary>
        /// <param name="oProcessList">削除要素リスト</param>
        /// <param name="oRemoveFormInfo">データクリア情報</param>
        /// <param name="oRemoveCoordinateInfo">座標クリア情報</param>
        /// <returns>true...対象要素</returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList,
            RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // The base class gets the first say on whether this element is deleted.
            bool bIsDeleteElement = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            // If the base does not flag it, clearing collation data still removes this element,
            // since its status and drawing depend on the collation results. It is added to the
            // list only on this path.
            if (bIsDeleteElement == false &&
                oRemoveFormInfo.Collation)
            {
                oProcessList.Add(this);
                bIsDeleteElement = true;
            }

            return bIsDeleteElement;
        }
        /// <summary>
        /// ドキュメント読込
        /// </summary>
        /// <param name="oStreamCont">ドキュメントストリーム制御クラス</param>
        /// <param name="sSavePath">解凍フォルダ保存場所</param>
        public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
            // After the base load, the owner link of each parameter is pointed back at this
            // element, so parameters refer to the loaded element.
            base.DocLoad(oStreamCont, sSavePath);

            foreach (var oKey in ParameterList.Keys)
            {
                ParameterList[oKey].BaseContAnaProcess = this;
            }
        }

        /// <summary>
        /// 結果一覧夕イトルをコントロールするプロパティ
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// このクラスで「情報の更新をする」メニューの制御
        /// </summary>
        public override bool IsUpdateInformationView
        {
            get { return true; }
        }

        /// <summary>
        /// 「情報確認・変更」の表示有無
        /// </summary>
        public override bool VisiblePanelDetail
        {
            get { return true; }
        }
        /// <summary>
        /// 読込後、計算前のロジック
        /// </summary>
        public override void PreCalc()
        {
            // The analysis is executed once after loading and before calculation.
            Execute();
        }
        /// <summary>
        /// 情報確認・変更コントローラ
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new detail panel is created and filled from this element on every read.
                var ctl = new CtlDeviationPointInfoview();
                ctl.InitData(this);
                return ctl;
            }
        }

        /// <summary>
        /// 表示条件設定パネルに渡す要素の表示情報の作成と取得
        /// </summary>
        /// <returns>表示情報</returns>
        public override ElementDisplayInfo MakeGetElementDisplayInfo()
        {
            // The display conditions are copied into a new info object, so the panel edits copies
            // and this element changes only when SetElementDisplayInfo is called.
            var oElementDisplayInfo = new ElementDisplayInfo();

            oElementDisplayInfo.ElementDisplayEnabled.Copy(ElementDisplayEnabled);
            oElementDisplayInfo.DisplayCondArray.Copy(DisplayCondArray);

            foreach (var kvp in ParameterList)
            {
                // One display info entry is added per parameter, in enumeration order.
                oElementDisplayInfo.DimensionLineDisplayInfoList.Add(kvp.Value.MakeGetDimensionLineDisplayInfo());
                if (kvp.Value.DimensionLineCond != null)
                {
                    // The condition is cloned so that edits in the panel do not reach the live
                    // condition.
                    oElementDisplayInfo.DimensionLineCondList.Add(kvp.Value.DimensionLineCond.Clone());
                }
                else
                {
                    // A null is added for a missing condition so the list positions stay aligned
                    // with the parameters, for example X at 0 and Z at 1.
                    oElementDisplayInfo.DimensionLineCondList.Add(null);
                }
            }

            return oElementDisplayInfo;
        }

        /// <summary>
        /// 表示条件設定パネルから戻ってきた要素の表示情報を元に、
        /// 要素の表示情報を更新する
        /// </summary>
        /// <param name="oElementDisplayInfo">表示情報</param>
        public override void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo)
        {
            // The returned lists are read by position. They must have at least one entry per
            // parameter, in the same order in which MakeGetElementDisplayInfo built them.
            DisplayCondArray.Copy(oElementDisplayInfo.DisplayCondArray);
            int iCount = 0;
            foreach (var kvp in ParameterList)
            {
                kvp.Value.SetDimensionLineDisplayInfo(oElementDisplayInfo.DimensionLineDisplayInfoList[iCount]);
                // A parameter without a condition skips the copy, which also skips the null
                // placeholder at its position.
                if (kvp.Value.DimensionLineCond != null)
                {
                    kvp.Value.DimensionLineCond.Copy(oElementDisplayInfo.DimensionLineCondList[iCount]);
                }
                // The counter advances for every parameter, whether or not it has a condition, so
                // the positions stay in step.
                iCount++;
            }
        }

        /// <summary>
        /// 計測データ設定パネルに渡すパラメータ表示情報の作成と取得
        /// </summary>
        /// <returns>表示情報</returns>
        public override ParameterDisplayInfo MakeGetParameterDisplayInfo()
        {
            // One visibility flag is added per result parameter, X then Z as enumerated.
            var oParameterDisplayInfo = new ParameterDisplayInfo();

            foreach (var oItem in ResultParameterList)
            {
                oParameterDisplayInfo.ParameterVisibleList.Add(oItem.Visible);
            }

            return oParameterDisplayInfo;
        }

        /// <summary>
        /// 計測データ設定パネルから戻ってきたパラメータ表示情報を元に、
        /// パラメータの表示情報を更新する
        /// </summary>
        /// <param name="oParameterDisplayInfo">表示情報</param>
        public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo)
        {
            // The returned flags are applied by position to the same parameter objects, since the
            // list holds references and not copies.
            System.Collections.Generic.List<IResultParamData> oConst1 = ResultParameterList;
            int idx = 0;
            foreach (var oItem in oConst1)
            {
                oItem.Visible = oParameterDisplayInfo.ParameterVisibleList[idx];
                ++idx;
            }
        }

        /// <summary>
        /// FileVersionが変更されたときに呼ばれるメソッド
        /// </summary>
        /// <param name="oVersionInfo">現在のXMLファイルのバージョン</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            // The base version update runs first, then each parameter's Q-DAS item is checked.
            base.UpdateVersion(oVersionInfo);

            #region BaseContAnaProcessを継承したクラスでバージョンごとに必要な修正があった場合にオーバーライドし、処理を記述する

            // Each parameter is checked with the DIMENSIONS measurement type.
            if (ParameterList != null)
            {
                foreach (var oItem in ParameterList)
                {
                    // 測定項目が設定されていない（すなわち出力要素かどうかの情報が無い場合）、寸法の情報を設定する
                    QDasOutputSettingUtility.CheckQDasParamItem(
                        MeasurementType.DIMENSIONS, oItem.Value.QDasParamItem);
                }
            }

            #endregion
        }
    }
}

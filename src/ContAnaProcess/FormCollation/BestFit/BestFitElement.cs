/*
 * Shifts and rotates the coordinate systems of selected forms, and reports the shift and rotation
 * as X, Z and angle parameters. The constructor creates eleven per-form flags and fills the three
 * parameters from a default instance. SaveExecuteInfo then decides which forms take part.
 * CoordinateTransform applies a center offset and an angle to a copy of the form coordinates for
 * those forms, and SetParameter records the offset and angle. The same flag list drives dependence
 * checks when forms are removed and the display flags set by MakeUseFormList, and Copy carries it
 * over. Derived classes supply the reserved view point and can add calculation nodes through
 * CalcCondTreeNode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Control;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementParameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using System.Diagnostics.CodeAnalysis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Calc2d.Calc;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit
{
    /// <summary>
    /// 公差コマ合わせ（旧：ベストフィット）クラス
    /// </summary>
    [Serializable]
    public abstract partial class BestFitElement : CalcParameterElement
    {
        #region メンバ変数

        /// <summary>
        /// 予約点
        /// </summary>
        abstract public IRPoint2d ReservedViewPoint { get; }

        /// <summary>
        /// 座標系連動モード
        /// </summary>
        [NonSerialized]
        readonly CheckBool moCheckCoordSynchroMode = new CheckBool(false);

        /// <summary>
        /// 座標系連動モード
        /// </summary>
        public CheckBool CheckCoordSynchroMode
        {
            get { return this.moCheckCoordSynchroMode; }
        }

        /// <summary>
        /// 座標系連動モード
        /// </summary>
        [XmlElement("CoordSynchroMode")]
        public bool CoordSynchroMode
        {
            // Exposes the CheckBool's Data as a plain bool, so XML serialization can store and
            // restore the mode even though the CheckBool field is excluded from binary
            // serialization.
            get { return this.moCheckCoordSynchroMode.Data; }
            set { this.moCheckCoordSynchroMode.Data = value; }
        }

        /// <summary>
        /// ラベルの種類
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Fitting; }
        }

        /// <summary>
        /// 要素グループ名のリソースキー
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_FormEvaluation"; }
        }

        /// <summary>
        /// 要素呼び出しの種類
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.CoordinateControl; }
        }

        #region 要素で使用するフォームの情報

        /// <summary>
        /// フォームの情報
        /// </summary>
        [NonSerialized]
        private SerializableCollection<bool> moExecuteFormInfoList = new SerializableCollection<bool>();

        /// <summary>
        /// 演算結果保存用：フォームの座標
        /// </summary>
        private FormCoordinateInfo moResultFormCoordinateInfo = new FormCoordinateInfo();

        /// <summary>
        /// 演算に使用するフォームフラグスの取得(シリアライズ用)
        /// </summary>
        [XmlElement("ExecuteFormInfoList")]
        public SerializableCollection<bool> SerializeOnly_ExecuteFormInfoList
        {
            // XML serialization reads and writes the per-form flags through this property, and the
            // getter hands out the live list rather than a copy.
            get { return this.moExecuteFormInfoList; }
            [SuppressMessage("Prism.Rules", "PS0004:NoSetterInPreferProperties", Justification = "デシリアライズに限り使用するため許可します")]
            set
            {
                // nullオブジェクト回避
                for (int tIndex = 0; tIndex < value.Count; tIndex++)
                {
                    // Deserialized values are written by index into the list the constructor
                    // already filled with eleven entries. The list instance is kept, and any entry
                    // past value.Count keeps its current value.
                    this.moExecuteFormInfoList[tIndex] = value[tIndex];
                }
            }
        }

        /// <summary>
        /// 演算に使用するフォームフラグスの取得
        /// </summary>
        [XmlIgnore]
        public SerializableCollection<bool> ExecuteFormInfoList
        {
            get { return this.moExecuteFormInfoList; }
        }

        /// <summary>
        /// 演算結果保存用：フォームの座標の取得
        /// </summary>
        public FormCoordinateInfo ResultFormCoordinateInfo
        {
            get { return this.moResultFormCoordinateInfo; }
        }

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BestFitElement()
        {
            // フォームの情報
            for (int tIndex = 0; tIndex <= 10; tIndex++)
            {
                // Indices 0 through 10 give eleven entries, one per form slot.
                // CoordinateTransform, SaveExecuteInfo and MakeUseFormList all index this list
                // over 0..10, so it needs at least eleven entries.
                this.ExecuteFormInfoList.Add(false);
            }

            // 初期値の読み込み
            BestFitDefaultCond tDefault = BestFitDefaultCond.NewDefault();
            // Each new element takes its recalculation, error band and display conditions from a
            // fresh default instance, which is the same type that SaveDefault fills and saves.
            this.RecalcCond.Copy(tDefault.RecalcCond);
            this.ErrorBandCond.Copy(tDefault.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(tDefault.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(tDefault.DisplayCondArray);

            // X、Z、Aパラメータの作成
            ParameterValue tValueX = new ValueCoordinateX();
            ParameterValue tValueZ = new ValueCoordinateZ();
            ParameterValue tValueAngle = new ValueCoordinateAngle();
            tValueX.Copy(tDefault.ParameterList[E_ParameterType.X]);
            tValueZ.Copy(tDefault.ParameterList[E_ParameterType.Z]);
            tValueAngle.Copy(tDefault.ParameterList[E_ParameterType.Angle]);
            // The three values take their settings from the defaults, but Actual is reset to zero.
            // A new element therefore reports no offset or rotation until CoordinateTransform
            // runs.
            tValueX.Actual = 0d;
            tValueZ.Actual = 0d;
            tValueAngle.Actual = 0d;
            // SetParameter, SetCalcFlg, SaveDefault and UpdateVersionAfterUpdateCalc all look up
            // these three keys, and Dictionary.Add throws if a key is already present.
            this.ParameterList.Add(E_ParameterType.X, tValueX);
            this.ParameterList.Add(E_ParameterType.Z, tValueZ);
            this.ParameterList.Add(E_ParameterType.Angle, tValueAngle);

            // Marks all three parameters as not yet calculated; CoordinateTransform sets them back
            // to true when it finishes.
            this.SetCalcFlg(false);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 該当データを引数分移動する
        /// </summary>
        /// <param name="oCenterPoint">移動量</param>
        /// <param name="oAngle">回転角</param>
        protected void CoordinateTransform(IRPoint2d oCenterPoint, Angle2d oAngle)
        {
            // 演算結果保存用：フォームの座標に実際の位置を設定
            this.ResultFormCoordinateInfo.Copy(FormCoordinateInfo);
            // The result copy starts equal to the inherited FormCoordinateInfo. Unflagged forms
            // keep their original coordinate systems, and only flagged slots are moved.
            for (int tIndex = 0; tIndex <= 10; tIndex++)
            {
                if (this.ExecuteFormInfoList[tIndex] == false)
                {
                    continue;
                }
                // 指定したセンターずれ量、回転角、座標系のずれ量、回転角から座標系の算出
                Point2d tOriginPoint = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ResultFormCoordinateInfo.CoordinateInfoList[tIndex].Coord2dInfo(), oCenterPoint);

                // オリジナルの更新
                this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].OriginPoint.X = tOriginPoint.X;
                // The new origin is derived by CalcCreateC2toC1 from the slot's coordinate system
                // before this update and the center offset. Both X and Z are written into the
                // existing OriginPoint object.
                this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].OriginPoint.Z = tOriginPoint.Z;

                // 演算前のベクトルから演算後のX方向単位ベクトルを求める
                double tNewXAxisCosineX = (this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].XAxisCosine.X * oAngle.DirectionCosine().X)
                    - (oAngle.DirectionCosine().Z * this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].XAxisCosine.Z);
                // Together with the X component above, this rotates the stored X-axis unit vector
                // by oAngle, treating DirectionCosine().X and .Z as cosine and sine: x' = x·cos −
                // z·sin and z' = z·cos + x·sin. For example, axis (1, 0) rotated by 90° has
                // direction cosine (0, 1), which gives x' = 0 and z' = 1.
                double tNewXAxisCosineZ = (this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].XAxisCosine.Z * oAngle.DirectionCosine().X)
                    + (oAngle.DirectionCosine().Z * this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].XAxisCosine.X);
                
                this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].XAxisCosine.X = tNewXAxisCosineX;
                this.ResultFormCoordinateInfo.CoordinateInfoList[tIndex].XAxisCosine.Z = tNewXAxisCosineZ;
            }
            // The calculated flags are raised only after every flagged slot and the X, Z and angle
            // Actual values have been updated.
            this.SetParameter(oCenterPoint, oAngle);

            this.SetCalcFlg(true);
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="oPint2d">移動量</param>
        /// <param name="oAngle">回転角</param>
        public void SetParameter(IRPoint2d oPint2d, IRAngle2d oAngle)
        {
            // Values are written into the existing parameter objects, so the entries created in
            // the constructor must be present. The angle is taken from the Angle property of
            // oAngle as it stands.
            this.ParameterList[E_ParameterType.X].Actual = oPint2d.X;
            this.ParameterList[E_ParameterType.Z].Actual = oPint2d.Z;
            this.ParameterList[E_ParameterType.Angle].Actual = oAngle.Angle;
        }

        /// <summary>
        /// プロセス依存チェックに使用する情報を退避する処理
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // The base class state is saved first. The mode and flags below are recomputed from
            // the current form data every time this runs.
            base.SaveExecuteInfo();

            // テスト中はユーザーからボタンを押せず、コマ合せの連動機能を呼ぶため、ここで設定値を取るようにする
            if (ContAnaManager.IsAvailableManual == false)
            {
                // Outside manual operation, this overwrites any mode that Copy set or XML loaded
                // with the system-wide operation setting.
                CoordSynchroMode = ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode;
            }
            //コマ合わせコードの当たり判定に、必須フォームのフォーム情報を使用するように変更
            for (int tFormIndex = 0; tFormIndex <= 10; tFormIndex++)
            {
                // Each slot is cleared first, so a form that has been dropped from the display
                // since the last run no longer takes part.
                this.ExecuteFormInfoList[tFormIndex] = false;
                if ((CoordSynchroMode == true) || (TargetFormNumber == tFormIndex))
                {
                    // With the mode on, every slot copies its form's RectDisplayFlag; with it off,
                    // only the slot equal to TargetFormNumber does. For example, with the mode off
                    // and TargetFormNumber 3, at most slot 3 is true. Slot 0 is forced false after
                    // the loop on both paths.
                    this.ExecuteFormInfoList[tFormIndex] = ContAnaManager.FormDataManager.FormDataInfoList[tFormIndex].RectDisplayFlag;
                }
            }

            //必須フォームのみのフォーム情報をTrueとして残す処理
            this.ExecuteFormInfoList[0] = false;
        }
        #endregion

        #region 設定画面
        /// <summary>
        /// 再計算範囲を表示させるか
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 表示設定を表示させるか
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 条件ツリー群
        /// </summary>
        /// <param name="oList">解析条件木構造リスト</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            //要素の解析条件木構造
            CondTreeNode tElementCondTreeNode = this.ElementDisplayCondTreeNode();

            //計算：補正設定
            this.CalcCondTreeNode(tElementCondTreeNode);

            //パラメータが有る時
            if (this.ParameterList.Count > 0)
            {
                // The constructor adds three parameters, so these two nodes appear unless a
                // derived class empties ParameterList.
                this.OutputCondTreeNode(tElementCondTreeNode);
                this.CollationCondTreeNode(tElementCondTreeNode);
            }

            //再計算
            this.RecalcCondTreeNode(tElementCondTreeNode);
            // The element node is added to the list once, after all of its child nodes are
            // attached.
            oList.Add(tElementCondTreeNode);
        }

        /// <summary>
        /// 条件ツリー：計算：補正設定
        /// </summary>
        /// <param name="uRootNode">ルートノード</param>
        public virtual void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            //派生先で実装されるため何もしない
        }

        /// <summary>
        /// 繰り上げ新規ダイアログ：パラメータ設定を取得
        /// </summary>
        /// <returns>パラメータ設定</returns>
        private Dictionary<E_ParameterType, ParameterValue> CondEditParameterList()
        {
            // Returns the element's own dictionary instance, so every panel built below receives
            // the same object the element holds.
            return this.ParameterList;
        }

        /// <summary>
        /// 条件ツリー：出力設定
        /// </summary>
        /// <param name="uRootNode">ルートノード</param>
        private void OutputCondTreeNode(CondTreeNode uRootNode)
        {
            CondAsyncTreeNode tOutputTreeNode = new CondAsyncTreeNode();
            // The panel is built lazily when the node asks for it, and it reads the parameter list
            // at that moment rather than when the tree is built.
            tOutputTreeNode.MakePanel = () =>
                {
                    var tOutputPanel = new CtlElementParameterCond();
                    tOutputPanel.InitData(this.CondEditParameterList());

                    return tOutputPanel;
                };

            tOutputTreeNode.ResKey = "Res_Parameter";
            uRootNode.Nodes.Add(tOutputTreeNode);
        }

        /// <summary>
        /// 条件ツリー：公差設定
        /// </summary>
        /// <param name="uRootNode">ルートノード</param>
        private void CollationCondTreeNode(CondTreeNode uRootNode)
        {
            CondAsyncTreeNode tTreeNode = new CondAsyncTreeNode();
            // Built on demand in the same way as the parameter panel, and from the same
            // dictionary.
            tTreeNode.MakePanel = () =>
                    {
                        var tTreePanel = new CtlElementCollationCond();
                        tTreePanel.InitData(this.CondEditParameterList());

                        return tTreePanel;
                    };
            tTreeNode.ResKey = "Res_DesignCollation";


            uRootNode.Nodes.Add(tTreeNode);
        }

        /// <summary>
        /// 公差表示設定が必要かどうか
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        /// <summary>
        /// 条件ツリー：表示項目設定
        /// </summary>
        /// <returns>条件ツリー：表示項目設定</returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // Runs immediately while the tree is being built, before the panel lambda below is
            // ever invoked.
            this.ElementDisplayCondDisplaySetting();

            return new CondAsyncTreeNode
            {
                MakePanel = () =>
                {
                    var tTreePanel = new CtlElementDisplayCond();
                    tTreePanel.InitData(CheckLabel, this.DisplayCondArray, ErrorBandCond, CondEditParameterList());
                    return tTreePanel;
                },

                ResKey = this.ResKeyContAnaProcessName
            };
        }
        #endregion

        #region オペレーション
        /// <summary>
        /// 解析結果画面：結果表示エリアに表示する際に使用する表示形式の取得
        /// (派生先で変更する事が有るため、virtualで残してあります)
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// パラメーター表示・調整ダイアログへ移行できるかどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算結果をクリアできるかどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算直前に行われる処理
        /// </summary>
        public override void PreCalc()
        {
            //処理無し
        }

        /// <summary>
        /// 演算前に公差情報等を初期化をします。
        /// </summary>
        public override void InitCollationInfo()
        {
            // Requires the active document's option condition to be a ContAnaOptionCond, because
            // the tolerance settings are read from it.
            ContAnaOptionCond tContAnaOptonCond = DocumentManager.ActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            ToleranceCond tToleranceCond = tContAnaOptonCond.ToleranceCond;

            foreach (KeyValuePair<E_ParameterType, ParameterValue> tKeyPair in this.ParameterList)
            {
                // Parameters without a collation condition are left untouched. Each of the others
                // has its collation info reset and then its limits set from the current tolerance
                // grade.
                if (tKeyPair.Value.CalcCollationCond == null)
                {
                    continue;
                }
                // 公差情報等の初期化をする
                tKeyPair.Value.InitCollationInfo();

                // 公差基準値の設定
                tToleranceCond.InitUpperLowerLimit(ContAnaManager.ToleranceGradeCond, tKeyPair.Value);
            }
        }

        /// <summary>
        /// 公差の読み込み時に使用する
        /// </summary>
        public override void InitUpperLowerLimit(DocumentControl oActiveDocument)
        {
            // Unlike InitCollationInfo, this reads the tolerance settings from the document passed
            // in and updates existing limits rather than initializing them.
            ContAnaOptionCond tContAnaOptonCond = oActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            ToleranceCond tToleranceCond = tContAnaOptonCond.ToleranceCond;

            foreach (KeyValuePair<E_ParameterType, ParameterValue> tKeyPair in this.ParameterList)
            {
                if (tKeyPair.Value.CalcCollationCond == null)
                {
                    continue;
                }
                tToleranceCond.UpdateUpperLowerLimit(ContAnaManager.ToleranceGradeCond, (ParameterValue)tKeyPair.Value);
            }
        }

        ///<summary>
        /// 演算点を算出する方法
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
        }

        /// <summary>
        /// 演算条件用「全部選択／解除」ボタンを使用するかどうかの取得を行います
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }
        #endregion

        #region 要素作成情報

        /// <summary>
        /// X軸回転再演算処理の実行可能不可能を戻す
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 演算結果表示前
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// オリジン
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// ProcessFormが固定化どうかの取得
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 要素が使われているかどうか？
        /// </summary>
        /// <param name="obj">要素</param>
        /// <returns>要素有無</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Returns false for any element passed in.
            return false;
        }

        /// <summary>
        /// 要素の説明用リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// 再計算チェック
        /// </summary>
        /// <param name="obj">比較する要素</param>
        /// <returns>再計算有無</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            //派生先で共有する為、フォーム番号の比較は行わない。

            return base.RecalcCondCheck(obj);
        }

        #region 検査・複製
        /// <summary>
        /// データチェックの実行
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            //演算結果保存用：フォームの座標
            this.ResultFormCoordinateInfo.CheckData();
        }

        /// <summary>
        /// 要素内容を記録する
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元要素</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast requires the source to be a BestFitElement or a derived type; any other
            // type throws InvalidCastException.
            BestFitElement tCopy = (BestFitElement)oBaseContAnaProcess;

            // フォームの情報
            this.ExecuteFormInfoList.Clear();
            // The list is rebuilt from the source's values rather than shared, so later changes to
            // either element's flags don't affect the other.
            foreach (bool tExecuteFormInfo in tCopy.ExecuteFormInfoList)
            {
                this.ExecuteFormInfoList.Add(tExecuteFormInfo);
            }
            //演算結果保存用：フォームの座標
            this.ResultFormCoordinateInfo.Copy(tCopy.ResultFormCoordinateInfo);

            this.TargetFormNumber = tCopy.TargetFormNumber;
            // The mode and target form are copied as values into this element's own Check objects.
            this.CoordSynchroMode = tCopy.CoordSynchroMode;

            //親クラスで共有するパラメータリストの構成が異なるためCopyすると問題がある

        }

        /// <summary>
        /// 初期値を保存するための処理
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // A fresh default instance is filled with this element's current conditions and
            // parameters and then saved. This is the reverse of what the constructor reads.
            BestFitDefaultCond tDefault = BestFitDefaultCond.NewDefault();
            tDefault.RecalcCond.Copy(RecalcCond);
            tDefault.ErrorBandCond.Copy(ErrorBandCond);
            tDefault.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            tDefault.DisplayCondArray.Copy(DisplayCondArray);

            foreach(KeyValuePair<E_ParameterType, ParameterValue> tKeyPair in ParameterList)
            {
                // Each key of ParameterList is looked up in the default's list, so the default
                // must hold an entry for every key this element has.
                tDefault.ParameterList[tKeyPair.Key].Copy(tKeyPair.Value);
            }
            
            tDefault.SaveDefault();
        }

        #endregion
        #endregion

        #region フォームデータ
        /// <summary>
        /// 対象フォーム番号
        /// </summary>
        [NonSerialized]
        readonly CheckInt moCheckTargetFormNumber = new CheckInt(1,1,10,"");

        /// <summary>
        /// 対象フォーム番号
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            get { return this.moCheckTargetFormNumber; }
        }

        /// <summary>
        /// 対象フォーム番号
        /// </summary>
        [XmlElement("TargetFormNumber")]
        public int TargetFormNumber
        {
            // Reads and writes through the CheckInt, so XML stores a plain int even though the
            // CheckInt field is not binary-serialized. SaveExecuteInfo compares this value against
            // slot indices 0 to 10.
            get { return this.moCheckTargetFormNumber.Data; }
            set { this.moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>
        /// フォームデータに関連する情報をClearする処理
        /// </summary>
        public override void DataClear()
        {
            //処理無し
        }

        /// <summary>
        /// フォームデータの情報が削除されるときに依存性チェックを行います。
        /// </summary>
        /// <param name="oProcessList">要素リスト</param>
        /// <param name="oRemoveFormInfo">除外フォームクラスインスタンス</param>
        /// <param name="oRemoveCoordinateInfo">除外座標系クラスインスタンス</param>
        /// <returns>依存しているか否か</returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList,
                                        RemoveFormInfo oRemoveFormInfo,
                                        RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // 不要な要素となる
            bool tDependence = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            // 演算に使うフォーム情報を渡して依存性チェックを行う
            if (tDependence == false)
            {
                // The scan runs only when the base check found no dependence. The first slot that
                // this element uses and that is also being removed adds the element to the list
                // and ends the scan. For example, if slot 2 is true here and RectList[2] is true,
                // the element is added once and the loop stops. RectList must hold at least as
                // many entries as the flag list.
                for (int tIndex = 0; tIndex < ExecuteFormInfoList.Count; tIndex++)
                {
                    if ((ExecuteFormInfoList[tIndex] == true) && (oRemoveFormInfo.RectList[tIndex] == true))
                    {
                        oProcessList.Add(this);
                        tDependence = true;
                        break;
                    }
                }
            }

            // 不要な要素となり、削除が可能であれば、座標系も削除可能とさせる。
            if (oProcessList.Contains(this) == true)
            {
                //このコマ合せで必要なフォーム情報をすべて消す
                oRemoveFormInfo.InitRectValue(true);

                // 座標系を除外したもので座標系の削除判定を行う
                if (oRemoveCoordinateInfo.ChangeCoordInfo == false)
                {
                    // Only the first element to reach this point fills in the coordinate info,
                    // because ChangeCoordInfo, set just after, stops later elements sharing the
                    // same object from overwriting it.
                    oRemoveCoordinateInfo.FormCoordinateInfo.Copy(FormCoordinateInfo);
                    oRemoveCoordinateInfo.ChangeCoordInfo = true;
                }
            }
            // Returns true if the base check or the form scan found a dependence. The cleanup
            // above runs whenever this element is in the list, even if an earlier call put it
            // there.
            return tDependence;
        }

        /// <summary>
        /// 計算参照・追記オペレーション
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get { return true; }
        }

        /// <summary>
        /// フォームリストを作成する。
        /// </summary>
        public override void MakeUseFormList()
        {
            base.MakeUseFormList();

            //表示
            for (int tIndex = 0; tIndex <= 10; tIndex++)
            {
                // Forms used by this element are switched on for display. Flags of unused forms
                // are never cleared here.
                if (this.ExecuteFormInfoList[tIndex] == true)
                {
                    ContAnaManager.FormDataManager.FormDataInfoList[tIndex].RectDisplayFlag = true;
                }
            }
        }
        #endregion

        #region パラメータ変更
        /// <summary>
        /// パラメータ情報の呼び出し
        /// </summary>
        /// <returns>パラメータ情報</returns>
        public override ParameterDisplayInfo MakeGetParameterDisplayInfo()
        {
            var tParameterDisplayInfo = new ParameterDisplayInfo();

            // Visibility is captured in ResultParameterList order, and SetParameterDisplayInfo
            // relies on the same order when it writes the values back.
            foreach (IResultParamData tParam in this.ResultParameterList)
            {
                tParameterDisplayInfo.ParameterVisibleList.Add(tParam.Visible);
            }

            return tParameterDisplayInfo;
        }

        /// <summary>
        /// パラメータ情報の更新
        /// </summary>
        /// <param name="oParameterDisplayInfo">パラメータ情報</param>
        public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo)
        {
            // 各パラメータに対して処理を行う
            List<IResultParamData> tResultParamList = this.ResultParameterList;
            for (int tIndex = 0; tIndex < tResultParamList.Count; tIndex++)
            {
                // Entries are matched by position, so the visibility list must hold at least as
                // many entries as ResultParameterList.
                tResultParamList[tIndex].Visible = oParameterDisplayInfo.ParameterVisibleList[tIndex];
            }
        }
        #endregion

        #region バージョン情報
        /// <summary>
        /// 計算情報のバージョンデータ(バージョン99→99以下へ変更を行う際)
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            // For documents with older form data, the three parameters end up present but hidden,
            // with collation info built from the current tolerance grade instead of loaded values.
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);
            //フォームデータバージョンが99設定の方がDocファイルを読み込む際
            if (oVersionInfo.IsOld(E_DocumentVersion.FormData))
            {
                //X、Z、Aパラメータを非表示にする
                ParameterList[E_ParameterType.X].Visible = false;
                ParameterList[E_ParameterType.Z].Visible = false;
                ParameterList[E_ParameterType.Angle].Visible = false;

                //新しく増えたX,Z,A公差情報の初期化
                ParameterList[E_ParameterType.X].UpdateCollationInfo(ContAnaManager.ToleranceGradeCond);
                ParameterList[E_ParameterType.Z].UpdateCollationInfo(ContAnaManager.ToleranceGradeCond); 
                ParameterList[E_ParameterType.Angle].UpdateCollationInfo(ContAnaManager.ToleranceGradeCond);
            }
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 演算処理完了フラグを更新
        /// </summary>
        /// <param name="tFlg">演算処理完了フラグ</param>
        private void SetCalcFlg(bool tFlg)
        {
            foreach (KeyValuePair<E_ParameterType, ParameterValue> ParameterInfo in ParameterList)
            {
                // Sets the same flag on every parameter in the list, including any that a derived
                // class adds.
                ParameterInfo.Value.CalcFlg = tFlg;
            }
        }

        #endregion
    }
}

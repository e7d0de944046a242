/*
 * Holds the default display conditions and a fixed set of circle parameter values for a
 * dual-surface data process, and keeps a static template instance that new defaults are cloned
 * from. The constructor fills the parameter dictionary with ten keys. Copy and the XML setter then
 * copy values into those existing entries instead of swapping in a new dictionary, so objects
 * already holding a reference see the change. SaveDefault writes the current state into the static
 * template, and NewDefault clones that template. CheckData runs the base checks, then the display
 * condition checks, then each parameter's checks.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual
{
    /// <summary>
    /// 標準設定クラス
    /// </summary>
    [Serializable]
    public class DualSurfDataDefaultCond : ContAnaProcessDefaultCond
    {
	    #region XMLシリアルライズ メンバ変数
	    /// <summary>
	    /// Serialized through the DisplayCondArray property. That setter replaces the instance,
	    /// while Copy copies values into the existing one.
	    /// </summary>
	    private DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        #endregion

        #region NonXmlSerialize メンバ
        /// <summary>
        /// Excluded from binary serialization, so XML reaches it only through
        /// SerializeOnly_CircleParameterList. The constructor sets its key set, and the setter and
        /// Copy both assume those keys already exist.
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moCircleParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
        #endregion

            /// <summary>
            /// 各パラメータ
            /// </summary>
            /// <remarks>
            /// シリアライズ用ですので直接の使用はお控えください。
            /// また、使用する際は保存先（固有条件内に保存されているかどうか）
            /// 、各プロパティの使われ方に気を付けながら使用してください。
            /// </remarks>
            [System.Xml.Serialization.XmlElement("DualSurfCircleParameterList")]
            public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_CircleParameterList
            {
                get
                {
                    return moCircleParameterList;
                }
                set
                {
                    // Only keys present in the incoming dictionary are copied, and entries for
                    // other keys keep their current values. The indexer throws
                    // KeyNotFoundException for any incoming key the constructor did not add. The
                    // dictionary instance itself is never replaced.
                    foreach (E_ParameterType oPar in value.Keys)
                    {
                        moCircleParameterList[oPar].Copy( value[oPar]);
                    }
                }
            }

            //■■■■■■■■■■■■■■■■■■■■■
            //■  DisplayCondArray プロパティ
            //■■■■■■■■■■■■■■■■■■■■■

            /// <summary>
            /// 表示条件
            /// </summary>
            [System.Xml.Serialization.XmlElement("DisplayCondArray")]
            public DisplayCondArray DisplayCondArray
            {
                get
                {
                    return moDisplayCondArray;
                }
                set
                {
                    moDisplayCondArray = value;
                }
            }


            //■■■■■■■■■■■■■■■■■■■■■
            //■  ParameterList プロパティ
            //■■■■■■■■■■■■■■■■■■■■■

            /// <remarks>
            /// ※このプログラムでは基本変数の取得・代入は可能な限りプロパティを使用にしてください。
            /// </remarks>
            /// <summary>
            /// ContAnaProcessParameter に渡す用の項目名と値の一覧
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
            {
                // Returns the same dictionary as CircleParameterList and the serialization
                // property, so edits through any of them are shared.
                get { return moCircleParameterList; }
            }

            [System.Xml.Serialization.XmlIgnore]
            public SerializableDictionary<E_ParameterType, ParameterValue> CircleParameterList
            {
                get { return moCircleParameterList; }
            }

            //■■■■■■■■■■■■■■■■■■■■■
            //■  コンストラクタ
            //■■■■■■■■■■■■■■■■■■■■■
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
		    public DualSurfDataDefaultCond()
            {
                // --- 表示条件初期化 ---
                DisplayCondArray.ElementLabel.DisplayFlag = true;
                DisplayCondArray.Leader.DisplayFlag = true;
                // Geometric element points start hidden. The other four display elements set here
                // start shown.
                DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
                DisplayCondArray.GeometricFigure.DisplayFlag = true;
                DisplayCondArray.CalcPoint.DisplayFlag = true;



                // These ten Add calls define the complete key set that Copy and the serialization
                // setter index into. Add throws ArgumentException on a duplicate key, so each key
                // may appear only once here.
                moCircleParameterList.Add(E_ParameterType.X, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis.ValueX());
                moCircleParameterList.Add(E_ParameterType.Z, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis.ValueZ());
                moCircleParameterList.Add(E_ParameterType.Diameter, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.ValueDiameter());
                moCircleParameterList.Add(E_ParameterType.Radius, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.ValueRadius());
                moCircleParameterList.Add(E_ParameterType.Roundness, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation.ValueRoundness());
                moCircleParameterList.Add(E_ParameterType.MaxRadius, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.ValueMaxRadius());
                moCircleParameterList.Add(E_ParameterType.MinRadius, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.ValueMinRadius());
                moCircleParameterList.Add(E_ParameterType.StandardDeviation, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation.ValueStandardDeviation());
                moCircleParameterList.Add(E_ParameterType.A, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle.ValueA());
                moCircleParameterList.Add(E_ParameterType.R, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.ValueR());
            }

            /// <remarks>
            /// ※このメソッドは中身を初期化します。
            /// インスタンスを再生成する場合はクラスのインスタンスを直接代入を行って処理を行わないようにしてください。
            /// これは、このインスタンスの上位のクラスが既にこのインスタンスの値の参照を保持している場合を想定しています。
            /// 直接代入を行うと、その参照先には影響が伝搬しません。
            /// </remarks>
            /// <summary>
            /// 引数に与えたコンテナの元に自身の値を初期化します。
            /// </summary>
            /// <param name="oContAnaProcessDefaultCond">現在の値を変更するもとになるコンテナクラス</param>
            public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
            {
                base.Copy(oContAnaProcessDefaultCond);

                // The cast throws InvalidCastException if the argument is not a
                // DualSurfDataDefaultCond. This happens after base.Copy has already run, so the
                // base state would already be changed.
                DualSurfDataDefaultCond oC = (DualSurfDataDefaultCond)oContAnaProcessDefaultCond;

                // --- 表示条件 ---
                this.DisplayCondArray.Copy(oC.DisplayCondArray);

                // --- パラメータの値 ---
                foreach (E_ParameterType oPar in oC.moCircleParameterList.Keys)
                {
                    // Values are copied into this instance's existing entries rather than sharing
                    // the source's objects. Instances built by this constructor all have the same
                    // ten keys, so every lookup finds an entry.
                    this.moCircleParameterList[oPar].Copy( oC.moCircleParameterList[oPar]);
                }
            }


            #region IDataEnable メンバ

            /// <summary>
            /// Validates the base state first, then the display conditions, then every parameter
            /// value in dictionary order.
            /// </summary>
            public override void CheckData()
            {
                base.CheckData();

                // --- 表示条件 ---
                this.DisplayCondArray.CheckData();

                // --- パラメータの値 ---
                foreach (KeyValuePair<E_ParameterType, ParameterValue> oPar in this.moCircleParameterList)
                {
                    oPar.Value.CheckData();
                }
            }
            #endregion


            //■■■■■■■■■■■■■■■■■■■■■

            /// <summary>
            /// 標準パターンを静的標準値から作成

            /// </summary>
            public static DualSurfDataDefaultCond NewDefault()
            {
                // Returns a clone of the shared static template rather than a fresh instance. As a
                // result, anything stored there by SaveDefault shows up in each later default.
                return (DualSurfDataDefaultCond)Default.Clone();
            }
            #region 標準固有条件設定セーブ

            //■■■■■■■■■■■■■■■■■■■■■

	        /// <summary>
	        /// 環境による固有条件の違い
	        /// </summary>
	        private static readonly DualSurfDataDefaultCond Default = new DualSurfDataDefaultCond();


	        public override void SaveDefault()
	        {
		        // Copies this instance into the single static template shared by the whole
		        // process. Every later NewDefault call then starts from these values.
		        Default.Copy(this);
	        }


	        #endregion

	        #region 計測条件規定用Keyプロパティ

            //■■■■■■■■■■■■■■■■■■■■■

	        /// <summary>
	        /// リソース文字列キー
	        /// </summary>
	        public override string ReskeyCondGroupName { get { return "Res_CircleDualSurfData"; } }

	        #endregion
        }
}

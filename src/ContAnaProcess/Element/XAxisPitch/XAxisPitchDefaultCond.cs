/*
 * Holds the settings for the X-direction pitch calculation and a shared template for them.
 * XAxisPitchCond pairs a checked threshold with a peak/valley search condition, and it can copy,
 * validate and compare those settings. XAxisPitchDefaultCond groups display flags, one
 * XAxisPitchCond and a parameter dictionary whose four entries are created in its constructor. The
 * static Default instance is the template: NewDefault hands out a clone of it, and SaveDefault
 * copies the current settings back into it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch
{
	/// <summary>
	/// X方向ピッチ演算設定クラス
	/// </summary>
	[Serializable()]
	public class XAxisPitchCond
	{
		#region メンバ
		/// <summary>
		/// The threshold has no field of its own. It is read from and written to this readonly
		/// checker, so the property and the checker always hold the same value.
		/// </summary>
		[NonSerialized()]
		readonly private CheckDoubleContAna moCheckThreshold = new CheckDoubleContAna(10, 0, 100, 1, UnitManager.E_ValueType.ExtractThresholdPitch);
		/// <summary>
		/// 2値化閾値檢查
		/// </summary>
		public CheckDoubleContAna CheckThreshold
		{
			get { return moCheckThreshold; }
		}

		/// <summary>
		/// 2値化閾値
		/// </summary>
		[XmlElement(ElementName = "Threshold")]
		public double Threshold
		{
			get
			{
				return moCheckThreshold.Data;
			}
			set
			{
				moCheckThreshold.Data = value;
			}
		}

		/// <summary>
		/// 山谷検索条件
		/// </summary>
		[NonSerialized()]
		private PeakValleyCond moPeakValleyCond = new PeakValleyCond();

		/// <summary>
		/// 山谷検索条件
		/// </summary>
		[XmlElement(ElementName = "PeakValleyCond")]
		public PeakValleyCond PeakValleyCond
		{
			get { return moPeakValleyCond; }
			set { moPeakValleyCond = value; }
		}
		#endregion

		#region データのCheck
		/// <summary>
		/// データのCheck
		/// </summary>
		public void CheckData()
		{
			PeakValleyCond.CheckData();
		}
		#endregion

		#region データの初期化処理
		/// <summary>
		/// データの初期化処理
		/// </summary>
		/// <param name="obj"></param>
		public void Copy(XAxisPitchCond obj)
		{
			// Copy is called on this instance's own PeakValleyCond instead of taking obj's
			// reference.
			PeakValleyCond.Copy(obj.PeakValleyCond);
			Threshold = obj.Threshold;
		}
		#endregion

		#region 条件が変更したかを確認（再演算の必要かを判断する）
		/// <summary>
		/// 条件が変更したかを確認（再演算の必要かを判断する）
		/// </summary>
		/// <param name="obj"></param>
		public bool RecalcCondCheck(XAxisPitchCond obj)
		{
			// Only the threshold, compared with JudgeConstant.IsEqual, and the judgment order
			// decide whether a recalculation is needed. For example, equal thresholds with the
			// same order return false, even if other peak/valley fields differ.
			if (!JudgeConstant.IsEqual(Threshold, obj.Threshold))
			{
				return true;
			}
			if (PeakValleyCond.JudgmentOrder != obj.PeakValleyCond.JudgmentOrder)
			{
				return true;
			}
			return false;
		}
		#endregion
	}

	/// <summary>
	/// X方向ピッチ演算デフォルト設定クラス
	/// </summary>
	[Serializable()]
	public class XAxisPitchDefaultCond : ContAnaProcessDefaultCond
	{
		/// <summary>
		/// DefaultCond
		/// </summary>
		private static readonly XAxisPitchDefaultCond Default = new XAxisPitchDefaultCond();

		#region Constructor
		/// <summary>
		/// X方向ピッチ演算デフォルト設定
		/// </summary>
		public XAxisPitchDefaultCond()
		{
			// By default only calculation points are shown; labels, leaders, element points and
			// figures start hidden.
			DisplayCondArray.ElementLabel.DisplayFlag = false;
			DisplayCondArray.Leader.DisplayFlag = false;
			DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
			DisplayCondArray.GeometricFigure.DisplayFlag = false;
			DisplayCondArray.CalcPoint.DisplayFlag = true;

			// These four keys are the only entries created. The XML setter and Copy look up each
			// incoming key in this dictionary, so they rely on these entries already existing.
			ParameterList.Add(E_ParameterType.SumPitch, new ValueSumPitch());
			ParameterList.Add(E_ParameterType.SumMount, new ValueSumMount());
			ValueZDiff_PP oValueZDiff_PP = new ValueZDiff_PP();
			// Of the four parameters, only PP1 and Width1 start with their dimension lines
			// visible.
			oValueZDiff_PP.DimensionLineVisibled = true;
			ParameterList.Add(E_ParameterType.PP1, oValueZDiff_PP);
			ValueWidth oValueWidth = new ValueWidth();
			oValueWidth.DimensionLineVisibled = true;
			ParameterList.Add(E_ParameterType.Width1, oValueWidth);
		}
		#endregion

		/// <summary>
		/// 表示条件配列を获取且设定する。
		/// </summary>
		[NonSerialized()]
		private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

		/// <summary>
		/// 表示条件配列を获取且设定する。
		/// </summary>
		[XmlElement(ElementName = "DisplayCondArray")]
		public DisplayCondArray DisplayCondArray
		{
			get { return moDisplayCondArray; }
			set { moDisplayCondArray = value; }
		}

		/// <summary>
		/// X方向ピッチ演算条件を获取且设定する
		/// </summary>
		[NonSerialized()]
		private XAxisPitchCond moXAxisPitchCond = new XAxisPitchCond();

		/// <summary>
		/// X方向ピッチ演算条件を获取且设定する。
		/// </summary>
		[XmlElement(ElementName = "XAxisPitchCond")]
		public XAxisPitchCond XAxisPitchCond
		{
			get { return moXAxisPitchCond; }
			set { moXAxisPitchCond = value; }
		}

		[NonSerialized()]
		private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
		/// <summary>
		/// 演算ポイントパラメータリストをシリアライズします。
		/// </summary>
		[XmlElement(ElementName = "ParameterList")]
		public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
		{
			get { return moParameterList; }
			set
			{
				// Deserialized values are copied into the entries built by the constructor instead
				// of replacing the dictionary, so the concrete parameter objects created there are
				// kept.
				foreach (E_ParameterType key in value.Keys)
				{
					moParameterList[key].Copy(value[key]);
				}
			}
		}

		/// <summary>
		/// 演算ポイントパラメータリストを获取且设定する。
		/// </summary>
		[XmlIgnore()]
		public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
		{
			// ParameterList is ignored by XML, so the dictionary is written and read only through
			// SerializeOnly_ParameterList.
			get { return moParameterList; }
		}

		#region メソッド
		#region データコピー
		/// <summary>
		/// データコピー
		/// </summary>
		/// <param name="oContAnaProcessDefaultCond">The o contAna process default cond.</param>
		public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
		{
			// The base part is copied first, then the argument is cast. Passing any other
			// ContAnaProcessDefaultCond subtype makes this cast throw InvalidCastException.
			base.Copy(oContAnaProcessDefaultCond);
			XAxisPitchDefaultCond obj = (XAxisPitchDefaultCond)oContAnaProcessDefaultCond;
			DisplayCondArray.Copy(obj.DisplayCondArray);
			XAxisPitchCond.Copy(obj.XAxisPitchCond);

            // The loop runs over the source's keys and copies each value into the matching
            // existing entry.
            foreach (E_ParameterType key in obj.ParameterList.Keys)
            {
                ParameterList[key].Copy(obj.ParameterList[key]);
            }
		}
		#endregion

		#region データのCheck
		/// <summary>
		/// データのCheck
		/// </summary>
		public override void CheckData()
		{
			// The base checks run first, then the display flags, the pitch condition and every
			// parameter in the dictionary.
			base.CheckData();
			DisplayCondArray.CheckData();
			XAxisPitchCond.CheckData();

            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameterDic in ParameterList)
            {
                oParameterDic.Value.CheckData();
            }
		}
		#endregion

        #region デフォルト値を新規作成
        /// <summary>
        /// デフォルト値を新規作成
        /// </summary>
        public static XAxisPitchDefaultCond NewDefault()
        {
            // Callers get the result of Clone rather than Default itself, so edits to the returned
            // object go to that clone.
            return (XAxisPitchDefaultCond)Default.Clone();
        }
        #endregion

        #region デフォルト値に保存
        /// <summary>
        /// デフォルト値に保存
        /// </summary>
        public override void SaveDefault()
        {
            // This overwrites the shared template, so every later NewDefault call starts from
            // these settings.
            Default.Copy(this);
        }
        #endregion
        #endregion

		/// <summary>
		/// 演算条件共通リソースキー名称を取得
		/// </summary>
		public override string ReskeyCondGroupName
		{
			get
			{
				return "Res_XAxisPitch";
			}
		}
	}
}

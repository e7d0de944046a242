/*
 * Holds one form-collation result, a ComparisonResult made of per-point deviations with lower and
 * upper limits plus overall statistics, and derives display values from it. The limit and
 * deviation properties scan or index the point list. OverQuantity turns one point into either a
 * text bar or a signed excess, and NGStatus reports the stored judgement. The result is left out
 * of both binary and XML serialization. DocSave writes it as a flat binary file named by
 * FormCollationInfoFileName and DocLoad rebuilds it, so the two must keep the same field order.
 */
using System;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using System.IO;
using Brasanor.Selrazo.Calc2d.Element;
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw
{
    /// <summary>
    /// FormCollationInfo.cs
    /// フォーム照合情報クラスです。
    /// </summary>
    [Serializable()]
    public class FormCollationInfo
    {
        #region "フィールド"

        /// <summary>フォーム照合情報ファイル名</summary>
        private const string FormCollationInfoFileName = "FormCollationInfo.dat";

        #endregion
		#region "変数宣言"
		/// <summary>比較結果</summary>
        [NonSerialized()]
        private ComparisonResult moComparisonResult;

        #endregion

		#region "プロパティ"
		/// <summary>
		/// 比較結果
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ComparisonResult ComparisonResult
        {
            get { return this.moComparisonResult; }
            set { this.moComparisonResult = value; }
        }
		#endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FormCollationInfo() 
        {
        }
        #endregion

        #region "パブリック関数"

        /// <summary>
        /// インスタンスのデータをチェックします。
        /// 不当な値はデフォルト値に設定されます。
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// インスタンスのデータを取得したインスタンスのデータと置き換えます。
        /// </summary>
        /// <param name="obj">値を取得する対象のインスタンス</param>
        public void Copy(FormCollationInfo obj) 
        {
            // 比較結果
            if (obj.ComparisonResult != null)
            {
                // A new ComparisonResult is built from the source's point list and statistics;
                // when the source has no result, this instance keeps its current one rather than
                // being cleared.
                this.ComparisonResult = new ComparisonResult(
                    obj.ComparisonResult.PointReturnDataList,
                    obj.ComparisonResult.Max, obj.ComparisonResult.Min, 
                    obj.ComparisonResult.Average, obj.ComparisonResult.StandardDeviation);
            }
        }

		/// <summary>
		/// フォーム照合情報をクリアします。
		/// </summary>
		public void Clear()
		{
            if (this.ComparisonResult != null)
            {
                // The result's own data is cleared before the reference is dropped; with no
                // result, Clear does nothing.
                this.ComparisonResult.ClearData();
                this.ComparisonResult = null;
			}
		}

        /// <summary>
        /// 指定インデックスの偏差の超過量を文字列で取得します。
        /// </summary>
        public string OverQuantity(int index)
        {
            // 座標数
            int count = this.ComparisonResult.PointReturnDataList.Count;
            // 偏差取得
            double deviation = this.ComparisonResult.PointReturnDataList[index].Deviation;
            // index must already be within the list, because the list is read at that index before
            // any of the tests below.
            double upper = this.ComparisonResult.PointReturnDataList[index].UpperLimit;
            double lower = this.ComparisonResult.PointReturnDataList[index].LowerLimit;
            double per;
            bool graph = false;

            // 偏差がMaxValueだった場合
            if (index < 0 && index > count || deviation >= double.MaxValue)
            {
                // The condition index < 0 && index > count can never be true, so this branch is
                // reached only when the deviation is MaxValue or positive infinity.
                per = 0.0;
            }
            // 範囲外
            else if (deviation < lower || deviation > upper)
            {
                // 下がった場合はマイナス
                if (deviation < lower)
                {
                    // Outside the limits, the result is the signed distance past the crossed
                    // limit; for example, deviation 1.3 with upper 1.0 gives about 0.3, and
                    // deviation -1.5 with lower -1.0 gives -0.5.
                    per = deviation - lower;
                }
                // 上がった場合はプラス
                else
                {
                    per = deviation - upper;
                }
            }
            // 範囲内
            else
            {
                // 範囲の幅に対する偏差の割合を出す。
                double width = upper - lower;
                // Inside the limits, the ratio runs from 0 at the lower limit to 1 at the upper
                // limit. If upper equals lower, the width is 0 and the ratio is taken as 0.
                per = (width == 0.0) ? 0.0 : (deviation - lower) / width;
                graph = true;
            }

            // Only an in-range point is drawn as a bar; an out-of-range point returns per as a
            // number, and the MaxValue case returns 0.
            if (graph)
            {
                string graphLine = "---------"; // MAXは9点
                // Example: lower -1, upper 1 and deviation 0.5 give width 2 and ratio 0.75, so
                // graphPoint is 7 and the result is -------*--; a deviation at the upper limit
                // gives 10, which is clamped to 9, so the star is appended after all nine dashes.
                int graphPoint = (int)(per * 10);
                if (graphPoint >= 10) graphPoint = 9;
                return graphLine.Insert(graphPoint, "*");
            }
            else
            {
                return per.ToString();
            }           
        }

        /// <summary>
        /// Largest upper limit over all points, found by a linear scan seeded with the first point;
        /// ComparisonResult must be non-null and the list non-empty, or the read at index 0 throws.
        /// </summary>
        public double MaxUpperLimit
        {
            get
            {
                // 座標数
                int count = this.ComparisonResult.PointReturnDataList.Count;
                double data = this.ComparisonResult.PointReturnDataList[0].UpperLimit;

                for (int i = 1; i < count; i++)
                {
                    double temp = this.ComparisonResult.PointReturnDataList[i].UpperLimit;
                    if (temp > data) data = temp;
                }
                return data;
            }
        }

        /// <summary>
        /// Smallest upper limit, using the same scan and the same non-null, non-empty precondition
        /// as MaxUpperLimit.
        /// </summary>
        public double MinUpperLimit
        {
            get
            {
                // 座標数
                int count = this.ComparisonResult.PointReturnDataList.Count;
                double data = this.ComparisonResult.PointReturnDataList[0].UpperLimit;

                for (int i = 1; i < count; i++)
                {
                    double temp = this.ComparisonResult.PointReturnDataList[i].UpperLimit;
                    if (temp < data) data = temp;
                }
                return data;
            }
        }

        /// <summary>
        /// Largest lower limit, with the same scan and the same preconditions.
        /// </summary>
        public double MaxLowerLimit
        {
            get
            {
                // 座標数
                int count = this.ComparisonResult.PointReturnDataList.Count;
                double data = this.ComparisonResult.PointReturnDataList[0].LowerLimit;

                for (int i = 1; i < count; i++)
                {
                    double temp = this.ComparisonResult.PointReturnDataList[i].LowerLimit;
                    if (temp > data) data = temp;
                }
                return data;
            }
        }

        /// <summary>
        /// Smallest lower limit, with the same scan and the same preconditions.
        /// </summary>
        public double MinLowerLimit
        {
            get
            {
                // 座標数
                int count = this.ComparisonResult.PointReturnDataList.Count;
                double data = this.ComparisonResult.PointReturnDataList[0].LowerLimit;

                for (int i = 1; i < count; i++)
                {
                    double temp = this.ComparisonResult.PointReturnDataList[i].LowerLimit;
                    if (temp < data) data = temp;
                }
                return data;
            }
        }

        /// <summary>
        /// ComparisonResult.Max is used as a position in the point list, not as a value, so this
        /// returns the deviation of the point stored at that index.
        /// </summary>
        public double MaxDeviation
        {
            get
            {
                return ComparisonResult.PointReturnDataList[ComparisonResult.Max].Deviation;
            }
        }

        /// <summary>
        /// Works like MaxDeviation, but uses the Min index.
        /// </summary>
        public double MinDeviation
        {
            get
            {
                return ComparisonResult.PointReturnDataList[ComparisonResult.Min].Deviation;
            }
        }

        /// <summary>
        /// NGステータスを取得する。
        /// </summary>
        public Boolean NGStatus
        {
            // Without a result this reports false, the same as a passing judgement.
            get
            {
                // 比較結果があればジャッジ結果返却
                if (this.ComparisonResult != null)
                {
                    return this.ComparisonResult.NGStatus;
                }
                else
                {
                    //  ない場合はOK
                    return false;
                }
            }
        }
        #endregion

        #region "文書 サーバーンシリアライズ"
        /// <summary>
        /// インスタンスのデータをファイルに保存します。
        /// </summary>
        public void DocSave(DocStreamController oStreamCont, string sSavePath)
        {
            if (this.ComparisonResult != null)
            {
                // The layout is Average, Max, Min and StandardDeviation, then seven doubles per
                // point: deviation, lower limit, upper limit, X, Z, direction X and direction Z.
                // No point count is written, so DocLoad reads records until the stream ends.
                using (Stream tStream = oStreamCont.GetWriter(sSavePath + "\\" + FormCollationInfoFileName))
                using (BinaryWriter tWriter = new BinaryWriter(tStream))
                {
                    tWriter.Write(this.ComparisonResult.Average);
                    tWriter.Write(this.ComparisonResult.Max);
                    tWriter.Write(this.ComparisonResult.Min);
                    tWriter.Write(this.ComparisonResult.StandardDeviation);
                    foreach (PointReturnData tPoint in this.ComparisonResult.PointReturnDataList)
                    {
                        tWriter.Write(tPoint.Deviation);
                        tWriter.Write(tPoint.LowerLimit);
                        tWriter.Write(tPoint.UpperLimit);
                        tWriter.Write(tPoint.PointData.X);
                        tWriter.Write(tPoint.PointData.Z);
                        tWriter.Write((tPoint.PointData.EvalDirection).X);
                        tWriter.Write((tPoint.PointData.EvalDirection).Z);
                    }
                }
            }
        }
        /// <summary>
        /// インスタンスのデータをファイルから読込みます。
        /// </summary>
        public void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
            Stream tStream = null;
            try
            {
                tStream = oStreamCont.GetReader(sSavePath + "\\" + FormCollationInfoFileName);

                double tAverage = 0.0;
                Int32 tMax = 0;
                Int32 tMin = 0;
                double tStandardDeviation = 0.0;
                List<PointReturnData> tPointReturnDataList = new List<PointReturnData> ();
                // With a null reader nothing is read, and ComparisonResult keeps its current
                // value.
                if (tStream != null)
                {
                    using (BinaryReader tReader = new BinaryReader(tStream))
                    {
                        // The reader now owns the stream, so the local is cleared and the finally
                        // block disposes only a stream that never reached a reader.
                        tStream = null;

                        try
                        {
                            tAverage = tReader.ReadDouble();
                            // Max and Min are read back as Int32, which matches their use as list
                            // indexes in MaxDeviation and MinDeviation.
                            tMax = tReader.ReadInt32();
                            tMin = tReader.ReadInt32();
                            tStandardDeviation = tReader.ReadDouble();
                            while (tReader.BaseStream.CanRead)
                            {
                                PointReturnData tPointReturnData = new PointReturnData();
                                tPointReturnData.Deviation = tReader.ReadDouble();
                                tPointReturnData.LowerLimit = tReader.ReadDouble();
                                tPointReturnData.UpperLimit = tReader.ReadDouble();
                                tPointReturnData.PointData.X = tReader.ReadDouble();
                                tPointReturnData.PointData.Z = tReader.ReadDouble();
                                tPointReturnData.PointData.RWEvalDirection.X = tReader.ReadDouble();
                                tPointReturnData.PointData.RWEvalDirection.Z = tReader.ReadDouble();
                                tPointReturnDataList.Add(tPointReturnData);
                            }

                        }
                        catch (EndOfStreamException)
                        {
                            // The result is built only here, because reading past the last record
                            // throws EndOfStreamException and that ends the loop; any other
                            // exception leaves ComparisonResult unchanged. A record cut short at
                            // the end is not added, since Add runs only after all seven values are
                            // read.
                            ComparisonResult = new ComparisonResult(tPointReturnDataList, tMax, tMin, tAverage, tStandardDeviation);
                        }
                        
                    }
                }
                
            }
            finally
            {
                if (tStream != null)
                {
                    tStream.Dispose();
                    tStream = null;
                }
            }
        }
        #endregion
    }
}

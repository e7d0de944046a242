/*
 * Builds nominal contour data from a file after the user confirms collation settings. Replace
 * shows the collation condition dialog and writes the chosen values back into
 * ProjectionLengthUnitCond and this object's collation condition. It then calls MakeData with the
 * file name and a new NominalData, and validates the point count and the points. Next it wraps all
 * points in one segment, computes normal vectors, and passes the result with the caller's form
 * data to NominalDataCorrectDigit. Cancelling throws CancelFormDataReplaceReaderException.
 */
using Brasanor.Selrazo.Calc2d.PFEval.Common;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>
    /// 基準輪郭データ置き換えクラススーパークラス
    /// </summary>
    public abstract class AbstractNominalDataReplacement : AbstractDataReplacement
    {
        /// <summary>
        /// 照合条件
        /// </summary>
        protected CollationCond CollationCond { get { return this.moCollationCond; } }

        /// <summary>
        /// 照合条件（払い出し前のデフォルト）
        /// </summary>
        private CollationCond moCollationCond = CollationCond.NewDefault();

        #region コンストラクタ
        
        /// <summary>コンストラクタ</summary>
        protected AbstractNominalDataReplacement()
        {
        }

        #endregion

        #region AbstractDataReplacement

        /// <summary>
        /// データ置き換え
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <param name="oFormData">フォームデータ</param>
        public override void Replace(string sFileName, IFormData oFormData)
        {
            using (var oFrm = new FrmCollationCond())
            {
                // The dialog is owned by the form from DtpOwnerForm, which is activated before the
                // dialog is shown.
                oFrm.Owner = this.DtpOwnerForm();
                oFrm.Owner.Activate();

                // The dialog is filled from moCollationCond, which begins as
                // CollationCond.NewDefault() and keeps whatever GetData last wrote into it on this
                // instance.
                oFrm.InitData(this.ProjectionLengthUnitCond, this.moCollationCond);

                if (oFrm.ShowDialog() == DialogResult.OK)
                {
                    //基準輪郭データ
                    var oNominalData = new NominalData();

                    oFrm.GetData(this.ProjectionLengthUnitCond, this.moCollationCond);

                    this.MakeData(sFileName, oNominalData);

					// Fewer than 5 or more than 300000 points reject the file with separate error
					// codes, before any segment or normal is built.
					if (oNominalData.PointData.Length() < 5)
					{//最小点数  
						throw new TimsErrorException("E0118505");
					}

					if (oNominalData.PointData.Length() > 300000)
					{//投影座標値テーブル３０万点を超えた
						throw new TimsErrorException("E0118504");
					}

					if (!FormDataContAna.CheckEffectivePointList(oNominalData.PointList))
					{//ポイントデータチェック
						throw new TimsErrorException("E0118510");
					}

                    //セグメントに展開
                    var oSegment = new NominalDataSegment();
					oSegment.StartIndex = 0;
                    // One segment covers every point, from 0 to Length() - 1, and shares the
                    // dialog's collation condition object.
                    oSegment.EndIndex = oNominalData.PointList.Length() - 1;
					oSegment.CollationCond = this.moCollationCond;

                    List<NominalDataSegment> tList = new List<NominalDataSegment>();
                    tList.Add(oSegment);
                    oNominalData.SetSegments(tList);

                    //法線ベクトル計算
                    try
                    {
                        // The direction flag is true only when the collation condition selects
                        // Left normals; a PFEvalException is rethrown wrapped in a
                        // TimsErrorException.
                        CommonCalc.CalcNormalVectors(oNominalData.PointData, oSegment.CollationCond.DirectionNormalCond.Type == DirectionNormalCond.E_DirectionNormalType.Left ? true : false);
                    }
                    catch (PFEvalException oEx)
                    {
                        throw new TimsErrorException("E0118507", oEx);
                    }

                    try
                    {
                        CommonCalc.CalcNormalVectors(oNominalData.PointData, oSegment.CollationCond.DirectionNormalCond.Type == DirectionNormalCond.E_DirectionNormalType.Left ? true : false);
                    }
                    catch (PFEvalException oEx)
                    {
                        throw new TimsErrorException("E0118507", oEx);
                    }

                    //編集日付
                    oNominalData.Date = DateTime.Now.ToShortDateString();
                    // Date and time come from separate DateTime.Now reads, formatted with the
                    // current culture's short date and long time patterns.
                    oNominalData.Time = DateTime.Now.ToLongTimeString();

                    ContAnaNominalDataTool.NominalDataCorrectDigit(oNominalData, oFormData);

                    // Defaults are saved only here, after every check passes; any exception above
                    // leaves them unsaved.
                    this.ProjectionLengthUnitCond.SaveDefault();
                    this.moCollationCond.SaveDefault();
                }
                else
                {
                    // Any dialog result other than OK is treated as a cancellation.
                    throw new CancelFormDataReplaceReaderException();
                }
            }
        }


        #endregion AbstractDataReplacement
    }
}

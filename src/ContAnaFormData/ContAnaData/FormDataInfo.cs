/*
 * Binds one analysed rectangular shape, held as a ConnectionFormDataInfo, to its coordinate info,
 * display flags, X/Z data bounds and polar coordinate results, and keeps those bounds in step when
 * data is attached or removed. AddConnectionFormData clears any previous shape before attaching,
 * and RectClear resets the polar side too, choosing between unlinking and clearing. Polar results
 * are either copied into the held PolarCoordinateInfo (PolarAddData) or shared by reference
 * (PolarLinkData). When a document is loaded, IsNeedRelink is read from a side file, and the next
 * read of PolarCoordinateInfo fetches the polar object from the connected form data again. Most
 * members dereference ConnectionFormDataInfo and are guarded by IsRectFormData.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Calc;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SerializationTools;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>
    /// 解析した矩形形状データ情報クラス
    /// :PostProcessingFormDataInfo
    /// @version  :V4.00.000
    /// </summary>
    [Serializable]
    public class FormDataInfo
    {
        #region プロパティ

        /// <summary>
        /// Written beside the rect data under the save path only when the connected form data has
        /// polar info; DocLoad reads it back into IsNeedRelink.
        /// </summary>
        static private readonly string NeedRelinkFlagFileName = "NeedRelinkFlag.xml";

        /// <summary>
        /// 矩形形状データ
        /// </summary>
        [NonSerialized] private ConnectionFormDataInfo moConnectionFormDataInfo;
        /// <summary>
        /// The two XmlElement attributes let XmlSerializer write and read this property as a
        /// NoPoolFormData or PoolFormData element, chosen by the object's runtime type.
        /// </summary>
        [XmlElement("NoPoolFormData", typeof(NoPoolFormData))]
        [XmlElement("PoolFormData", typeof(PoolFormData))]
        public ConnectionFormDataInfo ConnectionFormDataInfo
        {
            get { return moConnectionFormDataInfo; }
            set { moConnectionFormDataInfo = value; }
        }

        /// <summary>
        /// 矩形チェック値
        /// </summary>
        [NonSerialized] private readonly CheckBool moCheckRectDisplayFlag = new CheckBool(false);

        public CheckBool CheckRectDisplayFlag
        {
            get { return moCheckRectDisplayFlag; }
        }

        /// <summary>
        /// 矩形フラグ
        /// </summary>
        [XmlElement(ElementName = "RectDisplayFlag")]
        public bool RectDisplayFlag
        {
            get { return moCheckRectDisplayFlag.Data; }
            set { moCheckRectDisplayFlag.Data = value; }
        }

        /// <summary>
        /// 座標情報(Serializable)
        /// </summary>
        private SerializableCoord2dInfo moCoordinateInfo = new SerializableCoord2dInfo();
        [XmlElement(ElementName = "CoordinateInfo")]
        public SerializableCoord2dInfo CoordinateInfo
        {
            get { return moCoordinateInfo ; }
            set { moCoordinateInfo = value; }
        }

        /// <summary>
        /// 矩形データ領域
        /// </summary>
        [NonSerialized] private SerializableDataBounds moRectDataBounds = new SerializableDataBounds();
        [XmlElement(ElementName = "RectDataBounds")]
        public SerializableDataBounds RectDataBounds
        {
            get { return moRectDataBounds; }
            set { moRectDataBounds = value; }
        }

        /// <summary>
        /// 極座標チェック値
        /// </summary>
        [NonSerialized] private readonly CheckBool moCheckPolarDisplayFlag = new CheckBool(false);

        public CheckBool CheckPolarDisplayFlag
        {
            get { return moCheckPolarDisplayFlag; }
        }

        /// <summary>
        /// 極座標フラグ
        /// </summary>
        [XmlElement(ElementName = "PolarDisplayFlag")]
        public bool PolarDisplayFlag
        {
            get { return moCheckPolarDisplayFlag.Data; }
            set { moCheckPolarDisplayFlag.Data = value; }
        }

        /// <summary>
        /// 極座標情報
        /// </summary>
        private PolarCoordinateInfo moPolarCoordinateInfo = new PolarCoordinateInfo();
        [XmlElement(ElementName = "PolarCoordinateInfo")]
        public PolarCoordinateInfo PolarCoordinateInfo
        {
            get
            {
                //矩形を帳票から取って来た時に、矩形と極座標のリンクを作り直す(矩形に極座標へのリンクを保存できないため)
                if (IsNeedRelink)
                {
                    // Requires an attached ConnectionFormDataInfo whose ConnectFormData implements
                    // IPolarCoordInfo; the flag is then reset so the fetch happens once. Any read
                    // of this property can trigger it, including reads from CheckData, PolarClear
                    // and PolarPointList.
                    moPolarCoordinateInfo = ((IPolarCoordInfo)ConnectionFormDataInfo.ConnectFormData).PolarCoordinateInfo;
                    IsNeedRelink = false;
                }
                return moPolarCoordinateInfo;
            }
            set
            {
                moPolarCoordinateInfo = value;
            }
        }
        
        /// <summary>
        /// 極座標データ領域
        /// </summary>
        [NonSerialized] private SerializableDataBounds moPolarDataBounds = new SerializableDataBounds();
        [XmlElement(ElementName = "PolarDataBounds")]
        public SerializableDataBounds PolarDataBounds
        {
            get { return moPolarDataBounds; }
            set { moPolarDataBounds = value; }
        }


        /// <summary>
        /// この形状データ情報に対応する矩形形状に、極座標へのリンクを保存していないときにTrueになる
        /// XMLSerialize時にこのフラグがTrueの場合には、矩形形状に極座標へのリンクを登録する
        /// </summary>
        [NonSerialized]
        readonly CheckBool moCheckNeedRelink = new CheckBool(false);

        /// <summary>
        /// Kept out of the XML; DocSave and DocLoad persist it through the separate NeedRelinkFlag
        /// file instead.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedRelink
        {
            get { return moCheckNeedRelink.Data; }
            set { moCheckNeedRelink.Data = value; }
        }

        /// <summary>
        /// 照合用のデータの領域(内部変数)
        /// </summary>        
        [NonSerialized] private SerializableDataBounds moCollationDataBounds = new SerializableDataBounds();
        /// <summary>
        /// Not in the XML; it is filled only by RecalcCollationDataBounds.
        /// </summary>
        [XmlIgnore]
        public SerializableDataBounds CollationDataBounds
        {
            get { return moCollationDataBounds; }
            set { moCollationDataBounds = value; }
        }

        #endregion

        #region メソッド

        #region 共有メソッド

        public void CheckData()
        {
            // The connection is checked only when one is attached, while the other members are
            // checked every time; reading PolarCoordinateInfo here may perform a pending relink.
            if (IsRectFormData)
            {
                ConnectionFormDataInfo.CheckData();
            }
            CoordinateInfo.CheckData();
            RectDataBounds.CheckData();
            PolarCoordinateInfo.CheckData();
            PolarDataBounds.CheckData();
            CollationDataBounds.CheckData();
        }

        #region 矩形点列連結

        /// <summary>
        /// 矩形点列の連結
        /// </summary>
        public void AddConnectionFormData(ConnectionFormDataInfo oConnectionFormData)
        {
            // RectClear runs first, so attaching a new shape also drops or unlinks any polar data
            // tied to the old one before the bounds are recomputed from Coord2PointList.
            RectClear();

            RectDisplayFlag = true;
            ConnectionFormDataInfo = oConnectionFormData;

            RecalcRectDataBounds();
        }

        public void RectClear()
        {
            bool bPolarData = false;
            //矩形データのクリア
            if(IsRectFormData)
            {
                // Polar presence is read before Remove and before the reference is set to null,
                // because after that ConnectFormData can no longer be reached.
                bPolarData = ContAnaManager.HasPolarCoordInfo(ConnectionFormDataInfo.ConnectFormData);
                ConnectionFormDataInfo.Remove();
            }
            ConnectionFormDataInfo = null;
            
            RectDisplayFlag = false;
            // Copying from fresh instances resets the existing objects in place instead of
            // swapping their references.
            CoordinateInfo.Copy(new SerializableCoord2dInfo());
            RectDataBounds.Copy(new SerializableDataBounds());

            //極座標も解除する場合はこちら
            if (bPolarData)
            {
                // When the connected form data reported polar info, the field is detached by
                // assigning a fresh PolarCoordinateInfo instead of calling Clear on the existing
                // object, so the object held elsewhere is left untouched.
                PolarUnlink();
            }
            else
            {
                PolarClear();
            }
        }

        /// <summary>
        /// 矩形領域の再計算
        /// </summary>
        public void RecalcRectDataBounds()
        {
            // Needs an attached connection, since Coord2PointList reads ConnectFormData; a null
            // point list gives default bounds.
            RectDataBounds.Copy(RecalcDataBounds(Coord2PointList));
        }

        public void RecalcCollationDataBounds(IRCoord2dInfo oCoord2dInfo)
        {
            // Unlike RecalcRectDataBounds, this uses the caller's coordinate info rather than
            // CoordinateInfo, and stores the result only in CollationDataBounds.
            CollationDataBounds.Copy(RecalcDataBounds(Coord1ToCoordInfoPointList(oCoord2dInfo)));
        }

        #endregion

        #region 極座標結果データ連結

        /// <summary>
        /// 極座標データを連結
        /// 極座標解析計算を行った後に行うので、座標情報は合っている前提
        /// </summary>
        /// <param name="oPolarCoordinateInfo"></param>
        public void PolarAddData(PolarCoordinateInfo oPolarCoordinateInfo)
        {
            // The incoming results are copied into the held object after clearing it, so later
            // changes to the argument do not appear here.
            PolarClear();

            PolarDisplayFlag = true;
            PolarCoordinateInfo.Copy(oPolarCoordinateInfo);
            RecalcPolarDataBounds();
        }

        /// <summary>
        /// 極座標データの削除
        /// </summary>
        public void PolarClear()
        {
            PolarDisplayFlag = false;
            PolarCoordinateInfo.Clear();
            PolarDataBounds.Copy(new SerializableDataBounds());
        }

        #endregion

        #region 極座標データとのリンク

        /// <summary>
        /// 極座標データにリンク
        /// </summary>
        /// <param name="oPolarCoordinateInfo"></param>
        public void PolarLinkData(PolarCoordinateInfo oPolarCoordinateInfo)
        {
            // Stores the argument itself, so this instance and the caller share one
            // PolarCoordinateInfo object.
            PolarUnlink();

            PolarDisplayFlag = true;
            PolarCoordinateInfo = oPolarCoordinateInfo;
            RecalcPolarDataBounds();
        }

        /// <summary>
        /// 極座標データにリンクしていた場合の解除
        /// </summary>
        public void PolarUnlink()
        {
            // Resetting the flag stops a pending relink in the getter from replacing the fresh
            // object assigned just below.
            IsNeedRelink = false;
            PolarDisplayFlag = false;
            PolarCoordinateInfo = new PolarCoordinateInfo();
            PolarDataBounds.Copy(new SerializableDataBounds());
        }

        /// <summary>
        /// ポーラーの領域計算
        /// </summary>
        public void RecalcPolarDataBounds()
        {
            PolarDataBounds.Copy(RecalcDataBounds(PolarPointList));
        }

        #endregion

        /// <summary>
        /// 矩形領域の再計算
        /// </summary>
        private SerializableDataBounds RecalcDataBounds(IRPointArray2d oPoints)
        {
            // Start takes the minimum X and Z, End the maximum; for points (1,5), (3,2) and (-2,4)
            // the bounds run from (-2,2) to (3,5). A null array leaves the default bounds.
            SerializableDataBounds oDataBounds = new SerializableDataBounds();

            MaxMinAverage oMaxMinX = new MaxMinAverage();
            MaxMinAverage oMaxMinZ = new MaxMinAverage();
            if (oPoints != null)
            {
                for (int i = 0; i < oPoints.Length(); i++)
                {
                    oMaxMinX.SetData(oPoints[i].X);
                    oMaxMinZ.SetData(oPoints[i].Z);
                }
                oDataBounds.StartPoint.X = oMaxMinX.Min();
                oDataBounds.StartPoint.Z = oMaxMinZ.Min();
                oDataBounds.EndPoint.X = oMaxMinX.Max();
                oDataBounds.EndPoint.Z = oMaxMinZ.Max();
            }

            return oDataBounds;
        }

        #endregion

        #region 座標対応の連結点列

        /// <summary>
        /// リングバッファの点列(座標変化なし)
        /// </summary>
        public IRPointArray2d Coord1RawPointList
        {
            get
            {
                // Requires ConnectFormData to be a FormDataContAna; otherwise the as-cast yields
                // null and the next line throws.
                FormDataContAna oFormDataContAna
                    = this.ConnectionFormDataInfo.ConnectFormData as FormDataContAna;

                return oFormDataContAna.MeasureData.Point2d;
            }
        }

        /// <summary>
        /// リングバッファの点列(Coord2対応)
        /// </summary>
        public IRPointArray2d Coord2RawPointList
        {
            get
            {
                if (Coord1RawPointList != null)
                {
                    // The raw measured points are converted from Coord1 to Coord2 using this
                    // instance's CoordinateInfo.
                    return PointArray_PointArray.CalcCreateC1toC2(CoordinateInfo.Coord2dInfo(), Coord1RawPointList);
                }
                return null;
            }
        }

        /// <summary>
        /// リングバッファ+ダミー点列(即ち、矩形領域を切り取る点列)(座標変化なし)
        /// </summary>
        public IRPointArray2d Coord1PointList
        {
            // Includes the dummy points that close the rectangle region; there is no null guard,
            // so an attached connection is required.
            get { return this.ConnectionFormDataInfo.ConnectFormData.PointList; }
        }

        /// <summary>
        /// リングバッファ+ダミー点列(即ち、矩形領域を切り取る点列)(Coord2対応)
        /// </summary>
        public IRPointArray2d Coord2PointList
        {
            get
            {
                if (Coord1PointList != null)
                {
                    return PointArray_PointArray.CalcCreateC1toC2(CoordinateInfo.Coord2dInfo(), Coord1PointList);
                }
                return null;
            }
        }

        /// <summary>
        /// 触診なし用
        /// </summary>
        public IRPointArray2d Coord1PointListNonStylus
        {
            get
            {
                FormDataContAna oFormDataContAna
                    = this.ConnectionFormDataInfo.ConnectFormData as FormDataContAna;

                //測定点列の取得
                PointArray2d oPointArray2d = new PointArray2d(oFormDataContAna.MeasureData.Point2d);
                //縦測と横測の座標系の非対応修正(単純X,Zスイッチ版)
                if (oFormDataContAna.MeasureData.DisplayDataVertical)
                {
                    for (int i = 0; i < oPointArray2d.Length(); i++)
                    {
                        oPointArray2d[i] = new Point2d(oPointArray2d[i].Z, oPointArray2d[i].X);
                    }
                }
                // This list is converted with the form data's own AutoCoordSysInfo, not with this
                // instance's CoordinateInfo.
                oPointArray2d = PointArray_PointArray.CalcCreateC1toC2(oFormDataContAna.AutoCoordSysInfo.Coord2dInfo, oPointArray2d);
                return oPointArray2d;
            }
        }

        /// <summary>
        /// 触診なし用(Coord2対応)
        /// </summary>
        public IRPointArray2d Coord2PointListNonStylusAutoCorrd
        {
            get
            {
                if (Coord1PointList != null)
                {
                    // Returns null when the connected PointList is null; otherwise the swapped
                    // measured points are converted with CoordinateInfo.
                    return PointArray_PointArray.CalcCreateC1toC2(CoordinateInfo.Coord2dInfo(), Coord1PointListNonStylusAutoCorrd);
                }
                return null;
            }
        }

        /// <summary>
        /// 触針なし用 測定点列を使用
        /// </summary>
        public IRPointArray2d Coord1PointListNonStylusAutoCorrd
        {
            // Same X/Z swap as Coord1PointListNonStylus but with no coordinate conversion; a
            // vertical point (X=2, Z=7) becomes (X=7, Z=2).
            get
            {
                FormDataContAna oFormDataContAna
                    = this.ConnectionFormDataInfo.ConnectFormData as FormDataContAna;

                PointArray2d oPointArray2d = new PointArray2d(oFormDataContAna.MeasureData.Point2d);
                
                //MeasureDataは、横測のときに、(Z,X)の並びで収集されているため、
                //ここで修正する
                if (oFormDataContAna.MeasureData.DisplayDataVertical)
                {
                    for(int i=0 ; i<oPointArray2d.Length(); i++)
                    {
                        oPointArray2d[i] = new Point2d(oPointArray2d[i].Z,oPointArray2d[i].X);
                    }
                }
                return oPointArray2d;
            }
        }

        /// <summary>
        /// リングバッファ+ダミー点列(即ち、矩形領域を切り取る点列)
        /// </summary>
        public IRPointArray2d Coord1ToCoordInfoPointList(IRCoord2dInfo oCoord2dInfo)
        {
            // Same as Coord2PointList, but with caller-supplied coordinate info.
            if (Coord1PointList != null)
            {
                return PointArray_PointArray.CalcCreateC1toC2(oCoord2dInfo, Coord1PointList);
            }
            return null;
        }

        /// <summary>
        /// 極座標データ点列
        /// </summary>
        public IRPointArray2d PolarPointList
        {
            // Goes through the PolarCoordinateInfo getter, so reading it can perform a pending
            // relink.
            get { return PolarCoordinateInfo.Points; }
        }

        #endregion

        #region シリアライズ処理

        #region ドキュメント保存、ロード
        /// <summary>
        /// ドキュメントに保存
        /// </summary>
        /// <param name="oStreamCont"></param>
        /// <param name="sSavePath"></param>
        public void DocSave(DocStreamController oStreamCont, string sSavePath)
        {
            // Save order: rect data first, then the relink flag file only when polar info exists,
            // then the polar info on every save.
            if (IsRectFormData)
            {
                ConnectionFormDataInfo.DocSave(oStreamCont, sSavePath);
                
                //極座標へのリンクが存在する場合には極座標へのリンクを保存
                if (ContAnaManager.HasPolarCoordInfo(ConnectionFormDataInfo.ConnectFormData))
                {
                    using (System.IO.Stream oSrteam = oStreamCont.GetWriter(sSavePath + "\\" + NeedRelinkFlagFileName))
                    {
                        // The form data's IsPolarData value is what DocLoad later reads back as
                        // IsNeedRelink.
                        TimsXmlSerializer.SerializeObject(oSrteam, ((IPolarCoordInfo)ConnectionFormDataInfo.ConnectFormData).IsPolarData);
                    }
                }
            }
            //矩形データ修正用に極座標情報も保存する
            PolarCoordinateInfo.DocSave(oStreamCont, sSavePath);
        }

        /// <summary>
        /// ドキュメントから値を呼び出し
        /// </summary>
        /// <param name="oStreamCont"></param>
        /// <param name="sLoadPath"></param>
        public void DocLoad(DocStreamController oStreamCont, string sLoadPath)
        {
            // Rect data loads only into a ConnectionFormDataInfo object that is already present;
            // none is created here.
            if (IsRectFormData)
            {
                this.ConnectionFormDataInfo.DocLoad(oStreamCont, sLoadPath);
            }
            
            PolarCoordinateInfo.DocLoad(oStreamCont, sLoadPath);

            //NeedRelinkFlagはDocLoad時に取得
            if (IsRectFormData)
            {
                using (System.IO.Stream oSrteam = oStreamCont.GetReader(sLoadPath + "\\" + NeedRelinkFlagFileName))
                {
                    // A null stream leaves IsNeedRelink at its current value.
                    if (oSrteam != null)
                    {
                        IsNeedRelink = (bool)TimsXmlSerializer.DeserializeObject(oSrteam, typeof(bool));
                    }
                }
            }
        }


        #endregion

        public void SerializePreProcess()
        {
            if(IsRectFormData)
            {
                // Delegated only when a connection is attached.
                ConnectionFormDataInfo.SerializePreProcess();
            }
        }

        public void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            if (IsRectFormData)
            {
                ConnectionFormDataInfo.SerializeAfterProcess(oContAnaManager);
            }
        }
        #endregion

        #endregion

        #region プロパティの判断

        /// <summary>
        /// 形状データの有無を判断
        /// </summary>
        public Boolean IsRectFormData
        {
            // The null test that most members use as their guard before touching the connection.
            get { return ConnectionFormDataInfo != null; }
        }

        public Boolean IsRectPointList
        {
            get
            {
                if (IsRectFormData)
                {
                    // False when no connection is attached or when the connected PointList is
                    // null.
                    return (ConnectionFormDataInfo.ConnectFormData.PointList != null);
                }

                return false;
            }
        }

        public Boolean IsPolarFormData
        {
            // Reads PolarPointList, so this check can itself trigger a pending relink.
            get { return (PolarPointList != null); }
        }
        #endregion
    }
}

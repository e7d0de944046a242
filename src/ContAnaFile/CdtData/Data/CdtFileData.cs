/*
 * Holds the values decoded from one .cdt measurement file, so later code can use them without
 * touching the binary layout. CdtFileRead creates one instance and fills it section by section. It
 * sets the scalar properties, clears and refills the lists through their getters, and writes X and
 * Z into the point and vector objects that already exist here. The list properties have no setter,
 * so every caller shares the same list instances that the reader filled. PointArray2d stays null
 * until the measurement data section has been read.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.Connection;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data
{
    /// <summary>
    /// .cdtファイルの内容を保持
    /// </summary>
    public class CdtFileData
    {
        // バージョン情報
        private E_FileVersion moVersion = E_FileVersion.V200;

        // 最大値最小値、取得値がセットされる
        private string msSignature;             //ファイル・シグネチャ
        /// <summary>
        /// When the date text in the header cannot be parsed, the reader stores the time of reading
        /// instead, so this value is not always the measurement date.
        /// </summary>
        private DateTime moMeasureDateTime;     // プローブ測定日
        /// <summary>
        /// Capacity is 30, but the count depends on the file: V100 and V200 files give 5 entries
        /// read from the comment block, and V201 files replace those with 30 entries read after the
        /// measurement information. Index i of CommentTitle pairs with index i of CommentData.
        /// </summary>
        private List<string> msCommentTitle = new List<string>( 30 );       // コメントタイトル（1～5）2.01版以降は1～30
        private List<string> msCommentData = new List<string>( 30 );        // コメントデータ（1～5）2.01版以降は1～30
        private string msLotNumber;             // ロット番号
        private Int16 miDetectionType;          // 検出器型式 
        private Int16 miDetectionDirection;     // 検出器方向 
        private double mdPinLH;                 // Ｘアーム長  
        private double mdPinLV;                 // Ｚアーム長  
        private double mdXScaleCorrect;         // Ｘスケール補正 
        private double mdPinRadiusCorrect;      // スタイラス半径補正 
        /// <summary>
        /// The reader clears this list and then adds exactly 11 doubles in file order, so index 0
        /// is radius 1 and index 10 is radius 11.
        /// </summary>
        List<double> mdPinRadius = new List<double>(11);  // スタイラス半径（1～11）  
        private double mdPinK;                  // スタイラス拡大率（機械倍率） 
        private double mdPinLv2;                // Z方向アーム長変化量 
        private double mdPinS;                  // 先端位置偏差量 
        private double mdPinSFmtErr;            // 先端位置偏差量形状余弦誤差 
        private double mdMeasureLength;         // 測定幅 
        private double mdMeasurePitch;          // サンプリングピッチ 
        private double mdMeasureSpeed;          // 測定スピード 
        private Int16 miMeasureMode;            // 測定モード 
        private Int16 miMeasureDirection;       // 測定方向 
        private Int16 miAverageSpeed;           // アベレージスピード方式 
        private Int16 miVibration;              // 振動抑制機能 
        private Int16 miMeasureRange;           // レンジ 
        /// <summary>
        /// The reader uses this count as the number of point records to read. A value of 0 or less
        /// gives an empty point array, and a value larger than the file holds makes the read fail.
        /// </summary>
        private Int32 miPointsCount;            // 測定点数   
        private double mdXScale;                // Ｘ方向スケール 
        private double mdZScale;                // Ｚ方向スケール 
        /// <summary>
        /// Both points and the vector are created here rather than left null, because the reader
        /// assigns their X and Z members directly through the getters.
        /// </summary>
        private Brasanor.Selrazo.Calc2d.Element.Point2d moOriginPoint1 = new Point2d();      // 原点① 
        private Brasanor.Selrazo.Calc2d.Element.Point2d moOriginPoint2 = new Point2d();       // 原点②
        private Brasanor.Selrazo.Calc2d.Element.Vector2d moOriginVector2 = new Vector2d();    // 設定補正値  
        /// <summary>
        /// The file stores these four values in the order min X, min Z, max X, max Z, which is not
        /// the declaration order here.
        /// </summary>
        private double mdMaxXValue;              // σＸ最大値  
        private double mdMaxZValue;              // σＺ最大値   
        private double mdMinXValue;              // σＸ最小値  
        private double mdMinZValue;              // σＺ最小値   
        /// <summary>
        /// The reader loops up to this list's Capacity rather than its Count. The initial capacity
        /// of 100 therefore fixes how many Int32 values are consumed from the file, and List.Clear
        /// keeps that capacity. Changing this number shifts every later read for V200 and V201
        /// files.
        /// </summary>
        private List<Int32> miDiscontinius = new List<Int32>(100);   // 不連続点情報           
        /// <summary>
        /// Null until the measurement data section has been read. After that it holds the array
        /// built from the integer point pairs.
        /// </summary>
        private Brasanor.Selrazo.Calc2d.Element.PointArray2d moPointArray2d;       // 測定値

        /// <summary>
        /// ファイルシグネチャ
        /// </summary>
        public string Signature
        {
            get
            {
                return this.msSignature;
            }
            set
            {
                msSignature = value;
            }
        }

        /// <summary>
        /// バージョン番号
        /// </summary>
        public E_FileVersion Version
        {
            get
            {
                return this.moVersion;
            }
            set
            {
                moVersion = value;
            }
        }

        /// <summary>
        /// プローブ測定日
        /// </summary>
        public DateTime MeasureDateTime
        {
            get
            {
                return this.moMeasureDateTime;
            }
            set
            {
                moMeasureDateTime = value;
            }
        }

        /// <summary>
        /// コメントタイトル（1～30）
        /// </summary>
        public List<string> CommentTitle
        {
            // Returns the live list, not a copy. The reader clears it and appends through this
            // getter, so edits made by callers show up in every other holder of the object.
            get
            {
                return this.msCommentTitle;
            }
        }

        /// <summary>
        /// コメントデータ（1～30）
        /// </summary> 
        public List<string> CommentData
        {
            get
            {
                return this.msCommentData;
            }
        }

        /// <summary>
        /// ロット番号
        /// </summary>  
        public string LotNumber
        {
            get
            {
                return this.msLotNumber;
            }
            set
            {
                msLotNumber = value;
            }
        }

        /// <summary>
        /// 検出器型式 
        /// </summary>  
        public Int16 DetectionType
        {
            get
            {
                return this.miDetectionType;
            }
            set
            {
                miDetectionType = value;
            }
        }

        /// <summary>
        /// 検出器方向 
        /// </summary>  
        public Int16 DetectionDirection
        {
            get
            {
                return this.miDetectionDirection;
            }
            set
            {
                miDetectionDirection = value;
            }
        }

        /// <summary>
        /// Ｘアーム長 
        /// </summary>  
        public double PinLH
        {
            get
            {
                return this.mdPinLH;
            }
            set
            {
                mdPinLH = value;
            }
        }

        /// <summary>
        /// Ｚアーム長 
        /// </summary>  
        public double PinLV
        {
            get
            {
                return this.mdPinLV;
            }
            set
            {
                mdPinLV = value;
            }
        }

        /// <summary>
        /// Ｘスケール補正
        /// </summary>  
        public double XScaleCorrect
        {
            get
            {
                return this.mdXScaleCorrect;
            }
            set
            {
                mdXScaleCorrect = value;
            }
        }

        /// <summary>
        /// スタイラス半径補正 
        /// </summary>  
        public double PinRadiusCorrect
        {
            get
            {
                return this.mdPinRadiusCorrect;
            }
            set
            {
                mdPinRadiusCorrect = value;
            }
        }

        /// <summary>
        /// スタイラス半径（1～11）
        /// </summary>  
        public List<double> PinRadius
        {
            get
            {
                // Same live list the reader fills with 11 entries. Callers that index it should
                // expect Count to be 0 before a read.
                return this.mdPinRadius;
            }
        }

        /// <summary>
        /// スタイラス拡大率（機械倍率） 
        /// </summary>  
        public double PinK
        {
            get
            {
                return this.mdPinK;
            }
            set
            {
                mdPinK = value;
            }
        }

        /// <summary>
        /// Z方向アーム長変化量 
        /// </summary>  
        public double PinLv2
        {
            get
            {
                return this.mdPinLv2;
            }
            set
            {
                mdPinLv2 = value;
            }
        }

        /// <summary>
        /// 先端位置偏差量 
        /// </summary>  
        public double PinS
        {
            get
            {
                return this.mdPinS;
            }
            set
            {
                mdPinS = value;
            }
        }

        /// <summary>
        /// 先端位置偏差量形状余弦誤差 
        /// </summary>  
        public double PinSFmtErr
        {
            get
            {
                return this.mdPinSFmtErr;
            }
            set
            {
                mdPinSFmtErr = value;
            }
        }

        /// <summary>
        /// 測定幅 
        /// </summary>  
        public double MeasureLength
        {
            get
            {
                return this.mdMeasureLength;
            }
            set
            {
                mdMeasureLength = value;
            }
        }

        /// <summary>
        /// サンプリングピッチ 
        /// </summary>  
        public double MeasurePitch
        {
            get
            {
                return this.mdMeasurePitch;
            }
            set
            {
                mdMeasurePitch = value;
            }
        }

        /// <summary>
        /// 測定スピード 
        /// </summary>  
        public double MeasureSpeed
        {
            get
            {
                return this.mdMeasureSpeed;
            }
            set
            {
                mdMeasureSpeed = value;
            }
        }

        /// <summary>
        /// 測定モード 
        /// </summary>  
        public Int16 MeasureMode
        {
            get
            {
                return this.miMeasureMode;
            }
            set
            {
                miMeasureMode = value;
            }
        }

        /// <summary>
        /// 測定方向 
        /// </summary>  
        public Int16 MeasureDirection
        {
            get
            {
                return this.miMeasureDirection;
            }
            set
            {
                miMeasureDirection = value;
            }
        }

        /// <summary>
        /// アベレージスピード方式 
        /// </summary>  
        public Int16 AverageSpeed
        {
            get
            {
                return this.miAverageSpeed;
            }
            set
            {
                miAverageSpeed = value;
            }
        }

        /// <summary>
        /// 振動抑制機能 
        /// </summary>  
        public Int16 Vibration
        {
            get
            {
                return this.miVibration;
            }
            set
            {
                miVibration = value;
            }
        }

        /// <summary>
        /// レンジ 
        /// </summary>  
        public Int16 MeasureRange
        {
            get
            {
                return this.miMeasureRange;
            }
            set
            {
                miMeasureRange = value;
            }
        }

        /// <summary>
        /// 測定点数  
        /// </summary>  
        public Int32 PointsCount
        {
            get
            {
                // Set from the first Int32 of the measurement information block, before any point
                // data is read, so it must be valid before MeasDataStream runs.
                return this.miPointsCount;
            }
            set
            {
                miPointsCount = value;
            }
        }

        /// <summary>
        /// Ｘ方向スケール 
        /// </summary>  
        public double XScale
        {
            get
            {
                return this.mdXScale;
            }
            set
            {
                mdXScale = value;
            }
        }

        /// <summary>
        /// Ｚ方向スケール 
        /// </summary>  
        public double ZScale
        {
            get
            {
                return this.mdZScale;
            }
            set
            {
                mdZScale = value;
            }
        }

        /// <summary>
        /// 原点① 
        /// </summary>  
        public Brasanor.Selrazo.Calc2d.Element.Point2d OriginPoint1
        {
            get
            {
                // If a caller assigns null through the setter, a later read into the same object
                // throws when it writes OriginPoint1.X.
                return this.moOriginPoint1;
            }
            set
            {
                moOriginPoint1 = value;
            }
        }

        /// <summary>
        /// 原点② 
        /// </summary>  
        public Brasanor.Selrazo.Calc2d.Element.Point2d OriginPoint2
        {
            get
            {
                return this.moOriginPoint2;
            }
            set
            {
                moOriginPoint2 = value;
            }
        }

        /// <summary>
        /// 設定補正値 
        /// </summary>  
        public Brasanor.Selrazo.Calc2d.Element.Vector2d OriginVector2
        {
            get
            {
                // Filled from the third X/Z pair of the measurement information block, directly
                // after the two origin points.
                return this.moOriginVector2;
            }
            set
            {
                moOriginVector2 = value;
            }
        }

        /// <summary>
        /// σＸ最大値 
        /// </summary>  
        public double MaxXValue
        {
            get
            {
                return this.mdMaxXValue;
            }
            set
            {
                mdMaxXValue = value;
            }
        }

        /// <summary>
        /// σＺ最大値 
        /// </summary>  
        public double MaxZValue
        {
            get
            {
                return this.mdMaxZValue;
            }
            set
            {
                mdMaxZValue = value;
            }
        }

        /// <summary>
        /// σＸ最小値 
        /// </summary>  
        public double MinXValue
        {
            get
            {
                return this.mdMinXValue;
            }
            set
            {
                mdMinXValue = value;
            }
        }

        /// <summary>
        /// σＺ最小値 
        /// </summary>  
        public double MinZValue
        {
            get
            {
                return this.mdMinZValue;
            }
            set
            {
                mdMinZValue = value;
            }
        }

        /// <summary>
        /// 不連続点情報
        /// </summary>  
        public List<Int32> Discontinius
        {
            get
            {
                // Holds 100 values for V200 and V201 files. For V100 files the reader neither
                // clears nor fills it, so it keeps whatever it held before that read.
                return this.miDiscontinius;
            }
        }

        /// <summary>
        /// 測定値の配列
        /// </summary>
        public Brasanor.Selrazo.Calc2d.Element.PointArray2d PointArray2d
        {
            get
            {
                // May return null when no read has completed the measurement data section.
                return this.moPointArray2d;
            }
            set
            {
                moPointArray2d = value;
            }
        }
    }
}

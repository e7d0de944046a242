/*
 * Holds one named tolerance table for a collation type. It has five graded tables (length, chamfer
 * length, angle, straightness/parallelism, runout) and two ungraded lists for operation results
 * and ratios. The constructor fills them from built-in ISO2768 rows or from a reduced custom set.
 * Callers pass a length type and a combined grade such as Grade_mK to GetToleranceList, which
 * splits the grade into an f/m/c/v letter and an H/K/L letter to pick the rows. Copy and Clone
 * move contents table by table into existing collections, while DisplayWord and Value let the
 * table sit in a list control.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    using System.Xml.Serialization;
    using Brasanor.Selrazo.Attributes;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
    using Brasanor.Selrazo.Tims.SysCond;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using Brasanor.Selrazo.Tims.SysCond.UnitChange;

    using Calc2d.Element;

    /// <summary>
    /// 公差情報テーブルのデータクラス
    /// </summary>
    [System.Serializable]
    public class ToleranceTable : IListControlItem
    {
		#region 非シリアライズ化対象
        /// <summary>ラジアンリテラル30分。</summary>
        private const double RadianMinutes30 = 0.008726646259971648;

        /// <summary>ラジアンリテラル20分。</summary>
        private const double RadianMinutes20 = 0.005817764173314432;

        /// <summary>ラジアンリテラル15分。</summary>
        private const double RadianMinutes15 = 0.004363323129985824;

        /// <summary>ラジアンリテラル10分。</summary>
        private const double RadianMinutes10 = 0.002908882086657216;

        /// <summary>ラジアンリテラル5分。</summary>
        private const double RadianMinutes5 = 0.001454441043328608;

        /// <summary>照合方法</summary>
        [System.NonSerialized]
        private E_CollationType meCollationType;

        /// <summary>公差テーブル名(文字列)</summary>
        [System.NonSerialized]
        private ICheckString msToleranceTableName = new CheckString(string.Empty, 0, 50);

        /// <summary>長さ(寸法と平坦度と真円度以) 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceFmcvDictionary moLengthTable = new ToleranceFmcvDictionary();

        /// <summary>面取り長さ 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceFmcvDictionary moChamferLengthTable = new ToleranceFmcvDictionary();

        /// <summary>角度 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceFmcvDictionary moValueAngleTable = new ToleranceFmcvDictionary();

        /// <summary>平行度, 真直度 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceHklDictionary moValueStraightnessAndParallelismTable = new ToleranceHklDictionary();

        /// <summary>振れ 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceHklDictionary moValueRunoutCircumferenceTable = new ToleranceHklDictionary();

        /// <summary>演算結果 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceCollection moValueOperationList = new ToleranceCollection();

        /// <summary>比率 公差の値テーブル</summary>
        [System.NonSerialized]
        private ToleranceCollection moValueRatioList = new ToleranceCollection();
		#endregion

        /// <summary>
        /// Initializes a new instance of the ToleranceTable class.
        /// </summary>
        public ToleranceTable()
        {
            // Field initializers have already created empty collections, so this only makes sure
            // they start empty, and meCollationType stays at its default enum value. XmlSerializer
            // needs a public parameterless constructor, and Clone uses this one before filling the
            // tables through Copy.
            this.ClearTable();
        }

        /// <summary>
        /// Initializes a new instance of the ToleranceTable class.
        /// </summary>
        /// <param name="eInitializeType">初期化タイプ</param>
        /// <param name="eCollationType">照合方法</param>
        public ToleranceTable(E_ToleranceType eInitializeType, E_CollationType eCollationType)
        {
            // Set before the switch. If eInitializeType is not handled, the constructor throws and
            // the half-built object is never returned to the caller.
            this.meCollationType = eCollationType;

            // ISO2768 fills every grade key of every table. Custom fills only grade f and grade H,
            // so on a Custom table, lookups for grades m, c, v, K or L find no entry added by this
            // class.
            switch (eInitializeType)
            {
                case E_ToleranceType.ISO2768:
                    // Calls ClearTable again before adding rows, so the field-initialized
                    // collections are empty before the first Add.
                    this.InitDataIso2768();
                    break;
                case E_ToleranceType.Custom:
                    // InitDataCustom is internal, so other code in the assembly can also call it
                    // later to reset an existing table to the custom defaults.
                    this.InitDataCustom();
                    break;
                default:
                    // Only ISO2768 and Custom are supported. Any other value, including an integer
                    // cast to the enum, ends here.
                    throw new System.ArgumentOutOfRangeException("eInitializeType");
            }
        }
        
		/// <summary>照合方法</summary>
        [XmlElement(ElementName = "CollationType")]
        public E_CollationType CollationType
        {
            get
            {
                // Plain field access with no validation. Unlike the name, the collation type is
                // not wrapped in a checker.
                return this.meCollationType;
            }
            
            set
            {
                // Changing this also changes DisplayWord, because ResKey reads the resource key
                // from the current collation type.
                this.meCollationType = value;
            }
        }

        /// <summary>テーブル名</summary>
        [XmlElement(ElementName = "ToleranceTableName")]        
        public string ToleranceTableName
        {
            get
            {
                // The name lives inside the ICheckString, so reads and writes go through its Data.
                // The same checker object is exposed by CheckStringToleranceTableName.
                return this.msToleranceTableName.Data;
            }
            
            set
            {
                // Copy assigns the name through this setter, so a cloned table's name passes
                // through the same checker as a user-entered one.
                this.msToleranceTableName.Data = value;
            }
        }
        
		/// <summary>テーブル名の値チェックIF(シリアライズ対象外)</summary>
		[XmlIgnore]
        internal ICheckString CheckStringToleranceTableName
        {
            get
            {
                // Returns the live checker, not a copy. Anything set through it is what
                // ToleranceTableName reads afterwards.
                return this.msToleranceTableName;
            }
        }
        
		/// <summary>長さ（シリアライズ用）</summary>
        [XmlElement(ElementName = "ValueLengthTable")]
        public ToleranceFmcvDictionary SerializeOnly_ValueLengthTable
        {
            get
            {
                // Returns the same dictionary that the internal ValueLengthTable getter returns;
                // the two properties are views of one field.
                return this.moLengthTable;
            }
            
            set
            {
                // The setter replaces the field reference rather than filling the existing
                // collection. References handed out earlier by ValueLengthTable keep pointing at
                // the old dictionary.
                this.moLengthTable = value;
            }
        }

        /// <summary>長さIF(シリアライズ対象外)</summary>
        [XmlIgnore]
        internal ToleranceFmcvDictionary ValueLengthTable
        {
            get
            {
                // Read-only view for internal code. It returns the current field, so it reflects
                // any replacement made through the serialization setter.
                return this.moLengthTable;
            }
        }

        /// <summary>
        /// 面取り長さIF (シリアライズ対象外。)
        /// </summary>
        [XmlIgnore]
        internal ToleranceFmcvDictionary ValueChamferLengthTable
        {
            get
            {
                // The chamfer-length dictionary is reached only through this getter.
                // GetToleranceList picks it instead of the length table when the chamfer flag is
                // Enable.
                return this.moChamferLengthTable;
            }
        }

        /// <summary>角度(シリアライズ用)</summary>
        [XmlElement(ElementName = "ValueAngleTable")]
        public ToleranceFmcvDictionary SerializeOnly_ValueAngleTable
        {
            get
            {
                // Exposes the angle dictionary under the XML element name ValueAngleTable; the
                // internal ValueAngleTable getter returns the same object.
                return this.moValueAngleTable;
            }
            
            set
            {
                // Like the other SerializeOnly_ setters, this swaps in a new dictionary instead of
                // copying into the current one.
                this.moValueAngleTable = value;
            }
        }
        
		/// <summary>角度IF(シリアライズ対象外)</summary>
		[XmlIgnore]
        internal ToleranceFmcvDictionary ValueAngleTable
        {
            get
            {
                return this.moValueAngleTable;
            }
        }
        
		/// <summary>平行度、真直度（シリアライズ用）</summary>
        [XmlElement(ElementName = "ValueStraightnessAndParallelismTable")]
        public ToleranceHklDictionary SerializeOnly_ValueStraightnessAndParallelismTable
        {
            get
            {
                // Keyed by the H/K/L grade, unlike the length and angle dictionaries, which are
                // keyed by f/m/c/v.
                return this.moValueStraightnessAndParallelismTable;
            }
            
            set
            {
                // Replaces the whole H/K/L dictionary reference. Earlier references to the old
                // dictionary stay detached from this table.
                this.moValueStraightnessAndParallelismTable = value;
            }
        }
        
		/// <summary>平行度、真直度IF(シリアライズ対象外)</summary>
		[XmlIgnore]
        internal ToleranceHklDictionary ValueStraightnessAndParallelismTable
        {
            get
            {
                // Same object as SerializeOnly_ValueStraightnessAndParallelismTable; internal
                // callers use this getter.
                return this.moValueStraightnessAndParallelismTable;
            }

        }
        
		/// <summary>振れ(シリアライズ用)</summary>
        [XmlElement(ElementName = "ValueRunoutCircumferenceTable")]
        public ToleranceHklDictionary SerializeOnly_ValueRunoutCircumferenceTable
        {
            get
            {
                // The runout dictionary is keyed by H/K/L. LengthAndRunoutCircumferenceList reads
                // only the first row of the chosen grade.
                return this.moValueRunoutCircumferenceTable;
            }
            
            set
            {
                // Replacing this dictionary also changes what LengthAndRunoutCircumferenceList
                // merges with the length rows on later calls.
                this.moValueRunoutCircumferenceTable = value;
            }

        }
        
		/// <summary>振れIF</summary>
        [XmlIgnore]
        internal ToleranceHklDictionary ValueRunoutCircumferenceTable
        {
            get
            {
                // Same object as SerializeOnly_ValueRunoutCircumferenceTable.
                return this.moValueRunoutCircumferenceTable;
            }
        }
        
		/// <summary>演算結果（シリアライズ用）</summary>
        [XmlElement(ElementName = "ValueOperationList")]
        public ToleranceCollection SerializeOnly_ValueOperationList
        {
            get
            {
                // The operation list has no grade key. The defaults give it a single row.
                return this.moValueOperationList;
            }
            
            set
            {
                // Replaces the list reference. GetToleranceList returns this field directly, so
                // later callers see the new list.
                this.moValueOperationList = value;
            }
        }
        
		/// <summary>演算結果IF</summary>
        [XmlIgnore]
        internal ToleranceCollection ValueOperationList
        {
            get
            {
                return this.moValueOperationList;
            }
        }
        
		/// <summary>比率（シリアライズ用）</summary>
		[XmlElement(ElementName = "ValueRatioList")]
        public ToleranceCollection SerializeOnly_ValueRatioList
        {
            get
            {
                // Like the operation list, the ratio list is a plain collection with no grade key.
                return this.moValueRatioList;
            }
            
            set
            {
                // Replaces the ratio list reference used by GetToleranceList for
                // E_ToleranceLengthType.Ratio.
                this.moValueRatioList = value;
            }
        }
        
		/// <summary>比率 IF</summary>
        internal ToleranceCollection ValueRatioList
        {
            get
            {
                // GetToleranceList returns this very collection object for the Ratio type, not a
                // copy.
                return this.moValueRatioList;
            }
        }

        /// <summary>
        /// 公差表を複製
        /// </summary>
        /// <param name="oOriginal">複製対象</param>
        internal void Copy(ToleranceTable oOriginal)
        {
            // The collation type and name go through their public setters, so the name passes
            // through the ICheckString here as well.
            this.CollationType = oOriginal.CollationType;
            this.ToleranceTableName = oOriginal.ToleranceTableName;

            // Each table keeps its own collection object and receives its contents through its own
            // Copy, fed from a Clone of the source table. Dictionary references held elsewhere for
            // this table therefore stay attached to it.
            this.ValueLengthTable.Copy(oOriginal.ValueLengthTable.Clone());
            this.ValueChamferLengthTable.Copy(oOriginal.ValueChamferLengthTable.Clone());
            this.ValueAngleTable.Copy(oOriginal.ValueAngleTable.Clone());
            // The H/K/L tables follow the same clone-then-copy pattern as the f/m/c/v tables
            // above.
            this.ValueStraightnessAndParallelismTable.Copy(oOriginal.ValueStraightnessAndParallelismTable.Clone());
            this.ValueRunoutCircumferenceTable.Copy(oOriginal.ValueRunoutCircumferenceTable.Clone());
            // The two ungraded lists are copied last. Together with the lines above, all seven
            // collections are covered in a fixed order.
            this.ValueOperationList.Copy(oOriginal.ValueOperationList.Clone());
            this.ValueRatioList.Copy(oOriginal.ValueRatioList.Clone());
        }

        /// <summary>
        /// 公差表を複製を生成
        /// </summary>
        /// <returns>複製</returns>
        public ToleranceTable Clone()
        {
            // The parameterless constructor leaves every table empty and the collation type at its
            // default. Copy then overwrites both, so the clone's state comes entirely from this
            // instance.
            var obj = new ToleranceTable();
            obj.Copy(this);
            return obj;
        }

        /// <summary>
        /// 公差表を値チェック
        /// </summary>
        internal void CheckData()
        {
            // Delegates validation to each table in the same order Copy uses. This method adds no
            // checks of its own and does nothing to the name or collation type.
            this.ValueLengthTable.CheckData();
            this.ValueChamferLengthTable.CheckData();
            this.ValueAngleTable.CheckData();
            this.ValueStraightnessAndParallelismTable.CheckData();
            this.ValueRunoutCircumferenceTable.CheckData();
            this.ValueOperationList.CheckData();
            this.ValueRatioList.CheckData();
        }

        /// <summary>
        /// 許容値グレードをToleranceGradeFmcv型用に変換。
        /// </summary>
        /// <param name="eGrade">グレード</param>
        /// <returns>変換結果</returns>
        private E_ToleranceGradeFmcv ConvertToleranceGradeFmcv(E_ToleranceGrade eGrade)
        {
            // Keeps only the first letter of the combined grade. For example, Grade_mK and
            // Grade_mL both map to Grade_m, which is the key for the length, chamfer-length and
            // angle tables.
            switch (eGrade)
            {
                case E_ToleranceGrade.Grade_fH:
                case E_ToleranceGrade.Grade_fK:
                case E_ToleranceGrade.Grade_fL:
                    return E_ToleranceGradeFmcv.Grade_f;
                case E_ToleranceGrade.Grade_mH:
                case E_ToleranceGrade.Grade_mK:
                case E_ToleranceGrade.Grade_mL:
                    return E_ToleranceGradeFmcv.Grade_m;
                case E_ToleranceGrade.Grade_cH:
                case E_ToleranceGrade.Grade_cK:
                case E_ToleranceGrade.Grade_cL:
                    return E_ToleranceGradeFmcv.Grade_c;
                case E_ToleranceGrade.Grade_vH:
                case E_ToleranceGrade.Grade_vK:
                case E_ToleranceGrade.Grade_vL:
                    return E_ToleranceGradeFmcv.Grade_v;
                default:
                    // Only the twelve listed combinations convert. Any other value throws instead
                    // of falling back to a default grade.
                    throw new System.ArgumentOutOfRangeException("eGrade");
            }
        }
        
        /// <summary>
        /// 許容値グレードをToleranceGradeHkl型用に変換。
        /// </summary>
        /// <param name="eGrade">グレード</param>
        /// <returns>変換結果</returns>
        private E_ToleranceGradeHkl ConvertToleranceGradeHkl(E_ToleranceGrade eGrade)
        {
            // Keeps only the second letter: Grade_mK maps to Grade_K, the key for the
            // straightness/parallelism and runout tables. With ConvertToleranceGradeFmcv, this
            // splits one combined grade into two independent keys.
            switch (eGrade)
            {
                case E_ToleranceGrade.Grade_fH:
                case E_ToleranceGrade.Grade_mH:
                case E_ToleranceGrade.Grade_cH:
                case E_ToleranceGrade.Grade_vH:
                    return E_ToleranceGradeHkl.Grade_H;
                case E_ToleranceGrade.Grade_fK:
                case E_ToleranceGrade.Grade_mK:
                case E_ToleranceGrade.Grade_cK:
                case E_ToleranceGrade.Grade_vK:
                    return E_ToleranceGradeHkl.Grade_K;
                case E_ToleranceGrade.Grade_fL:
                case E_ToleranceGrade.Grade_mL:
                case E_ToleranceGrade.Grade_cL:
                case E_ToleranceGrade.Grade_vL:
                    return E_ToleranceGradeHkl.Grade_L;
                default:
                    // As in the f/m/c/v conversion, any unlisted grade throws.
                    throw new System.ArgumentOutOfRangeException("eGrade");
            }
        }

        /// <summary>
        /// 指定許容値表より公差溶解の値を取得
        /// </summary>
        /// <param name="eType">許容値型</param>
        /// <param name="oGradeCond">判定条件</param>
        /// <returns>公差情報</returns>
        public ToleranceCollection GetToleranceList(E_ToleranceLengthType eType, ToleranceGradeCond oGradeCond)
        {
            // Unpacks the grade and chamfer flag from the condition object and defers to the
            // overload below. oGradeCond is dereferenced directly, so a null argument throws here.
            return this.GetToleranceList(eType, oGradeCond.ToleranceGrade, oGradeCond.ToleranceChamferLength);
        }

        /// <summary>
        /// 指定許容値表より公差溶解の値を取得
        /// </summary>
        /// <param name="eType">許容値型</param>
        /// <param name="eGrade">等級</param>
        /// <param name="eChamferLength">面取り長さパラメータ</param>
        /// <returns>公差情報</returns>
        public ToleranceCollection GetToleranceList(
            E_ToleranceLengthType eType, E_ToleranceGrade eGrade, E_ToleranceChamferLength eChamferLength)
        {
            // Length and Angle use the f/m/c/v key. StraightnessAndParallelism and
            // RunoutCircumference use the H/K/L key. LengthAndRunoutCircumference uses both keys,
            // and Operation and Ratio ignore eGrade and eChamferLength.
            switch (eType)
            {
                case E_ToleranceLengthType.Length:
                    // 面取り長さを判定
                    if (eChamferLength == E_ToleranceChamferLength.Enable)
                    {
                        // With the chamfer flag set to Enable, the chamfer-length rows replace the
                        // ordinary length rows for the same f/m/c/v grade. eChamferLength is
                        // consulted for no other length type.
                        return this.ValueChamferLengthTable[ConvertToleranceGradeFmcv(eGrade)];
                    }

                    return this.ValueLengthTable[ConvertToleranceGradeFmcv(eGrade)];
                case E_ToleranceLengthType.LengthAndRunoutCircumference:
                    // This list is built fresh on each call by merging length and runout rows. The
                    // other branches return stored collections.
                    return this.LengthAndRunoutCircumferenceList(eGrade);
                case E_ToleranceLengthType.Angle:
                    return this.ValueAngleTable[ConvertToleranceGradeFmcv(eGrade)];
                case E_ToleranceLengthType.Operation:
                    // Returns the stored list itself, so a caller that edits the result changes
                    // this table.
                    return this.ValueOperationList;
                case E_ToleranceLengthType.Ratio:
                    return this.ValueRatioList;
                case E_ToleranceLengthType.StraightnessAndParallelism:
                    // The grade conversion runs before the lookup, so an unlisted grade throws
                    // from the converter rather than from the dictionary.
                    return this.ValueStraightnessAndParallelismTable[ConvertToleranceGradeHkl(eGrade)];
                case E_ToleranceLengthType.RunoutCircumference:
                    return this.ValueRunoutCircumferenceTable[ConvertToleranceGradeHkl(eGrade)];
                default:
                    // Also reached by any E_ToleranceLengthType value not listed above.
                    throw new System.ArgumentOutOfRangeException("eType");
            }
        }
        
        /// <summary>
        /// 長さ & 振れの交点を取得
        /// </summary>
        /// <param name="eGrade">グレード</param>
        /// <returns>許容値公差表</returns>
        private ToleranceCollection LengthAndRunoutCircumferenceList(E_ToleranceGrade eGrade)
        {
            // 同じ等級にある公差を検索する
            var lengthList = this.ValueLengthTable[ConvertToleranceGradeFmcv(eGrade)];
            // Only the first runout row is used, so the runout list for the grade must hold at
            // least one row. The built-in runout lists each hold exactly one.
            Tolerance runoutCircumference = this.ValueRunoutCircumferenceTable[ConvertToleranceGradeHkl(eGrade)][0];

            // The result has one entry per length row, in the same order, so it keeps the length
            // table's row structure. An empty length list gives an empty result.
            var orderTolList = new ToleranceCollection();
            for (int i = 0; i < lengthList.Count; i++)
            {
                // Compares the magnitude of the length row's upper limit with the runout limit, so
                // a negative UpperLimit is judged by its size. For example, with a runout
                // UpperLimit of 200, a length row at -150 gives 150 <= 200 and a clone is added,
                // while a row at 300 is replaced by the runout row. A tie goes to the length row.
                if (JudgeConstant.IsLessEqual(System.Math.Abs(lengthList[i].UpperLimit), runoutCircumference.UpperLimit))
                {
                    // The row is cloned so that changing LengthType and UpperLimit does not alter
                    // the stored length row. The clone keeps the row's other values.
                    var addtol = lengthList[i].Clone();
                    addtol.LengthType = E_ToleranceLengthType.LengthAndRunoutCircumference;
                    // Stores the absolute value, so the merged row never carries a negative upper
                    // limit from the length table.
                    addtol.UpperLimit = System.Math.Abs(lengthList[i].UpperLimit);

                    orderTolList.Add(addtol);
                }
                else
                {
                    // Adds the runout row object itself, unchanged and still typed
                    // RunoutCircumference. The same instance can appear several times in the
                    // result and is shared with the runout table.
                    orderTolList.Add(runoutCircumference);
                }
            }

            // Each entry carries the smaller of the length row's absolute upper limit and the
            // runout limit, as decided by the comparison above.
            return orderTolList;
        }

        /// <summary>
        /// Ｔａｂｌｅを初期化
        /// </summary>
        private void ClearTable()
        {
            // Clears in place through the getters, so the field references stay the same objects
            // and any reference held elsewhere sees the emptied table.
            this.ValueLengthTable.Clear();
            this.ValueChamferLengthTable.Clear();
            this.ValueAngleTable.Clear();
            this.ValueStraightnessAndParallelismTable.Clear();
            this.ValueRunoutCircumferenceTable.Clear();
            this.ValueOperationList.Clear();
            this.ValueRatioList.Clear();
        }

        /// <summary>
        /// ISO2768(常温：平均クラス)を設定。
        /// </summary>
        private void InitDataIso2768()
        {
            // テーブルを初期化
            this.ClearTable();

            // 長さ
            this.ValueLengthTable.Add(E_ToleranceGradeFmcv.Grade_f, this.DefaultValueLengthListF(E_ToleranceLengthType.Length));
            // Each grade gets a freshly built list from its own builder. The four keys f, m, c and
            // v added here are every value ConvertToleranceGradeFmcv can return.
            this.ValueLengthTable.Add(E_ToleranceGradeFmcv.Grade_m, this.DefaultValueLengthListM(E_ToleranceLengthType.Length));
            this.ValueLengthTable.Add(E_ToleranceGradeFmcv.Grade_c, this.DefaultValueLengthListC(E_ToleranceLengthType.Length));
            this.ValueLengthTable.Add(E_ToleranceGradeFmcv.Grade_v, this.DefaultValueLengthListV(E_ToleranceLengthType.Length));
            
            // 面取り長さ
            this.ValueChamferLengthTable.Add(E_ToleranceGradeFmcv.Grade_f, this.DefaultValueChamferLengthListF(E_ToleranceLengthType.Length));
            // Chamfer rows are built with E_ToleranceLengthType.Length rather than a separate
            // type, so they carry the same LengthType as ordinary length rows. Grades m and v
            // reuse the f and c builders, and each call still produces its own collection.
            this.ValueChamferLengthTable.Add(E_ToleranceGradeFmcv.Grade_m, this.DefaultValueChamferLengthListM(E_ToleranceLengthType.Length));
            this.ValueChamferLengthTable.Add(E_ToleranceGradeFmcv.Grade_c, this.DefaultValueChamferLengthListC(E_ToleranceLengthType.Length));
            this.ValueChamferLengthTable.Add(E_ToleranceGradeFmcv.Grade_v, this.DefaultValueChamferLengthListV(E_ToleranceLengthType.Length));

            // 角度
            this.ValueAngleTable.Add(E_ToleranceGradeFmcv.Grade_f, this.DefaultValueAngleListF(E_ToleranceLengthType.Angle));
            // Angle rows are built with the Angle type. Grade m reuses the f data, while c and v
            // have their own wider limits.
            this.ValueAngleTable.Add(E_ToleranceGradeFmcv.Grade_m, this.DefaultValueAngleListM(E_ToleranceLengthType.Angle));
            this.ValueAngleTable.Add(E_ToleranceGradeFmcv.Grade_c, this.DefaultValueAngleListC(E_ToleranceLengthType.Angle));
            this.ValueAngleTable.Add(E_ToleranceGradeFmcv.Grade_v, this.DefaultValueAngleListV(E_ToleranceLengthType.Angle));

            // 平行度、真直度(寸法補助:Long,Short、のみ)
            this.ValueStraightnessAndParallelismTable.Add(E_ToleranceGradeHkl.Grade_H, this.DefaultValueStraightnessAndParallelismListH(E_ToleranceLengthType.StraightnessAndParallelism));
            // The H/K/L tables get all three keys, matching every value ConvertToleranceGradeHkl
            // returns.
            this.ValueStraightnessAndParallelismTable.Add(E_ToleranceGradeHkl.Grade_K, this.DefaultValueStraightnessAndParallelismListK(E_ToleranceLengthType.StraightnessAndParallelism));
            this.ValueStraightnessAndParallelismTable.Add(E_ToleranceGradeHkl.Grade_L, this.DefaultValueStraightnessAndParallelismListL(E_ToleranceLengthType.StraightnessAndParallelism));

            // 振れ(外径のみ使用)
            this.ValueRunoutCircumferenceTable.Add(E_ToleranceGradeHkl.Grade_H, this.DefaultValueRunoutCircumferenceListH(E_ToleranceLengthType.RunoutCircumference));
            // Every runout grade holds one row, which is what LengthAndRunoutCircumferenceList
            // expects when it reads index 0.
            this.ValueRunoutCircumferenceTable.Add(E_ToleranceGradeHkl.Grade_K, this.DefaultValueRunoutCircumferenceListK(E_ToleranceLengthType.RunoutCircumference));
            this.ValueRunoutCircumferenceTable.Add(E_ToleranceGradeHkl.Grade_L, this.DefaultValueRunoutCircumferenceListL(E_ToleranceLengthType.RunoutCircumference));

            // 演算結果
            this.ValueOperationList.Add(new Tolerance(100000000, 0.05, -0.05, E_ToleranceLengthType.Operation));

            // 比率
            this.ValueRatioList.Add(new Tolerance(100000000, 0.05, -0.05, E_ToleranceLengthType.Ratio));
        }

        /// <summary>
        /// Customを設定。
        /// </summary>
        internal void InitDataCustom()
        {
            // テーブルを初期化
            this.ClearTable();

            // 長さ
            this.ValueLengthTable.Add(E_ToleranceGradeFmcv.Grade_f, this.DefaultValueLengthListF(E_ToleranceLengthType.Length));
            // Custom starts from only the f-grade and H-grade defaults, one key per graded table,
            // after ClearTable has discarded whatever was there. The operation and ratio lists get
            // the same single row as ISO2768.
            this.ValueChamferLengthTable.Add(E_ToleranceGradeFmcv.Grade_f, this.DefaultValueChamferLengthListF(E_ToleranceLengthType.Length));

            // 角度
            this.ValueAngleTable.Add(E_ToleranceGradeFmcv.Grade_f, this.DefaultValueAngleListF(E_ToleranceLengthType.Angle));

            // 平行度、真直度(寸法補助:Long,Short、のみ)
            this.ValueStraightnessAndParallelismTable.Add(E_ToleranceGradeHkl.Grade_H, this.DefaultValueStraightnessAndParallelismListH(E_ToleranceLengthType.StraightnessAndParallelism));

            // 振れ(外径のみ使用)
            this.ValueRunoutCircumferenceTable.Add(E_ToleranceGradeHkl.Grade_H, this.DefaultValueRunoutCircumferenceListH(E_ToleranceLengthType.RunoutCircumference));

            // 演算結果
            this.ValueOperationList.Add(new Tolerance(100000000, 0.05, -0.05, E_ToleranceLengthType.Operation));

            // 比率
            this.ValueRatioList.Add(new Tolerance(100000000, 0.05, -0.05, E_ToleranceLengthType.Ratio));
        }

        /// <summary>
        /// 長さののデータ（常温平均クラスF）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueLengthListF(E_ToleranceLengthType oType)
        {
            // Eight rows in ascending order of the first argument, each with a symmetric pair of
            // limits. The final row uses the literal 100000000 in place of an MMToUM value.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(3),    UnitChangeFunction.MMToUM(0.05),  UnitChangeFunction.MMToUM(-0.05), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(6),    UnitChangeFunction.MMToUM(0.05),  UnitChangeFunction.MMToUM(-0.05), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(0.1),   UnitChangeFunction.MMToUM(-0.1),  oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  UnitChangeFunction.MMToUM(0.15),  UnitChangeFunction.MMToUM(-0.15), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  UnitChangeFunction.MMToUM(0.2),   UnitChangeFunction.MMToUM(-0.2),  oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(0.3),   UnitChangeFunction.MMToUM(-0.3),  oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(2000), UnitChangeFunction.MMToUM(0.5),   UnitChangeFunction.MMToUM(-0.5),  oType));
            // The last row repeats the 0.5 limit of the 2000 row, so class F stops widening after
            // that bound.
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(0.5),   UnitChangeFunction.MMToUM(-0.5),  oType));
            return valueList;
        }

        /// <summary>
        /// 長さののデータ（常温平均クラスM）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueLengthListM(E_ToleranceLengthType oType)
        {
            // Same eight bounds as class F, with wider symmetric limits growing from 0.1 to 2.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(3),    UnitChangeFunction.MMToUM(0.1), UnitChangeFunction.MMToUM(-0.1), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(6),    UnitChangeFunction.MMToUM(0.1), UnitChangeFunction.MMToUM(-0.1), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(-0.2), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  UnitChangeFunction.MMToUM(0.3), UnitChangeFunction.MMToUM(-0.3), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  UnitChangeFunction.MMToUM(0.5), UnitChangeFunction.MMToUM(-0.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(0.8), UnitChangeFunction.MMToUM(-0.8), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(2000), UnitChangeFunction.MMToUM(1.2), UnitChangeFunction.MMToUM(-1.2), oType));
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(2d),   UnitChangeFunction.MMToUM(-2d),   oType));
            return valueList;
        }

        /// <summary>
        /// 長さののデータ（常温平均クラスC）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueLengthListC(E_ToleranceLengthType oType)
        {
            // Class C keeps the same bounds; limits grow from 0.2 to 4, and every step widens.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(3),    UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(-0.2), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(6),    UnitChangeFunction.MMToUM(0.3), UnitChangeFunction.MMToUM(-0.3), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(0.5), UnitChangeFunction.MMToUM(-0.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  UnitChangeFunction.MMToUM(0.8), UnitChangeFunction.MMToUM(-0.8), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  UnitChangeFunction.MMToUM(1.2), UnitChangeFunction.MMToUM(-1.2), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(2d),   UnitChangeFunction.MMToUM(-2d),   oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(2000), UnitChangeFunction.MMToUM(3),    UnitChangeFunction.MMToUM(-3),    oType));
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(4d),   UnitChangeFunction.MMToUM(-4d),   oType));
            return valueList;
        }

        /// <summary>
        /// 長さののデータ（常温平均クラスV）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueLengthListV(E_ToleranceLengthType oType)
        {
            // Class V is the widest length class, with limits growing from 0.5 to 8 across the
            // same eight bounds.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(3),    UnitChangeFunction.MMToUM(0.5), UnitChangeFunction.MMToUM(-0.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(6),    UnitChangeFunction.MMToUM(0.5), UnitChangeFunction.MMToUM(-0.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(1d),   UnitChangeFunction.MMToUM(-1d), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  UnitChangeFunction.MMToUM(1.5), UnitChangeFunction.MMToUM(-1.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  UnitChangeFunction.MMToUM(2.5), UnitChangeFunction.MMToUM(-2.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(4d),   UnitChangeFunction.MMToUM(-4d), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(2000), UnitChangeFunction.MMToUM(6d),   UnitChangeFunction.MMToUM(-6d), oType));
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(8d),   UnitChangeFunction.MMToUM(-8d), oType));
            return valueList;
        }

        /// <summary>
        /// 面取り長さののデータ（常温平均クラスF）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueChamferLengthListF(E_ToleranceLengthType oType)
        {
            // Only three rows: the chamfer limits widen from 0.2 to 0.5 to 1 across the bounds 3,
            // 6 and the final literal bound.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(3),   UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(-0.2), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(6),   UnitChangeFunction.MMToUM(0.5), UnitChangeFunction.MMToUM(-0.5), oType));
            valueList.Add(new Tolerance(100000000,      UnitChangeFunction.MMToUM(1d),   UnitChangeFunction.MMToUM(-1d),   oType));
            return valueList;
        }

        /// <summary>
        /// 面取り長さののデータ（常温平均クラスM）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueChamferLengthListM(E_ToleranceLengthType oType)
        {
            // Class M reuses class F's chamfer values. Because F builds a new collection on each
            // call, the m and f entries are separate objects that can be edited independently.
            return this.DefaultValueChamferLengthListF(oType);
        }

        /// <summary>
        /// 面取り長さののデータ（常温平均クラスC）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueChamferLengthListC(E_ToleranceLengthType oType)
        {
            // Class C chamfer limits are twice class F's at each of the three bounds: 0.4, 1 and
            // 2.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(3),   UnitChangeFunction.MMToUM(0.4), UnitChangeFunction.MMToUM(-0.4), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(6),   UnitChangeFunction.MMToUM(1d),   UnitChangeFunction.MMToUM(-1d),   oType));
            valueList.Add(new Tolerance(100000000,      UnitChangeFunction.MMToUM(2d),   UnitChangeFunction.MMToUM(-2d),   oType));
            return valueList;
        }

        /// <summary>
        /// 面取り長さののデータ（常温平均クラスV）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueChamferLengthListV(E_ToleranceLengthType oType)
        {
            // Class V reuses class C's chamfer values, again as a freshly built collection.
            return this.DefaultValueChamferLengthListC(oType);
        }

        /// <summary>
        /// 角度のデータ（常温平均クラスF）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueAngleListF(E_ToleranceLengthType oType)
        {
            // Angle limits are in radians, while the bounds still go through MMToUM. Limits shrink
            // as the bound grows, from ±1 degree down to ±5 arc-minutes. For example,
            // RadianMinutes30 is 30 arc-minutes = 0.5 degree = π/360 ≈ 0.0087266 rad.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(10),   UnitChangeFunction.DegreeToRadian(1), UnitChangeFunction.DegreeToRadian(-1), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(50),   RadianMinutes30,                       -RadianMinutes30,                    oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  RadianMinutes20,                       -RadianMinutes20,                    oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  RadianMinutes10,                       -RadianMinutes10,                    oType));
            valueList.Add(new Tolerance(100000000,                       RadianMinutes5,                        -RadianMinutes5,                     oType));
            return valueList;
        }

        /// <summary>
        /// 角度のデータ（常温平均クラスM）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueAngleListM(E_ToleranceLengthType oType)
        {
            // Class M uses exactly class F's angle rows, built as a new collection.
            return this.DefaultValueAngleListF(oType);
        }

        /// <summary>
        /// 角度のデータ（常温平均クラスC）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueAngleListC(E_ToleranceLengthType oType)
        {
            // Class C angle limits run from ±1.5 degrees down to ±10 arc-minutes, with the
            // negative side of each pair written as the negated constant.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(10),   UnitChangeFunction.DegreeToRadian(1.5),    UnitChangeFunction.DegreeToRadian(-1.5), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(50),   UnitChangeFunction.DegreeToRadian(1),       UnitChangeFunction.DegreeToRadian(-1),    oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  RadianMinutes30,                            -RadianMinutes30,                         oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  RadianMinutes15,                            -RadianMinutes15,                         oType));
            valueList.Add(new Tolerance(100000000,                       RadianMinutes10,                            -RadianMinutes10,                         oType));
            return valueList;
        }

        /// <summary>
        /// 角度のデータ（常温平均クラスV）
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueAngleListV(E_ToleranceLengthType oType)
        {
            // Class V angle limits run from ±3 degrees down to ±20 arc-minutes over the same five
            // bounds.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(10),   UnitChangeFunction.DegreeToRadian(3d), UnitChangeFunction.DegreeToRadian(-3d), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(50),   UnitChangeFunction.DegreeToRadian(2d), UnitChangeFunction.DegreeToRadian(-2d), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(120),  UnitChangeFunction.DegreeToRadian(1d), UnitChangeFunction.DegreeToRadian(-1d), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(400),  RadianMinutes30,                      -RadianMinutes30,                      oType));
            valueList.Add(new Tolerance(100000000,                       RadianMinutes20,                      -RadianMinutes20,                      oType));
            return valueList;
        }

        /// <summary>
        /// 平行度、真直度(H)のデータ  寸法補助:所定、Short,Long、のみ
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueStraightnessAndParallelismListH(E_ToleranceLengthType oType)
        {
            // Straightness and parallelism rows are one-sided: the third argument is MMToUM(0) in
            // every row, and the second grows from 0.02 to 0.4 over six rows.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(10),   UnitChangeFunction.MMToUM(0.02), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(0.05), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(100),  UnitChangeFunction.MMToUM(0.1), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(300),  UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(0.3), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(0.4), UnitChangeFunction.MMToUM(0), oType));
            return valueList;
        }

        /// <summary>
        /// 平行度、真直度(K)のデータ  寸法補助:所定、Short,Long、のみ
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueStraightnessAndParallelismListK(E_ToleranceLengthType oType)
        {
            // Grade K rows use the same six bounds as H, with roughly double the limits, from 0.05
            // to 0.8.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(10),   UnitChangeFunction.MMToUM(0.05), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(0.1), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(100),  UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(300),  UnitChangeFunction.MMToUM(0.4), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(0.6), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(0.8), UnitChangeFunction.MMToUM(0), oType));
            return valueList;
        }

        /// <summary>
        /// 平行度、真直度(L)のデータ  寸法補助:所定、Short,Long、のみ
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueStraightnessAndParallelismListL(E_ToleranceLengthType oType)
        {
            // Grade L rows double grade K from the 30 bound on, running from 0.1 to 1.6.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(10),   UnitChangeFunction.MMToUM(0.1), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(30),   UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(100),  UnitChangeFunction.MMToUM(0.4), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(300),  UnitChangeFunction.MMToUM(0.8), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(UnitChangeFunction.MMToUM(1000), UnitChangeFunction.MMToUM(1.2), UnitChangeFunction.MMToUM(0), oType));
            valueList.Add(new Tolerance(100000000,                       UnitChangeFunction.MMToUM(1.6), UnitChangeFunction.MMToUM(0), oType));
            return valueList;
        }

        /// <summary>
        /// 振れのデータ  寸法補助:外径(H)
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueRunoutCircumferenceListH(E_ToleranceLengthType oType)
        {
            // A single row with the literal 100000000 bound, a limit of 0.1 and a lower limit of
            // 0. LengthAndRunoutCircumferenceList's index-0 lookup reads this row.
            var valueList = new ToleranceCollection();
            valueList.Add(new Tolerance(100000000, UnitChangeFunction.MMToUM(0.1), UnitChangeFunction.MMToUM(0), oType));
            return valueList;
        }

        /// <summary>
        /// 振れのデータ  寸法補助:外径(K)
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueRunoutCircumferenceListK(E_ToleranceLengthType oType)
        {
            var valueList = new ToleranceCollection();
            // Grade K runout limit is 0.2, with the same single-row shape as grade H.
            valueList.Add(new Tolerance(100000000, UnitChangeFunction.MMToUM(0.2), UnitChangeFunction.MMToUM(0), oType));
            return valueList;
        }

        /// <summary>
        /// 振れのデータ  寸法補助:外径(L)
        /// </summary>
        /// <param name="oType">Type</param>
        /// <returns>結果</returns>
        private ToleranceCollection DefaultValueRunoutCircumferenceListL(E_ToleranceLengthType oType)
        {
            var valueList = new ToleranceCollection();
            // Grade L runout limit is 0.5, still a single row.
            valueList.Add(new Tolerance(100000000, UnitChangeFunction.MMToUM(0.5), UnitChangeFunction.MMToUM(0), oType));
            return valueList;
        }
        #region 表示対象名称
        #region 名称依存
        /// <summary>Resキー</summary>
        private string ResKey
        {
            get
            {
                // Reads the EnumResKeyAttribute on the current collation type value, so the key
                // follows CollationType, not ToleranceTableName.
                return EnumResKeyAttribute.GetResKeyAttribute(this.meCollationType).ResKey;
            }
        }
        #endregion

        /// <summary>UI表示名称</summary>
        public string DisplayWord
        {
            // The shown text is the resource string for the collation type. Two tables with the
            // same collation type display the same word even when their names differ.
            get { return ResManager.GetString(this.ResKey); }
        }
        #endregion

        #region 値
        /// <summary>
        /// 格納値
        /// </summary>
        public object Value
        {
            // Returns the table itself, so a list control item and its stored value are the same
            // object.
            get { return this; }
        }
        #endregion
    }
}

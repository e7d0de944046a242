/*
 * Keeps one label naming condition for each element type in a dictionary and builds display labels
 * from it. The constructor fills that dictionary for every E_Type value except None. XML
 * serialization goes through SerializeOnly_LabelNameCondLlist, whose setter merges loaded entries
 * into the existing ones instead of replacing the dictionary. A shared static Default instance
 * holds saved settings: SaveDefault writes into it with counters reset to 1, and NewDefault hands
 * out clones of it. Copy, Clone and CheckData all work entry by entry over the same fixed key set.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LabelName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName
{
    /// <summary>
    /// 요소의 라벨 이름 조건
    /// </summary>
    [System.Serializable]
    public class ElementLabelNameCond
    {
        /// <summary>
        /// XmlSerializer reads this property on save. On load, the setter copies each loaded entry
        /// into the matching entry built by the constructor. Types absent from the XML keep their
        /// defaults, and a loaded key this dictionary lacks, such as None, makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        [XmlElement(ElementName = "LabelNameCondLlist")]
        public SerializableDictionary<E_Type, LabelNameCond> SerializeOnly_LabelNameCondLlist
        {
            get
            {
                return this.moLabelNameCondList;
            }
            set
            {
                foreach (E_Type eType in value.Keys)
                {
                    this.moLabelNameCondList[eType].Copy(value[eType]);
                }
            }
        }

        /// <summary>
        /// Read-only view for code. It is kept out of XML so the dictionary is serialized only
        /// once, through SerializeOnly_LabelNameCondLlist.
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_Type, LabelNameCond> LabelNameCondLlist
        {
            get
            {
                return this.moLabelNameCondList;
            }
        }

        /// <summary>
        /// Builds a label by appending the entry's Counter to its LabelName; for example, a
        /// LabelName of "X_" with Counter 3 gives "X_3". None has no entry, so it is handled before
        /// the lookup and yields an empty string.
        /// </summary>
        public string GetLabelName(E_Type eType)
        {
            if (eType != E_Type.None)
            {
                return this.moLabelNameCondList[eType].LabelName + this.moLabelNameCondList[eType].Counter;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 요소 라벨 기본 이름 (모아 놓은 곳)
        /// </summary>
        private SerializableDictionary<E_Type, LabelNameCond> moLabelNameCondList
            = new SerializableDictionary<E_Type, LabelNameCond>();

        /// <summary>
        /// Registers 34 entries, one for each E_Type value other than None. Copy, GetLabelName and
        /// the serialization setter index by key and depend on this set being present, which holds
        /// for every instance because all instances are made here. RoughnessOperation and
        /// RoughnessDual are given the same second argument.
        /// </summary>
        public ElementLabelNameCond()
        {
            this.moLabelNameCondList.Add(E_Type.Group, new LabelNameCond("Res_Group", "Group_"));
            this.moLabelNameCondList.Add(E_Type.Point, new LabelNameCond("Res_Point", "Point_"));
            this.moLabelNameCondList.Add(E_Type.Line, new LabelNameCond("Res_StraightLine", "Line_"));
            this.moLabelNameCondList.Add(E_Type.Circle, new LabelNameCond("Res_Circle", "Circle_"));
            this.moLabelNameCondList.Add(E_Type.Ellipse, new LabelNameCond("Res_Ellipse", "Ellipse_"));
            this.moLabelNameCondList.Add(E_Type.Pitch, new LabelNameCond("Res_Pitch", "Pitch_"));
            this.moLabelNameCondList.Add(E_Type.PitchCircle, new LabelNameCond("Res_PitchCircle", "PitchCircle_"));
            this.moLabelNameCondList.Add(E_Type.PitchCrossAngle, new LabelNameCond("Res_PitchCrossAngle", "PitchCrossAngle_"));
            this.moLabelNameCondList.Add(E_Type.Distance, new LabelNameCond("Res_Distance", "Distance_"));
            this.moLabelNameCondList.Add(E_Type.CrossAngle, new LabelNameCond("Res_CrossAngle", "CrossAngle_"));
            this.moLabelNameCondList.Add(E_Type.CoordDiff, new LabelNameCond("Res_CoordDiff", "CoordDiff_"));
            this.moLabelNameCondList.Add(E_Type.DiffLevel, new LabelNameCond("Res_DiffLevel", "DiffLevel_"));
            this.moLabelNameCondList.Add(E_Type.Area, new LabelNameCond("Res_Area", "Area_"));
            this.moLabelNameCondList.Add(E_Type.DistanceAndRatio, new LabelNameCond("Res_DistanceAndRatio", "DistanceRatio_"));
            this.moLabelNameCondList.Add(E_Type.ScrewDiam, new LabelNameCond("Res_ScrewDiameter", "ScrewDiam_"));
            this.moLabelNameCondList.Add(E_Type.OverPin, new LabelNameCond("Res_OverPin", "OverPin_"));
            this.moLabelNameCondList.Add(E_Type.BallScrew, new LabelNameCond("Res_BallScrew", "BallScrew_"));
            this.moLabelNameCondList.Add(E_Type.BallScrewProfile, new LabelNameCond("Res_BallScrewProfile", "BallScrewProfile_"));
            this.moLabelNameCondList.Add(E_Type.RightCircle, new LabelNameCond("Res_RightCircle", "RightCircle_"));
            this.moLabelNameCondList.Add(E_Type.LeftCircle, new LabelNameCond("Res_LeftCircle", "LeftCircle_"));
            this.moLabelNameCondList.Add(E_Type.RightContact, new LabelNameCond("Res_RightContact", "RightContPoint_"));
            this.moLabelNameCondList.Add(E_Type.LeftContact, new LabelNameCond("Res_LeftContact", "LeftContPoint_"));
            this.moLabelNameCondList.Add(E_Type.SampleCircle, new LabelNameCond("Res_SampleCircle", "SampleCircle_"));
            this.moLabelNameCondList.Add(E_Type.Calc, new LabelNameCond("Res_OperationElement", "Calc_"));
            this.moLabelNameCondList.Add(E_Type.Coordinate, new LabelNameCond("Res_Coordinate", "CoordControl_"));
            this.moLabelNameCondList.Add(E_Type.FileOutput, new LabelNameCond("Res_FileOutput", "FileOutput_"));
            this.moLabelNameCondList.Add(E_Type.PolarData, new LabelNameCond("Res_PolarData", "CreatePolar_"));
            this.moLabelNameCondList.Add(E_Type.ProfileOperation, new LabelNameCond("Res_ProfileOperation", "FormOperation_"));
            this.moLabelNameCondList.Add(E_Type.RoughnessOperation, new LabelNameCond("Res_RoughnessOperation", "Roughness_"));
            this.moLabelNameCondList.Add(E_Type.RoughnessDual, new LabelNameCond("Res_RoughnessDualOperation", "Roughness_"));
            this.moLabelNameCondList.Add(E_Type.Collation, new LabelNameCond("Res_FormCollation", "FormCollation_"));
            this.moLabelNameCondList.Add(E_Type.Fitting, new LabelNameCond("Res_Fitting", "BestFit_"));
            this.moLabelNameCondList.Add(E_Type.Profile, new LabelNameCond("Res_ProfileLine", "Profile_"));
            this.moLabelNameCondList.Add(E_Type.DiffInfo, new LabelNameCond("Res_DiffInfo", "DeviationInfo_"));

        }

        /// <summary>
        /// Validates each entry in place through its own CheckData.
        /// </summary>
        public void CheckData()
        {
            foreach (KeyValuePair<E_Type, LabelNameCond> kvPair in this.LabelNameCondLlist)
            {
                kvPair.Value.CheckData();
            }

        }

        /// <summary>
        /// 백업 데이터로 복사
        /// </summary>
        /// <param name="obj">원본</param>
        public void Copy(ElementLabelNameCond obj)
        {
            // Walks this instance's keys and looks each one up in obj; both key sets come from the
            // constructor, so they match. Entries are updated in place rather than replaced, so
            // references already held to them stay valid.
            foreach (E_Type eType in this.LabelNameCondLlist.Keys)
            {
                this.LabelNameCondLlist[eType].Copy(obj.LabelNameCondLlist[eType]);
            }

        }

        /// <summary>
        /// Stores this instance's settings as the shared default, then sets every Counter in
        /// Default to 1. Instances from NewDefault therefore start numbering at 1, while this
        /// instance keeps its own counters.
        /// </summary>
        public void SaveDefault()
        {
            Default.Copy(this);
            foreach (E_Type eType in this.LabelNameCondLlist.Keys)
            {
                Default.LabelNameCondLlist[eType].Counter = 1;
            }

        }

        /// <summary>
        /// Clone 메서드
        /// </summary>
        /// <returns>복제본</returns>
        public ElementLabelNameCond Clone()
        {
            // The constructor supplies the full key set that Copy needs before the values are
            // overwritten.
            ElementLabelNameCond odRet = new ElementLabelNameCond();

            odRet.Copy(this);

            return odRet;

        }

        /// <summary>
        /// 기본값 가져옴
        /// </summary>
        public static ElementLabelNameCond NewDefault()
        {
            // Returns a new instance with its own dictionary and entries, so callers can change it
            // without altering the shared Default.
            return ElementLabelNameCond.Default.Clone();
        }

        /// <summary>
        ///  저장해두는 기본값
        /// </summary>
        private static readonly ElementLabelNameCond Default = new ElementLabelNameCond();

        /// <summary>
        /// Selects which label entry is used. None is 0 and has no entry in the dictionary.
        /// </summary>
        public enum E_Type : int
        {
            None       // 없음
            ,Group      // 그룹
            ,Point      // 포인트
            ,Line       // 직선
            ,Circle     // 원
            ,Ellipse    // 타원
            ,Distance   // 길이
            ,CrossAngle // 교점각도
            ,CoordDiff  // 좌표차
            ,DiffLevel  // 차수
            ,Pitch      // 피치
            ,PitchCircle // 피치 원
            ,PitchCrossAngle // 피치 교점각도
            ,Area            // 면적
            ,DistanceAndRatio // 길이비
            ,LeftContact      // 접점 좌측
            ,RightContact    // 접점 우측
            ,OverPin       // 오버 핀
            ,SampleCircle // 추출원
            ,LeftCircle // 계산원 좌측
            ,RightCircle // 계산원 우측
            ,BallScrew // 볼 스크류
            ,BallScrewProfile // 볼 스크류 프로파일
            ,Calc             // 연산
            ,Coordinate       // 좌표계
            ,PolarData        // 극좌표계
            ,Collation        // 대조
            ,Fitting          // 베스트 피트
            ,ProfileOperation // 형상연산
            ,RoughnessOperation // 거칠기
            ,RoughnessDual     // Dual거칠기
            ,FileOutput       // 파일출력
            ,DiffInfo         // 편차정보 출력
            ,Profile          // 프로파일
            ,ScrewDiam        // 스크류 직경
        }
    }
}

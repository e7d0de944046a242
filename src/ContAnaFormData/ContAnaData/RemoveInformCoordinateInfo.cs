/*
 * Holders for temporary state kept during recalculation. RemoveCoordinateInfo pairs a
 * FormCoordinateInfo with a change flag. RemoveFormInfo keeps 11 boolean flags each for
 * rectangular and polar mid-line screen definitions, plus one collation flag. Both RemoveFormInfo
 * constructors first size the lists and then set every flag to a single value. IsContains reads a
 * flag by coordinate mode and index; any mode other than rectangular or polar answers from the
 * collation flag.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>解析図形管理図形座標共通情報の再計算前の参照格納情報</summary>
    public class RemoveCoordinateInfo
    {
        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        public bool ChangeCoordInfo
        {
            get { return mtChangeCoordInfo; }
            set { mtChangeCoordInfo = value; }
        }
        /// <summary>解析図形管理図形座標共通情報の参照格納情報[格納するリスト参照]</summary>
        public FormCoordinateInfo FormCoordinateInfo
        {
            // Read-only property: the FormCoordinateInfo instance is created with the holder and
            // the same object is returned each time, so callers fill it in place.
            get { return moFormCoordinateInfo; }
        }
        private FormCoordinateInfo moFormCoordinateInfo = new FormCoordinateInfo();
        /// <summary>解析図形管理図形座標共通情報の参照が座標情報かどうか[格納したリストとして座標情報のリストを参照しているかどうか]</summary>
        private bool mtChangeCoordInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RemoveCoordinateInfo()
        {

        }
    }

    /// <summary>画面定義プロパティの情報を一時的に保持させるためのクラス</summary>
    public class RemoveFormInfo
    {
        /// <summary>画面定義プロパティの直交座標中線画面定義のコレクション</summary>
        public List<bool> RectList { get { return moRectList; } }
        /// <summary>
        /// The rectangular and polar lists each hold exactly 11 entries, added by InitArea.
        /// </summary>
        private List<bool> moRectList     = new List<bool>();
        /// <summary>画面定義プロパティの極座標中線画面定義のコレクション</summary>
        public List<bool> PolarList { get { return moPolarList; } }
        private List<bool> moPolarList    = new List<bool>();
        /// <summary>画面定義プロパティの支援演算点画面定義</summary>
        public bool Collation { get { return moCollation; }
            set { moCollation = value; }
        }
        private bool moCollation            = false;

        /// <summary>
        /// 画面定義プロパティの情報を一時的に保持させるためのクラスのコンストラクタ(全てのメンバ変数をfalseで初期化する)
        /// </summary>
        public RemoveFormInfo()
        {
            // InitArea must run before InitAllValue, because the Init*Value methods assign by
            // index into existing elements; in the reverse order the indexer would throw
            // ArgumentOutOfRangeException.
            InitArea();
            InitAllValue(false);
        }

        /// <summary>
        /// 画面定義プロパティの情報を一時的に保持させるためのクラスのコンストラクタ
        /// </summary>
        /// <param name="tValue">初期化値[true = true, false = false]</param>
        public RemoveFormInfo(bool tValue)
        {
            InitArea();
            InitAllValue(tValue);
        }

        /// <summary>
        /// リストのサイズ分だけ初期化を同時に行う
        /// </summary>
        private void InitArea()
        {
            // The loop runs for i = 0 through 10 inclusive, so it adds 11 elements to each list,
            // with indices 0 to 10.
            for (int i = 0; i <= 10; i++)
            {
                moRectList.Add(false);
                moPolarList.Add(false);
            }
        }

        /// <summary>
        /// 全ての画面定義において初期化する
        /// </summary>
        /// <param name="tValue">初期化値</param>
        public void InitAllValue(bool tValue)
        {
            InitRectValue(tValue);
            InitPolarValue(tValue);
            // Collation is set along with the lists, so a single call resets all 23 flags.
            moCollation = tValue;
        }

        /// <summary>
        /// 直交座標の要素属性分類毎情報のみ初期化する
        /// </summary>
        /// <param name="tValue">初期化値</param>
        public void InitRectValue(bool tValue)
        {
            // Overwrites indices 0 to 10 only, which relies on InitArea having already added them.
            for (int i = 0; i <= 10; i++)
            {
                moRectList[i] = tValue;
            }
        }

        /// <summary>
        /// 極座標座標の要素属性分類毎情報のみ初期化する
        /// </summary>
        /// <param name="tValue">初期化値</param>
        public void InitPolarValue(bool tValue)
        {
            for (int i = 0; i <= 10; i++)
            {
                moPolarList[i] = tValue;
            }
        }

        /// <summary>
        /// 引数に指定された座標モードと指定した座標モード番号が正しいかどうか判定する
        /// </summary>
        /// <param name="eMode">座標モード</param>
        /// <param name="index">判定を行う座標モードの番号</param>
        /// <returns>判定結果[true = 正しい, false = 正しくない]</returns>
        public bool IsContains(E_ContAnaCoordinateMode eMode, int index)
        {
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // index must be in the range 0 to 10, or the List indexer throws
                    // ArgumentOutOfRangeException.
                    return this.moRectList[index];
                case E_ContAnaCoordinateMode.PolarCoord:
                    return this.moPolarList[index];
                default:
                    // Any other mode returns the collation flag and ignores index.
                    return this.moCollation;
            }
        }


    }
}

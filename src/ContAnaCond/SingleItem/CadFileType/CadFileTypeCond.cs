/*
 * Stores which CAD file kind is chosen: DXF or one of two IGES variants. The value lives in a
 * CheckEnum wrapper that starts at Dxf. The Type property reads and writes through that wrapper,
 * and Type is the member that XML serialization writes. The wrapper is left out of binary
 * serialization and rebuilt at Dxf afterwards. Copy and RecalcCondCheck look only at Type.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType
{
    [Serializable]
    public class CadFileTypeCond
    {
        /// <summary>
        /// CADファイルの種類を表します。
        /// </summary>
        public enum E_CadFileType
        {
            /// <summary>
            /// DXFファイル
            /// </summary>
            [EnumResKeyAttribute("DXF", "Res_Dxf")]
            Dxf,

            /// <summary>
            /// IGESファイル(Bスプライン)
            /// </summary>
            [EnumResKeyAttribute("IGES Bスプライン", "Res_IgesBspline")]
            Iges_Bspline,

            /// <summary>
            /// IGESファイル(ストリング)
            /// </summary>
            [EnumResKeyAttribute("IGES ストリング", "Res_IgesString")]
            Iges_String
        }
        #region プロパティ

        /// <summary>
        /// CADファイルの変換方法の場合の切り替え設定を取得又は設定します。
        /// </summary>
        public CheckEnum<E_CadFileType> CheckType { get { return this.moCheckType; } }
        /// <summary>
        /// The binary formatter skips this wrapper. On binary deserialization field initializers
        /// and the constructor do not run, so the field would stay null without the handler below.
        /// </summary>
        [NonSerialized()]
        CheckEnum<E_CadFileType> moCheckType = new CheckEnum<E_CadFileType>(E_CadFileType.Dxf);

        [OnDeserialized]
        private void OnDeserializedCond(StreamingContext context)
        {
            // Rebuilds the wrapper so that CheckType and Type do not hit a null field after binary
            // deserialization. The value starts again at Dxf.
            this.moCheckType = new CheckEnum<E_CadFileType>(E_CadFileType.Dxf);
        }


        /// <summary>
        /// CADファイルの変換方法の場合の切り替え設定を取得又は設定します。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Type", Namespace="CadFileTypeCond")]
        public E_CadFileType Type
        {
            get
            {
                return this.CheckType.Data;
            }
            set
            {
                this.CheckType.Data = value;
            }
        }
        #endregion
        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CadFileTypeCond()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 各値の設定をチェックして、問題がある場合は自動的に修正します。
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// 指定した解析条件をこの解析解析条件に複製します。
        /// </summary>
        public void Copy(CadFileTypeCond obj)
        {
            // Assigning through the property stores the enum in this instance's own wrapper, so no
            // wrapper is shared with obj.
            this.Type = obj.Type;
        }

        /// <summary>
        /// この解析条件と指定した解析条件を比較して再計算条件であるかを調査します。
        /// </summary>
        public bool RecalcCondCheck(CadFileTypeCond obj)
        {
            // Any change of type counts as a reason to recalculate. For example, Dxf against
            // Iges_String gives true, and Dxf against Dxf gives false.
            return Type != obj.Type;
        }

        #endregion
    }
}

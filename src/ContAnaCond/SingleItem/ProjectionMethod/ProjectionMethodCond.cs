/*
 * Holds the projection method choice as one of six ordered axis pairs, defaulting to XY. The value
 * sits in a check wrapper and is exposed as the serializable Type property. Copy transfers it from
 * another instance, and CheckData performs no validation.
 */
using Brasanor.Selrazo.Attributes;
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod
{
    [Serializable]
    public class ProjectionMethodCond
    {
        /******************************************/
        /// <summary>
        /// チェック付き射影法タイプ
        /// </summary>
        public CheckEnum<E_ProjectionType> CheckType
        {
            get { return moCheckType; }
        }
        /// <summary>
        /// 射影法タイプ
        /// </summary>
        [XmlElement(Namespace = "ProjectionMethodCond", ElementName = "Type")]
        public E_ProjectionType Type
        {
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }
        /// <summary>
        /// Excluded from binary serialization, since XML gets the value through Type. That element
        /// is written in the ProjectionMethodCond namespace, which keeps it apart from
        /// LengthUnitCond's identically named Type element.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_ProjectionType> moCheckType
             = new CheckEnum<E_ProjectionType>(E_ProjectionType.XY);

        /// <summary>
        /// 射影法タイプ(列挙型)
        /// </summary>
        public enum E_ProjectionType
        {
            /// <summary>                    
            /// X-Y方向                 
            /// </summary>                   
            [EnumResKey("XY", "Res_XY")]
            XY,
            /// <summary>                    
            /// X-Z方向                    
            /// </summary>                   
            [EnumResKey("XZ", "Res_XZ")]
            XZ,
            /// <summary>                    
            /// Y-X方向                    
            /// </summary>                   
            [EnumResKey("YX", "Res_YX")]
            YX,
            /// <summary>                    
            /// Y-Z方向                   
            /// </summary>                   
            [EnumResKey("YZ", "Res_YZ")]
            YZ,
            /// <summary>                    
            /// Z-X方向          
            /// </summary>                   
            [EnumResKey("ZX", "Res_ZX")]
            ZX,
            /// <summary>                    
            /// Z-Y方向                    
            /// </summary>                   
            [EnumResKey("ZY", "Res_ZY")]
            ZY,
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectionMethodCond()
        {
        }
        /// <summary>
        /// 数値チェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// コンテナのパラメータをコピーする
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(ProjectionMethodCond obj)
        {
            // Copies through the setter, so the wrapper's Data changes while the wrapper object
            // stays this instance's own. obj must not be null.
            Type = obj.Type;
        }
    }
}

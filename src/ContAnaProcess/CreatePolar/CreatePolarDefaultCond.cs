/*
 * Default conditions for polar creation: display colour conditions and a CreatePolarCond layered
 * on ContAnaProcessDefaultCond. A static Default instance backs NewDefault, which returns a clone,
 * and SaveDefault, which copies this instance into it.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// 極座標生成デフォルト条件
    /// </summary>
    [Serializable()]
    public class CreatePolarDefaultCond : ContAnaProcessDefaultCond
    {
        //--作成したものをデフォルトとして保存式
        static readonly CreatePolarDefaultCond Default = new CreatePolarDefaultCond();

        #region Member
        DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        CreatePolarCond moCreatePolarCond = new CreatePolarCond();
        #endregion

        #region

        /// <summary>
        /// 表示色条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }

        /// <summary>
        /// 極座標生成条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CreatePolarCond")]
        public CreatePolarCond CreatePolarCond
        {
            get { return moCreatePolarCond; }
            set { moCreatePolarCond = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreatePolarDefaultCond()
        {
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">比較対象</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // base.Copy handles the inherited part first; the cast throws InvalidCastException if
            // the argument is not a CreatePolarDefaultCond.
            CreatePolarDefaultCond oTarget = (CreatePolarDefaultCond)oContAnaProcessDefaultCond;
            DisplayCondArray.Copy(oTarget.DisplayCondArray);
            CreatePolarCond.Copy(oTarget.CreatePolarCond);
        }
        /// <summary>
        /// 整合性判定
        /// </summary>
        public override void CheckData()
        {
            // The inherited data is checked first, then each member, and CreatePolarCond in turn
            // checks both of its filter conditions.
            base.CheckData();
            DisplayCondArray.CheckData();
            CreatePolarCond.CheckData();
        }

        /// <summary>
        /// デフォルト値作成
        /// </summary>
        /// <returns>設定値</returns>
        public static CreatePolarDefaultCond NewDefault()
        {
            // The cast assumes the inherited Clone returns a CreatePolarDefaultCond; the copy
            // keeps callers from editing the stored Default.
            return (CreatePolarDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 指定データをデフォルトとして保存
        /// </summary>
        public override void SaveDefault()
        {
            // Copies into the process-wide static Default, so later NewDefault calls return these
            // values while Default keeps its own member objects.
            Default.Copy(this);
        }
    }
}

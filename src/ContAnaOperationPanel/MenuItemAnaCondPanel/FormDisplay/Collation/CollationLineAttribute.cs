/*
 * Attaches a collation-line pen color, dash style and pen width to enum fields and reads them back
 * as a ContAnaLineStyle. The constructor turns an integer color code into a Color through ColorNo.
 * GetLineStyle finds the enum field named by a value through reflection, takes the
 * CollationLineAttribute on it and builds a line style from the three stored values. The
 * properties are private and are read only by GetLineStyle inside the class.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 照合線の規定書選択ボタン押下時の
    /// 照合線ペン色とダッシュスタイル属性クラス
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class CollationLineAttribute : Attribute
    {
        #region 自信定義型

        /// <summary>
        /// 照合線ペン色
        /// </summary>
        private readonly System.Drawing.Color moColor;

        /// <summary>
        /// 照合線ダッシュスタイル
        /// </summary>
        private readonly System.Drawing.Drawing2D.DashStyle meDashStyle;

        /// <summary>
        /// 照合線ペン幅
        /// </summary>
        private readonly PenWidth mePenWidth;

        #endregion 自信定義型

        #region コンストラクタ

        /// <summary>
        /// CollationLineAttribute属性生成
        /// </summary>
        /// <param name="iValueColor">色数値</param>
        /// <param name="eDashStyle">ダッシュスタイル</param>
        /// <param name="ePenWidth">ペン幅</param>
        public CollationLineAttribute(
            int iValueColor,
            System.Drawing.Drawing2D.DashStyle eDashStyle,
            PenWidth ePenWidth)
        {
            // The code is converted once, when reflection instantiates the attribute, so the
            // stored Color is already resolved.
            moColor = ColorNo(iValueColor);
            meDashStyle = eDashStyle;
            mePenWidth = ePenWidth;
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// 色情報を取得する
        /// </summary>
        /// <value>色情報</value>
        private System.Drawing.Color Color
        {
            get { return moColor; }
        }

        /// <summary>
        /// ダッシュスタイルを取得する
        /// </summary>
        /// <value>ダッシュスタイル</value>
        private System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get { return meDashStyle; }
        }

        /// <summary>
        /// ペン幅情報を取得する
        /// </summary>
        /// <value>ペン幅</value>
        private PenWidth PenWidth
        {
            get { return mePenWidth; }
        }

        #endregion プロパティ

        #region 色情報の属性取得処理

        /// <summary>
        /// 色情報取得処理
        /// </summary>
        /// <param name="value">色</param>
        /// <returns>表示色</returns>
        private System.Drawing.Color ColorNo(int value)
        {
            // Codes 0 to 3 map to Red, Blue, Lime and Black; any other code returns this
            // default-constructed Color, which equals Color.Empty.
            System.Drawing.Color moColor = new System.Drawing.Color();

            switch (value)
            {
                case 0:
                    moColor = System.Drawing.Color.Red;
                    break;

                case 1:
                    moColor = System.Drawing.Color.Blue;
                    break;
                case 2:
                    moColor = System.Drawing.Color.Lime;
                    break;
                case 3:
                    moColor = System.Drawing.Color.Black;
                    break;
                
            }

            return moColor;
        }

        /// <summary>
        /// 照合線用のリストで指定したものの属性をLineStyleとして取得する
        /// </summary>
        /// <param name="value">取得したいEnumの値</param>
        /// <returns>ContAnaLineStyle</returns>
        public static ContAnaLineStyle GetLineStyle(object value)
        {
            //指定した値をStringではなくTypeで返す
            Type ty = value.GetType();
            if (ty == null)
            {
                return null;
            }

            //指定した型がEnumでなかったら
            if (!ty.IsEnum)
            {
                // Only enum values can carry the attribute here, because it is read from the enum
                // field whose name matches the value; any other type gives null.
                return null;
            }

            CollationLineAttribute attributeValue;

            // 取りだしたいアトリビュートのValues属性を取得する
            System.Reflection.FieldInfo fi = ty.GetField(Enum.GetName(ty, value));
            // With inherit set to false, only attributes declared directly on the field are read.
            object[] attrs = fi.GetCustomAttributes(typeof(CollationLineAttribute), false);

            //属性が指定されているかの確認
            if (attrs.Length == 0)
            {
                // A field without the attribute gives null instead of a default style.
                return null;
            }

            // AttributeUsage leaves AllowMultiple false, so at most one instance can be present
            // and index 0 is that instance.
            attributeValue = attrs[0] as CollationLineAttribute;
            // Argument order is dash style, pen width, color, which differs from the constructor's
            // color-first order.
            return new ContAnaLineStyle(
                    attributeValue.DashStyle,
                    attributeValue.PenWidth,
                    attributeValue.Color);
        }
        #endregion 色情報の属性取得処理
    }
}

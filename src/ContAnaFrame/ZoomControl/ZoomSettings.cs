/*
 * Holds a drawing's zoom state as a vertical, a horizontal and an overall magnification plus a
 * fixed-aspect-ratio flag, each kept in a CheckDouble or CheckBool holder object. The plain
 * properties read and write each holder's Data, while the Check* properties hand out the holder
 * objects themselves. Copy moves the four values through the property setters, Clone builds a
 * fresh instance and copies into it, and Equal compares the four values one by one. The holders
 * are marked NonSerialized and are rebuilt with their initial values once deserialization
 * finishes.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
    /// <summary>
    /// 図面拡大縮小情報
    /// </summary>
    [Serializable]
    public class ZoomSettings
    {
        /// <summary>
        /// 縦横比固定(true->固定,false->変更可能)を保持するオブジェクト
        /// </summary>
        [NonSerialized]
        private CheckBool moCheckProportional = new CheckBool(false);

        /// <summary>
        /// 縦倍率情報を保持するオブジェクト
        /// </summary>
        [NonSerialized]
        private CheckDouble moVZoom = new CheckDouble(1, ZoomSettings.MinZoom, ZoomSettings.MaxZoom, 2, UnitManager.E_ValueType.Magnification);

        /// <summary>
        /// 横倍率情報を保持するオブジェクト
        /// </summary>
        [NonSerialized]
        private CheckDouble moHZoom = new CheckDouble(1, ZoomSettings.MinZoom, ZoomSettings.MaxZoom, 2, UnitManager.E_ValueType.Magnification);

        /// <summary>
        /// 倍率情報を保持するオブジェクト
        /// </summary>
        [NonSerialized]
        private CheckDouble moZoom = new CheckDouble(1, ZoomSettings.MinZoom, ZoomSettings.MaxZoom, 2, UnitManager.E_ValueType.Magnification);

        #region 定数
        /// <summary>
        /// 拡大率の最大値
        /// </summary>
        public const double MaxZoom = 10000000.0;

        /// <summary>
        /// 拡大率の最小値
        /// </summary>
        public const double MinZoom = 0.01;
        #endregion

        #region プロパティ

        ///--------------------------------------------------
        /// <summary>
        /// 縦横比率固定のCheckBoolオブジェクトを取得する
        /// </summary>
        ///--------------------------------------------------
        public CheckBool CheckProportional
        {
            // Exposes the holder object itself; IsProportional reads and writes the Data of this
            // same object.
            get { return (moCheckProportional); }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 縦横比固定フラグを取得または設定する
        /// </summary>
        ///--------------------------------------------------
        public bool IsProportional
        {
            get { return (moCheckProportional.Data); }
            // The value is written through the holder's Data setter, so any checking CheckBool
            // does applies here.
            set { moCheckProportional.Data = value; }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 縦拡大比率のCheckDoubleオブジェクトを取得する
        /// </summary>
        ///--------------------------------------------------
        public CheckDouble CheckVZoom
        {
            // Hands out the vertical holder whose Data backs VZoom.
            get { return (moVZoom); }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 縦拡大比率を取得または設定する
        /// </summary>
        ///--------------------------------------------------
        public double VZoom
        {
            get { return (moVZoom.Data); }
            // The holder was built with MinZoom 0.01 and MaxZoom 10000000.0 as its bounds, so how
            // an out-of-range value is handled depends on CheckDouble.
            set { moVZoom.Data = value; }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 横拡大比率のCheckDoubleオブジェクトを取得する
        /// </summary>
        ///--------------------------------------------------
        public CheckDouble CheckHZoom
        {
            get { return (moHZoom); }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 横拡大比率を取得または設定する
        /// </summary>
        ///--------------------------------------------------
        public double HZoom
        {
            get { return (moHZoom.Data); }
            // Written through the horizontal holder, which has the same bounds as the vertical
            // one.
            set { moHZoom.Data = value; }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 拡大比率のCheckDoubleオブジェクトを取得する
        /// </summary>
        ///--------------------------------------------------
        public CheckDouble CheckZoom
        {
            get { return (moZoom); }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 拡大比率を取得または設定する
        /// </summary>
        ///--------------------------------------------------
        public double Zoom
        {
            get { return (moZoom.Data); }
            // Written through the overall holder, which has the same bounds as the other two.
            set { moZoom.Data = value; }
        }
        #endregion

        #region メソッド
        ///--------------------------------------------------
        /// <summary>
        /// コピーを行ないます
        /// </summary>
        /// <param name="obj">コピー元</param>
        ///--------------------------------------------------
        public void Copy(ZoomSettings obj)
        {
            // Values go through this instance's own setters, so this object keeps its own holders
            // and only their Data changes; a null obj throws NullReferenceException here, before
            // anything is changed.
            this.VZoom = obj.VZoom;
            this.HZoom = obj.HZoom;
            this.Zoom = obj.Zoom;
            this.IsProportional = obj.IsProportional;
        }

        ///--------------------------------------------------
        /// <summary>
        /// 複製を行います
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        ///--------------------------------------------------
        public ZoomSettings Clone()
        {
            // The new instance starts with its holders at their initial values, 1 for each zoom
            // and false for the flag, and Copy then overwrites all four.
            ZoomSettings oSettings = new ZoomSettings();
            oSettings.Copy(this);

            return oSettings;
        }

        ///--------------------------------------------------
        /// <summary>
        /// 内容が等価であるか調べます
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>true->等価、false->非等価</returns>
        ///--------------------------------------------------
        internal bool Equal(ZoomSettings obj)
        {
            // The three magnifications are compared with JudgeConstant.IsEqual rather than ==, in
            // the order vertical, horizontal, overall; the first mismatch returns false without
            // checking the rest.
            if (false == Calc2d.Element.JudgeConstant.IsEqual(this.VZoom,obj.VZoom))
            {
                return (false);
            }
            if (false == Calc2d.Element.JudgeConstant.IsEqual(this.HZoom, obj.HZoom))
            {
                return (false);
            }
            if (false == Calc2d.Element.JudgeConstant.IsEqual(this.Zoom, obj.Zoom))
            {
                return (false);
            }
            // The flag is compared exactly.
            if (this.IsProportional != obj.IsProportional)
            {
                return (false);
            }
            // Reached only when all four values match.
            return (true);
        }

        ///--------------------------------------------------
        /// <summary>
        /// 逆シリアル化後に値保持オブジェクトを再生成する
        /// </summary>
        /// <param name="context">ストリームコンテキスト</param>
        ///--------------------------------------------------
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Deserialization runs no field initializers and skips these NonSerialized fields, so
            // they arrive null and the properties would fail. Each holder is rebuilt here with the
            // same arguments as its initializer, so no stored value is carried over: the object
            // comes back with every zoom at 1 and the flag false.
            moCheckProportional = new CheckBool(false);
            moVZoom = new CheckDouble(1, ZoomSettings.MinZoom, ZoomSettings.MaxZoom, 2, UnitManager.E_ValueType.Magnification);
            moHZoom = new CheckDouble(1, ZoomSettings.MinZoom, ZoomSettings.MaxZoom, 2, UnitManager.E_ValueType.Magnification);
            // The overall holder is rebuilt last, with the same range as the two directional ones.
            moZoom = new CheckDouble(1, ZoomSettings.MinZoom, ZoomSettings.MaxZoom, 2, UnitManager.E_ValueType.Magnification);
        }

        #endregion
    }
}

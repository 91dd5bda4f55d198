/*
 * Selects a flash mode through strbComboBox. The constructor fills propertyDictionary with the
 * integer codes 0 to 5, each mapped to a display string from StroboResources.
 */
using System.Collections.Generic;
using EOSUtility.View;

namespace EOSUtility.View.Strobo
{
    /// <summary>
    /// フラッシュの発光モードを表示するクラスです。
    /// </summary>
    public class strbFlashMode : strbComboBox
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// クラスの初期化を行います。
        /// </summary>
        public strbFlashMode()
        {
            InitializeComponent();

            // Assigns a new dictionary in place of any the base holds. Add throws on a repeated
            // key, so each code must appear once.
            this.propertyDictionary = new Dictionary<int, string>();
            this.propertyDictionary.Add(0, StroboResources.STR_STROBO_FLASHMODE_ETTL2);
            this.propertyDictionary.Add(1, StroboResources.STR_STROBO_FLASHMODE_MANUAL);
            this.propertyDictionary.Add(2, StroboResources.STR_STROBO_FLASHMODE_MULTI);
            this.propertyDictionary.Add(3, StroboResources.STR_STROBO_FLASHMODE_TTL);
            this.propertyDictionary.Add(4, StroboResources.STR_STROBO_FLASHMODE_AUTOEXTFLASH);
            this.propertyDictionary.Add(5, StroboResources.STR_STROBO_FLASHMODE_MANUALEXTFLASH);
        }
    }
}

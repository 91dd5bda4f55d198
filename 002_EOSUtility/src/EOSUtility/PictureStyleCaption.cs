/*
 * Turns a picture style code into a display caption. The six built-in styles read their names from
 * a list filled in the constructor. The three user slots look up the setting stored on the camera
 * model and resolve it through a recursive call. Custom style data goes through a CustomFileParser
 * tied to the current camera model. setCameraController must be called before the user-slot or
 * custom-data lookups.
 */
using System.Collections.Generic;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// ピクチャースタイル表示用クラス
    /// </summary>
	class PictureStyleCaption
    {
        private CameraController    cameraController;
        private List<string>        psName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public PictureStyleCaption(){
            // The list order must match the order of the six built-in constants, because
            // getPictureSytleCaption indexes it by the code's offset from PictureStyle_Standard.
            psName = new List<string>();
            psName.AddRange(new string[] {
                StringTable.STR_PS_STANDARD,
                StringTable.STR_PS_PORTRAIT,
                StringTable.STR_PS_LANDSCAPE,
                StringTable.STR_PS_NEUTRAL,
                StringTable.STR_PS_FAITHFUL,
                StringTable.STR_PS_MONO,
            });
		}

        /// <summary>
        /// CameraController インスタンスを設定
        /// </summary>
        /// <param name="cameraController"></param>
		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
		}

        /// <summary>
        /// ピクチャースタイルに対応するキャプションを返す
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        public string getPictureSytleCaption(uint ps){
            string caption = string.Empty;
            switch (ps){
                case EDSDK.PictureStyle_Standard:
                case EDSDK.PictureStyle_Portrait:
                case EDSDK.PictureStyle_Landscape:
                case EDSDK.PictureStyle_Neutral:
                case EDSDK.PictureStyle_Faithful:
                case EDSDK.PictureStyle_Monochrome:
                    // Portrait's entry is found at index Portrait minus Standard. This works only
                    // if the six codes sit one apart, starting at Standard.
                    caption = psName[(int)(ps - EDSDK.PictureStyle_Standard)];
                    break;

                case EDSDK.PictureStyle_User1:
                    // When the slot's stored style differs from 0x41u, the caption is that stored
                    // style's caption, found by a recursive call. Otherwise the UserParam value is
                    // used instead. Slots 2 and 3 follow the same pattern with their own values.
                    if(cameraController.CameraModel.PictureStyleUser1 != 0x41u)
                         caption = getPictureSytleCaption(cameraController.CameraModel.PictureStyleUser1);
                    else caption = getPictureSytleCaption(cameraController.CameraModel.PictureStyleUserParam1);
                    break;

                case EDSDK.PictureStyle_User2:
                    if(cameraController.CameraModel.PictureStyleUser2 != 0x42u)
                         caption = getPictureSytleCaption(cameraController.CameraModel.PictureStyleUser2);
                    else caption = getPictureSytleCaption(cameraController.CameraModel.PictureStyleUserParam2);
                    break;

                case EDSDK.PictureStyle_User3:
                    if(cameraController.CameraModel.PictureStyleUser3 != 0x43u)
                         caption = getPictureSytleCaption(cameraController.CameraModel.PictureStyleUser3);
                    else caption = getPictureSytleCaption(cameraController.CameraModel.PictureStyleUserParam3);
                    break;
            }
            // Codes that match no case return an empty string.
            return caption;
        }

        /// <summary>
        /// カスタムピクチャースタイルのデータからそれに対応するキャプションを返す
        /// </summary>
        /// <param name="data">userset_data</param>
        public string getPictureSytleCaption(EDSDK.EdsUsersetData data)
        {
            string caption = string.Empty;
            // Data with Valid equal to zero, or no camera controller, returns an empty string
            // without creating a parser.
            if (data.Valid != 0 && cameraController != null) {
                uint model = cameraController.CameraModel.ModelID;
                // The using block disposes of the parser on every path, including when the parser
                // returns an error.
                using (CustomFileParser customFileParser = new CustomFileParser()) {
                    uint err = customFileParser.Create(EdsCFParse.TYPE.PF2, (int)model);
                    // The caption is read only if the user set data was accepted. A failure at
                    // either step sets the caption to "?".
                    err = customFileParser.SetProperty(0x01000103u, 0, data);
                    if (err == (uint)EDSDK.EDS_ERR_OK) {
                        err = customFileParser.GetProperty(0x200u, 0, out caption);
                    }
                    if (err != (uint)EDSDK.EDS_ERR_OK) {
                        caption = "?";
                    }
                }
            }
            return caption;
        }

        /// <summary>
        /// ピクチャースタイルに対応する名称を返す（内部用）
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        private string getPictureSytleNameStr(uint ps){
            // Unlike the caption lookup, this returns fixed names for the three user slots rather
            // than resolving them through the camera model.
            switch (ps) {
            case EDSDK.PictureStyle_Standard:       return StringTable.STR_PS_STANDARD;
            case EDSDK.PictureStyle_Portrait:       return StringTable.STR_PS_PORTRAIT;
            case EDSDK.PictureStyle_Landscape:      return StringTable.STR_PS_LANDSCAPE;
            case EDSDK.PictureStyle_Neutral:        return StringTable.STR_PS_NEUTRAL;
            case EDSDK.PictureStyle_Faithful:       return StringTable.STR_PS_FAITHFUL;
            case EDSDK.PictureStyle_Monochrome:     return StringTable.STR_PS_MONO;
            case EDSDK.PictureStyle_User1:          return StringTable.STR_PS_USER1;
            case EDSDK.PictureStyle_User2:          return StringTable.STR_PS_USER2;
            case EDSDK.PictureStyle_User3:          return StringTable.STR_PS_USER3;
            }

            // Any other code gives an empty string.
            return "";
        }
	}
}

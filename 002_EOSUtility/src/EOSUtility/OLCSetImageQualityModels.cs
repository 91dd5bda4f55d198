namespace EOSUtility
{
	// 機種ごとの画質設定ポップアップ。 Each shows the K287 grid of qualities; the base shows only the
	// buttons whose quality the camera lists, so one grid serves every model.
	public class OLCSetImageQualityK169 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK176 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK190 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK234 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK236 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK250 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK261 : OLCSetImageQualityK287 { }
	public class OLCSetImageQualityK281 : OLCSetImageQualityK287 { }
}

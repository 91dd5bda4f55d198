namespace EOSUtility {
	/// <summary>
	///   強く型指定されたリソース クラスです。文字列を検索したりするなどのために使います。
	/// </summary>
	// このクラスは StronglyTypedResourceBuilder クラスが ResGen または Visual Studio のようなツールを使用して自動生成されました。
	// メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class RenameResouce {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal RenameResouce() {
		}
		
		/// <summary>
		///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.RenameResouce", typeof(RenameResouce).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   すべてのリソース参照に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   BodyNo に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string BodyNo {
			get {
				return ResourceManager.GetString("BodyNo", resourceCulture);
			}
		}
		
		/// <summary>
		///   CameraModel に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string CameraModel {
			get {
				return ResourceManager.GetString("CameraModel", resourceCulture);
			}
		}
		
		/// <summary>
		///   DownloadTime に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string DownloadTime {
			get {
				return ResourceManager.GetString("DownloadTime", resourceCulture);
			}
		}
		
		/// <summary>
		///   FolderNumber に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string FolderNumber {
			get {
				return ResourceManager.GetString("FolderNumber", resourceCulture);
			}
		}
		
		/// <summary>
		///   ImageNumber に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ImageNumber {
			get {
				return ResourceManager.GetString("ImageNumber", resourceCulture);
			}
		}
		
		/// <summary>
		///   ISO に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ISO {
			get {
				return ResourceManager.GetString("ISO", resourceCulture);
			}
		}
		
		/// <summary>
		///   OwnerName に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string OwnerName {
			get {
				return ResourceManager.GetString("OwnerName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Prefix に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string Prefix {
			get {
				return ResourceManager.GetString("Prefix", resourceCulture);
			}
		}
		
		/// <summary>
		///   IMG_ に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFileIntact {
			get {
				return ResourceManager.GetString("PresetFileIntact", resourceCulture);
			}
		}
		
		/// <summary>
		///   IMG_0001 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFilePrefixNum {
			get {
				return ResourceManager.GetString("PresetFilePrefixNum", resourceCulture);
			}
		}
		
		/// <summary>
		///   IMG_130418_0001 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFilePrefixYMDNum {
			get {
				return ResourceManager.GetString("PresetFilePrefixYMDNum", resourceCulture);
			}
		}
		
		/// <summary>
		///   130418_0001 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFileYMDNum {
			get {
				return ResourceManager.GetString("PresetFileYMDNum", resourceCulture);
			}
		}
		
		/// <summary>
		///   130418_IMG_0001 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFileYMDPrefixNum {
			get {
				return ResourceManager.GetString("PresetFileYMDPrefixNum", resourceCulture);
			}
		}
		
		/// <summary>
		///   2013\Apr\18 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFolderY_M_YMD {
			get {
				return ResourceManager.GetString("PresetFolderY_M_YMD", resourceCulture);
			}
		}
		
		/// <summary>
		///   2013/0418 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFolderY_YMD {
			get {
				return ResourceManager.GetString("PresetFolderY_YMD", resourceCulture);
			}
		}
		
		/// <summary>
		///   130418 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PresetFolderYMD {
			get {
				return ResourceManager.GetString("PresetFolderYMD", resourceCulture);
			}
		}
		
		/// <summary>
		///   SequentialNumber に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string SequentialNumber {
			get {
				return ResourceManager.GetString("SequentialNumber", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingDateDMY に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingDateDMY {
			get {
				return ResourceManager.GetString("ShootingDateDMY", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingDateMDY に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingDateMDY {
			get {
				return ResourceManager.GetString("ShootingDateMDY", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingDateYMD に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingDateYMD {
			get {
				return ResourceManager.GetString("ShootingDateYMD", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingDay に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingDay {
			get {
				return ResourceManager.GetString("ShootingDay", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingMonth に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingMonth {
			get {
				return ResourceManager.GetString("ShootingMonth", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingTime に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingTime {
			get {
				return ResourceManager.GetString("ShootingTime", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingYear に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingYear {
			get {
				return ResourceManager.GetString("ShootingYear", resourceCulture);
			}
		}
		
		/// <summary>
		///   ShootingYearYY に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string ShootingYearYY {
			get {
				return ResourceManager.GetString("ShootingYearYY", resourceCulture);
			}
		}
	}
}

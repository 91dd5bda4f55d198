/*
 * Turns rule strings into destination paths for image files. A rule mixes literal text with tokens
 * of the form <n>, where n is a RenameKeyID value, and each token expands from the image's EDSDK
 * properties, the source path, the clock or a counter. RenamingService keeps one renamer for the
 * folder part and one for the file part. GetRenamePath opens the image, passes it and the source
 * path to both renamers, expands the folder rule and then the file rule, and joins them under
 * DestinationFolder. Static helpers convert between display text, where tokens are the keyword
 * names from KeywordList, and stored rules, and they list the preset and customized rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using EDSDKLib;

namespace EOSUtility
{
	public class RenamingService
	{
		#region Sub Class Creation
		/// <summary>
		/// Expands one rule string into a name. Image and Original must be set before ToString is
		/// called for the image-based and path-based tokens. Without an image, the date and time
		/// tokens use the current clock and the camera tokens use fixed defaults.
		/// </summary>
		public class Renaming
		{
			/// <summary>
			/// Counter for the sequence token. ToString advances it only after an expansion that
			/// contains that token and does not throw.
			/// </summary>
			protected int sequentialNumber;
			/// <summary>
			/// Minimum digit count for the sequence token, and also the limit past which the
			/// counter stops advancing.
			/// </summary>
			protected int figureNumber = 4;
			protected string original;
			/// <summary>
			/// Name of the source file's parent directory, set through Original.
			/// </summary>
			protected string folderName;
			/// <summary>
			/// 禁止文字 
			/// "/", ":", "<", ">", "*", "?", """, "|" = prohibitionCharacters, and remove "."
			/// </summary>
			protected char[] prohibitionCharacters = {'/',':','\"','*','<','>','|','?','\\'};
			
			/// <summary>
			/// Stored token string of literal text and &lt;n&gt; tokens. An empty rule expands to
			/// an empty string.
			/// </summary>
			private string rule;
			/// <summary>
			/// EDSDK image read for the property tokens. When it is null, every property getter
			/// uses its fallback.
			/// </summary>
			private EDSDKLib.EdsImage image;

			public Renaming()
			{
				original = "";
				rule = "";
				folderName = "";
			}

			/// <summary>
			/// Starts from today's date and replaces it with the image's date-time property only
			/// when an image is set and the read returns 0. A failed read therefore yields the
			/// current date.
			/// </summary>
			protected void GetShootingDate(out int year, out int month, out int day )
			{
				year = DateTime.Now.Year;
				month = DateTime.Now.Month;
				day = DateTime.Now.Day;
				EDSDK.EdsTime time;
				if(image != null && image.GetProperty(EDSDK.PropID_DateTime,0, out time) ==0){
					year = time.Year;
					month =time.Month;
					day = time.Day;
				}
			}

			protected string GetShootingDateYMD()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				// Month and day are padded to two digits but the year is not, so year Y, month 3,
				// day 7 gives "Y_03_07".
				return year.ToString() + "_" + month.ToString("d2") + "_" + day.ToString("d2");
			}
			protected string GetShootingDateMDY()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				return month.ToString("d2") + "_" + day.ToString("d2") + "_" + year.ToString();
			}
			protected string GetShootingDateDMY()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				return day.ToString("d2") + "_" + month.ToString("d2") + "_" + year.ToString();
			}
			protected string GetShootingYearYY()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				// Keeps the last two digits, so a year ending in 05 gives "05".
				year %= 100;
				return year.ToString("d2");
			}
			protected string GetShootingYear()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				return year.ToString();
			}
			protected string GetShootingMonth()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				return month.ToString("d2");
			}
			protected string GetShootingDay()
			{
				int year, month, day;
				GetShootingDate(out year, out month, out day);
				return day.ToString("d2");
			}
			/// <summary>
			/// Uses the same fallback rule as GetShootingDate, for hour, minute and second. For
			/// example, 9:05:30 gives "09_05_30".
			/// </summary>
			protected string GetShootingTime()
			{
				int hour, min, sec;
				hour = DateTime.Now.Hour;
				min = DateTime.Now.Minute;
				sec = DateTime.Now.Second;
				EDSDK.EdsTime time;
				if(image != null && image.GetProperty(EDSDK.PropID_DateTime,0, out time) ==0){
					hour = time.Hour;
					min = time.Minute;
					sec = time.Second;
				}
				return hour.ToString("d2") + "_" + min.ToString("d2") + "_" + sec.ToString("d2");
			}
			/// <summary>
			/// Always uses the current clock time, not the image, in the same two-digit form joined
			/// by '_'.
			/// </summary>
			protected string GetDownloadTime()
			{
				return DateTime.Now.Hour.ToString("d2") + "_" + DateTime.Now.Minute.ToString("d2")
					+"_"+ DateTime.Now.Second.ToString("d2");
			}
			/// <summary>
			/// Reads the first three characters of an eight-character folder name as a number, so
			/// "123ABCDE" gives "123". Any other length, or a non-numeric start, throws inside the
			/// try; the empty catch swallows it and leaves 0, giving "000". Because FolderName
			/// substitutes an eight-character default for an empty name, an unset folder gives
			/// "100".
			/// </summary>
			protected string GetFolderNumber()
			{
				int number = 0;
				try{
					string baseFolder = FolderName;
					if(baseFolder.Length == 0){
						number = 100;
					}
					if(baseFolder.Length != 8){
						throw new Exception("This file name is not a DCM file standard.");
					}
					number = int.Parse(baseFolder.Substring(0,3));
				}catch{}
				return number.ToString("d3");
			}
			/// <summary>
			/// Reads characters 4 to 7 of an eight-character file name without extension and pads
			/// them to four digits. An empty name sets 1 and then fails the length check, so it
			/// gives "0001". Other malformed names give "0000".
			/// </summary>
			protected string GetImageNumber()
			{
				int number = 0;
				try{//"032_1234" => "1234"
					string baseFile = System.IO.Path.GetFileNameWithoutExtension(Original);
					if(baseFile.Length == 0){
						number = 1;
					}
					if(baseFile.Length != 8){
						throw new Exception("This file name is not a DCM file standard.");
					}
					number = int.Parse(baseFile.Substring(4,4));
				}catch{}
				return number.ToString("d4");

			}
			/// <summary>
			/// Returns the first four characters of an eight-character file name whose last four
			/// characters parse as an integer. The parsed value is discarded and serves only as
			/// that check. Otherwise it returns "IMG_". RenamingFolder overrides this.
			/// </summary>
			protected virtual string GetPrefix()
			{
				string prefix = "IMG_";
				try{
					string baseFile = System.IO.Path.GetFileNameWithoutExtension(Original);
					if(baseFile.Length != 8){
						throw new Exception("This file name is not a DCM file standard.");
					}
					int.Parse(baseFile.Substring(4,4));
					prefix = baseFile.Substring(0,4);
				}catch{}
				return prefix;
			}
			/// <summary>
			/// Without an image it returns "OWNER"; with one, an empty owner name becomes
			/// "Unknown". In both cases prohibited characters are then turned into '_' so the name
			/// can sit in a path.
			/// </summary>
			protected string GetOwnerName(){
				string name = "OWNER";
				if( image != null ){
					image.GetProperty(EDSDK.PropID_OwnerName,0, out name);
					if(name == ""){
						name = "Unknown";
					}
				}
				proofreadingOfProhibition(ref name, '_');
				return name;
			}
			/// <summary>
			/// Replaces prohibited characters one at a time, searching again from the start after
			/// each replacement. replace must not be in prohibitionCharacters, or the loop never
			/// ends.
			/// </summary>
			protected void proofreadingOfProhibition(ref string name, char replace)
			{
				int pos = 0;
				while( (pos = name.IndexOfAny(prohibitionCharacters)) != -1 ){
					name = name.Remove(pos) + replace + name.Substring(pos+1);
				}
			}
			/// <summary>
			/// Falls back to 100 without an image and to 0 when the property read fails.
			/// </summary>
			protected string GetISO()
			{
				uint iso = 100;
				if(image != null){
					if( image.GetProperty(EDSDK.PropID_ISOSpeed,0, out iso) != EDSDK.EDS_ERR_OK){
						iso = 0;
					}
				}
				return iso.ToString();
			}
			/// <summary>
			/// Formats the value read by property 0x00000003. For the two listed values of property
			/// 0x01000001, the high 16 bits become four hex digits and the low 16 bits five decimal
			/// digits: 0x00120034 gives "0012" + "00052" = "001200052". Any other value becomes a
			/// ten-digit zero-padded decimal, and without an image the fixed default is formatted.
			/// </summary>
			protected string GetBodyNo(){
				uint originalNo = 1234567890;
				if( image != null ){
					image.GetProperty(0x00000003,0, out originalNo);
					uint model;
					image.GetProperty(0x01000001,0, out model);
					switch( model ){
						case 0x01140000:
						case 0x70333038:
							uint high = (originalNo & 0xFFFF0000) >> 16;
							uint low = (originalNo & 0x0000FFFF);
							return high.ToString("X4") + low.ToString("d5");
					}
				}
				return originalNo.ToString("d10");
			}
			/// <summary>
			/// Returns the product name property, "Unknown" if the read fails, or a fixed default
			/// when there is no image.
			/// </summary>
			protected string GetCameraModel(){
				string name = "EOS xxD";
				if(image != null){
					uint err = image.GetProperty(EDSDK.PropID_ProductName,0, out name);
					if(err != EDSDK.EDS_ERR_OK){
						name = "Unknown";
					}
				}
				return name;
			}
			/// <summary>
			/// Pads on the left to figureNumber digits, so 7 with 4 digits gives "0007". Longer
			/// numbers are not truncated.
			/// </summary>
			protected string GetSequentialNumber(){
				string number = sequentialNumber.ToString().PadLeft(figureNumber,'0');
				return number;
			}

			/// <summary>
			/// Cuts the name at the first character of this set and appends "?", so "ab:cd*e"
			/// becomes "ab?". Backslash is left alone so that folder rules can produce nested
			/// directories.
			/// </summary>
			protected virtual void NameCheck(ref string name)
			{
				//ファイル名の禁則文字置き換え - 禁則文字(: ? * / " < > | \       "\"は入力できないようなので、へんな文字にするか変更する)
				int pos = name.IndexOfAny(new char[]{'/',':','\"','*','<','>','|','?'});
				if(pos != -1){
					name  = name.Remove(pos) + "?";
				}
			}
			/// <summary>
			/// Walks the rule from one '&lt;' to the next, copying the literal text between tokens
			/// and appending each token's expansion. A number with no matching case adds nothing.
			/// After the loop, the trailing literal is copied and NameCheck is applied.
			/// </summary>
			public override string ToString()
			{
				if( rule == null || rule == "" ){
					return "";
				}

				bool isSequence = false;
				int keywordNumber;
				int start = rule.IndexOf('<');
				string ret = "";
				try{
					int nextIndex = 0;
					while(start != -1){						//Keywordがなくなるまでループ
						ret += rule.Substring(nextIndex, start - nextIndex);
						start++;
						// A missing '>' makes end -1, so the Substring length is negative and the
						// call throws. The catch then appends "?" to the text built so far.
						int end = rule.IndexOf('>',start);
						string keyword = rule.Substring(start, end - start);
						// A non-numeric token such as "<ab>" also throws here, with the same "?"
						// result.
						keywordNumber = int.Parse(keyword);
						switch((RenameKeyID)keywordNumber){
							case(RenameKeyID.ShootingDateYMD):
								ret += GetShootingDateYMD();
								break;
							case(RenameKeyID.ShootingDateMDY):
								ret += GetShootingDateMDY();
								break;
							case(RenameKeyID.ShootingDateDMY):
								ret += GetShootingDateDMY();
								break;
							case(RenameKeyID.ShootingYearYY):
								ret += GetShootingYearYY();
								break;
							case(RenameKeyID.ShootingYear):
								ret += GetShootingYear();
								break;
							case(RenameKeyID.ShootingMonth):
								ret += GetShootingMonth();
								break;
							case(RenameKeyID.ShootingDay):
								ret += GetShootingDay();
								break;
							case(RenameKeyID.ShootingTime):
								ret += GetShootingTime();
								break;
							case(RenameKeyID.DownloadTime):
								ret += GetDownloadTime();
								break;
							case(RenameKeyID.FolderNumber):
								ret += GetFolderNumber();
								break;
							case(RenameKeyID.ImageNumber):
								ret += GetImageNumber();
								break;
							case(RenameKeyID.Prefix):
								ret += GetPrefix();
								break;
							case(RenameKeyID.OwnerName):
								ret += GetOwnerName();
								break;
							case(RenameKeyID.ISO):
								ret += GetISO();
								break;
							case(RenameKeyID.BodyNo):
								ret += GetBodyNo();
								break;
							case(RenameKeyID.CameraModel):
								ret += GetCameraModel();
								break;
							case(RenameKeyID.SequentialNumber):
								ret += GetSequentialNumber();
								isSequence = true;
								break;
						}
						nextIndex = end + 1;
						start = rule.IndexOf('<',nextIndex);
					}
					ret += rule.Substring(nextIndex);

					//ファイル名の禁則文字置き換え
					NameCheck(ref ret);

					// The counter advances once per expansion, even if the rule holds several
					// sequence tokens. If the new value needs more than figureNumber digits it is
					// stepped back, so with 4 digits the counter stays at 9999 and repeats.
					if( isSequence ){
						sequentialNumber ++;
						if( sequentialNumber.ToString("d").Length > figureNumber ){
							sequentialNumber --;
						}
					}
				}catch{
					ret += "?";
				}

				return ret;
			}
			
			#region Propaty Creation
			public string Rule{
				get{
					return rule;
				}
				set{
					rule = value;
				}
			}
            /// <summary>
            /// Setting the source path also sets FolderName to the name of its parent directory, so
            /// X\123ABCDE\IMG_0001.JPG gives "123ABCDE".
            /// </summary>
            public string Original 
			{
                set {
                    original = value;
                    string dir = Path.GetDirectoryName(original);
                    FolderName = Path.GetFileName(dir);
                }
                get {
					return original;
				}
			}
			/// <summary>
			/// An empty stored name reads as a fixed eight-character default, which GetFolderNumber
			/// and the folder prefix then parse.
			/// </summary>
			public string FolderName{
				get{
					if(folderName == ""){
						return "100CANON";
					}
					return folderName;
				}
				set{
					folderName = value;
				}
			}
			public int SequentialNumber{
				get{
					return sequentialNumber;
				}
				set{
					sequentialNumber = value;
				}
			}
			/// <summary>
			/// Write-only; the default is 4.
			/// </summary>
			public int FigureNumber{
				set{
					figureNumber = value;
				}
			}
			public EDSDKLib.EdsImage Image
			{
			get { return image; }

			set			{image = value;			}
			}
		
			#endregion 
		}
		
		/// <summary>
		/// Renames the file part. An empty expansion, such as one from an empty rule, falls back to
		/// the source file name without extension.
		/// </summary>
		public class RenamingFile : Renaming
		{
			public override string ToString(){
				string dest = base.ToString();
				if( dest == ""){
                    dest = Path.GetFileNameWithoutExtension(Original);
				}
				return dest;
			}
			/// <summary>
			/// Also cuts at a backslash, so a file name cannot create a subdirectory; "a\b" becomes
			/// "a?".
			/// </summary>
			protected override void NameCheck (ref string name)
			{
				base.NameCheck(ref name);//ファイル名禁則文字置き換え
				int pos = name.IndexOfAny(new char[]{(char)'\\'});
				if(pos != -1){
					name  = name.Remove(pos) + "?";
				}
			}
		}

		/// <summary>
		/// Renames the folder part. Only the prefix token differs from the base class.
		/// </summary>
		public class RenamingFolder : Renaming
		{
			/// <summary>
			/// For an eight-character folder name whose first three characters parse as an integer,
			/// returns the last five characters, so "123ABCDE" gives "ABCDE". Otherwise it returns
			/// a fixed default.
			/// </summary>
			protected override string GetPrefix ()
			{
				string prefix = "CANON";
				try{
					string baseFolder = FolderName;
					if(baseFolder.Length != 8){
						throw new Exception("This file name is not a DCM file standard.");
					}
					int.Parse(baseFolder.Substring(0,3));
					prefix = baseFolder.Substring(3,5);
				}catch{}
				return prefix;
			}
		}
		#endregion

		/// <summary>
		/// Root under which GetRenamePath combines the folder and file names. It starts as the
		/// user's Pictures folder.
		/// </summary>
		string destinationFolder;
		/// <summary>
		/// Each renamer keeps its own rule and its own sequence counter.
		/// </summary>
		RenamingFolder folderRename;
		RenamingFile fileRename;
		/// <summary>
		/// Shared by all instances and copied as literal text into preset file rules when they are
		/// converted.
		/// </summary>
		static string userFilePrefix;

        
		public RenamingService()
		{
			destinationFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			folderRename = new RenamingFolder();
			fileRename = new RenamingFile();
		}

		/// <summary>
		/// Keyword table built on first use and shared by the conversion helpers.
		/// </summary>
		static ArrayList keywords;

		/// <summary>
		/// 区切り文字をくっつける
		/// </summary>
		/// <param name="rule">区切りが入ったルール</param>
		/// <returns>Stringルール</returns>
		protected string CutSeparator(string rule)
		{
			// Drops every '|' by splitting on it and joining the pieces, so "<a>|_|<b>" gives
			// "<a>_<b>".
			string str = rule;
			string[] splited = str.Split(new char[]{'|'});
			string ret = "";
			foreach(string button in splited){
				ret += button;
			}
			return ret;
		}

		#region Propaty Creation
		/// <summary>
		/// 出力ディレクトリ
		/// </summary>
		public string DestinationFolder{
			get{				return destinationFolder;			}
			set{				destinationFolder = value;			}
		}
		/// <summary>
		/// リネームルール
		/// </summary>
		public string RuleName{
			get { return fileRename.Rule;			}
			// The rule is stored with '|' separators removed, and the getter returns the stripped
			// rule.
			set { fileRename.Rule = CutSeparator(value); }
		}
		/// <summary>
		/// リネームルール
		/// </summary>
		public string RuleFolder{
			get { return folderRename.Rule;			}
			set { folderRename.Rule = CutSeparator(value); }
		}
		/// <summary>
		/// 連番番号
		/// </summary>
		/// <remarks>
		///	setすると次からの連番番号に適用される
		///	</remarks>
		public int SequentialNumber
		{
			// Only the file renamer's counter is exposed; the folder renamer keeps its own counter
			// starting at 0.
			set {fileRename.SequentialNumber = value;}
			get { return fileRename.SequentialNumber; }
		}
		/// <summary>
		/// 連番番号の最大桁数
		/// </summary>
		public int FigureNumber
		{
			// Applies only to the file renamer; the folder renamer keeps 4 digits.
			set { fileRename.FigureNumber = value;}
		}
		/// <summary>
		/// ファイル名の番頭につきます
		/// </summary>
		public static string UserPrefix{
			get { return userFilePrefix;}
			set { userFilePrefix = value;}
		}


		public static ArrayList KeywordList {
			get {
				if(keywords == null){
					initKeywords();
				}
				return keywords;
			}
		}
		#endregion


		/// <summary>
		/// Yields the sequence and image number tokens in their stored &lt;n&gt; form.
		/// </summary>
		public static IEnumerable<string> fileMandataryRule()
		{
			string s = string.Format("<{0}>", RenameKeyID.SequentialNumber.ToString("d"));
			yield return s;
			s = string.Format("<{0}>", RenameKeyID.ImageNumber.ToString("d"));
			yield return s;
		}

		public static IEnumerable<string> GetFolderPresetTexts()
		{
			yield return RenameResouce.PresetFolderYMD;
			yield return RenameResouce.PresetFolderY_YMD;
			yield return RenameResouce.PresetFolderY_M_YMD;
		}
		public static IEnumerable<string> GetFilePresetTexts()
		{
			yield return RenameResouce.PresetFileIntact;
			yield return RenameResouce.PresetFilePrefixNum;
			yield return RenameResouce.PresetFileYMDNum;
			yield return RenameResouce.PresetFilePrefixYMDNum;
			yield return RenameResouce.PresetFileYMDPrefixNum;
		}
		/// <summary>
		/// Maps a preset display text to its stored rule, or returns "?" when the text is not a
		/// preset; ConvertRule uses "?" as the not-found signal. Folder presets join tokens with a
		/// backslash so the expansion nests directories. The intact preset maps to an empty rule,
		/// so RenamingFile keeps the source name. UserPrefix is copied in at this point, so later
		/// changes to it do not reach rules already converted.
		/// </summary>
		static string getPresetRule(string text){
			string rule = "?";
			if( text == RenameResouce.PresetFolderYMD ){			//Dirプリセットルール
				rule = string.Format("<{0}>",RenameKeyID.ShootingDateYMD.ToString("d"));
			}else if( text == RenameResouce.PresetFolderY_YMD ){
				rule = string.Format("<{0}>\\<{1}>",RenameKeyID.ShootingYear.ToString("d"), RenameKeyID.ShootingDateYMD.ToString("d"));
			}else if( text == RenameResouce.PresetFolderY_M_YMD ){
				rule = string.Format("<{0}>\\<{1}>\\<{2}>",RenameKeyID.ShootingYear.ToString("d"), RenameKeyID.ShootingMonth.ToString("d"), RenameKeyID.ShootingDateYMD.ToString("d"));

				//File
			}else if(text == RenameResouce.PresetFileIntact){ //ファイルプリセットルール
				rule = string.Empty;
			}else if(text == RenameResouce.PresetFilePrefixNum){
				rule = string.Format("{0}_<{1}>",userFilePrefix, RenameKeyID.SequentialNumber.ToString("d"));
			}else if(text == RenameResouce.PresetFileYMDNum){
				rule = string.Format("<{0}>_<{1}>",RenameKeyID.ShootingDateYMD.ToString("d"), RenameKeyID.SequentialNumber.ToString("d"));
			}else if(text == RenameResouce.PresetFilePrefixYMDNum){
				rule = string.Format("{0}_<{1}>_<{2}>",userFilePrefix, RenameKeyID.ShootingDateYMD.ToString("d"), RenameKeyID.SequentialNumber.ToString("d"));
			}else if(text == RenameResouce.PresetFileYMDPrefixNum){
				rule = string.Format("<{0}>_{1}_<{2}>",RenameKeyID.ShootingDateYMD.ToString("d"), userFilePrefix, RenameKeyID.SequentialNumber.ToString("d"));
			}
			return rule;
		}

		/// <summary>
		/// Yields the converted folder presets, then each non-empty customized folder setting as
		/// stored. Settings are read only when enumeration reaches them.
		/// </summary>
		public static IEnumerable<string> FolderRuleList{
			get{
				foreach(string preset in GetFolderPresetTexts()){	//特殊ルール
					string folder = ConvertRule(preset);
					yield return folder;
				}
				if(AppSettings.Default.FolderCustomize1 != string.Empty){
					string customized = AppSettings.Default.FolderCustomize1;
					yield return customized;
				}
				if(AppSettings.Default.FolderCustomize2 != string.Empty){
					string customized = AppSettings.Default.FolderCustomize2;
					yield return customized;
				}
				if(AppSettings.Default.FolderCustomize3 != string.Empty){
					string customized = AppSettings.Default.FolderCustomize3;
					yield return customized;
				}
			}
		}

		/// <summary>
		/// Works like FolderRuleList, but for file rules.
		/// </summary>
		public static IEnumerable<string> FileRuleList{
			get{
				foreach( string preset in GetFilePresetTexts()){		//特殊ルール
					string customized = ConvertRule(preset);
					yield return customized;
				}
				if(AppSettings.Default.FileCustomize1 != string.Empty){
					string file = AppSettings.Default.FileCustomize1;
					yield return file;
				}
				if(AppSettings.Default.FileCustomize2 != string.Empty){
					string file = AppSettings.Default.FileCustomize2;
					yield return file;
				}
				if(AppSettings.Default.FileCustomize3 != string.Empty){
					string file = AppSettings.Default.FileCustomize3;
					yield return file;
				}
			}
		}

		/// <summary>
		/// The first entry pairs an empty keyword with Non, and this order is the order of
		/// KeywordList. ConvertRule compares each keyword with a whole bracketed segment from
		/// Split, angle brackets included.
		/// </summary>
		private static void initKeywords(){
			if(keywords == null){
				keywords = new ArrayList();
				keywords.Add(new RenameComboItem("", RenameKeyID.Non));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingDateYMD, RenameKeyID.ShootingDateYMD));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingDateMDY, RenameKeyID.ShootingDateMDY));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingDateDMY, RenameKeyID.ShootingDateDMY));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingYearYY, RenameKeyID.ShootingYearYY));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingYear, RenameKeyID.ShootingYear));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingMonth, RenameKeyID.ShootingMonth));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingDay, RenameKeyID.ShootingDay));
				keywords.Add(new RenameComboItem(RenameResouce.ShootingTime, RenameKeyID.ShootingTime));
				keywords.Add(new RenameComboItem(RenameResouce.DownloadTime, RenameKeyID.DownloadTime));
				keywords.Add(new RenameComboItem(RenameResouce.FolderNumber, RenameKeyID.FolderNumber));
				keywords.Add(new RenameComboItem(RenameResouce.ImageNumber, RenameKeyID.ImageNumber));
				keywords.Add(new RenameComboItem(RenameResouce.Prefix, RenameKeyID.Prefix));
				keywords.Add(new RenameComboItem(RenameResouce.OwnerName, RenameKeyID.OwnerName));
				keywords.Add(new RenameComboItem(RenameResouce.ISO, RenameKeyID.ISO));
				keywords.Add(new RenameComboItem(RenameResouce.BodyNo, RenameKeyID.BodyNo));
				keywords.Add(new RenameComboItem(RenameResouce.CameraModel, RenameKeyID.CameraModel));
				keywords.Add(new RenameComboItem(RenameResouce.SequentialNumber, RenameKeyID.SequentialNumber));
			}
		}
		
		/// <summary>
		/// プリセットルールならキーワード列に変換し、
		/// 普通のテキストならキーワード列を作る
		/// </summary>
		/// <param name="text"></param>
		/// <returns>キーワード列</returns>
		public static string ConvertRule(string text)
		{
			// Preset texts are looked up first; only a "?" result goes on to keyword parsing.
			string ret = getPresetRule(text);
			if( ret != "?" ){
				return ret;
			}

			if(keywords == null){
				initKeywords();
			}

			ret = string.Empty;
			// "A<k>B" splits into "A", "<k>" and "B". Literal pieces are copied, and each
			// bracketed piece must equal a keyword exactly.
			List<string> keys = Split(text);
			try{
				int code;
				foreach(string key in keys){
					if( key[0] == '<' ){
						code = -1;
						foreach( RenameComboItem item in keywords ){
							if( item.Keyword.Equals(key) ){
								code = (int)item.Code;
								break;
							}
						}
						// An unknown keyword stops the conversion and "<?>" is appended to what
						// was built, so "A<unknown>B" gives "A<?>".
						if(code == -1){
							throw new Exception("Keyword not fund.");
						}
						ret += "<" + code + ">";
					}else{
						ret += key;
					}
				}
			}catch{
				ret += "<?>";
			}
			return ret;
		}

		/// <summary>
		/// キーワード列をテキストデータにして返す
		/// </summary>
		/// <param name="rule"></param>
		/// <returns></returns>
		public static string ConvertText(string rule)
		{
			// Reverses ConvertRule: each <n> segment is parsed as a RenameKeyID and replaced by
			// its keyword. A non-numeric or unknown code, or one whose keyword is empty such as
			// Non, appends "<?>" and stops.
			if(keywords == null){
				initKeywords();
			}
			string ret = "";
			List<string> keys = Split(rule);
			try{
				string text;
				RenameKeyID code;
				foreach(string key in keys){
					if( key[0] == '<' ){
						text = "";
						code = (RenameKeyID)int.Parse(key.Substring(1,key.Length-2));
						foreach( RenameComboItem item in keywords ){
							if( item.Code.Equals(code) ){
								text = item.Keyword;
								break;
							}
						}
						if(text == ""){
							throw new Exception("Keyword not fund.");
						}
						ret += text;
					}else{
						ret += key;
					}
				}
			}catch{
				ret += "<?>";
			}
			return ret;
		}

		/// <summary>
		/// テキストを、キーワードとその他文字列に分ける
		/// </summary>
		/// <param name="rule"></param>
		/// <returns></returns>
		public static List<string> Split(string rule)
		{
			// Splits into literal and bracketed segments, keeping the brackets and dropping empty
			// literals. If a '<' has no closing '>', "<" is added and "?" is appended to it, so
			// "ab<cd" gives "ab" and "<?" and the text after the '<' is lost.
			List<string> ret = new List<string>();
			int keyBegine = rule.IndexOf('<');
			try{
				string item;
				int index = 0;
				while(keyBegine != -1){
					item = rule.Substring(index, keyBegine - index);
					if(item != "") { ret.Add(item); }
					int keyEnd = rule.IndexOf('>' ,keyBegine);
					if(keyEnd == -1){
						ret.Add("<");
						throw new Exception("Keyword terminate not fund.");
					}
					string keyword = rule.Substring(keyBegine, keyEnd - keyBegine + 1);
					ret.Add(keyword);
					index = keyEnd + 1;
					keyBegine = rule.IndexOf('<', index);
				}
				item = rule.Substring(index);
				if( item != "" ) ret.Add(item);
			}catch{
				// The list is never empty here, because the only throw comes right after "<" is
				// added.
				ret[ret.Count -1] += "?";
			}
			return ret;
		}

		/// <summary>
		/// Builds the stored token for an id, so a value of 5 gives "&lt;5&gt;".
		/// </summary>
		public static string RenameKeyword(RenameKeyID keyID)
		{
			return "<" + (int)keyID + ">";
		}

		public string GetRenamePath(string filePath, string sourcePath)		
		{
			string dest = "";
			try{
				EDSDKLib.EdsImage image = null;

				// The image is opened only if at least one rule is non-empty. The renamers receive
				// it only when both the file stream and the image creation succeed; otherwise they
				// expand with their fallbacks.
				if( RuleName != "" || RuleFolder != ""){
					EDSDKLib.EdsStream stream = new EdsStream();
					image = new EDSDKLib.EdsImage();
					uint err = stream.CreateFileStream(filePath, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read);
					if(err == EDSDK.EDS_ERR_OK){
						err = image.Create(stream);
						if(err == EDSDK.EDS_ERR_OK){
							folderRename.Image = image;
							fileRename.Image = image;
						}
					}
					stream.Dispose();
				}

				fileRename.Original = sourcePath;				//Original元データへのパス
				folderRename.Original = sourcePath;

				// The folder is expanded before the file, each with its own counter. An empty
				// folder expansion leaves the file directly under the destination root.
				string toFolder = folderRename.ToString();
				string toFile	= fileRename.ToString();
				dest = destinationFolder;
				if(toFolder != ""){
                    dest = Path.Combine(dest, toFolder);
				}
                dest = Path.Combine(dest, toFile);

				// Clears the image references before disposal, so the next call with a failed open
				// does not read an image disposed here.
				folderRename.Image = null;
				fileRename.Image = null;
				if(image != null){
					image.Dispose();
				}
			}catch{}
			//Folder名がドットまたは空白で始まる場合は、アンダーバーに置き換える。
			dest = dest.Replace("\\.","\\_");
			// Together with the line above, this changes only the character right after a
			// backslash, which also covers the file name: X\ .a becomes X\_.a.
			dest = dest.Replace("\\ ", "\\_");

			return dest;
		}




		/// <summary>
		/// True exactly for the three file presets that embed UserPrefix.
		/// </summary>
		public static bool HasPrefix(string text){
			bool ret = false;
			if(text == RenameResouce.PresetFilePrefixNum){
				ret = true;
			}else if(text == RenameResouce.PresetFilePrefixYMDNum){
				ret = true;
			}else if(text == RenameResouce.PresetFileYMDPrefixNum){
				ret = true;
			}
			return ret;
		}
		/// <summary>
		/// Converts the text first, so both preset texts and keyword text are accepted, then looks
		/// for the stored sequence token.
		/// </summary>
		public static bool HasSequentialNumber(string text){
			string rule = ConvertRule(text);
			string seq = string.Format("<{0}>", RenameKeyID.SequentialNumber.ToString("d"));
			int pos = rule.IndexOf(seq);
			return pos >= 0;
		}
	}
}

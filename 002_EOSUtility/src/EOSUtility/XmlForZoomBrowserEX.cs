/*
 * Builds and saves an XML notification file that lists downloaded files for another application.
 * The constructor resolves the output folder into a static field. FileAdded groups incoming paths
 * into items: a file with its following WAV, and a JPG before its same-named CR2. Save writes
 * those items plus optional flag elements to a uniquely named file, then clears the list, so each
 * Save lists only what was added since the previous one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace EOSUtility
{
    class XmlForZoomBrowserEX
    {
        private bool notifyAction;
        private bool notifyPreviewMode;
        private bool notifyDisableChange;
        private bool notifyFolder;
        private string folderPath;
        /// <summary>
        /// Each entry becomes one ITEM element, holding either one file or a file followed by its
        /// WAV sound.
        /// </summary>
        private List<string[]> filePath;

        /// <summary>
        /// Shared by all instances. Null means no lookup has produced a value yet, and in that case
        /// Save returns an empty string.
        /// </summary>
        static string downloadedPath;

        //xmlファイルの通し番号
        private static int sequentialNumber = 1;

        public bool NotifyAction
        {
            set { notifyAction = value; }
            get { return notifyAction; }
        }
        public bool NotifyPreviewMode
        {
            set { notifyPreviewMode = value; }
            get { return notifyPreviewMode; }
        }

        public bool NotifyDisableChange
        {
            set { notifyDisableChange = value; }
            get { return notifyDisableChange; }
        }
        public bool NotifyFolder
        {
            set { notifyFolder = value; }
            get { return notifyFolder; }
        }
        public string FolderPath
        {
            set
            {
                folderPath = value;
                // Setting the folder through this property also turns on the CURRENT_FOLDER
                // element. FileAdded writes the field directly and does not.
                NotifyFolder = true;
            }
            get { return folderPath; }
        }

        #region constructor
        public XmlForZoomBrowserEX()
        {
            NotifyAction = false;
            NotifyFolder = false;
            NotifyPreviewMode = false;
            NotifyDisableChange = true;

            filePath = new List<string[]>();

            // Only an instance whose lookup yields a non-null value fixes the path for all
            // instances. The second MainMenu lookup is tried when the first result is null or
            // empty.
            if (downloadedPath == null)
            {
                try
                {
                    downloadedPath = MainMenu.GetLocalMachineNewRegistry(
                        "ZoomBrowser Ex Shared\\Install", "XMLFolder");
                    if (string.IsNullOrEmpty(downloadedPath))
                    {
                        downloadedPath = MainMenu.GetLocalMachineOldRegistry(
                            "ZoomBrowser Ex\\Install", "XMLFolder");
                    }
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        //xmlファイルの保存
        public string Save()
        {
            if (downloadedPath == null)
                return "";

            string result = "";

            //書類ドキュメントを作る
            XmlDocument xmlDoc = new XmlDocument();

            //先頭
            XmlDeclaration declaration =
                xmlDoc.CreateXmlDeclaration("1.0", "UTF-16", null);
            xmlDoc.AppendChild(declaration);

            //ポイント：xmlns と xsi：型属性がなくても問題ない

            //ルートエレメント
            XmlElement root = xmlDoc.CreateElement("CAMERA_ACTION");
            xmlDoc.AppendChild(root);

            //ルートの属性
            XmlAttribute revVersion = xmlDoc.CreateAttribute("REV");
            revVersion.Value = "1.0";
            root.Attributes.Append(revVersion);

            //オーサリングしている時間を書き込み（ブラウザで使用される名前付ファイル作成にも同じ時間を使っている）
            XmlAttribute attrTime = xmlDoc.CreateAttribute("DATE");
            string strYMD = DateTime.Now.Year.ToString() +
                DateTime.Now.Month.ToString("d2") + DateTime.Now.Day.ToString("d2");
            string strHMS = DateTime.Now.Hour.ToString("d2") +
                DateTime.Now.Minute.ToString("d2") + DateTime.Now.Second.ToString("d2");
            // Month, day, hour, minute and second are zero-padded to two digits. The same strings
            // are reused in the file name, so both carry one instant.
            attrTime.Value = strYMD + "T" + strHMS + ":00";
            root.Attributes.Append(attrTime);


            //ポイント：動画と対応する音声ファイルをひとまとめにして、ファイル毎に記述した
            //ファイルコレクション
            XmlElement itemCollection = xmlDoc.CreateElement("ITEM_COLLECTION");
            root.AppendChild(itemCollection);

            //ファイルエレメント
            foreach (string[] files in filePath)
            {
                XmlElement item = CreateItemElement(xmlDoc, files);
                itemCollection.AppendChild(item);
            }

            //開いているフォルダ情報を保存可能
            if (NotifyFolder == true)
            {
                // After ITEM_COLLECTION the children follow a fixed order (CURRENT_FOLDER, ACTION,
                // VIEW_MODE, ZB_Z_ORDER), each present only when its flag is set; by default only
                // ZB_Z_ORDER is.
                root.AppendChild(
                        CreateElement(xmlDoc, "CURRENT_FOLDER", "SRC", folderPath));
            }

            if (NotifyAction == true)
            {
                root.AppendChild(
                    CreateElement(xmlDoc, "ACTION", "TASK_ID",
                            "{XXXXXXXX-ZBCW-TASK-GUID-000000000001}"));
            }
            if (NotifyPreviewMode == true)
            {
                //プレビューモードを保存可能
                root.AppendChild(
                    CreateElement(xmlDoc, "VIEW_MODE", "MODE",
                        "ZBUI_Controls.zbui_PreviewBrowser"));
            }
            if (NotifyDisableChange == true)
            {
                root.AppendChild(
                    CreateElement(xmlDoc, "ZB_Z_ORDER", "DISABLE_CHANGE", "true"));
            }

            //ファイル保存
            result = downloadedPath + "ZB" +
                strYMD + strHMS + sequentialNumber.ToString("d4") + ".XML";
            // The name joins the folder string, ZB, the date and time digits, and the counter
            // padded to four digits (1 becomes 0001). No separator is inserted, so the folder
            // value must end with its own.
            sequentialNumber++;

            xmlDoc.Save(result);

            filePath.RemoveRange(0, filePath.Count);

            return result;
        }

        public void FileAdded(List<string> paths)
        {
            List<string> files = new List<string>();
            //ペアで再生するため名前順に並び変える
            for (int i = 0; i < paths.Count - 1; i++)
            {
                string strWork;
                // A single pass swaps a CR2 that is directly followed by a JPG of the same name,
                // so the JPG comes first. The caller's list is changed in place, and extensions
                // are compared case-sensitively.
                if (Path.GetFileNameWithoutExtension(paths[i]) == Path.GetFileNameWithoutExtension(paths[i + 1]) &&
                    Path.GetExtension(paths[i]) == ".CR2" &&
                    Path.GetExtension(paths[i + 1]) == ".JPG")
                {
                    strWork = paths[i];
                    paths[i] = paths[i + 1];
                    paths[i + 1] = strWork;
                }
            }

            for (int i = 0; i < paths.Count; i++)
            {
                files.Add(paths[i]);
                //ダイアログ選択時のパス作成同様
                string fn = string.Empty;
                // For paths a.MOV, a.WAV, b.JPG, the loop yields [a.MOV, a.WAV], with i moved past
                // the WAV, and then [b.JPG]. The last path looks ahead at an empty string, whose
                // extension is empty, so it is never paired.
                if (i + 1 < paths.Count)
                {
                    fn = paths[i + 1];
                }
                if (string.Compare(Path.GetExtension(fn), ".WAV") == 0)
                {
                    files.Add(fn);
                    i++;
                }
                filePath.Add(files.ToArray());
                files.Clear();
                // After a WAV pairing, i points at the WAV, so the folder is taken from it.
                folderPath = Path.GetDirectoryName(paths[i]);
            }
        }
        #endregion

        private XmlElement CreateElement(
            XmlDocument document, string name, string attrName, string attrValue)
        {
            XmlElement element = document.CreateElement(name);
            XmlAttribute attr = document.CreateAttribute(attrName);
            attr.Value = attrValue;
            element.Attributes.Append(attr);
            return element;
        }

        private XmlElement CreateItemElement(XmlDocument document, string[] path)
        {
            XmlElement element = document.CreateElement("ITEM");
            if (path.Length >= 1)
            {
                foreach (string s in path)
                {
                    XmlAttribute attrSrc;
                    // A WAV contributes only its file name, as SOUND; any other file contributes
                    // its full path, as SRC. The .WAV comparison is case-sensitive.
                    if (string.Compare(Path.GetExtension(s),".WAV") == 0)
                    {
                        attrSrc = document.CreateAttribute("SOUND");
                        attrSrc.Value = Path.GetFileName(s);
                    }
                    else
                    {
                        attrSrc = document.CreateAttribute("SRC");
                        attrSrc.Value = s;
                    }
                    element.Attributes.Append(attrSrc);
                }
            }
            return element;
        }
    }
}

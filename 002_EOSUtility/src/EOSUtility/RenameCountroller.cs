/*
 * Moves downloaded files into the save folder under names built by a RenamingService, and keeps
 * that service and two cached rules in step with AppSettings. The constructor loads the current
 * settings and subscribes to SettingsSaving, so every later save reloads them. Execute works out
 * each item's target path and remembers the last source name, directory, group ID and output path.
 * A following file that matches the last one, by nonzero group ID or by base name and directory,
 * then reuses the previous output name with its own extension. The static helpers build preview
 * folder and file names from the selected rules.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EOSUtility
{
    public class RenameCountroller
    {
        /// <summary>
        /// Holds the destination folder, rules and counters; every name built by Execute's
        /// rule-based step comes from it.
        /// </summary>
        private RenamingService renameService = null;

        /// <summary>
        /// Full output path of the last rule-named file; its directory and base name seed the name
        /// of a paired follower.
        /// </summary>
        private string previousPath;
        /// <summary>
        /// Source file name of the last rule-named file, with any .TMP suffix already stripped;
        /// compared case-insensitively to detect a follower.
        /// </summary>
        private string previousOriginalName;
        private string previousOriginalDirectoryName;
        /// <summary>
        /// Cached by appSettingSavingEventHandler; Execute applies these on every rule-based step,
        /// replacing whatever FolderText or FileText set.
        /// </summary>
        private string folderRule;
        private string nameRule;
        /// <summary>
        /// Group ID of the last rule-named item; when the current item's group ID is nonzero,
        /// pairing depends on equality with this alone.
        /// </summary>
        private uint previousGroupID;

        public RenameCountroller()
        {
            renameService = new RenamingService();

            Reset();
            // Subscribing makes every AppSettings.Save reload the service settings and cached
            // rules; the direct call below loads them once now, before any save has happened.
            AppSettings.Default.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(appSettingSavingEventHandler);
            appSettingSavingEventHandler(AppSettings.Default, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Only the last name and path are cleared; previousGroupID and
        /// previousOriginalDirectoryName keep their values.
        /// </summary>
        public void Reset()
        {
            previousPath = string.Empty;
            previousOriginalName = string.Empty;
        }

        public static string GetFolderCustomizeSelectedRule()
        {
            int index = AppSettings.Default.FolderCustomizeIndex;
            // Walks the list to the position given by FolderCustomizeIndex, e.g. index 2 returns
            // the third rule; a negative or too large index falls through to "".
            int i = 0;
            foreach (string rule in RenamingService.FolderRuleList)
            {
                if (index == i++)
                {
                    // Every '|' is removed from the stored rule before it is returned.
                    return rule.Replace("|", "");
                }
            }

            return "";
        }
        /// <summary>
        /// Same lookup as the folder version, driven by FileCustomizeIndex over FileRuleList.
        /// </summary>
        public static string GetFileCustomizeSelectedRule()
        {
            int index = AppSettings.Default.FileCustomizeIndex;
            int i = 0;
            foreach (string rule in RenamingService.FileRuleList)
            {
                if (index == i++)
                {
                    return rule.Replace("|", "");
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the preview as path segments: the save folder first, then each part of the
        /// rule's folder; e.g. a rule rendering as "A\B" gives [saveFolder, "A", "B"], and an empty
        /// rule gives only [saveFolder].
        /// </summary>
        public static string[] GetFolderSample(string saveFolder, string folderRule)
        {
            List<string> sample = new List<string>();

            if (folderRule.Length == 0)
            {
                sample.Add(saveFolder);
            }
            else
            {
                string renameFolder;
                RenamingService.RenamingFolder rf = new RenamingService.RenamingFolder();
                rf.Rule = folderRule.Replace("|", "");

                // Backslashes become '/' so one Split handles either separator.
                renameFolder = rf.ToString().Replace("\\", "/");
                sample.Add(saveFolder);

                sample.AddRange(renameFolder.Split('/'));
            }
            return sample.ToArray();
        }

        public static string GetFileSample(string fileRule, int numFigure, int fileNum)
        {
            RenamingService.RenamingFile rf = new RenamingService.RenamingFile();

            rf.SequentialNumber = fileNum;
            rf.FigureNumber = numFigure;
            // A placeholder ".xxx" extension is appended to the rule, using the given sequence
            // number and digit count.
            rf.Rule = fileRule.Replace("|", "") + ".xxx";

            return rf.ToString();
        }

        public static string[] GetNowFolderSample(bool subfolder)
        {
            // While DppInterface.ConnectFlag is set the preview ignores subfolders and shows only
            // the save folder.
            if (DppInterface.ConnectFlag)
            {
                subfolder = false;
            }

            return RenameCountroller.GetFolderSample(
                AppSettings.Default.SaveFolder,
                subfolder ?
                    RenameCountroller.GetFolderCustomizeSelectedRule() :
                    string.Empty);
        }

        public static string GetNowFileSample()
        {
            return RenameCountroller.GetFileSample(
                RenameCountroller.GetFileCustomizeSelectedRule(),
                AppSettings.Default.FileNameFigure,
                AppSettings.Default.FileNameNumber);
        }

        /// <summary>
        /// Runs on each settings save and once from the constructor, pushing folder, counters and
        /// prefix into the service and re-reading both selected rules.
        /// </summary>
        private void appSettingSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFolder = AppSettings.Default.SaveFolder;
            SequentialNumber = AppSettings.Default.FileNameNumber;
            FigureNumber = AppSettings.Default.FileNameFigure;
            RenamingService.UserPrefix = AppSettings.Default.FileNamePrefix;
            folderRule = RenameCountroller.GetFolderCustomizeSelectedRule();
            nameRule = RenameCountroller.GetFileCustomizeSelectedRule();

        }

        public string SaveFolder
        {
            get
            {
                return renameService.DestinationFolder;
            }
            set
            {
                renameService.DestinationFolder = value;
            }
        }

        /// <summary>
        /// Write-only, converted through RenamingService.ConvertRule; a value set here lasts only
        /// until Execute next reaches its rule-based step.
        /// </summary>
        public string FolderText
        {
            set
            {
                renameService.RuleFolder = RenamingService.ConvertRule(value);
            }
        }
        public string FileText
        {
            set
            {
                renameService.RuleName = RenamingService.ConvertRule(value);
            }
        }
        public int SequentialNumber
        {
            get
            {
                return renameService.SequentialNumber;
            }
            set
            {
                renameService.SequentialNumber = value;
            }
        }
        public int FigureNumber
        {
            set
            {
                renameService.FigureNumber = value;
            }
        }

        /// <summary>
        /// An empty folder falls back to the fixed folder name; e.g. "" and "IMG_0001" give
        /// "100SELNEVEL" + "IMG_0001" + ".TMP".
        /// </summary>
        public static string GetTemporaryName(string folder, string name)
        {
            string folderName = folder;
            if (folderName.Length == 0)
            {
                folderName = "100SELNEVEL";
            }

            // No separator is inserted between folder and name.
            return folderName + name + ".TMP";
        }


        /// <summary>
        /// Moves the item's downloaded file into place and returns the final path, or an empty
        /// string when the download is missing; a paired name is tried first, otherwise the service
        /// rules build the name, which is then made unique.
        /// </summary>
        public string Execute(ObjectItemInfo item, bool subFolder)
        {
            if (!System.IO.File.Exists(item.DownloadPath))
                return string.Empty;
            // A missing save folder is reported as an IOException rather than created.
            if (!Directory.Exists(renameService.DestinationFolder))
                throw new System.IO.IOException("Directory Not Found");

            string srcFileName = System.IO.Path.GetFileName(item.SourcePath);
            string srcDirectoryName = System.IO.Path.GetDirectoryName(item.SourcePath);
            string srcExtension = System.IO.Path.GetExtension(srcFileName);

            // Snapshot of the counter, so a change made while building the name can be detected
            // and saved at the end.
            int fileNumber = SequentialNumber;

            // For a temporary name the inner extension becomes the real one; e.g.
            // "IMG_0001.JPG.TMP" gives srcFileName "IMG_0001.JPG" and srcExtension ".JPG".
            if (string.Compare(srcExtension, ".TMP", true) == 0)
            {
                srcFileName = System.IO.Path.GetFileNameWithoutExtension(srcFileName);
                srcExtension = System.IO.Path.GetExtension(srcFileName);
            }

            string srcBaseName = System.IO.Path.GetFileNameWithoutExtension(srcFileName);
            bool compJpgRawGroup = false;
            // A nonzero group ID pairs by equality with the previous one; otherwise base name and
            // source directory must both match the previous file case-insensitively, e.g.
            // "IMG_0001.CR2" after "IMG_0001.JPG" in the same directory.
            if (item.DirectoryInfo.GroupID != 0)
            {
                compJpgRawGroup = previousGroupID == item.DirectoryInfo.GroupID;
                }
            else
            {
                compJpgRawGroup =
                    (string.Compare(srcBaseName, System.IO.Path.GetFileNameWithoutExtension(previousOriginalName), true) == 0) &&
                    string.Compare(srcDirectoryName, previousOriginalDirectoryName, true) == 0;
            }
            
            // 同一ファイルだった場合はスルー
            if ((compJpgRawGroup) && (string.Compare(previousOriginalName, srcFileName, true) == 0))
            {
                compJpgRawGroup = false;
            }

            string filepath;

            if (compJpgRawGroup)
            {
                // 前回の名前から推測する
                string name1 = System.IO.Path.GetFileNameWithoutExtension(previousPath) + srcExtension;
                // Without a file rule the base is rebuilt from the current source, keeping its
                // casing while any suffix on the previous output survives; e.g. previous
                // "img_0001_1.JPG" and source "IMG_0001.CR2" give "img_0001_1.CR2", then "_1.CR2",
                // then "IMG_0001_1.CR2".
                if (string.IsNullOrEmpty(nameRule))
                {
                    name1 = System.IO.Path.GetFileNameWithoutExtension(srcFileName) + name1.Remove(0, System.IO.Path.GetFileNameWithoutExtension(srcFileName).Length);
                }
                filepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(previousPath), name1);
                // Used only when the path lies strictly inside SaveFolder (a case-sensitive prefix
                // test) and no file exists there yet; otherwise the item falls through to
                // rule-based naming.
                if (SaveFolder.Length < filepath.Length &&
                    filepath.Remove(SaveFolder.Length) == SaveFolder &&
                    !System.IO.File.Exists(filepath))
                {
                    // A cross-volume move needs room on the target; when canMoveFile says the file
                    // would not fit, an IOException is thrown instead of moving.
                    if (!canMoveFile(item.DownloadPath, filepath))
                    {
                        throw new System.IO.IOException("Disk Full");
                    }

                    System.IO.File.Move(item.DownloadPath, filepath);
                    // This return leaves the previous fields and the saved counter untouched, so
                    // the next file is still compared with the one that opened the pair.
                    return filepath;
                }
            }

            previousOriginalDirectoryName = srcDirectoryName;
            renameService.RuleFolder = subFolder ? folderRule : string.Empty;
            renameService.RuleName = nameRule;
            // The service gets the download path and the source path without any .TMP suffix, and
            // the real extension is appended to its result.
            filepath = renameService.GetRenamePath(item.DownloadPath, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(item.SourcePath), srcFileName)) + srcExtension;

            string folder = System.IO.Path.GetDirectoryName(filepath);

            string sourceFile = item.DownloadPath;
            
            // Creates any folder produced by the rules that does not exist yet.
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }

            // When no free name is found no move happens, but the computed path is still recorded
            // and returned.
            if (UniquePathname(ref filepath))
            {
                if (!canMoveFile(sourceFile, filepath))
                {
                    throw new System.IO.IOException("Disk Full");
                }

                System.IO.File.Move(sourceFile, filepath);
            }
            // Remembered so the next call can pair with this item.
            previousOriginalName = srcFileName;
            previousGroupID = item.DirectoryInfo.GroupID;
            previousPath = filepath;

            // Saves the counter only when it changed during this call; Save also fires the
            // SettingsSaving handler, which reloads the same values, and any save failure is
            // swallowed so the move still returns its path.
            if (SequentialNumber != fileNumber)
            {
                try
                {
                    AppSettings.Default.FileNameNumber = SequentialNumber;
                    AppSettings.Default.Save();
                }
                catch
                {
                }
            }

            return filepath;
        }

        /// <summary>
        /// Leaves path alone if no file with its base name exists under any extension; otherwise
        /// tries base_1 up to base_99999 and rewrites path with the first free one, keeping the
        /// extension, or returns false; e.g. with IMG_0001.CR2 present, "IMG_0001.JPG" becomes
        /// "IMG_0001_1.JPG".
        /// </summary>
        public static bool UniquePathname(ref string path)
        {
            string folder = System.IO.Path.GetDirectoryName(path);
            string baseName = System.IO.Path.GetFileNameWithoutExtension(path);
            string extension = System.IO.Path.GetExtension(path);

            string fileName = string.Concat(baseName, ".*");

            string[] files = System.IO.Directory.GetFiles(folder, fileName);

            if (files.Length == 0)
            {
                return true;
            }

            for (int i = 1; i < 100000; i++)
            {
                fileName = string.Concat(baseName, "_", i, ".*");
                files = System.IO.Directory.GetFiles(folder, fileName);
                if (files.Length == 0)
                {
                    path = System.IO.Path.Combine(folder, string.Concat(baseName, "_", i, extension));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves on the same root need no extra space; otherwise the file must be strictly smaller
        /// than the free space reported for the destination's drive.
        /// </summary>
        private bool canMoveFile(string src, string dest)
        {
            if (Path.GetPathRoot(src) == Path.GetPathRoot(dest))
            {
                return true;
            }

            System.IO.FileInfo f = new System.IO.FileInfo(src);
            System.IO.DriveInfo d = new System.IO.DriveInfo(dest);

            return f.Length < d.AvailableFreeSpace;
        }
    }
}

/*
 * Collects camera image items that match a chosen mode and downloads them through a modal progress
 * dialog. The constructor creates the tree controller once, stores it in
 * SelectedImageDownload.theTree, and later instances reuse that same tree. Run removes any "HDD:"
 * volume, clears InitFlag and raises the "directoryTree" action, then waits for InitFlag to become
 * true again. It then sorts the tree, filters each volume's items by mode and passes the resulting
 * list to DownloadProgress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    class AutoDownloader
    {
        CameraObjectTreeController tree ;
        CameraController           controller;
        public AutoDownloader(CameraController ctrl)
        {
            controller = ctrl;
            // The shared tree is built and initialized only on first use, so every AutoDownloader
            // shares one controller.
            if (SelectedImageDownload.theTree == null) 
            {
                SelectedImageDownload.theTree = new CameraObjectTreeController();
                SelectedImageDownload.theTree.InitializeController(ctrl);
            }
            tree = SelectedImageDownload.theTree;
        }

        public bool Run(int mode)
        {
            //作業ボリューム HDD 削除
            if (tree.InitFlag == true)
            {
                foreach (var volInfo in tree.VolumeList)
                {
                    if (volInfo.Info.szVolumeLabel == "HDD:")
                    {
                        // The loop breaks right after this removal, so enumeration never continues
                        // over the changed collection.
                        tree.VolumeList.Remove(volInfo);
                        tree.InitFlag = false;
                        // Clearing InitFlag before raising the action makes the wait loop below
                        // block until InitFlag is set back to true.
                        controller.actionPerformed("directoryTree", new System.EventArgs());
                        break;
                    }
                }
            }
            // Polls every 100 ms with no timeout, blocking the calling thread; if InitFlag is
            // already true, it does not wait at all.
            while (tree.InitFlag != true)
            {
                System.Threading.Thread.Sleep(100);
            }

            tree.Sort();

            {
                List<ObjectItemInfo> list = new List<ObjectItemInfo>();
                foreach (var volInfo in tree.VolumeList)
                {
                    List<ObjectItemInfo> items = volInfo.Items;
                    foreach (var item in items)
                    {
                        bool flag = false;

                        // Mode 0 picks items with the Archive attribute set, 1 picks every item,
                        // and 2 or 3 pick items included in any print or send mark of their
                        // volume; any other value picks nothing, so Run returns false.
                        switch (mode)
                        {
                            case 0: //未転送
                                if ((item.Attribute & EDSDK.EdsFileAttribute.Archive) != 0) 
                                {
                                    flag = true;
                                }
                                break;

                            case 1: //全て                           
                                flag = true;
                                break;
                        
                            case 2: //印刷
                                foreach (var mark in volInfo.PrintMark)
                                {
                                    if (item.IsIncluded(mark))
                                    { 
                                        flag = true;
                                        break;
                                    }
                                }
                                break;
                                                                
                            case 3: 
                                foreach (var mark in volInfo.SendMark)
                                {
                                    if (item.IsIncluded(mark))
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                                break;
                                                                
                        }
                        if (flag == true)
                        {
                            list.Add(item);
                            // Child items are added directly after their parent without their own
                            // test, and only one level deep.
                            if (item.Items != null)
                            {
                                foreach (var item2 in item.Items)
                                {
                                    list.Add(item2);
                                }
                            }
                        }
                    }
                }

                if (list.Count == 0)
                {
                    // Returns false without opening the dialog when no item matched.
                    return false;
                }

                using (DownloadProgress progress = new DownloadProgress())
                {
                    progress.DownloadList = list;
                    progress.CameraController = controller;
                    progress.ItemListArgs = new ObjectItemInfoListArgs (list, DownloadEventArgs.DownloadSource.Auto);
                    progress.ShowDialog();
                    progress.Dispose();
                }
                // True only means the dialog was shown, not that each download succeeded.
                return true;
            }
        }
    }
}

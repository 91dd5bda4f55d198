using System;
using EDSDKLib;
using System.Collections.Generic;

namespace EOSUtility
{
    // DirectoryTreeCommand executes the command for
    // retrieving the tree of directories and files on the camera
    internal class DirectoryTreeCommand : CameraCommand
    {
        public DirectoryTreeCommand(CameraModel model)
            : base(model)
        {
        }

        public override bool execute()
        {
            // Each EDSDK call below runs only while err is still EDS_ERR_OK, so the first failure
            // skips the rest of that step.
            uint err = EDSDK.EDS_ERR_OK;
            IntPtr volume = IntPtr.Zero;
            int numVolume = 0;
            List<ObjectItemInfo> infoList;

            infoList = new List<ObjectItemInfo>();

            // Retrieve the number of volumes.
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetChildCount(this.model.Camera, out numVolume);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                // Retrieve each volume until there is no more volume.
                for (int i = 0; i < numVolume; i++)
                {
                    // Retrieve the volume
                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        // The volume handle taken here is stored in the VolumeItemInfo and is not
                        // released in this method.
                        err = EDSDK.EdsGetChildAtIndex(this.model.Camera, i, out volume);
                    }

                    // Retrieve the volume information.
                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        EDSDK.EdsVolumeInfo volInfo;

                        err = EDSDK.EdsGetVolumeInfo(volume, out volInfo);

                        if (err == EDSDK.EDS_ERR_OK)
                        {
                            // Create an volume item info using the information
                            ObjectItemInfo volumeInfo = new VolumeItemInfo(ObjectItemEvent.Created,
                                volume, volInfo);
                            infoList.Add(volumeInfo);

                            // Recursevly retrieve files and folders on this volume.
                            err = this.GetDirectoryTree(volumeInfo, infoList);
                        }
                    }

                    // An error on one volume does not stop the enumeration.
                    err = EDSDK.EDS_ERR_OK;
                }

                // Notify the directory items to the model.
                ObjectItemInfoListArgs args =
                    new ObjectItemInfoListArgs(infoList);
                // The list is sent even when it is empty or partly filled, because failures inside
                // the loop are cleared per volume.
                this.model.notifyDirectoryItemChange(args);
            }


            // Notify any error to the model.
            if (err != EDSDK.EDS_ERR_OK)
            {
                // This is reached only when the child count of the camera itself fails, since the
                // loop leaves err at OK.
                this.model.notifyError(new ErrorEventArgs(err));
            }

            // Returns true on every path; errors reach the caller only through notifyError.
            return true;
        }

        // Retrieve tree of directories under the given item.
        private uint GetDirectoryTree(ObjectItemInfo item, List<ObjectItemInfo> list)
        {
            uint err = EDSDK.EDS_ERR_OK;
            int numItems;

            // Retrieve the number of files or folders in this volume or folder.
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetChildCount(item.ObjectRef, out numItems);

                // Retrieve each file or folder.
                if (err == EDSDK.EDS_ERR_OK)
                {
                    for (int i = 0; i < numItems; i++)
                    {
                        IntPtr subItem = IntPtr.Zero;
                        ObjectItemInfo objInfo = null;

                        // Retrieve a file or folder
                        err = EDSDK.EdsGetChildAtIndex(item.ObjectRef, i, out subItem);

                        // Retrieve the directory item information.
                        if (err == EDSDK.EDS_ERR_OK)
                        {
                            EDSDK.EdsDirectoryItemInfo dirInfo;

                            err = EDSDK.EdsGetDirectoryItemInfo(subItem, out dirInfo);

                            if (err == EDSDK.EDS_ERR_OK)
                            {
                                EDSDK.EdsFileAttribute fileAttrib;

                                // The result of this call is not checked before building the item,
                                // so fileAttrib may be unset when it fails.
                                err = EDSDK.EdsGetAttribute(subItem, out fileAttrib);

                                // Create a directory item info using the information
                                objInfo = new ObjectItemInfo(ObjectItemEvent.Created,
                                    subItem, dirInfo, fileAttrib, item.SourcePath);
                                list.Add(objInfo);

                                // If this item is folder, retrieve its sub items.
                                if (objInfo != null && objInfo.DirectoryInfo.isFolder != 0)
                                {
                                    // A failure deeper in the tree is overwritten by the next
                                    // sibling's call, so only a failure on the last item reaches
                                    // the caller.
                                    err = this.GetDirectoryTree(objInfo, list);
                                }
                            }
                        }
                    }
                }
            }

            return err;
        }
    }



}

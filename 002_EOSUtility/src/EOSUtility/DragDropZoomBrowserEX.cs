/*
 * Starts an OLE drag from a form that carries a COM drag-drop object created by ProgID. If the
 * drop ends as a copy, it asks that object whether it handled the drop and, if so, reads back the
 * drop folder path.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EOSUtility
{
    class DragDropZoomBrowserEX
    {
        /// <summary>
        /// PreserveSig makes each method return its raw HRESULT as the int result instead of
        /// turning a failure code into an exception.
        /// </summary>
        [Guid("055D1B01-781E-481B-BAA6-1DE5AA9E323B")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface ICameraWindowDragDrop
        {
            [PreserveSig]
            int DragDropInitialize();

            [PreserveSig]
            int GetDragDropObj(IntPtr pDataobj);

            [PreserveSig]
            int GetDropSourceObj(IntPtr pSourceobj);

            [PreserveSig]
            int IsDropHandler(ref bool handler);

            [PreserveSig]
            int GetDropFolder([In, MarshalAs(UnmanagedType.BStr)] String dropFolder);

            [PreserveSig]
            int GetDropFolderPath([MarshalAs(UnmanagedType.BStr)] out String dropFolder);

            [PreserveSig]
            int DownloadComplete([In, MarshalAs(UnmanagedType.BStr)] String xmlPath);
        }

        public void DoDragDrop(Form form)
        {
            Type ofObject = Type.GetTypeFromProgID("CameraWindow_1_ATL.CameraWindow_DragDrop");
            // GetTypeFromProgID returns null when the ProgID is not registered, and CreateInstance
            // then throws ArgumentNullException.
            ICameraWindowDragDrop _dragdropobj = (ICameraWindowDragDrop)Activator.CreateInstance(ofObject);
            _dragdropobj.DragDropInitialize();

            DragDropEffects		dropeffect	= (DragDropEffects.Copy);
            // Blocks until the drag ends; only Copy is offered, so the result is Copy or None.
            DragDropEffects		effect		= form.DoDragDrop(_dragdropobj, dropeffect);

            if (effect == DragDropEffects.Copy)
            {
                bool handler = false;
                _dragdropobj.IsDropHandler(ref handler);
                if(handler == true)
                {
                    String dropfolder;
                    _dragdropobj.GetDropFolderPath(out dropfolder);
                }              
            }
        }
    }
}

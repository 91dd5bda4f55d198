/*
 * Starts a drag-and-drop between applications whose data object is a COM component created from a
 * ProgID. DoDragDrop initializes the component and hands it to the form's drag loop with only Copy
 * allowed. After a Copy drop, it asks the component whether it acted as drop handler, and if so
 * reads the drop folder path into a local.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EOSUtility
{
    class DragDropZoomBrowserEX
    {
        //Call JPEG or CR2 Download by ZoomBrowser drag'in'drop
        [ComImport, Guid("055D1B01-781E-481B-BAA6-1DE5AA9E323B"),
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        public interface ICameraWindowDragDrop
        {
            /// <summary>
            /// For an IUnknown-based COM import, methods map to vtable slots in declaration order,
            /// so this order must not change. PreserveSig makes each method return its HRESULT as
            /// an int instead of throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int DragDropInitialize();
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetDragDropObj(IntPtr pDataobj);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetDropSourceObj(IntPtr pSourceobj);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            int IsDropHandler(ref bool handler);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetDropFolder([In, MarshalAs(UnmanagedType.BStr)] string dropFolder);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetDropFolderPath([MarshalAs(UnmanagedType.BStr)] out string dropFolder);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int DownloadComplete([In, MarshalAs(UnmanagedType.BStr)] string xmlPath);
        }

        public void DoDragDrop(Form form)
        {
            Type type = Type.GetTypeFromProgID("CameraWindow_1_ATL.CameraWindow_DragDrop");
            ICameraWindowDragDrop item = (ICameraWindowDragDrop)(Activator.CreateInstance(type));

            item.DragDropInitialize();

            // アプリケーション間でドラック＆ドロップ開始
            DragDropEffects allowedEffects = DragDropEffects.Copy;
            // Blocks until the drop ends, then returns the effect the drop target chose.
            DragDropEffects effect = form.DoDragDrop(item, allowedEffects);

            // 画像Download実行
            if (effect == DragDropEffects.Copy)
            {
                bool isDropHandler = false;
                item.IsDropHandler(ref isDropHandler);
                if (isDropHandler == true)
                {
                    string dropFolderPath;
                    item.GetDropFolderPath(out dropFolderPath);
                }
            }
        }
    }
}

/*
 * Loads a native DLL by path, looks up its exported DllRegisterServer function and calls it, so
 * the DLL registers its own COM classes. GetAddress turns an export name into a delegate of the
 * requested type, or null when the DLL has no such export. FreeLibrary runs in a finally block, so
 * the module is released whether the call succeeds, throws or the export is missing.
 */
using System;

using System.Runtime.InteropServices;

namespace MovieEditor
{
    class RegisterComDll
    {
        #region 动态链接库基本函数
        [DllImport("Kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr handle, string funcname);

        [DllImport("Kernel32.dll")]
        public static extern IntPtr LoadLibrary(string funcname);

        [DllImport("Kernel32.dll")]
        public static extern int FreeLibrary(IntPtr handle);

        private static Delegate GetAddress(IntPtr dllModule, string functionname, Type t)
        {
            IntPtr address = GetProcAddress(dllModule, functionname);
            if (address == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return Marshal.GetDelegateForFunctionPointer(
                    address, t);
            }
        }
        #endregion

        /// <summary>
        /// The signature matches DllRegisterServer being called with no arguments and its return
        /// value ignored.
        /// </summary>
        public delegate void DllEntryPoint();
        public static bool RegComDll(string strFullFileName)
        {
            IntPtr dllModu = IntPtr.Zero;

            //动态加载类型库
            dllModu = RegisterComDll.LoadLibrary(strFullFileName);
            try
            {
                DllEntryPoint dllRegisterServer =
                    (DllEntryPoint)GetAddress(dllModu,
                    "DllRegisterServer", typeof(DllEntryPoint));

                if (dllRegisterServer == null) //类型库中没有该函数
                    return false;
                dllRegisterServer();
            }
            finally
            {
                FreeLibrary(dllModu);
            }

            // True only when the export was found and the call returned without throwing; any
            // exception propagates after the module is freed.
            return true;
        }
    }
}

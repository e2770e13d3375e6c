// Stand-in for the interop runtime library's marshalling helpers that the generated code calls.
using System.Reflection;

namespace System.Runtime.InteropServices
{
    /// <summary>
    /// A string held in native memory: its length as an int, then its UTF-16 units. A zero handle
    /// is the empty string.
    /// </summary>
    public struct HSTRING
    {
        public IntPtr handle;
    }

    public static unsafe class McgMarshal
    {
        public static string HStringToString(HSTRING hstring)
        {
            if (hstring.handle == IntPtr.Zero)
                return string.Empty;
            return new string((char*)(hstring.handle + sizeof(int)), 0, *(int*)hstring.handle);
        }

        public static void FreeHString(IntPtr handle)
        {
            NativeMemory.Free((void*)handle);
        }

        /// <summary>
        /// The managed object behind a native wrapper of the stand-in; any other pointer gets a new
        /// __ComObject holding a reference of its own.
        /// </summary>
        public static object ComInterfaceToObject(IntPtr pComItf, RuntimeTypeHandle interfaceType)
        {
            if (pComItf == IntPtr.Zero)
                return null;
            if (NativeWrapper.IsWrapper(pComItf))
                return NativeWrapper.TargetOf(pComItf);
            CallSlot(pComItf, 1);
            return new __ComObject(pComItf);
        }

        public static object IInspectableToObject(IntPtr pInspectable)
        {
            return ComInterfaceToObject(pInspectable, typeof(object).TypeHandle);
        }

        public static void ComSafeRelease(IntPtr pComItf)
        {
            if (pComItf != IntPtr.Zero)
                CallSlot(pComItf, 2);
        }

        public static IntPtr ObjectToIInspectable(object obj)
        {
            return ObjectToComInterface(obj, typeof(object).TypeHandle);
        }

        /// <summary>
        /// A new reference to a native wrapper of obj for the interface, or to a __ComObject's own
        /// pointer for it.
        /// </summary>
        public static IntPtr ObjectToComInterface(object obj, RuntimeTypeHandle interfaceType)
        {
            if (obj == null)
                return IntPtr.Zero;
            __ComObject comObject = obj as __ComObject;
            if (comObject == null)
                return NativeWrapper.Create(obj, Type.GetTypeFromHandle(interfaceType));
            IntPtr pComItf = comObject.QueryInterface(interfaceType);
            CallSlot(pComItf, 1);
            return pComItf;
        }

        public static Type TypeNameToType(HSTRING nativeTypeName, int nativeTypeKind)
        {
            string name = HStringToString(nativeTypeName);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                    return type;
            }
            return null;
        }

        public static Exception GetExceptionForHR(int errorCode, bool isWinRTScenario)
        {
            return Marshal.GetExceptionForHR(errorCode);
        }

        public static void SetExceptionErrorCode(Exception exception, int errorCode)
        {
            exception.HResult = errorCode;
        }

        /// <summary>
        /// Calls AddRef (1) or Release (2).
        /// </summary>
        private static uint CallSlot(IntPtr pComItf, int slot)
        {
            return ((delegate* unmanaged<IntPtr, uint>)(*(IntPtr**)pComItf)[slot])(pComItf);
        }
    }
}

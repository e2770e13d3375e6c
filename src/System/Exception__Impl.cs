using global::System.Runtime.InteropServices;

namespace System
{
    public static class Exception__Impl
    {
        /// <summary>
        /// The native form of an Exception: its HRESULT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UnsafeType
        {
            public int Value;
        }
    }
}

using global::System.Runtime.InteropServices;

namespace System
{
    public static class Type__Impl
    {
        /// <summary>
        /// The native form of a Type: its name and its kind.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UnsafeType
        {
            public HSTRING Name;
            public int Kind;
        }
    }
}

// Stand-in for the native platform's types that the generated code names: value types, enums,
// delegates and interfaces, with only the members that are called.
using System;

namespace Windows.Foundation
{
    /// <summary>
    /// The platform's IReference&lt;T&gt; has a Value property; this stub declares no members.
    /// </summary>
    public interface IReference<T>
    {
    }

    public struct Point
    {
        public float X;
        public float Y;
    }

    public struct Size
    {
        public float Width;
        public float Height;
    }

    public struct Rect
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;
    }

    public interface IAsyncAction
    {
    }

    public enum AsyncStatus
    {
        Started = 0,
        Completed = 1,
        Canceled = 2,
        Error = 3,
    }

    public delegate void AsyncActionCompletedHandler(IAsyncAction asyncInfo, AsyncStatus asyncStatus);
}

namespace Windows.Foundation.Collections
{
    public interface IIterator<T>
    {
        T Current { get; }
        bool HasCurrent { get; }
        bool MoveNext();
    }
}

namespace Windows.UI.Xaml.Interop
{
    public interface IBindableVectorView
    {
        uint Size { get; }
    }

    public interface IBindableIterator
    {
        object Current { get; }
        bool HasCurrent { get; }
        bool MoveNext();
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public struct EventRegistrationToken
    {
        public long Value;
    }
}

namespace System
{
    internal static class __HResults
    {
        internal const int E_BOUNDS = unchecked((int)0x8000000B);
        internal const int E_CHANGED_STATE = unchecked((int)0x8000000C);
    }
}

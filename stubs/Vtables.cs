// Stand-in for the native platform: the vtable slots, from slot 3 on, of the interfaces that the
// native side answers, keyed by interface type or generic definition. The slots act on the
// wrapper's managed target; none lets an exception out.
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Interop;

namespace System.Runtime.InteropServices
{
    internal static unsafe class Vtables
    {
        /// <summary>
        /// The platform fills slots 3 to 5 of an inspectable interface with GetIids,
        /// GetRuntimeClassName and GetTrustLevel; here they stay zero. Compared with the platform's
        /// layouts, the byte and char vectors also leave GetAt at slot 6 zero and have no GetMany
        /// or ReplaceAll after Clear. ICommand likewise leaves CanExecute zero.
        /// </summary>
        internal static readonly Dictionary<Type, IntPtr[]> Slots = new Dictionary<Type, IntPtr[]>
        {
            { typeof(IReference<>), new IntPtr[] { 0, 0, 0, (IntPtr)(delegate* unmanaged<IntPtr, void*, int>)&GetValue } },
            { typeof(IList), new IntPtr[] { 0, 0, 0,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, void**, int>)&GetAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint*, int>)&GetSize,
                (IntPtr)(delegate* unmanaged<IntPtr, void**, int>)&GetView,
                (IntPtr)(delegate* unmanaged<IntPtr, void*, uint*, byte*, int>)&IndexOf,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, void*, int>)&SetAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, void*, int>)&InsertAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, int>)&RemoveAt,
                (IntPtr)(delegate* unmanaged<IntPtr, void*, int>)&Append,
                (IntPtr)(delegate* unmanaged<IntPtr, int>)&RemoveAtEnd,
                (IntPtr)(delegate* unmanaged<IntPtr, int>)&Clear } },
            { typeof(IList<byte>), new IntPtr[] { 0, 0, 0, 0,
                (IntPtr)(delegate* unmanaged<IntPtr, uint*, int>)&ByteVectorSize,
                (IntPtr)(delegate* unmanaged<IntPtr, void**, int>)&ByteVectorView,
                (IntPtr)(delegate* unmanaged<IntPtr, byte, uint*, byte*, int>)&ByteVectorIndexOf,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, byte, int>)&ByteVectorSetAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, byte, int>)&ByteVectorInsertAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, int>)&ByteVectorRemoveAt,
                (IntPtr)(delegate* unmanaged<IntPtr, byte, int>)&ByteVectorAppend,
                (IntPtr)(delegate* unmanaged<IntPtr, int>)&ByteVectorRemoveAtEnd,
                (IntPtr)(delegate* unmanaged<IntPtr, int>)&ByteVectorClear } },
            { typeof(IList<char>), new IntPtr[] { 0, 0, 0, 0,
                (IntPtr)(delegate* unmanaged<IntPtr, uint*, int>)&CharVectorSize,
                (IntPtr)(delegate* unmanaged<IntPtr, void**, int>)&CharVectorView,
                (IntPtr)(delegate* unmanaged<IntPtr, ushort, uint*, byte*, int>)&CharVectorIndexOf,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, ushort, int>)&CharVectorSetAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, ushort, int>)&CharVectorInsertAt,
                (IntPtr)(delegate* unmanaged<IntPtr, uint, int>)&CharVectorRemoveAt,
                (IntPtr)(delegate* unmanaged<IntPtr, ushort, int>)&CharVectorAppend,
                (IntPtr)(delegate* unmanaged<IntPtr, int>)&CharVectorRemoveAtEnd,
                (IntPtr)(delegate* unmanaged<IntPtr, int>)&CharVectorClear } },
            { typeof(IEnumerable), new IntPtr[] { 0, 0, 0, (IntPtr)(delegate* unmanaged<IntPtr, void**, int>)&First } },
            { typeof(IEnumerable<byte>), new IntPtr[] { 0, 0, 0, (IntPtr)(delegate* unmanaged<IntPtr, void**, int>)&ByteIterableFirst } },
            { typeof(IEnumerable<char>), new IntPtr[] { 0, 0, 0, (IntPtr)(delegate* unmanaged<IntPtr, void**, int>)&CharIterableFirst } },
            { typeof(INotifyCollectionChanged), new IntPtr[] { 0, 0, 0,
                (IntPtr)(delegate* unmanaged<IntPtr, void*, EventRegistrationToken*, int>)&AddHandler,
                (IntPtr)(delegate* unmanaged<IntPtr, EventRegistrationToken, int>)&RemoveHandler } },
            { typeof(INotifyPropertyChanged), new IntPtr[] { 0, 0, 0,
                (IntPtr)(delegate* unmanaged<IntPtr, void*, EventRegistrationToken*, int>)&AddHandler,
                (IntPtr)(delegate* unmanaged<IntPtr, EventRegistrationToken, int>)&RemoveHandler } },
            { typeof(ICommand), new IntPtr[] { 0, 0, 0,
                (IntPtr)(delegate* unmanaged<IntPtr, void*, EventRegistrationToken*, int>)&AddHandler,
                (IntPtr)(delegate* unmanaged<IntPtr, EventRegistrationToken, int>)&RemoveHandler,
                0,
                (IntPtr)(delegate* unmanaged<IntPtr, void*, int>)&Execute } },
            { typeof(EventHandler<object>), new IntPtr[] { (IntPtr)(delegate* unmanaged<IntPtr, void*, void*, int>)&InvokeEventHandler } },
            { typeof(AsyncActionCompletedHandler), new IntPtr[] { (IntPtr)(delegate* unmanaged<IntPtr, void*, int, int>)&InvokeAsyncActionCompletedHandler } },
        };

        /// <summary>
        /// IReference&lt;T&gt;.get_Value: writes the boxed target in its native form.
        /// </summary>
        [UnmanagedCallersOnly]
        private static int GetValue(IntPtr self, void* value)
        {
            return NativeWrapper.Try(() =>
            {
                object target = NativeWrapper.TargetOf(self);
                if (target is string text)
                    *(HSTRING*)value = NewHString(text);
                else if (target is Type type)
                    *(Type__Impl.UnsafeType*)value = new Type__Impl.UnsafeType { Name = NewHString(type.FullName) };
                else if (target is Exception exception)
                    *(Exception__Impl.UnsafeType*)value = new Exception__Impl.UnsafeType { Value = exception.HResult };
                else if (target is bool flag)
                    *(byte*)value = flag ? (byte)1 : (byte)0;
                else if (target is char unit)
                    *(ushort*)value = unit;
                else if (target is DateTimeOffset time)
                    *(DateTimeOffset__Impl.UnsafeType*)value = new DateTimeOffset__Impl.UnsafeType { UniversalTime = time.UtcTicks - 504911232000000000L };
                else
                {
                    GCHandle pinned = GCHandle.Alloc(target, GCHandleType.Pinned);
                    int size = Marshal.SizeOf(target.GetType());
                    Buffer.MemoryCopy((void*)pinned.AddrOfPinnedObject(), value, size, size);
                    pinned.Free();
                }
            });
        }

        // The bindable vector over an IList: elements cross as IInspectable; an index out of range
        // makes the list throw before anything is written, and Try turns that into E_BOUNDS.
        private static IList ListOf(IntPtr self) => (IList)NativeWrapper.TargetOf(self);

        [UnmanagedCallersOnly]
        private static int GetAt(IntPtr self, uint index, void** item) => NativeWrapper.Try(() => *item = (void*)McgMarshal.ObjectToIInspectable(ListOf(self)[(int)index]));

        [UnmanagedCallersOnly]
        private static int GetSize(IntPtr self, uint* size) => NativeWrapper.Try(() => *size = IBindableVector_CCWAdapter.get_Size(ListOf(self)));

        /// <summary>
        /// This view's wrapper is made for IBindableVectorView, and VectorView's for
        /// IReadOnlyList&lt;T&gt;. Neither type has an entry in Slots, so their native vtables end
        /// after three empty slots. A platform vector view has GetAt, Size and IndexOf from slot 6
        /// on.
        /// </summary>
        [UnmanagedCallersOnly]
        private static int GetView(IntPtr self, void** view) => NativeWrapper.Try(() => *view = (void*)McgMarshal.ObjectToComInterface(IBindableVector_CCWAdapter.GetView(ListOf(self)), typeof(IBindableVectorView).TypeHandle));

        [UnmanagedCallersOnly]
        private static int IndexOf(IntPtr self, void* value, uint* index, byte* found) => NativeWrapper.Try(() => Found(ListOf(self).IndexOf(McgMarshal.IInspectableToObject((IntPtr)value)), index, found));

        [UnmanagedCallersOnly]
        private static int SetAt(IntPtr self, uint index, void* value) => NativeWrapper.Try(() => ListOf(self)[(int)index] = McgMarshal.IInspectableToObject((IntPtr)value));

        [UnmanagedCallersOnly]
        private static int InsertAt(IntPtr self, uint index, void* value) => NativeWrapper.Try(() => ListOf(self).Insert((int)index, McgMarshal.IInspectableToObject((IntPtr)value)));

        [UnmanagedCallersOnly]
        private static int RemoveAt(IntPtr self, uint index) => NativeWrapper.Try(() => ListOf(self).RemoveAt((int)index));

        [UnmanagedCallersOnly]
        private static int Append(IntPtr self, void* value) => NativeWrapper.Try(() => IBindableVector_CCWAdapter.Append(ListOf(self), McgMarshal.IInspectableToObject((IntPtr)value)));

        [UnmanagedCallersOnly]
        private static int RemoveAtEnd(IntPtr self) => NativeWrapper.Try(() => ListOf(self).RemoveAt(ListOf(self).Count - 1));

        [UnmanagedCallersOnly]
        private static int Clear(IntPtr self) => NativeWrapper.Try(() => IBindableVector_CCWAdapter.Clear(ListOf(self)));

        private static void Found(int position, uint* index, byte* found)
        {
            *index = position < 0 ? 0 : (uint)position;
            *found = position < 0 ? (byte)0 : (byte)1;
        }

        // The byte and char vectors over an IList<T>: an entry point per element type hands on to a
        // generic helper; a char crosses as its 16-bit unit, and the view is a read-only wrapper
        // that follows the list.
        private static IList<T> VectorOf<T>(IntPtr self) => (IList<T>)NativeWrapper.TargetOf(self);
        private static int VectorSize<T>(IntPtr self, uint* size) => NativeWrapper.Try(() => *size = (uint)VectorOf<T>(self).Count);
        private static int VectorView<T>(IntPtr self, void** view) => NativeWrapper.Try(() => *view = (void*)McgMarshal.ObjectToComInterface(new ReadOnlyCollection<T>(VectorOf<T>(self)), typeof(IReadOnlyList<T>).TypeHandle));
        private static int VectorIndexOf<T>(IntPtr self, T value, uint* index, byte* found) => NativeWrapper.Try(() => Found(VectorOf<T>(self).IndexOf(value), index, found));
        private static int VectorSetAt<T>(IntPtr self, uint index, T value) => NativeWrapper.Try(() => VectorOf<T>(self)[(int)index] = value);
        private static int VectorInsertAt<T>(IntPtr self, uint index, T value) => NativeWrapper.Try(() => VectorOf<T>(self).Insert((int)index, value));
        private static int VectorRemoveAt<T>(IntPtr self, uint index) => NativeWrapper.Try(() => VectorOf<T>(self).RemoveAt((int)index));
        private static int VectorAppend<T>(IntPtr self, T value) => NativeWrapper.Try(() => VectorOf<T>(self).Add(value));
        private static int VectorRemoveAtEnd<T>(IntPtr self) => NativeWrapper.Try(() => VectorOf<T>(self).RemoveAt(VectorOf<T>(self).Count - 1));
        private static int VectorClear<T>(IntPtr self) => NativeWrapper.Try(() => VectorOf<T>(self).Clear());

        [UnmanagedCallersOnly] private static int ByteVectorSize(IntPtr self, uint* size) => VectorSize<byte>(self, size);
        [UnmanagedCallersOnly] private static int ByteVectorView(IntPtr self, void** view) => VectorView<byte>(self, view);
        [UnmanagedCallersOnly] private static int ByteVectorIndexOf(IntPtr self, byte value, uint* index, byte* found) => VectorIndexOf(self, value, index, found);
        [UnmanagedCallersOnly] private static int ByteVectorSetAt(IntPtr self, uint index, byte value) => VectorSetAt(self, index, value);
        [UnmanagedCallersOnly] private static int ByteVectorInsertAt(IntPtr self, uint index, byte value) => VectorInsertAt(self, index, value);
        [UnmanagedCallersOnly] private static int ByteVectorRemoveAt(IntPtr self, uint index) => VectorRemoveAt<byte>(self, index);
        [UnmanagedCallersOnly] private static int ByteVectorAppend(IntPtr self, byte value) => VectorAppend(self, value);
        [UnmanagedCallersOnly] private static int ByteVectorRemoveAtEnd(IntPtr self) => VectorRemoveAtEnd<byte>(self);
        [UnmanagedCallersOnly] private static int ByteVectorClear(IntPtr self) => VectorClear<byte>(self);

        [UnmanagedCallersOnly] private static int CharVectorSize(IntPtr self, uint* size) => VectorSize<char>(self, size);
        [UnmanagedCallersOnly] private static int CharVectorView(IntPtr self, void** view) => VectorView<char>(self, view);
        [UnmanagedCallersOnly] private static int CharVectorIndexOf(IntPtr self, ushort value, uint* index, byte* found) => VectorIndexOf(self, (char)value, index, found);
        [UnmanagedCallersOnly] private static int CharVectorSetAt(IntPtr self, uint index, ushort value) => VectorSetAt(self, index, (char)value);
        [UnmanagedCallersOnly] private static int CharVectorInsertAt(IntPtr self, uint index, ushort value) => VectorInsertAt(self, index, (char)value);
        [UnmanagedCallersOnly] private static int CharVectorRemoveAt(IntPtr self, uint index) => VectorRemoveAt<char>(self, index);
        [UnmanagedCallersOnly] private static int CharVectorAppend(IntPtr self, ushort value) => VectorAppend(self, (char)value);
        [UnmanagedCallersOnly] private static int CharVectorRemoveAtEnd(IntPtr self) => VectorRemoveAtEnd<char>(self);
        [UnmanagedCallersOnly] private static int CharVectorClear(IntPtr self) => VectorClear<char>(self);

        // The iterables: First hands out a native iterator over a new enumerator of the target.
        [UnmanagedCallersOnly]
        private static int First(IntPtr self, void** iterator) => NativeWrapper.Try(() => *iterator = (void*)McgMarshal.ObjectToComInterface(new IBindableIterator_PrivateCCWAdapter(((IEnumerable)NativeWrapper.TargetOf(self)).GetEnumerator()), typeof(IBindableIterator).TypeHandle));

        /// <summary>
        /// The iterators that First and IterableFirst hand out are wrapped for IBindableIterator or
        /// IIterator&lt;T&gt;, and neither has an entry in Slots. Natively, then, they lack the
        /// Current, HasCurrent and MoveNext slots of the platform's iterators.
        /// </summary>
        private static int IterableFirst<T>(IntPtr self, void** iterator) => NativeWrapper.Try(() => *iterator = (void*)McgMarshal.ObjectToComInterface(IIterable_CCWAdapter.First((IEnumerable<T>)NativeWrapper.TargetOf(self)), typeof(IIterator<T>).TypeHandle));

        [UnmanagedCallersOnly] private static int ByteIterableFirst(IntPtr self, void** iterator) => IterableFirst<byte>(self, iterator);
        [UnmanagedCallersOnly] private static int CharIterableFirst(IntPtr self, void** iterator) => IterableFirst<char>(self, iterator);

        // The event interfaces, each with one event: add subscribes the managed delegate behind the
        // native handler and writes a new token; remove unsubscribes the handler of that token.
        private static readonly ConcurrentDictionary<long, Delegate> s_handlers = new ConcurrentDictionary<long, Delegate>();
        private static long s_lastToken;

        private static EventInfo EventOf(IntPtr self) => NativeWrapper.InterfaceOf(self).GetEvents()[0];

        [UnmanagedCallersOnly]
        private static int AddHandler(IntPtr self, void* handler, EventRegistrationToken* token) => NativeWrapper.Try(() =>
        {
            Delegate managed = (Delegate)McgMarshal.ComInterfaceToObject((IntPtr)handler, typeof(Delegate).TypeHandle);
            EventOf(self).AddEventHandler(NativeWrapper.TargetOf(self), managed);
            token->Value = Interlocked.Increment(ref s_lastToken);
            s_handlers[token->Value] = managed;
        });

        [UnmanagedCallersOnly]
        private static int RemoveHandler(IntPtr self, EventRegistrationToken token) => NativeWrapper.Try(() =>
        {
            Delegate managed;
            if (s_handlers.TryRemove(token.Value, out managed))
                EventOf(self).RemoveEventHandler(NativeWrapper.TargetOf(self), managed);
        });

        [UnmanagedCallersOnly]
        private static int Execute(IntPtr self, void* parameter) => NativeWrapper.Try(() => ((ICommand)NativeWrapper.TargetOf(self)).Execute(McgMarshal.IInspectableToObject((IntPtr)parameter)));

        // The delegates: Invoke at slot 3 calls the managed delegate with its arguments turned back
        // into managed objects.
        [UnmanagedCallersOnly]
        private static int InvokeEventHandler(IntPtr self, void* sender, void* args) => NativeWrapper.Try(() => ((EventHandler<object>)NativeWrapper.TargetOf(self))(McgMarshal.IInspectableToObject((IntPtr)sender), McgMarshal.IInspectableToObject((IntPtr)args)));

        [UnmanagedCallersOnly]
        private static int InvokeAsyncActionCompletedHandler(IntPtr self, void* asyncInfo, int asyncStatus) => NativeWrapper.Try(() => ((AsyncActionCompletedHandler)NativeWrapper.TargetOf(self))((IAsyncAction)McgMarshal.ComInterfaceToObject((IntPtr)asyncInfo, typeof(IAsyncAction).TypeHandle), (AsyncStatus)asyncStatus));

        /// <summary>
        /// A new HSTRING that the receiver owns and frees.
        /// </summary>
        private static HSTRING NewHString(string text)
        {
            HSTRING hstring;
            hstring.handle = (IntPtr)NativeMemory.Alloc((nuint)(sizeof(int) + text.Length * sizeof(char)));
            *(int*)hstring.handle = text.Length;
            text.AsSpan().CopyTo(new Span<char>((void*)(hstring.handle + sizeof(int)), text.Length));
            return hstring;
        }
    }
}

// Stand-in for the native platform: native wrappers of managed objects. A wrapper is a native
// block whose first word points to a vtable of unmanaged functions acting on the managed target:
// slots 0-2 are IUnknown's, the rest are the interface's own from Vtables.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace System.Runtime.InteropServices
{
    internal static unsafe class NativeWrapper
    {
        private struct Block
        {
            public IntPtr* Vtable;
            public int RefCount;
            public IntPtr Target;
            public IntPtr Interface;
        }

        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IInspectable = new Guid("AF86E2E0-B12D-4C6A-9C5A-D7AA65101E90");
        private static readonly ConcurrentDictionary<Guid, Type> s_interfaces = new ConcurrentDictionary<Guid, Type>();
        private static readonly ConcurrentDictionary<Type, IntPtr> s_vtables = new ConcurrentDictionary<Type, IntPtr>();

        /// <summary>
        /// Type.GUID is shared by all instantiations of a generic interface, so the IID comes from
        /// the constructed type's full name; object stands for IInspectable.
        /// </summary>
        internal static Guid IidOf(Type type)
        {
            if (type == typeof(object))
                return IID_IInspectable;
            Guid iid = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(type.FullName)));
            s_interfaces[iid] = type;
            return iid;
        }

        /// <summary>
        /// A new wrapper of target for the interface, holding one reference.
        /// </summary>
        internal static IntPtr Create(object target, Type type)
        {
            Block* block = (Block*)NativeMemory.Alloc((nuint)sizeof(Block));
            block->Vtable = (IntPtr*)s_vtables.GetOrAdd(type, NewVtable);
            block->RefCount = 1;
            block->Target = GCHandle.ToIntPtr(GCHandle.Alloc(target));
            block->Interface = type.TypeHandle.Value;
            return (IntPtr)block;
        }

        internal static bool IsWrapper(IntPtr pComItf)
        {
            return (*(IntPtr**)pComItf)[0] == (IntPtr)(delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)&QueryInterface;
        }

        internal static object TargetOf(IntPtr pComItf)
        {
            return GCHandle.FromIntPtr(((Block*)pComItf)->Target).Target;
        }

        internal static Type InterfaceOf(IntPtr pComItf)
        {
            return Type.GetTypeFromHandle(RuntimeTypeHandle.FromIntPtr(((Block*)pComItf)->Interface));
        }

        /// <summary>
        /// Runs a slot's work and turns an exception into its HResult, since none may leave an
        /// unmanaged entry point; an index out of range gives E_BOUNDS.
        /// </summary>
        internal static int Try(Action action)
        {
            try
            {
                action();
                return 0;
            }
            catch (ArgumentOutOfRangeException)
            {
                return __HResults.E_BOUNDS;
            }
            catch (Exception e)
            {
                return e.HResult;
            }
        }

        /// <summary>
        /// IUnknown's slots, then those that Vtables has for the type or its generic definition
        /// (from slot 3 on), else the three empty IInspectable slots.
        /// </summary>
        private static IntPtr NewVtable(Type type)
        {
            IntPtr[] slots;
            if (!Vtables.Slots.TryGetValue(type, out slots) && !(type.IsGenericType && Vtables.Slots.TryGetValue(type.GetGenericTypeDefinition(), out slots)))
                slots = new IntPtr[3];
            IntPtr* vtable = (IntPtr*)NativeMemory.Alloc((nuint)((3 + slots.Length) * sizeof(IntPtr)));
            vtable[0] = (IntPtr)(delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)&QueryInterface;
            vtable[1] = (IntPtr)(delegate* unmanaged<IntPtr, uint>)&AddRef;
            vtable[2] = (IntPtr)(delegate* unmanaged<IntPtr, uint>)&Release;
            for (int i = 0; i < slots.Length; i++)
                vtable[3 + i] = slots[i];
            return (IntPtr)vtable;
        }

        /// <summary>
        /// Answers IUnknown, IInspectable and the wrapper's own interface with the wrapper itself,
        /// and any other interface that the target implements with a new wrapper.
        /// </summary>
        [UnmanagedCallersOnly]
        private static int QueryInterface(IntPtr self, Guid* iid, IntPtr* ppv)
        {
            *ppv = IntPtr.Zero;
            return Try(() =>
            {
                Type type;
                if (*iid == IID_IUnknown || *iid == IID_IInspectable || *iid == IidOf(InterfaceOf(self)))
                {
                    Interlocked.Increment(ref ((Block*)self)->RefCount);
                    *ppv = self;
                }
                else if (s_interfaces.TryGetValue(*iid, out type) && type.IsInstanceOfType(TargetOf(self)))
                    *ppv = Create(TargetOf(self), type);
                else
                    throw new InvalidCastException(); // its HResult is E_NOINTERFACE
            });
        }

        [UnmanagedCallersOnly]
        private static uint AddRef(IntPtr self)
        {
            return (uint)Interlocked.Increment(ref ((Block*)self)->RefCount);
        }

        [UnmanagedCallersOnly]
        private static uint Release(IntPtr self)
        {
            int count = Interlocked.Decrement(ref ((Block*)self)->RefCount);
            if (count == 0)
            {
                GCHandle.FromIntPtr(((Block*)self)->Target).Free();
                NativeMemory.Free((void*)self);
            }
            return (uint)count;
        }
    }
}

// Stand-in for the interop runtime library: the managed face of a native object, and the base of
// the dynamic adapters.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace System
{
    public class __ComObject
    {
        private readonly IntPtr m_pComItf;
        private readonly Dictionary<RuntimeTypeHandle, IntPtr> m_interfaces = new Dictionary<RuntimeTypeHandle, IntPtr>();

        /// <summary>
        /// Takes over the reference that pComItf carries.
        /// </summary>
        public __ComObject(IntPtr pComItf)
        {
            m_pComItf = pComItf;
        }

        protected __ComObject()
        {
        }

        ~__ComObject()
        {
            foreach (IntPtr pComItf in m_interfaces.Values)
                McgMarshal.ComSafeRelease(pComItf);
            McgMarshal.ComSafeRelease(m_pComItf);
        }

        /// <summary>
        /// The object's pointer for the interface, asked of it once by QueryInterface and kept
        /// until the object is collected.
        /// </summary>
        internal unsafe IntPtr QueryInterface(RuntimeTypeHandle interfaceType)
        {
            IntPtr pComItf;
            if (!m_interfaces.TryGetValue(interfaceType, out pComItf))
            {
                Guid iid = NativeWrapper.IidOf(Type.GetTypeFromHandle(interfaceType));
                Marshal.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)(*(IntPtr**)m_pComItf)[0])(m_pComItf, &iid, &pComItf));
                m_interfaces.Add(interfaceType, pComItf);
            }
            return pComItf;
        }
    }
}

namespace System.Runtime.InteropServices
{
    public abstract class ComInterfaceDynamicAdapter
    {
        /// <summary>
        /// Set by the runtime when it hands out the adapter.
        /// </summary>
        public __ComObject ComObject { get; set; }
    }
}

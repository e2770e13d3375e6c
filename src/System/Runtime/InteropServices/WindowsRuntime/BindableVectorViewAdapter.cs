/*
 * Adapters between managed collections and Windows Runtime collection interfaces.
 * IBindableVector_CCWAdapter's static methods act on an IList passed in as _this, and GetView
 * wraps that same list instance in IBindableVectorView_PrivateCCWAdapter. The two CCW iterator
 * adapters present a managed enumerator as a native iterator, which already sits on its first
 * item: the first use of Current, HasCurrent or MoveNext makes a deferred first MoveNext on the
 * enumerator. IBindableIterator_PrivateRCWAdapter goes the other way, presenting a native bindable
 * iterator as a managed IEnumerator.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Collections;
using System.Collections.Generic;

using global::Windows.UI.Xaml.Interop;

namespace System.Runtime.InteropServices.WindowsRuntime
{
#pragma warning disable 802, 169, 649, 108, 109, 114, 1591
    [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]  // "private", don't expose this type in projected surface
    public sealed partial class IBindableVectorView_PrivateCCWAdapter : global::Windows.UI.Xaml.Interop.IBindableVectorView, System.Collections.IEnumerable
    {
        /// <summary>
        /// The view holds a reference to the list, not a copy, so Size and GetEnumerator read its
        /// state at the time of each call.
        /// </summary>
        IList list;

        internal IBindableVectorView_PrivateCCWAdapter(IList list)
        {
            this.list = list;
        }

        public UInt32 Size
        {
            [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]  // "member of private type", transformed out
            get
            {
                return (UInt32)this.list.Count;  // The size of lists will be bounded by UInt32.MaxValue
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }
    }
#pragma warning restore 802, 169, 649, 108, 109, 114, 1591


    // This class implements the BindableVector Add/Replace pattern, i.e. Append and Clear
    // for binding to non-bindable IList.
    public static class IBindableVector_CCWAdapter
    {
        /// <summary>
        /// Every method takes the target list as _this, so this one static set serves any IList;
        /// get_Size casts Count the same way the view's Size does.
        /// </summary>
        public static UInt32 get_Size(IList _this)
        {
            return (UInt32)_this.Count;  // The size of lists will be bounded by UInt32.MaxValue
        }

        /// <summary>
        /// The view wraps the same list instance, so items added by Append or removed by Clear also
        /// show in views already handed out.
        /// </summary>
        public static global::Windows.UI.Xaml.Interop.IBindableVectorView GetView(System.Collections.IList _this)
        {
            return new IBindableVectorView_PrivateCCWAdapter(_this);
        }

        /// <summary>
        /// Append maps to IList.Add, which adds at the end; a read-only or fixed-size list throws
        /// from Add as IList specifies.
        /// </summary>
        public static void Append(System.Collections.IList _this, Object value)
        {
            _this.Add(value);
        }

        public static void Clear(System.Collections.IList _this)
        {
            _this.Clear();
        }
    }
}

#pragma warning restore 809, 627, 169, 1591, 3019, 2593, 252, 108, 109
namespace System.Runtime.InteropServices.WindowsRuntime
{
    [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]
    public sealed partial class IBindableIterator_PrivateCCWAdapter : global::Windows.UI.Xaml.Interop.IBindableIterator, global::Windows.Foundation.Collections.IIterator<Object>
    {
        IEnumerator m_enumerator;
        /// <summary>
        /// Result of the last MoveNext on the enumerator; HasCurrent and Current answer from it
        /// without moving.
        /// </summary>
        bool m_hasCurrent;
        /// <summary>
        /// True until the first member call, which performs the deferred first move and clears it.
        /// </summary>
        bool m_firstItem;

        public IBindableIterator_PrivateCCWAdapter(IEnumerator enumerator)
        {
            m_enumerator = enumerator;
            m_firstItem = true;
        }

        public Object Current
        {
            [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]
            get
            {
                // For an empty sequence the first read moves once, finds no item, and throws
                // below, as it also does after the last item.
                if (m_firstItem)
                {
                    m_firstItem = false;
                    MoveNext();
                }
                // The exception is tagged E_BOUNDS before it is thrown.
                if (!m_hasCurrent)
                {
                    ArgumentOutOfRangeException e = new ArgumentOutOfRangeException();
                    McgMarshal.SetExceptionErrorCode(e, __HResults.E_BOUNDS);
                    throw e;
                }
                return m_enumerator.Current;
            }
        }
        public bool HasCurrent
        {
            [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]
            get
            {
                if (m_firstItem)
                {
                    m_firstItem = false;
                    MoveNext();
                }
                return m_hasCurrent;
            }
        }

        /// <summary>
        /// On a fresh iterator the recursive call makes the deferred first move and this call then
        /// moves again, so for [a, b] MoveNext returns true with Current b, matching an iterator
        /// that began on a.
        /// </summary>
        public bool MoveNext()
        {
            if (m_firstItem)
            {
                m_firstItem = false;
                MoveNext();
            }
            try
            {
                // The assignment stores the result, so HasCurrent and Current agree with this
                // move.
                return m_hasCurrent = m_enumerator.MoveNext();
            }
            catch (global::System.InvalidOperationException e)
            {
                // An InvalidOperationException from the enumerator, such as one thrown when the
                // list changed during enumeration, is tagged E_CHANGED_STATE and rethrown with its
                // stack intact.
                McgMarshal.SetExceptionErrorCode(e, __HResults.E_CHANGED_STATE);
                throw;
            }
        }
    }

    [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]
    public sealed partial class IBindableIterator_PrivateRCWAdapter : global::System.Collections.IEnumerator
    {
        private global::Windows.UI.Xaml.Interop.IBindableIterator m_iterator;
        /// <summary>
        /// Holds the item read at the last successful move; it stays null before the first MoveNext
        /// and is not cleared at the end.
        /// </summary>
        private object m_current;
        private bool m_hadCurrent;
        private bool m_isInitialized;

        internal IBindableIterator_PrivateRCWAdapter(global::Windows.UI.Xaml.Interop.IBindableIterator iterator)
        {
            m_iterator = iterator;
        }

        public object Current
        {
            [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]
            get
            {
                return m_current;
            }
        }

        /// <summary>
        /// A native iterator starts on its first item, so the first call only reads HasCurrent;
        /// later calls move the iterator while it still had an item.
        /// </summary>
        public bool MoveNext()
        {
            if (!m_isInitialized)
            {
                m_hadCurrent = m_iterator.HasCurrent;
                m_isInitialized = true;
            }
            else if (m_hadCurrent)
            {
                m_hadCurrent = m_iterator.MoveNext();
            }
            // For a native sequence [x]: the first call reads HasCurrent true and stores x; the
            // second moves, gets false and returns false with Current still x; later calls return
            // false without calling the native iterator.
            if (m_hadCurrent)
            {
                m_current = m_iterator.Current;
            }
            return m_hadCurrent;
        }

        /// <summary>
        /// A native iterator cannot go back to its start.
        /// </summary>
        public void Reset()
        {
            throw new NotSupportedException();
        }

        [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveMethod)]
        public void Dispose()
        {
        }
    }
}

#pragma warning restore 3019, 436, 169, 2593, 809, 627
#pragma warning restore 1591
namespace System.Runtime.InteropServices.WindowsRuntime
{
    /// <summary>
    /// Generic form of the bindable CCW iterator, with the same deferred first move, plus GetMany
    /// for batch reads.
    /// </summary>
    public sealed class IIteratorOfT_PrivateCCWAdapter<T> : global::Windows.Foundation.Collections.IIterator<T>
    {
        IEnumerator<T> m_enumerator;
        bool m_hasCurrent;
        bool m_firstItem = true;

        public IIteratorOfT_PrivateCCWAdapter(IEnumerator<T> enumerator)
        {
            m_enumerator = enumerator;
        }

        public T Current
        {
            get
            {
                if (m_firstItem)
                {
                    m_firstItem = false;
                    MoveNext();
                }
                if (!m_hasCurrent)
                {
                    ArgumentOutOfRangeException e = new ArgumentOutOfRangeException();
                    McgMarshal.SetExceptionErrorCode(e, __HResults.E_BOUNDS);
                    throw e;
                }
                return m_enumerator.Current;
            }
        }

        public bool HasCurrent
        {
            get
            {
                if (m_firstItem)
                {
                    m_firstItem = false;
                    MoveNext();
                }
                return m_hasCurrent;
            }
        }

        /// <summary>
        /// Stores the result in m_hasCurrent so that HasCurrent and Current agree with the last
        /// move; a first call before any read makes the deferred first move, then moves on.
        /// </summary>
        public bool MoveNext()
        {
            if (m_firstItem)
            {
                m_firstItem = false;
                MoveNext();
            }
            try
            {
                return m_hasCurrent = m_enumerator.MoveNext();
            }
            catch (global::System.InvalidOperationException e)
            {
                McgMarshal.SetExceptionErrorCode(e, __HResults.E_CHANGED_STATE);
                throw;
            }
        }

        /// <summary>
        /// Copies items from the current position until the array is full or the sequence ends,
        /// moving past each one, and returns the number written; a null array writes nothing and
        /// returns 0.
        /// </summary>
        public uint GetMany(T[] items)
        {
            if (items == null)
            {
                return 0;
            }

            int actual = 0;
            // For five items with the iterator on the third and an array of length 2: items three
            // and four are copied, the iterator ends on the fifth, and 2 is returned.
            while (actual < items.Length && HasCurrent)
            {
                items[actual] = Current;
                MoveNext();
                actual++;
            }

            // For strings the unused tail is set to String.Empty: with length 4 and 3 items
            // copied, only index 3 is filled; other element types keep what the caller passed
            // there.
            if (typeof(T) == typeof(String))
            {
                String[] stringItems = items as string[];
                for (int i = actual; i < items.Length; ++i)
                {
                    stringItems[i] = String.Empty;
                }
            }

            return (uint)actual;
        }
    }

    public static class IIterable_CCWAdapter
    {
        /// <summary>
        /// Each call takes a new enumerator from the sequence, so separate iterators move
        /// independently.
        /// </summary>
        public static global::Windows.Foundation.Collections.IIterator<T> First<T>(IEnumerable<T> _this)
        {
            return new IIteratorOfT_PrivateCCWAdapter<T>(_this.GetEnumerator());
        }
    }
}

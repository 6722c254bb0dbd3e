/*
 * Stand-in for a COM host's connection points, part of the COM runtime kit (ComHost.cs). Each
 * connection point is a native COM object (NativeComObject: a vtable of delegates in unmanaged
 * memory), so that it crosses Mono's COM marshaling as a real host's would and
 * Marshal.ReleaseComObject works on it.
 * It keeps each advised sink with its cookie; Advise gets the sink as an interface pointer and
 * turns it back into the object behind it. ConnectionPointContainer is the base of the stand-ins
 * that raise events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    /// <summary>
    /// A stand-in served as a native COM object, for what Mono's own COM wrappers do not pass: a
    /// vtable of delegates in unmanaged memory, which answers IUnknown and the one interface served.
    /// Each such object is kept for the whole process.
    /// </summary>
    public abstract class NativeComObject
    {
        const int E_NOINTERFACE = unchecked((int)0x80004002);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);
        protected delegate int CountMethod(IntPtr self);

        static readonly Dictionary<IntPtr, NativeComObject> objects = new Dictionary<IntPtr, NativeComObject>();

        // Kept for the whole process: every native object's vtable starts with them.
        static readonly Delegate[] unknown =
        {
            new QueryInterfaceMethod((IntPtr self, ref Guid iid, out IntPtr ppv) => Of<NativeComObject>(self).QueryInterface(self, iid, out ppv)),
            new CountMethod(self => System.Threading.Interlocked.Increment(ref Of<NativeComObject>(self).references)),
            new CountMethod(self => System.Threading.Interlocked.Decrement(ref Of<NativeComObject>(self).references)),
        };

        readonly Guid served;
        int references = 1;

        protected NativeComObject(IntPtr vtable, Guid served)
        {
            this.served = served;
            Pointer = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(Pointer, vtable);
            lock (objects)
                objects[Pointer] = this;
        }

        /// <summary>The native object; its first reference is for whom it is handed to first.</summary>
        public IntPtr Pointer { get; }

        /// <summary>A vtable of IUnknown's methods, then the served interface's; keep the delegates for the whole process.</summary>
        protected static IntPtr MakeVtable(Delegate[] methods)
        {
            Delegate[] all = unknown.Concat(methods).ToArray();
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * all.Length);
            for (int i = 0; i < all.Length; i++)
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(all[i]));
            return table;
        }

        protected static T Of<T>(IntPtr self) where T : NativeComObject
        {
            lock (objects)
                return (T)objects[self];
        }

        int QueryInterface(IntPtr self, Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != served)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            System.Threading.Interlocked.Increment(ref references);
            ppv = self;
            return 0;
        }
    }

    public sealed class ConnectionPoint : NativeComObject
    {
        const int E_NOTIMPL = unchecked((int)0x80004001);
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        delegate int GetGuidMethod(IntPtr self, out Guid iid);
        delegate int GetPointerMethod(IntPtr self, out IntPtr ppv);
        delegate int AdviseMethod(IntPtr self, IntPtr sink, out int cookie);
        delegate int UnadviseMethod(IntPtr self, int cookie);

        // Kept for the whole process: every native connection point's vtable points at them.
        static readonly Delegate[] methods =
        {
            new GetGuidMethod((IntPtr self, out Guid iid) => { iid = Of<ConnectionPoint>(self).Iid; return 0; }),
            new GetPointerMethod((IntPtr self, out IntPtr ppv) => { ppv = Marshal.GetComInterfaceForObject(Of<ConnectionPoint>(self).container, typeof(IConnectionPointContainer)); return 0; }),
            new AdviseMethod((IntPtr self, IntPtr sink, out int cookie) => Of<ConnectionPoint>(self).Advise(sink, out cookie)),
            new UnadviseMethod((self, cookie) => Of<ConnectionPoint>(self).Unadvise(cookie)),
            new GetPointerMethod((IntPtr self, out IntPtr ppv) => { ppv = IntPtr.Zero; return E_NOTIMPL; }),
        };

        static readonly IntPtr vtable = MakeVtable(methods);

        readonly object container;
        readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        int nextCookie;

        /// <summary>A connection point of container for the event interface iid.</summary>
        public ConnectionPoint(object container, Guid iid) : base(vtable, typeof(IConnectionPoint).GUID)
        {
            this.container = container;
            Iid = iid;
        }

        public Guid Iid { get; }

        /// <summary>The native object as a COM object, what FindConnectionPoint hands out.</summary>
        public IConnectionPoint Com => (IConnectionPoint)Marshal.GetObjectForIUnknown(Pointer);

        /// <summary>The advised sinks, in the order they were advised.</summary>
        public List<T> Sinks<T>()
        {
            lock (sinks)
                return sinks.Values.Cast<T>().ToList();
        }

        int Advise(IntPtr sink, out int cookie)
        {
            object target = Marshal.GetObjectForIUnknown(sink);
            lock (sinks)
            {
                cookie = ++nextCookie;
                sinks.Add(cookie, target);
            }
            return 0;
        }

        int Unadvise(int cookie)
        {
            lock (sinks)
                return sinks.Remove(cookie) ? 0 : CONNECT_E_NOCONNECTION;
        }
    }

    /// <summary>A COM object with connection points, for the stand-ins that raise events.</summary>
    public class ConnectionPointContainer : IConnectionPointContainer
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        readonly List<ConnectionPoint> points = new List<ConnectionPoint>();

        public ConnectionPoint AddConnectionPoint(Type eventInterface)
        {
            var point = new ConnectionPoint(this, eventInterface.GUID);
            points.Add(point);
            return point;
        }

        public ConnectionPoint Find(Guid iid) => points.Find(p => p.Iid == iid);

        /// <summary>How often a connection point was asked for; a provider asks again after it released its own.</summary>
        public int Lookups { get; private set; }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Lookups++;
            ConnectionPoint point = Find(riid);
            if (point == null)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point.Com;
        }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}

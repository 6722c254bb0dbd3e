/*
 * Stand-in for a COM host's connection points, part of the COM runtime kit (ComHost.cs). Each
 * connection point is a native COM object (a vtable of delegates in unmanaged memory), so that it
 * crosses Mono's COM marshaling as a real host's would and Marshal.ReleaseComObject works on it.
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
    public sealed class ConnectionPoint
    {
        const int E_NOINTERFACE = unchecked((int)0x80004002);
        const int E_NOTIMPL = unchecked((int)0x80004001);
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);
        delegate int CountMethod(IntPtr self);
        delegate int GetGuidMethod(IntPtr self, out Guid iid);
        delegate int GetPointerMethod(IntPtr self, out IntPtr ppv);
        delegate int AdviseMethod(IntPtr self, IntPtr sink, out int cookie);
        delegate int UnadviseMethod(IntPtr self, int cookie);

        static readonly Dictionary<IntPtr, ConnectionPoint> points = new Dictionary<IntPtr, ConnectionPoint>();

        // Kept for the whole process: every native connection point's vtable points at them.
        static readonly Delegate[] methods =
        {
            new QueryInterfaceMethod((IntPtr self, ref Guid iid, out IntPtr ppv) => Of(self).QueryInterface(self, iid, out ppv)),
            new CountMethod(self => Of(self).AddRef()),
            new CountMethod(self => Of(self).Release()),
            new GetGuidMethod((IntPtr self, out Guid iid) => { iid = Of(self).Iid; return 0; }),
            new GetPointerMethod((IntPtr self, out IntPtr ppv) => { ppv = Marshal.GetComInterfaceForObject(Of(self).container, typeof(IConnectionPointContainer)); return 0; }),
            new AdviseMethod((IntPtr self, IntPtr sink, out int cookie) => Of(self).Advise(sink, out cookie)),
            new UnadviseMethod((self, cookie) => Of(self).Unadvise(cookie)),
            new GetPointerMethod((IntPtr self, out IntPtr ppv) => { ppv = IntPtr.Zero; return E_NOTIMPL; }),
        };

        static readonly IntPtr vtable = MakeVtable();

        static IntPtr MakeVtable()
        {
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
            for (int i = 0; i < methods.Length; i++)
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
            return table;
        }

        static ConnectionPoint Of(IntPtr self)
        {
            lock (points)
                return points[self];
        }

        readonly object container;
        readonly IntPtr pointer;
        readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        int nextCookie;
        int references = 1;

        /// <summary>A connection point of container for the event interface iid.</summary>
        public ConnectionPoint(object container, Guid iid)
        {
            this.container = container;
            Iid = iid;
            pointer = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(pointer, vtable);
            lock (points)
                points[pointer] = this;
        }

        public Guid Iid { get; }

        /// <summary>The native object as a COM object, what FindConnectionPoint hands out.</summary>
        public IConnectionPoint Com => (IConnectionPoint)Marshal.GetObjectForIUnknown(pointer);

        /// <summary>The advised sinks, in the order they were advised.</summary>
        public List<T> Sinks<T>()
        {
            lock (sinks)
                return sinks.Values.Cast<T>().ToList();
        }

        int QueryInterface(IntPtr self, Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != typeof(IConnectionPoint).GUID)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            AddRef();
            ppv = self;
            return 0;
        }

        int AddRef() => System.Threading.Interlocked.Increment(ref references);

        int Release() => System.Threading.Interlocked.Decrement(ref references);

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

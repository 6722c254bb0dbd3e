/*
 * Stand-in for the part of the COM runtime that Mono on Linux lacks: class registration, object
 * creation (through libole32.so, built from ole32.c) and the .NET runtime's work for
 * [ComEventInterface]. Register a stand-in class for a CLSID, and `new SomeClass()` of the
 * [ComImport] class with that CLSID gets it as a COM object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class ComHost
    {
        const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        static readonly Dictionary<Guid, Func<object>> classes = new Dictionary<Guid, Func<object>>();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int Factory(ref Guid clsid, ref Guid iid, out IntPtr ppv);

        // Kept for the whole process: native code calls it on every CoCreateInstance.
        static readonly Factory factory = Create;

        [DllImport("ole32")]
        static extern void StubRegisterFactory(Factory factory);

        static ComHost()
        {
            StubRegisterFactory(factory);
        }

        /// <summary>Each `new` of the [ComImport] class with this CLSID gets what create makes.</summary>
        public static void Register(Guid clsid, Func<object> create)
        {
            lock (classes)
                classes[clsid] = create;
        }

        static int Create(ref Guid clsid, ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            Func<object> create;
            lock (classes)
                if (!classes.TryGetValue(clsid, out create))
                    return REGDB_E_CLASSNOTREG;
            IntPtr unknown = Marshal.GetIUnknownForObject(create());
            if (iid == IID_IUnknown)
            {
                ppv = unknown;
                return 0;
            }
            int hr = Marshal.QueryInterface(unknown, ref iid, out ppv);
            Marshal.Release(unknown);
            return hr;
        }

        /// <summary>
        /// What the .NET runtime does when a COM object is cast to an _X_Event interface: creates the
        /// provider that its [ComEventInterface] names, with the object as its container.
        /// </summary>
        public static T Events<T>(object comObject) where T : class
        {
            var attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (T)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { comObject }, null);
        }

        /// <summary>The managed stand-in behind a COM object that a registered class made.</summary>
        public static T StandIn<T>(object comObject) where T : class
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(comObject);
            try
            {
                return (T)Marshal.GetObjectForIUnknown(unknown);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}

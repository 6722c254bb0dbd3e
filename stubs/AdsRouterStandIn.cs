/*
 * Plain stand-in for the ADS router of the host program that these machines lack, with one device
 * behind it. AdsRouter.Register puts the device at a port and registers the client
 * (TcAdsClientClass) and server (TcAdsServerClass) stand-ins. A client's ConnectTo reaches what
 * answers at a port: the device, or a program's own ITcAdsSync and ITcAdsAsync registered with
 * ConnectAs. Asynchronous requests reach the target with the client's own source address, and the
 * answers given to the server's ITcAdsAsyncRes go back to the client that asked, on its pThis.
 * The device keeps bytes per index group and offset; it runs no program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using TCSYSTEMLib;

namespace Stubs
{
    public static class AdsRouter
    {
        /// <summary>The stand-in's own ADS result codes; a synchronous call fails with them as a FACILITY_ITF HRESULT.</summary>
        public const int NothingWritten = 0x701, NoSuchPort = 0x702, NoSuchHandle = 0x703;

        static readonly Dictionary<int, (Func<AmsAddr, ITcAdsSync> Sync, ITcAdsAsync Async)> ports = new Dictionary<int, (Func<AmsAddr, ITcAdsSync>, ITcAdsAsync)>();
        static readonly Dictionary<short, AdsClientStandIn> clients = new Dictionary<short, AdsClientStandIn>();
        static short nextSourcePort = 30000;

        /// <summary>Puts a device with this name and version at the port, and registers the client and server stand-ins.</summary>
        public static void Register(int port, string deviceName, AdsVersion version)
        {
            ComHost.Register(typeof(TcAdsClientClass).GUID, () => new AdsClientStandIn());
            ComHost.Register(typeof(TcAdsServerClass).GUID, () => new AdsServerStandIn());
            var device = new AdsDevice(deviceName, version);
            Serve(port, source => new AdsDeviceSync(device, source), device);
        }

        internal static COMException Error(int code) => new COMException("ADS error 0x" + code.ToString("X"), unchecked((int)0x80040000) | code);

        internal static void Serve(int port, Func<AmsAddr, ITcAdsSync> sync, ITcAdsAsync async)
        {
            lock (ports)
                ports[port] = (sync, async);
        }

        internal static (ITcAdsSync Sync, ITcAdsAsync Async, AmsAddr Source) Connect(AmsAddr target, AdsClientStandIn client)
        {
            lock (ports)
            {
                if (!ports.TryGetValue(target.port, out var answering))
                    throw Error(NoSuchPort);
                // The source address copies the target's net id and takes ports counting up from
                // 30000, whereas under ADS a client's source address carries its own router's net
                // id.
                var source = new AmsAddr { netId = new AmsNetId { b = (byte[])target.netId.b.Clone() }, port = nextSourcePort++ };
                clients[source.port] = client;
                return (answering.Sync(source), answering.Async, source);
            }
        }

        internal static AdsClientStandIn ClientAt(AmsAddr source)
        {
            lock (ports)
                return clients[source.port];
        }

        public static void WithBuffer(byte[] bytes, Action<IntPtr> use)
        {
            var pin = GCHandle.Alloc(bytes ?? new byte[0], GCHandleType.Pinned);
            try
            {
                use(pin.AddrOfPinnedObject());
            }
            finally
            {
                pin.Free();
            }
        }

        public static byte[] Bytes(IntPtr data, int length)
        {
            var bytes = new byte[length];
            Marshal.Copy(data, bytes, 0, length);
            return bytes;
        }
    }

    /// <summary>The device: bytes per index group and offset, its state, and the ranges watched for notifications.</summary>
    class AdsDevice : ITcAdsAsync
    {
        readonly Dictionary<(int Group, int Offset), byte> memory = new Dictionary<(int, int), byte>();
        readonly Dictionary<int, (AmsAddr Source, int Group, int Offset, int Length, int User)> watches = new Dictionary<int, (AmsAddr, int, int, int, int)>();
        readonly AdsServerStandIn answers = new AdsServerStandIn();
        int nextHandle = 1;

        public AdsDevice(string name, AdsVersion version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }
        public AdsVersion Version;
        public int AdsState, DeviceState;
        public byte[] ControlData = new byte[0];

        public void Store(int group, int offset, byte[] bytes)
        {
            lock (memory)
                for (int i = 0; i < bytes.Length; i++)
                    memory[(group, offset + i)] = bytes[i];
            List<KeyValuePair<int, (AmsAddr Source, int Group, int Offset, int Length, int User)>> touched;
            lock (watches)
                touched = watches.Where(w => w.Value.Group == group && w.Value.Offset < offset + bytes.Length && offset < w.Value.Offset + w.Value.Length).ToList();
            foreach (var (handle, watch) in touched.Select(w => (w.Key, w.Value)))
            {
                byte[] sample = Load(watch.Group, watch.Offset, watch.Length);
                if (sample == null)
                    continue;
                var note = new AdsNotificationHeader2 { nTimeStamp = DateTime.Now.ToFileTime(), hNotification = handle, cbSampleSize = sample.Length, data = sample };
                AmsAddr source = watch.Source;
                answers.AdsSyncNotificationRes(ref source, ref note, (uint)watch.User);
            }
        }

        /// <summary>The bytes of the range, or null when a byte of it was never written.</summary>
        public byte[] Load(int group, int offset, int length)
        {
            var bytes = new byte[length];
            lock (memory)
                for (int i = 0; i < length; i++)
                    if (!memory.TryGetValue((group, offset + i), out bytes[i]))
                        return null;
            return bytes;
        }

        /// <summary>
        /// Only the attribute's cbLength is used, and Store sends a notification on every write
        /// that overlaps the range, even when the bytes are unchanged; in ADS, the attribute's
        /// transmission mode and cycle time decide when a device sends notifications.
        /// </summary>
        public int Watch(AmsAddr source, int group, int offset, int length, int? user)
        {
            lock (watches)
            {
                int handle = nextHandle++;
                watches[handle] = (source, group, offset, length, user ?? handle);
                return handle;
            }
        }

        public bool Unwatch(int handle)
        {
            lock (watches)
                return watches.Remove(handle);
        }

        public void Write(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbLen, IntPtr pData)
        {
            Store(indexGroup, indexOffset, AdsRouter.Bytes(pData, cbLen));
            answers.WriteRes(ref pAddr, invokeId, 0);
        }

        public void Read(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbLen)
        {
            byte[] bytes = Load(indexGroup, indexOffset, cbLen);
            AmsAddr source = pAddr;
            AdsRouter.WithBuffer(bytes, data => answers.ReadRes(ref source, invokeId, bytes == null ? AdsRouter.NothingWritten : 0, bytes?.Length ?? 0, data));
        }

        public void ReadWrite(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbRdLen, int cbWrLen, IntPtr pData)
        {
            Store(indexGroup, indexOffset, AdsRouter.Bytes(pData, cbWrLen));
            byte[] bytes = Load(indexGroup, indexOffset, cbRdLen);
            AmsAddr source = pAddr;
            AdsRouter.WithBuffer(bytes, data => answers.ReadWriteRes(ref source, invokeId, bytes == null ? AdsRouter.NothingWritten : 0, bytes?.Length ?? 0, data));
        }

        public void WriteControl(ref AmsAddr pAddr, int invokeId, int adsState, int deviceState, int cbLength, IntPtr pData)
        {
            (AdsState, DeviceState, ControlData) = (adsState, deviceState, AdsRouter.Bytes(pData, cbLength));
            answers.WriteControlRes(ref pAddr, invokeId, 0);
        }

        public void ReadState(ref AmsAddr pAddr, int invokeId) => answers.ReadStateRes(ref pAddr, invokeId, 0, AdsState, DeviceState, 0, IntPtr.Zero);
        public void ReadDeviceInfo(ref AmsAddr pAddr, int invokeId) => answers.ReadDeviceInfoRes(ref pAddr, invokeId, 0, Name, ref Version);

        public void AddDeviceNotification(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, ref AdsNotificationAttrib pAttrib) =>
            answers.AddDeviceNotificationRes(ref pAddr, invokeId, 0, Watch(pAddr, indexGroup, indexOffset, pAttrib.cbLength, null));

        public void DelDeviceNotification(ref AmsAddr pAddr, int invokeId, int hNote) =>
            answers.DelDeviceNotificationRes(ref pAddr, invokeId, Unwatch(hNote) ? 0 : AdsRouter.NoSuchHandle);

        // A notification stream sent to a device has no one to reach behind it.
        public void DeviceNotification(ref AmsAddr pAddr, int invokeId, int cbLength, ref AdsNotificationStream notes) { }
    }

    /// <summary>The device's synchronous interface, as one client sees it: its notifications go to that client.</summary>
    class AdsDeviceSync : ITcAdsSync
    {
        readonly AdsDevice device;
        readonly AmsAddr source;

        public AdsDeviceSync(AdsDevice device, AmsAddr source)
        {
            this.device = device;
            this.source = source;
        }

        public void Write(int indexGroup, int indexOffset, int cbLen, IntPtr pData) => device.Store(indexGroup, indexOffset, AdsRouter.Bytes(pData, cbLen));
        public void Read(int indexGroup, int indexOffset, int cbLen, IntPtr pData) => ReadEx(indexGroup, indexOffset, cbLen, pData);

        public int ReadEx(int indexGroup, int indexOffset, int cbLen, IntPtr pData)
        {
            byte[] bytes = device.Load(indexGroup, indexOffset, cbLen) ?? throw AdsRouter.Error(AdsRouter.NothingWritten);
            Marshal.Copy(bytes, 0, pData, bytes.Length);
            return bytes.Length;
        }

        public int ReadWrite(int indexGroup, int indexOffset, int cbRdLen, IntPtr pRdData, int cbWrLen, IntPtr pWrData)
        {
            Write(indexGroup, indexOffset, cbWrLen, pWrData);
            return ReadEx(indexGroup, indexOffset, cbRdLen, pRdData);
        }

        public void WriteControl(int adsState, int deviceState, int cbLen, IntPtr pData) =>
            (device.AdsState, device.DeviceState, device.ControlData) = (adsState, deviceState, AdsRouter.Bytes(pData, cbLen));

        public void ReadDeviceInfo(ref string sName, ref AdsVersion pVersion)
        {
            sName = device.Name;
            pVersion = device.Version;
        }

        public void ReadState(ref int pAdsState, ref int pDeviceState, ref int pcbLen, ref IntPtr pData)
        {
            pAdsState = device.AdsState;
            pDeviceState = device.DeviceState;
            pcbLen = 0;
        }

        public int AddDeviceNotification(int indexGroup, int indexOffset, ref AdsNotificationAttrib pAttrib, int hUser) =>
            device.Watch(source, indexGroup, indexOffset, pAttrib.cbLength, hUser);

        public void DelDeviceNotification(int hNote)
        {
            if (!device.Unwatch(hNote))
                throw AdsRouter.Error(AdsRouter.NoSuchHandle);
        }

        // A notification stream sent to a device has no one to reach behind it.
        public void DeviceNotification(ref AmsAddr pAddr, int cbLength, ref AdsNotificationStream notes) { }
    }

    /// <summary>
    /// Stands in for TcAdsClientClass. After ConnectTo, its own ITcAdsSync and ITcAdsAsync reach the
    /// target too; the asynchronous requests carry the client's source address, and answers come
    /// back on pThis with the target's address.
    /// </summary>
    public class AdsClientStandIn : ITcAdsClient, ITcAdsSync, ITcAdsAsync
    {
        ITcAdsSync sync;
        ITcAdsAsync async;
        AmsAddr target, source;

        internal ITcAdsAsyncRes Answers { get; private set; }
        internal AmsAddr Target => target;

        public void ConnectTo(ref AmsNetId srvNetId, int srvPort, ITcAdsAsyncRes pThis, ref ITcAdsSync ppSrvSync, ref ITcAdsAsync ppSrvAsync, object nBuffer, object nQueueSize)
        {
            var to = new AmsAddr { netId = srvNetId, port = (short)srvPort };
            (sync, async, source) = AdsRouter.Connect(to, this);
            (target, Answers) = (to, pThis);
            ppSrvSync = sync;
            ppSrvAsync = this;
        }

        public void Write(int indexGroup, int indexOffset, int cbLen, IntPtr pData) => sync.Write(indexGroup, indexOffset, cbLen, pData);
        public void Read(int indexGroup, int indexOffset, int cbLen, IntPtr pData) => sync.Read(indexGroup, indexOffset, cbLen, pData);
        public int ReadEx(int indexGroup, int indexOffset, int cbLen, IntPtr pData) => sync.ReadEx(indexGroup, indexOffset, cbLen, pData);
        public int ReadWrite(int indexGroup, int indexOffset, int cbRdLen, IntPtr pRdData, int cbWrLen, IntPtr pWrData) => sync.ReadWrite(indexGroup, indexOffset, cbRdLen, pRdData, cbWrLen, pWrData);
        public void WriteControl(int adsState, int deviceState, int cbLen, IntPtr pData) => sync.WriteControl(adsState, deviceState, cbLen, pData);
        public void ReadDeviceInfo(ref string sName, ref AdsVersion pVersion) => sync.ReadDeviceInfo(ref sName, ref pVersion);
        public void ReadState(ref int pAdsState, ref int pDeviceState, ref int pcbLen, ref IntPtr pData) => sync.ReadState(ref pAdsState, ref pDeviceState, ref pcbLen, ref pData);
        public int AddDeviceNotification(int indexGroup, int indexOffset, ref AdsNotificationAttrib pAttrib, int hUser) => sync.AddDeviceNotification(indexGroup, indexOffset, ref pAttrib, hUser);
        public void DelDeviceNotification(int hNote) => sync.DelDeviceNotification(hNote);
        public void DeviceNotification(ref AmsAddr pAddr, int cbLength, ref AdsNotificationStream notes) => sync.DeviceNotification(ref pAddr, cbLength, ref notes);

        public void Write(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbLen, IntPtr pData) => async.Write(ref source, invokeId, indexGroup, indexOffset, cbLen, pData);
        public void Read(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbLen) => async.Read(ref source, invokeId, indexGroup, indexOffset, cbLen);
        public void ReadWrite(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbRdLen, int cbWrLen, IntPtr pData) => async.ReadWrite(ref source, invokeId, indexGroup, indexOffset, cbRdLen, cbWrLen, pData);
        public void WriteControl(ref AmsAddr pAddr, int invokeId, int adsState, int deviceState, int cbLength, IntPtr pData) => async.WriteControl(ref source, invokeId, adsState, deviceState, cbLength, pData);
        public void ReadState(ref AmsAddr pAddr, int invokeId) => async.ReadState(ref source, invokeId);
        public void ReadDeviceInfo(ref AmsAddr pAddr, int invokeId) => async.ReadDeviceInfo(ref source, invokeId);
        public void AddDeviceNotification(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, ref AdsNotificationAttrib pAttrib) => async.AddDeviceNotification(ref source, invokeId, indexGroup, indexOffset, ref pAttrib);
        public void DelDeviceNotification(ref AmsAddr pAddr, int invokeId, int hNote) => async.DelDeviceNotification(ref source, invokeId, hNote);
        public void DeviceNotification(ref AmsAddr pAddr, int invokeId, int cbLength, ref AdsNotificationStream notes) => async.DeviceNotification(ref source, invokeId, cbLength, ref notes);
    }

    /// <summary>
    /// Stands in for TcAdsServerClass. ConnectAs serves a program's own ITcAdsSync and ITcAdsAsync
    /// at a port and hands back this object as the answers' way back: each answer goes to the
    /// client whose source address it carries, on that client's pThis.
    /// </summary>
    public class AdsServerStandIn : ITcAdsServer, ITcAdsAsyncRes
    {
        public void ConnectAs(int srvPort, ITcAdsSync pSrvSync, ITcAdsAsync pSrvAsync, ref ITcAdsAsyncRes ppRes, object nBuffer, object nQueueSize)
        {
            AdsRouter.Serve(srvPort, source => pSrvSync, pSrvAsync);
            ppRes = this;
        }

        static (ITcAdsAsyncRes Answers, AmsAddr Target) To(AmsAddr source)
        {
            AdsClientStandIn client = AdsRouter.ClientAt(source);
            return (client.Answers, client.Target);
        }

        public void WriteRes(ref AmsAddr pAddr, int invokeId, int nResult) { var (to, from) = To(pAddr); to.WriteRes(ref from, invokeId, nResult); }
        public void ReadRes(ref AmsAddr pAddr, int invokeId, int nResult, int cbRead, IntPtr pData) { var (to, from) = To(pAddr); to.ReadRes(ref from, invokeId, nResult, cbRead, pData); }
        public void ReadWriteRes(ref AmsAddr pAddr, int invokeId, int nResult, int cbRead, IntPtr pData) { var (to, from) = To(pAddr); to.ReadWriteRes(ref from, invokeId, nResult, cbRead, pData); }
        public void WriteControlRes(ref AmsAddr pAddr, int invokeId, int nResult) { var (to, from) = To(pAddr); to.WriteControlRes(ref from, invokeId, nResult); }
        public void ReadStateRes(ref AmsAddr pAddr, int invokeId, int nResult, int adsState, int deviceState, int cbLen, IntPtr pData) { var (to, from) = To(pAddr); to.ReadStateRes(ref from, invokeId, nResult, adsState, deviceState, cbLen, pData); }
        public void ReadDeviceInfoRes(ref AmsAddr pAddr, int invokeId, int nResult, string sName, ref AdsVersion pVersion) { var (to, from) = To(pAddr); to.ReadDeviceInfoRes(ref from, invokeId, nResult, sName, ref pVersion); }
        public void AddDeviceNotificationRes(ref AmsAddr pAddr, int invokeId, int nResult, int hNote) { var (to, from) = To(pAddr); to.AddDeviceNotificationRes(ref from, invokeId, nResult, hNote); }
        public void DelDeviceNotificationRes(ref AmsAddr pAddr, int invokeId, int nResult) { var (to, from) = To(pAddr); to.DelDeviceNotificationRes(ref from, invokeId, nResult); }
        public void DeviceNotificationRes(ref AmsAddr pAddr, int invokeId, int cbLength, ref AdsNotificationStream notes) { var (to, from) = To(pAddr); to.DeviceNotificationRes(ref from, invokeId, cbLength, ref notes); }
        public void AdsSyncNotificationRes(ref AmsAddr pAddr, ref AdsNotificationHeader2 pNote, uint hUser) { var (to, from) = To(pAddr); to.AdsSyncNotificationRes(ref from, ref pNote, hUser); }
    }
}

/*
 * Tests drive the ADS client and server classes against a device registered with AdsRouter on port
 * 801. Each test registers the device and connects through Connect, which hands back the
 * synchronous and asynchronous interfaces via ref parameters. Synchronous calls return values or
 * throw COMException. Asynchronous calls report back on the pThis object. Answers turns each of
 * those callbacks into a string, so a test can compare the whole ordered list at once. The server
 * test puts a Server object behind ConnectAs and sends a client's write and read to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Stubs;
using TCSYSTEMLib;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// The device's port, which answers also report as "from", so expected strings use it.
    /// </summary>
    const int DevicePort = 801;
    /// <summary>
    /// An expression-bodied property, so each access builds a new AmsNetId with its own six-byte
    /// array.
    /// </summary>
    static AmsNetId Local => new AmsNetId { b = new byte[] { 127, 0, 0, 1, 1, 1 } };

    /// <summary>A client program's pThis: notes each answer it is given.</summary>
    class Answers : ITcAdsAsyncRes
    {
        /// <summary>
        /// Answers are appended in the order they arrive, and tests compare the full sequence.
        /// </summary>
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Formats count bytes as hyphenated hex, e.g. bytes 0xAB and 0xCD give "AB-CD". When the
        /// text is empty, the expected answer has two spaces before "from".
        /// </summary>
        static string Text(int count, IntPtr data) => BitConverter.ToString(AdsRouter.Bytes(data, count));
        public void WriteRes(ref AmsAddr pAddr, int invokeId, int nResult) => Seen.Add($"write {invokeId} {nResult} from {pAddr.port}");
        public void ReadRes(ref AmsAddr pAddr, int invokeId, int nResult, int cbRead, IntPtr pData) => Seen.Add($"read {invokeId} {nResult} {Text(cbRead, pData)} from {pAddr.port}");
        /// <summary>
        /// The remaining callbacks record only their kind and invoke id (or hUser), which is enough
        /// to tell which one fired.
        /// </summary>
        public void ReadWriteRes(ref AmsAddr pAddr, int invokeId, int nResult, int cbRead, IntPtr pData) => Seen.Add($"readwrite {invokeId}");
        public void WriteControlRes(ref AmsAddr pAddr, int invokeId, int nResult) => Seen.Add($"control {invokeId}");
        public void ReadStateRes(ref AmsAddr pAddr, int invokeId, int nResult, int adsState, int deviceState, int cbLen, IntPtr pData) => Seen.Add($"state {invokeId}");
        public void ReadDeviceInfoRes(ref AmsAddr pAddr, int invokeId, int nResult, string sName, ref AdsVersion pVersion) => Seen.Add($"info {invokeId}");
        public void AddDeviceNotificationRes(ref AmsAddr pAddr, int invokeId, int nResult, int hNote) => Seen.Add($"watch {invokeId}");
        public void DelDeviceNotificationRes(ref AmsAddr pAddr, int invokeId, int nResult) => Seen.Add($"unwatch {invokeId}");
        public void DeviceNotificationRes(ref AmsAddr pAddr, int invokeId, int cbLength, ref AdsNotificationStream notes) => Seen.Add($"stream {invokeId}");
        public void AdsSyncNotificationRes(ref AmsAddr pAddr, ref AdsNotificationHeader2 pNote, uint hUser) => Seen.Add($"note {hUser}");
    }

    /// <summary>
    /// Registers the device first, then connects to Local at the given port, with answers as the
    /// object that receives asynchronous results. The port can differ from DevicePort, as in the
    /// server test.
    /// </summary>
    static TcAdsClientClass Connect(int port, Answers answers, out ITcAdsSync sync, out ITcAdsAsync async)
    {
        AdsRouter.Register(DevicePort, "Stand-in device", new AdsVersion { version = 2, revision = 11, build = 1 });
        var client = new TcAdsClientClass();
        var netId = Local;
        // Both must be definitely assigned before they can go as ref; ConnectTo fills them.
        sync = null;
        async = null;
        client.ConnectTo(ref netId, port, answers, ref sync, ref async);
        return client;
    }

    /// <summary>
    /// Pins bytes for the call and passes their pointer with bytes.Length as the count.
    /// </summary>
    static void Write(ITcAdsSync sync, int group, int offset, params byte[] bytes) =>
        AdsRouter.WithBuffer(bytes, data => sync.Write(group, offset, bytes.Length, data));

    [Fact]
    public void ClientWritesReadsAndControlsTheDevice()
    {
        Connect(DevicePort, new Answers(), out var sync, out _);
        // Offsets 0–1 and 4 are written, and 2–3 are left untouched.
        Write(sync, 0x4020, 0, 1, 2);
        Write(sync, 0x4020, 4, 9);
        var read = new byte[5];
        int count = 0;
        // ReadEx returns the number of bytes read, here 2, into read[0] and read[1].
        AdsRouter.WithBuffer(read, data => count = sync.ReadEx(0x4020, 0, 2, data));
        // Moving the pointer by 2 puts the byte from offset 4 into read[2]; read[3] and read[4]
        // stay 0.
        AdsRouter.WithBuffer(read, data => sync.Read(0x4020, 4, 1, data + 2));
        Assert.Equal(2, count);
        Assert.Equal(new byte[] { 1, 2, 9, 0, 0 }, read);

        // Both are ref parameters, so they need initial values; ReadDeviceInfo replaces them with
        // the registered name and version.
        string name = null;
        var version = new AdsVersion();
        sync.ReadDeviceInfo(ref name, ref version);
        Assert.Equal("Stand-in device", name);
        Assert.Equal(11, version.revision);
        // A zero-length control write sets ADS state 6 and device state 3, which ReadState then
        // returns as a pair.
        AdsRouter.WithBuffer(new byte[0], data => sync.WriteControl(6, 3, 0, data));
        int adsState = 0, deviceState = 0, length = 0;
        IntPtr none = IntPtr.Zero;
        sync.ReadState(ref adsState, ref deviceState, ref length, ref none);
        Assert.Equal((6, 3), (adsState, deviceState));
    }

    [Fact]
    public void AsynchronousReadIsAnsweredOnPThis()
    {
        var answers = new Answers();
        Connect(DevicePort, answers, out var sync, out var async);
        Write(sync, 1, 8, 0xAB, 0xCD);
        var target = new AmsAddr { netId = Local, port = DevicePort };
        // Invoke id 42 reads the two written bytes and answers with result 0 and "AB-CD".
        async.Read(ref target, 42, 1, 8, 2);
        // Offset 100 was never written, so the answer carries NothingWritten as its result and no
        // data. The assertion follows directly, so both answers are already in Seen when Read
        // returns.
        async.Read(ref target, 43, 1, 100, 2);
        Assert.Equal(new[] { $"read 42 0 AB-CD from {DevicePort}", $"read 43 {AdsRouter.NothingWritten}  from {DevicePort}" }, answers.Seen);
    }

    [Fact]
    public void ReadOfARangeNothingWroteFails()
    {
        Connect(DevicePort, new Answers(), out var sync, out _);
        // Only one byte exists at offset 0, so the two-byte read below goes past what was written.
        Write(sync, 7, 0, 1);
        var error = Assert.Throws<COMException>(() => AdsRouter.WithBuffer(new byte[2], data => sync.Read(7, 0, 2, data)));
        // The exception's code is NothingWritten OR'ed into 0x80040000.
        Assert.Equal(unchecked((int)0x80040000) | AdsRouter.NothingWritten, error.ErrorCode);
    }

    /// <summary>A server program's own asynchronous interface: keeps what it is written and answers reads.</summary>
    class Server : ITcAdsAsync
    {
        /// <summary>
        /// Filled by ConnectAs through its ref parameter; Write and Read answer on it, so it is
        /// null until then.
        /// </summary>
        public ITcAdsAsyncRes Res;
        /// <summary>
        /// Keyed by index offset alone, so the same offset in different index groups shares one
        /// entry.
        /// </summary>
        readonly Dictionary<int, byte[]> stored = new Dictionary<int, byte[]>();
        public void Write(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbLen, IntPtr pData)
        {
            stored[indexOffset] = AdsRouter.Bytes(pData, cbLen);
            Res.WriteRes(ref pAddr, invokeId, 0);
        }
        public void Read(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbLen)
        {
            // A ref parameter can't be captured by a lambda, so the address is copied into a local
            // first.
            AmsAddr to = pAddr;
            // Answers with the stored bytes and cbLen as given. An offset never written makes the
            // dictionary lookup throw KeyNotFoundException.
            AdsRouter.WithBuffer(stored[indexOffset], data => Res.ReadRes(ref to, invokeId, 0, cbLen, data));
        }
        /// <summary>
        /// The test below calls only Write and Read, so the other members throw.
        /// </summary>
        public void ReadWrite(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, int cbRdLen, int cbWrLen, IntPtr pData) => throw new NotImplementedException();
        public void WriteControl(ref AmsAddr pAddr, int invokeId, int adsState, int deviceState, int cbLength, IntPtr pData) => throw new NotImplementedException();
        public void ReadState(ref AmsAddr pAddr, int invokeId) => throw new NotImplementedException();
        public void ReadDeviceInfo(ref AmsAddr pAddr, int invokeId) => throw new NotImplementedException();
        public void AddDeviceNotification(ref AmsAddr pAddr, int invokeId, int indexGroup, int indexOffset, ref AdsNotificationAttrib pAttrib) => throw new NotImplementedException();
        public void DelDeviceNotification(ref AmsAddr pAddr, int invokeId, int hNote) => throw new NotImplementedException();
        public void DeviceNotification(ref AmsAddr pAddr, int invokeId, int cbLength, ref AdsNotificationStream notes) => throw new NotImplementedException();
    }

    [Fact]
    public void ServerRegisteredWithConnectAsTakesAClientsWriteAndAnswersItsRead()
    {
        const int ServerPort = 25000;
        AdsRouter.Register(DevicePort, "Stand-in device", new AdsVersion());
        var server = new Server();
        // The null second argument goes to ConnectAs as is, and Res comes back through ref before
        // any client call reaches the server.
        new TcAdsServerClass().ConnectAs(ServerPort, null, server, ref server.Res);
        var answers = new Answers();
        Connect(ServerPort, answers, out _, out var async);
        var target = new AmsAddr { netId = Local, port = ServerPort };
        // Invoke id 1 writes bytes 5 and 6 to group 0, offset 12, and invoke id 2 then reads them
        // back.
        AdsRouter.WithBuffer(new byte[] { 5, 6 }, data => async.Write(ref target, 1, 0, 12, 2, data));
        async.Read(ref target, 2, 0, 12, 2);
        // Both answers name the server's port as their source.
        Assert.Equal(new[] { $"write 1 0 from {ServerPort}", $"read 2 0 05-06 from {ServerPort}" }, answers.Seen);
    }
}

/*
 * Checks _RemotableHandle's layout: it is eight bytes, and hInproc and hRemote share storage, so a
 * value written through one reads back through the other.
 */
namespace HysysPfdCtrlLib.Tests
{
    using System.Runtime.InteropServices;
    using Xunit;

    public class RemotableHandleTests
    {
        [Fact]
        public void WireHandleIsEightBytesWithOneSharedPayload()
        {
            _RemotableHandle handle = new _RemotableHandle();
            handle.fContext = 0x48746E69;
            handle.Payload.hInproc = 1234;

            Assert.Equal(8, Marshal.SizeOf<_RemotableHandle>());
            Assert.Equal(1234, handle.Payload.hRemote);
            Assert.Equal(0x48746E69, handle.fContext);
        }
    }
}

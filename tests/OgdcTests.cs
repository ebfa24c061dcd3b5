using OGDC;
using Xunit;

namespace Tests
{
    public unsafe class OgdcTests
    {
        [Fact]
        public void AssignCopiesTheStringAndDestroyClearsIt()
        {
            OgdcMBString source, target;
            byte* s = (byte*)&source;
            // Each byte holds its index plus one, so byte 16 of a faithful copy reads 17.
            for (int i = 0; i < sizeof(OgdcMBString); i++) s[i] = (byte)(i + 1);
            OgdcMBString._op_Assign(&target, &source);
            Assert.Equal(17, ((byte*)&target)[16]);
            OgdcMBString._dtor(&target);
            Assert.Equal(0, ((byte*)&target)[16]);
        }
    }
}

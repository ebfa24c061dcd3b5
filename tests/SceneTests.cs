using System.ComponentModel;
using SuperMap.Realspace;
using Xunit;

namespace Tests
{
    public class SceneTests
    {
        [Fact]
        public void CacheFileTypeConvertsBothWays()
        {
            foreach (int code in new[] { 505, 511, 515, 516 })
                Assert.Equal(code, ConversionCacheFileType.ToUGOSGBCacheFileType(ConversionCacheFileType.ToCacheFileType(code)));
            Assert.Equal(CacheFileType.S3MB, ConversionCacheFileType.ToCacheFileType(515));
            Assert.Throws<InvalidEnumArgumentException>(() => ConversionCacheFileType.ToCacheFileType(510));
        }
    }
}

using System;
using SuperMap.Realspace;

namespace Example
{
    /// <summary>The scene part as a host uses it. For now: the cache-type codes the cache builders hand over.</summary>
    public static class SceneExample
    {
        public static int Run(string[] args)
        {
            foreach (int code in new[] { 505, 511, 515, 516 })
            {
                CacheFileType type = ConversionCacheFileType.ToCacheFileType(code);
                Console.WriteLine("cache code " + code + " -> " + type + " -> " + ConversionCacheFileType.ToUGOSGBCacheFileType(type));
            }
            return 0;
        }
    }
}

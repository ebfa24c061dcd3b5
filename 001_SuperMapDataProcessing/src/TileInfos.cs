using System;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 用于保存瓦片信息，包括瓦片名字和瓦片范围
    /// </summary>
    public class TileInfos : IDisposable
    {
        /// <summary>
        /// The name is kept as given; nothing here checks it against the bounds.
        /// </summary>
        string m_tileName;// 瓦片的名字，如A1_1,A1_2
        Rectangle2D m_tileBounds;// 瓦片对应的范围
        /// <summary>
        /// TileInfos类的构造函数
        /// </summary>
        public TileInfos()
        {
        }

        /// <summary>
        /// TileInfos holds no native resources, so there is nothing to release.
        /// </summary>
        private void DisposeUnmanaged()
        {
        }

        /// <summary>
        /// 获取或设置瓦片名字
        /// </summary>
        public string Name
        {
            get
            {
                return m_tileName;
            }
            set
            {
                m_tileName = value;
            }
        }
        /// <summary>
        /// 获取或设置瓦片范围
        /// </summary>
        public Rectangle2D Bounds
        {
            get
            {
                return m_tileBounds;
            }
            set
            {
                m_tileBounds = value;
            }
        }
        /// <summary>
        /// 释放 TileInfos 占用的非托管资源，由 SuperMap.Data.Processing.TileInfos 类的 Dispose 方法所调用
        /// </summary>
        /// <param name="disposing">若运行时经由 Dispose 方法调用此函数，则为 true</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeUnmanaged();
            }

        }
        /// <summary>
        /// 释放 TileInfos 实例所占用的资源，包括托管对象和非托管对象
        /// </summary>
        public void Dispose()
        {
            // Dispose only keeps the IDisposable pattern consistent; it frees nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

using System;
using System.Text;


namespace SuperMap.Data
{
    /// <summary>
    /// <para>
    /// 用户自定义的 SVG 对象的几何类，继承自 GeoUserDefined 类。
    /// </para>
    /// <para>
    /// 使用该类需要注意：对于一个 SVG 对象，只有 SVGXML 有效，
    /// FilePath 只有在对象从文件导入时有效。
    /// </para>
    /// </summary>
    public class GeoUserDefineSVG : GeoUserDefined
    {
        /// <summary>
        /// GeoUserDefineSVG 的内部构造方法
        /// </summary>
        /// <param name="pUGGeoUser"> GeoUserDefined 对象的指针 </param>
        /// <param name="cloneable"> 是否克隆 </param>
        internal unsafe GeoUserDefineSVG(UGC.UGGeoUserSVG* pUGGeoUser, bool cloneable)
            : base()
        {
            bool success = false;
            try
            {
                if (cloneable == true)
                {
                    // When cloneable is true, the wrapper owns a copy of the native geometry, and
                    // the caller keeps its own pointer. Otherwise the wrapper takes the passed
                    // pointer itself, so the caller must not free it separately.
                    m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pUGGeoUser);
                    success = true;
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pUGGeoUser;
                    success = true;
                }
            }
            finally
            {
                // If the clone call throws, the base is disposed so a partly built wrapper holds
                // no native pointer. On success nothing extra is released here.
                if (success == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 抛出一个对象已被释放的异常。
        /// </summary>
        private unsafe void CheckIsNotDisposed()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoUserDefineSVG", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        /// <summary>
        /// <para>
        /// 获取 SVG 对象的 XML 字符串。
        /// </para>
        /// </summary>
        /// <returns>SVG 对象的 SVGXML 字符串。</returns>
        public unsafe string SVGXML
        {
            get
            {
                // Every accessor checks for disposal first, because m_pGeometry is null after
                // Dispose and passing it to native code is not defined.
                CheckIsNotDisposed();    
                return Convertor.ToString(Module1.GeoUserSVG_GetSVGXML((UGC.UGGeoUserSVG*)m_pGeometry));
            }
        }


        /// <summary>
        /// <para>
        /// SVG 对象是否为空，如果为空则返回 true，否则返回 false。
        /// </para>
        /// </summary>
        public override unsafe bool IsEmpty
        {
            get
            {
                // This checks for disposal in place. A live SVG object always reports itself as
                // not empty, whatever its XML contains.
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("Geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return false;
            }
        }

        /// <summary>
        /// <para>
        /// 获取 XML 对象的文件路径。
        /// </para>
        /// </summary>
        /// <returns>SVG 对象的关联文件路径，如果没有关联文件返回的字符串长度为零。</returns>
        public unsafe string FilePath
        {
            get
            {
                CheckIsNotDisposed();

                // When no file is associated, the returned string has length zero rather than
                // being null.
                return Convertor.ToString(Module1.GeoUserSVG_GetFilePath((UGC.UGGeoUserSVG*)m_pGeometry));
            }
        }
    }
}

using System;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
#if UAP && WINRT
using SuperMap.Runtime.InteropServices;
using Windows.Foundation;
#elif __IOS__
using SuperMap.Runtime.InteropServices;
#else
using System.Runtime.InteropServices;
#endif
namespace SuperMap.Realspace
{
    /// <summary>
    /// 【官方类说明】
    /// 三维场景中的光源。
    /// </summary>
    /// <remarks>
    /// 在三维场景中，光源对于增加场景中的三维效果具有很重要的作用。
    /// </remarks>
    /// <seealso cref="SuperMap.Realspace.Scene"/>
    internal partial class Light : IDisposable
    {
        #region ---------------------------------------------------------- Fields

        private unsafe UGC.UGLight* m_pUGLight;

        #endregion

        #region ---------------------------------------------------------- Constructors

        /// <summary>
        /// 构造函数 
        /// </summary>
        public unsafe Light()
        {
            UGC.UGLight* p = UGC.UGLight.Allocate();
            try
            {
                m_pUGLight = p != null ? UGC.UGLight.CreateInstance(p) : null;
            }
            catch
            {
                UGC.UGLight.Delete(p);
                throw;
            }
        }

        #endregion

        #region ---------------------------------------------------------- internal UGCHandle

        /// <summary>
        /// 获取对象的原始指针(供内部使用)
        /// </summary>
        internal unsafe UGC.UGLight* ugcHandle
        {
            get
            {
                return m_pUGLight;
            }
        }

        /// <summary>
        /// 清除与之相关的原始指针(供内部使用)
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGLight = null;
        }

        #endregion

        #region Dispose

        ~Light()
        {
            Dispose(false);
        }

        private void DisposeUnCommonized()
        {
            DisposeUncommonizedCode();
        }

        /// <summary>
        /// 释放缓冲区
        /// </summary>
        private unsafe void DisposeUncommonizedCode()
        {
            if (m_pUGLight != null)
            {
                UGC.UGLight* p = m_pUGLight;
                p->Dispose();
                UGC.UGLight.Delete(p);
                m_pUGLight = null;
            }
        }

        #endregion -------------------------------------------------------

        #region ---------------------------------------------------------- Properties
        /// <summary>
        /// 【官方属性说明】
        /// 光源的类型。
        /// </summary>
        /// <value>枚举类型 SuperMap.Realspace.LightType 的值之一。</value>
        public unsafe LightType Type
        {
            get
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;
                    return SpaceConvertor.ToLightType(p->GetType());
                }
            }
            set
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;
                    p->SetType(SpaceConvertor.ToUGLightTypes(value));
                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 光源的位置。
        /// </summary>
        /// <value>三维点对象。</value>
        /// <seealso cref="SuperMap.Data.Point3D"/>
        public unsafe Point3D Position
        {
            set
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;
                    p->SetPosition(value.X, value.Y, value.Z);
                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 光源的方向。
        /// </summary>
        /// <value>三维点对象。</value>
        /// <seealso cref="SuperMap.Data.Point3D"/>
        public unsafe Point3D Direction
        {
            set
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;

                    p->SetDirection(value.X, value.Y, value.Z);

                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 光源的常数衰减值。
        /// </summary>
        /// <value>双精度值。</value>
        /// <seealso cref="SuperMap.Realspace.Light.AttenuationLinear" />
        /// <seealso cref="SuperMap.Realspace.Light.AttenuationQuadric" />
        public unsafe double AttenuationConstant
        {
            get
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;
                    return p->GetAttenuationConst();
                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 光源的线性衰减值。
        /// </summary>
        /// <value>双精度值。</value>
        /// <seealso cref="SuperMap.Realspace.Light.AttenuationConstant" />
        /// <seealso cref="SuperMap.Realspace.Light.AttenuationQuadric" />
        public unsafe double AttenuationLinear
        {
            get
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;
                    return p->GetAttenuationLinear();
                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 光源的平方衰减值。
        /// </summary>
        /// <value>双精度值。</value>
        /// <seealso cref="SuperMap.Realspace.Light.AttenuationConstant" />
        /// <seealso cref="SuperMap.Realspace.Light.AttenuationLinear" />
        public unsafe double AttenuationQuadric
        {
            get
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    UGC.UGLight* p = m_pUGLight;
                    return p->GetAttenuationQuadric();
                }
            }
        }

        #endregion

        #region ---------------------------------------------------------- Methods
        /// <summary>
        /// 【官方方法说明】
        /// 返回表示光源的字符串。
        /// </summary>
        /// <returns>返回对象的字符串。</returns>
        /// <seealso cref="System.String"/>
        public override unsafe string ToString()
        {
            if (m_pUGLight == null)
            {
                throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
            }
            else
            {
                StringBuilder buffer = new StringBuilder();
                buffer.Append("{Type=");
                buffer.Append(Type.ToString());

                buffer.Append(",DiffuseColor=");
                Color color = DiffuseColor;
                buffer.Append(color.ToString());

                buffer.Append(",SpecularColor=");
                color = SpecularColor;
                buffer.Append(color.ToString());

                buffer.Append(",AmbientColor=");
                color = AmbientColor;
                buffer.Append(color.ToString());

                buffer.Append(",AttenuationConstant=");
                Double attenuationConstant = AttenuationConstant;
                buffer.Append(attenuationConstant.ToString(CultureInfo.CurrentCulture));

                buffer.Append(",AttenuationLinear=");
                Double attenuationLinear = AttenuationLinear;
                buffer.Append(attenuationLinear.ToString(CultureInfo.CurrentCulture));

                buffer.Append(",AttenuationQuadric=");
                Double attenuationQuadric = AttenuationQuadric;
                buffer.Append(attenuationQuadric.ToString(CultureInfo.CurrentCulture));
                buffer.Append("}");

                return buffer.ToString();
            }
        }
        #endregion


        #region IDisposable 成员

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeUncommonizedCode();
            }
            else
            {
                DisposeUncommonizedCode();
            }
        }
        public void Dispose(){
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

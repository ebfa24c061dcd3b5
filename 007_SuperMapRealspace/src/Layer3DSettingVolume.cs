using SuperMap.Data;
using System;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    unsafe public partial class Layer3DSettingVolume
    {
        /// <summary>
        /// The setting of a volume layer: its colour table is the layer's own native table; the
        /// other values start as in the public constructor.
        /// </summary>
        internal Layer3DSettingVolume(Layer3D layer3D)
            : base(layer3D)
        {
            this.m_nOpaqueRate=100;
            this.m_colors=Colors.CreateUGCManagedInstance(Module1.GetLayer3DColorTableNative(layer3D.ugcHandle));
            this.m_listGridValues=new List<double>();
            this.m_layerName=string.Empty;
            this.m_renderMode=VolumeRenderMode.VolumeRendering;
            this.m_sliceCoordinate=new Point3D(0.0,0.0,0.0);
            this.m_isBoxWireframeVisible=true;
            this.m_ScaleX=1.0;
            this.m_ScaleY=1.0;
            this.m_ScaleZ=1.0;
        }

        /// <summary>
        /// Lets go of the colour table this setting holds, freeing it when it is the setting's own.
        /// </summary>
        private void ReleaseHandle()
        {
            if(this.m_colors!=null)
            {
                if(this.m_layer3D==null)
                {
                    this.m_colors.Dispose();
                }
                else
                {
                    this.m_colors.ClearHandle();
                }
                this.m_colors=null;
            }
        }

        /// <summary>
        /// Scale along X; sent to the native layer only when the value changes.
        /// </summary>
        public double ScaleX
        {
            get { return this.m_ScaleX; }
            set
            {
                if(value!=this.m_ScaleX)
                {
                    this.m_ScaleX=value;
                    if(this.m_layer3D!=null)
                    {
                        UGC.UGLayer3DDatasetVolume.SetScaleX((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value);
                    }
                }
            }
        }

        public double ScaleY
        {
            get { return this.m_ScaleY; }
            set
            {
                if(value!=this.m_ScaleY)
                {
                    this.m_ScaleY=value;
                    if(this.m_layer3D!=null)
                    {
                        UGC.UGLayer3DDatasetVolume.SetScaleY((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value);
                    }
                }
            }
        }

        public double ScaleZ
        {
            get { return this.m_ScaleZ; }
            set
            {
                if(value!=this.m_ScaleZ)
                {
                    this.m_ScaleZ=value;
                    if(this.m_layer3D!=null)
                    {
                        UGC.UGLayer3DDatasetVolume.SetScaleZ((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value);
                    }
                }
            }
        }
    }
}

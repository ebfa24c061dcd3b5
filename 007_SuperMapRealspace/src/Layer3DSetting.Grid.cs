/*
 * Holds the display settings of a volume layer, each in a local field, and reaches the native
 * volume layer whenever the setting is attached (m_layer3D is set). While attached, the getters of
 * MaxFiltration, MinFiltration, TexSampleDist, IsBoxWireframeVisible and LightingEnabled overwrite
 * their fields with native values, so the fields serve only while detached. The setters for those
 * properties, and for OpaqueRate and SliceCoordinate, write through to the native layer.
 * ColorTable, GridValueTable, ClampLayer and RenderMode stay local, except that setting ColorTable
 * calls SetValid on the layer. Most members throw ObjectDisposedException once IsDisposed is true,
 * while the colour and value tables test the Colors handle instead.
 */
using SuperMap.Data;
using System;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    unsafe public partial class Layer3DSettingVolume : Layer3DSetting, IDisposable
    {
        
        /// <summary>
        /// Starts at 100 and is not range-checked; it reaches the native layer only when a setter
        /// changes it.
        /// </summary>
        private int m_nOpaqueRate;
        
        /// <summary>
        /// Owned colour table. The setter copies into it through Reset rather than replacing it, so
        /// the getter keeps returning the same instance. Its handle also decides whether ColorTable
        /// and GridValueTable treat the setting as disposed.
        /// </summary>
        private Colors m_colors;
        /// <summary>
        /// Stored and returned by reference, so the caller and this setting share one list and
        /// either side's edits show in both.
        /// </summary>
        private List<double> m_listGridValues;

        private string m_layerName;
        private VolumeRenderMode m_renderMode;
        private Point3D m_sliceCoordinate;
        private bool m_isBoxWireframeVisible;

        private bool m_lightingEnabled;

        private double m_ScaleX;
        private double m_ScaleY;
        private double m_ScaleZ;

        /// <summary>
        /// The filtration and sample-distance fields get no value in the first constructor, so a
        /// detached setting reports 0 until they are set; once attached, their getters replace them
        /// with native values.
        /// </summary>
        private double m_MaxFiltration;
        private double m_MinFiltration;
        private double m_TexSampleDist;
        private BoundingBox m_VisibleBoundingBox;

        /// <summary>
        /// The implicit base call leaves m_layer3D null, so the setters below only change fields
        /// until a layer takes this setting.
        /// </summary>
        public Layer3DSettingVolume()
        {
            this.m_nOpaqueRate=100;
            this.m_colors=Colors.CreateObjectsManagedInstance();
            this.m_listGridValues=new List<double>();

            this.m_layerName=string.Empty;

            this.m_renderMode=VolumeRenderMode.VolumeRendering;
            
            Point3D point3D=new Point3D(0.0,0.0,0.0);
            this.m_sliceCoordinate=point3D;
            
            this.m_isBoxWireframeVisible=true;

            this.m_lightingEnabled=false;

            this.m_ScaleX=1.0;
            this.m_ScaleY=1.0;
            this.m_ScaleZ=1.0;
        }

        /// <summary>
        /// Copies the colour table, value list and other local values of the given setting.
        /// </summary>
        public Layer3DSettingVolume(Layer3DSettingVolume layer3DSettingGrid)
        {
            // A new owned Colors receives the source table through Reset, and the value list is
            // copied into a new list, so later edits to either setting's list leave the other's
            // alone. Fields are read directly, so an attached source's native values are not
            // fetched, and the copy starts detached. A null source throws NullReferenceException.
            this.m_colors=Colors.CreateObjectsManagedInstance();
            this.m_colors.Reset(layer3DSettingGrid.m_colors);
            this.m_listGridValues=new List<double>(layer3DSettingGrid.m_listGridValues);
            this.m_nOpaqueRate=layer3DSettingGrid.m_nOpaqueRate;
            this.m_layerName=layer3DSettingGrid.m_layerName;
            this.m_renderMode=layer3DSettingGrid.m_renderMode;
            this.m_sliceCoordinate=layer3DSettingGrid.m_sliceCoordinate;
            this.m_isBoxWireframeVisible=layer3DSettingGrid.m_isBoxWireframeVisible;
            this.m_lightingEnabled=layer3DSettingGrid.m_lightingEnabled;
            this.m_ScaleX=layer3DSettingGrid.m_ScaleX;
            this.m_ScaleY=layer3DSettingGrid.m_ScaleY;
            this.m_ScaleZ=layer3DSettingGrid.m_ScaleZ;
            this.m_MaxFiltration=layer3DSettingGrid.m_MaxFiltration;
            this.m_MinFiltration=layer3DSettingGrid.m_MinFiltration;
            this.m_TexSampleDist=layer3DSettingGrid.m_TexSampleDist;
            this.m_VisibleBoundingBox=layer3DSettingGrid.m_VisibleBoundingBox;
        }
        /// <summary>
        /// A setting of another type throws InvalidCastException at the cast. Values pass through
        /// the properties rather than the fields, so the source's getters refresh from its native
        /// layer and this setting's write-through setters push to its own layer. GridValueTable
        /// ends up shared by reference. Filtration, sample distance and lighting are not copied.
        /// </summary>
        internal override void Reset(Layer3DSetting layserSetting3D)
        {
            Layer3DSettingVolume layer3DSettingVolume=(Layer3DSettingVolume)layserSetting3D;
            
            this.ColorTable=layer3DSettingVolume.ColorTable;
            this.GridValueTable=layer3DSettingVolume.GridValueTable;
            this.OpaqueRate=layer3DSettingVolume.OpaqueRate;
            this.IsBoxWireframeVisible=layer3DSettingVolume.IsBoxWireframeVisible;
            this.RenderMode=layer3DSettingVolume.RenderMode;
            this.SliceCoordinate=layer3DSettingVolume.SliceCoordinate;
            this.ClampLayer=layer3DSettingVolume.ClampLayer;
            this.ScaleX=layer3DSettingVolume.ScaleX;
            this.ScaleY=layer3DSettingVolume.ScaleY;
            this.ScaleZ=layer3DSettingVolume.ScaleZ;
        }
        
        /// <summary>
        /// IsDisposed is true only after ClearHandle or once the layer's handle is gone. A setting
        /// still bound to a live layer, or a detached one that was never cleared, therefore throws
        /// InvalidOperationException here and is not released.
        /// </summary>
        private void DisposeCore()
        {
            if(!this.IsDisposed)
            {
                throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
                
            }
            this.ReleaseHandle();
        }
        /// <summary>
        /// Has no disposal check. The getter returns the local field without reading the native
        /// layer, and the setter skips the native call when the value is unchanged.
        /// </summary>
        public int OpaqueRate
        {
            get
            {
                return this.m_nOpaqueRate;
            }
            set
            {
                if(value!=this.m_nOpaqueRate)
                {
                    this.m_nOpaqueRate=value;
                    if(this.m_layer3D!=null)
                    {
                        UGC.UGLayer3DDatasetVolume.SetOpaqueRate((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value);
                    }
                }
            }
        }
        public override Layer3DSettingType Type
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Layer3DSettingType.Volume;
            }
        }
        /// <summary>
        /// Disposal is judged by the Colors handle, not by IsDisposed. The setter copies into the
        /// owned table and then calls SetValid with 1 on an attached layer. A null value throws
        /// NullReferenceException, and a value whose handle is gone throws ObjectDisposedException.
        /// </summary>
        public Colors ColorTable
        {
            get
            {
                Colors colors=this.m_colors;
                if(colors == null || colors.ugcHandle == null)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return this.m_colors;
            }
            set
            {
                Colors colors=this.m_colors;
                if(colors!=null && colors.ugcHandle!=null)
                {
                    if(value.ugcHandle==null)
                    {
                        throw new ObjectDisposedException("value",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }
                    this.m_colors.Reset(value);
                    if(this.m_layer3D!=null)
                    {
                        UGC.UGLayer3D.SetValid(this.m_layer3D.ugcHandle,1);
                    }
                }
                else
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
            }
        }
        
        /// <summary>
        /// Has the same Colors-handle guard as ColorTable but makes no native call; the setter
        /// stores the caller's list itself, null included.
        /// </summary>
        public List<double> GridValueTable
        {
            get
            {
                Colors colors=this.m_colors;
                if(colors == null || colors.ugcHandle == null)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return this.m_listGridValues;
            }
            set
            {
                Colors colors=this.m_colors;
                if(colors == null || colors.ugcHandle == null)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_listGridValues=value;
            }
        }
        
        /// <summary>
        /// Kept locally only; no native call reads or writes it.
        /// </summary>
        public string ClampLayer
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return this.m_layerName;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_layerName=value;
            }
        }
        /// <summary>
        /// While attached, the getter replaces the field with the native flag, where any nonzero
        /// result means true, so a value set before attaching is superseded on the next read.
        /// </summary>
        public bool IsBoxWireframeVisible
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if(this.m_layer3D!=null)
                {
                    bool flag=UGC.UGLayer3DDatasetVolume.IsBoxWireframeVisible((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle)!=0;
                    this.m_isBoxWireframeVisible=flag;
                }
                return this.m_isBoxWireframeVisible;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_isBoxWireframeVisible=value;
                if(this.m_layer3D!=null)
                {
                    UGC.UGLayer3DDatasetVolume.SetBoxWireframeVisible((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value?(byte)1 : (byte)0);
                }
            }
        }
        public bool LightingEnabled
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if(this.m_layer3D!=null)
                {
                    bool flag=UGC.UGLayer3DDatasetVolume.IsLightingEnabled((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle)!=0;
                    this.m_lightingEnabled=flag;
                }
                return this.m_lightingEnabled;
            }
            set
            {
                // Unlike the getter, the setter returns silently on a disposed setting instead of
                // throwing.
                if(!this.IsDisposed)
                {
                    this.m_lightingEnabled=value;
                    if(this.m_layer3D!=null)
                    {
                        UGC.UGLayer3DDatasetVolume.SetLightingEnabled((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value?(byte)1 : (byte)0);
                    }
                }
            }
        }
        /// <summary>
        /// Only the field changes; neither accessor calls the native layer.
        /// </summary>
        public VolumeRenderMode RenderMode
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return this.m_renderMode;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_renderMode=value;
            }
        }
        /// <summary>
        /// The getter returns the stored point without a native read. The setter sends X, Y and Z
        /// to the native layer in three separate calls.
        /// </summary>
        public Point3D SliceCoordinate
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return this.m_sliceCoordinate;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_sliceCoordinate=value;
                if (m_layer3D != null)
                {
                    UGC.UGLayer3DDatasetVolume.SetSlicePositionX((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,this.m_sliceCoordinate.X);
                    UGC.UGLayer3DDatasetVolume.SetSlicePositionY((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,this.m_sliceCoordinate.Y);
                    UGC.UGLayer3DDatasetVolume.SetSlicePositionZ((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,this.m_sliceCoordinate.Z);
                }
            }
        }
        /// <summary>
        /// While attached, the getter overwrites the field with the native maximum; the setter
        /// writes both the field and the native layer.
        /// </summary>
        public double MaxFiltration
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (m_layer3D != null)
                {
                    this.m_MaxFiltration=UGC.UGLayer3DDatasetVolume.GetMaxFiltration((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle);
                }
                return this.m_MaxFiltration;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_MaxFiltration=value;
                if (m_layer3D != null)
                {
                    UGC.UGLayer3DDatasetVolume.SetMaxFiltration((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as MaxFiltration, using the native minimum calls.
        /// </summary>
        public double MinFiltration
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (m_layer3D != null)
                {
                    this.m_MinFiltration=UGC.UGLayer3DDatasetVolume.GetMinFiltration((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle);
                }
                return this.m_MinFiltration;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_MinFiltration=value;
                if (m_layer3D != null)
                {
                    UGC.UGLayer3DDatasetVolume.SetMinFiltration((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle,value);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern, using the native sample-distance get and set calls.
        /// </summary>
        public double TexSampleDist
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (m_layer3D != null)
                {
                    this.m_TexSampleDist=UGC.UGLayer3DDatasetVolume.GetSampleDist((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle);
                }
                return this.m_TexSampleDist;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVolume",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.m_TexSampleDist=value;
                if (m_layer3D != null)
                {
                    UGC.UGLayer3DDatasetVolume.SetSampleDist((UGC.UGLayer3DDatasetVolume *)this.m_layer3D.ugcHandle, value);
                }
            }
        }
        /// <summary>
        /// Samples the attached native volume at the given longitude, latitude and altitude. A
        /// detached setting returns 0.0, which cannot be told apart from a sampled zero.
        /// </summary>
        public double GetValue(double longitude, double latitude, double altitude)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layer3DSettingVolume", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            if (m_layer3D != null)
            {
                return UGC.UGLayer3DDatasetVolume.GetValue((UGC.UGLayer3DDatasetVolume*)this.m_layer3D.ugcHandle, longitude, latitude, altitude);
            }
            return 0.0;
        }
        /// <summary>
        /// The explicit path goes through DisposeCore's check and can throw; the disposing=false
        /// path calls ReleaseHandle without that check.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                this.DisposeCore();
            }
            else
            {
                this.ReleaseHandle();
            }
        }
        /// <summary>
        /// If DisposeCore throws, GC.SuppressFinalize is not reached.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

using System;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    unsafe public partial class Layer3DGroup
    {
        /// <summary>
        /// Puts a layer into the group at the given place; -1 puts it at the end. A layer still
        /// in another group or in the scene's collection is taken out of it first, without
        /// deleting it.
        /// </summary>
        public void Insert(int index, Layer3D layer)
        {
            if(this.m_pUGLayer3D==null)
            {
                throw new ObjectDisposedException("Layer3DGroup",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            if(layer==null)
            {
                throw new ArgumentNullException("layer",SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            if(index<0)
            {
                index=this.m_listLayer3D.Count;
            }
            if(index>this.m_listLayer3D.Count)
            {
                throw new ArgumentOutOfRangeException("index",index,SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
            if(layer.ParentGroup!=null)
            {
                layer.ParentGroup.Moveout(layer,false);
            }
            else if(this.m_layers!=null)
            {
                this.m_layers.Moveout(layer);
            }
            UGC.UGLayer3DGroup.Insert((UGC.UGLayer3DGroup *)this.m_pUGLayer3D,index,layer.m_pUGLayer3D);
            this.m_listLayer3D.Insert(index,layer);
            layer.ParentGroup=this;
            layer.SetLayers(this.m_layers);
            if(this.m_layers!=null)
            {
                this.m_layers.OnLayer3DAdded(new Layer3DAddedEventArgs(layer,index,this,(layer is Layer3DGroup)));
            }
        }

        /// <summary>
        /// The index of a layer among the group's children, or -1.
        /// </summary>
        public int IndexOf(Layer3D layer)
        {
            return this.m_listLayer3D.IndexOf(layer);
        }

        /// <summary>
        /// Deletes a child layer from the group.
        /// </summary>
        public bool Remove(Layer3D layer)
        {
            if(this.m_pUGLayer3D==null)
            {
                throw new ObjectDisposedException("Layer3DGroup",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            int count=this.m_listLayer3D.Count;
            this.Moveout(layer,true);
            return this.m_listLayer3D.Count<count;
        }
    }
}

/*
 * Keeps a managed list of child Layer3D wrappers in step with a native group layer, building the
 * list once in the constructor from the native children. Moveout detaches or deletes a native
 * child, drops its wrapper, clears its ParentGroup and raises the Layer3Ds removed event. UnGroup
 * uses the non-deleting path to move every child back to the parent group, or to the Layer3Ds
 * collection, at the group's own position, and then removes the emptied group. Count and
 * GetInnerDataLayer's loop bound read the native count, while the indexer and enumerator read the
 * managed list, so the two must change together. Every disposal route ends in ClearHandle, which
 * clears each child wrapper and empties the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    unsafe public partial class Layer3DGroup : Layer3D, IEnumerable, IDisposable
    {
        /// <summary>
        /// Child wrappers in native order as read at construction; the indexer and the enumerator
        /// serve from this list.
        /// </summary>
        private List<Layer3D> m_listLayer3D;

        /// <summary>
        /// Clears this wrapper's handle after the base, then each child's, so no child wrapper
        /// keeps a pointer into the released group; emptying the list makes a repeated call a no-op
        /// for the children.
        /// </summary>
        internal override void ClearHandle()
        {
            base.ClearHandle();
            this.m_pUGLayer3D=null;

            List<Layer3D> list=this.m_listLayer3D;
            if(list!=null && list.Count>0)
            {
                foreach(Layer3D current in this.m_listLayer3D)
                {
                    current.ClearHandle();
                }
                this.m_listLayer3D.Clear();
            }
        }
        /// <summary>
        /// Wraps each native child through Layer3D.CreateInstance and sets its ParentGroup to this
        /// group. With a null pointer or null layers the list stays empty; otherwise layers.m_scene
        /// is dereferenced once per child to get the workspace.
        /// </summary>
        internal Layer3DGroup(UGC.UGLayer3D * pUGLayer3DGroup,Layer3Ds layers):base(pUGLayer3DGroup,layers)
        {
            this.m_listLayer3D=new List<Layer3D>();
            this.m_listLayer3D.Clear();
            if(pUGLayer3DGroup!=null && layers!=null)
            {
                int num=UGC.UGLayer3DGroup.GetCount((UGC.UGLayer3DGroup *)pUGLayer3DGroup);
                for(int i=0;i<num;i++)
                {
                    Layer3D Layer3D=Layer3D.CreateInstance(UGC.UGLayer3DGroup.GetLayer3D((UGC.UGLayer3DGroup *)pUGLayer3DGroup,i),layers,layers.m_scene.Workspace);
                    Layer3D.ParentGroup=this;
                    this.m_listLayer3D.Add(Layer3D);
                }
            }
        }
        
        private void DisposeManaged()
        {
            this.ClearHandle();
        }
        private void DisposeUnmanaged()
        {
            this.ClearHandle();
        }
        /// <summary>
        /// Asks the native group on every read instead of counting the managed list.
        /// </summary>
        public int Count
        {
            get
            {
                return UGC.UGLayer3DGroup.GetCount((UGC.UGLayer3DGroup *)m_pUGLayer3D);
            }
        }
        /// <summary>
        /// Throws ObjectDisposedException once the handle is cleared; otherwise an out-of-range
        /// index throws from the List indexer.
        /// </summary>
        public Layer3D this[int index]
        {
            get
            {
                if(this.m_pUGLayer3D==null)
                {
                    throw new ObjectDisposedException("Layer3Ds",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return this.m_listLayer3D[index];
            }
        }
        public Layer3Ds Layers
        {
            get
            {
                return this.m_layers;
            }
            set
            {
                this.m_layers=value;
            }
        }
        
        public void Add(Layer3D layer)
        {
            this.Insert(-1,layer);
        }
        /// <summary>
        /// An index outside the wrapper list throws ArgumentOutOfRangeException. A valid index is
        /// passed to Remove(Layer3D), and the result tells whether the layer left the group.
        /// </summary>
        public bool Remove(int index)
        {
            if(index>=0 && index < this.m_listLayer3D.Count)
            {
                Layer3D layer3D=this.m_listLayer3D[index];
                return this.Remove(layer3D);
            }
            else
            {
                throw new ArgumentOutOfRangeException("index",index,SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
        }
        /// <summary>
        /// The group's own position is taken from its parent group or, at top level, from Layers by
        /// name, and stays -1 when neither exists. Children then move back from last to first, all
        /// to that one position. Where inserting places an item before the one already at that
        /// index, this keeps their order: children A, B, C of a group at index 2 go C to 2, B to 2,
        /// then A to 2, giving A, B, C. Finally the group removes itself from where it was found.
        /// </summary>
        public virtual void UnGroup()
        {
            if(this.m_pUGLayer3D==null)
            {
                throw new ObjectDisposedException("Layer",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            int num=-1;
            if(this.ParentGroup!=null)
            {
                num=this.ParentGroup.IndexOf(this);
            }
            else
            {
                if(this.m_layers!=null)
                {
                    num=this.m_layers.IndexOf(this.Name);
                }
            }
            if(UGC.UGLayer3DGroup.GetCount((UGC.UGLayer3DGroup *)this.m_pUGLayer3D)>0)
            {
                // Counting down keeps each remaining index valid, because MoveBackToParent takes
                // the child at that index out of the managed list.
                for(int i=UGC.UGLayer3DGroup.GetCount((UGC.UGLayer3DGroup *)this.m_pUGLayer3D)-1;i>=0;i--)
                {
                    this.MoveBackToParent(i,num);
                }
            }
            if(this.ParentGroup!=null)
            {
                this.ParentGroup.Remove(this);
            }
            else
            {
                if(this.m_layers!=null)
                {
                    this.m_layers.Remove(this.Name);
                }
            }
        }
        /// <summary>
        /// Flattens nested groups depth first into their non-group layers, in child order.
        /// </summary>
        public override List<Layer3D> GetDataLayers()
        {
            List<Layer3D> list=new List<Layer3D>();
            list.AddRange(this.GetInnerDataLayer(this));
            return list;
        }
        public virtual IEnumerator GetEnumerator()
        {
            return this.m_listLayer3D.GetEnumerator();
        }
        /// <summary>
        /// Returns without effect if the layer is not in this group's list. With deleteLayer the
        /// native child is removed and deleted, and the wrapper's handle is cleared. Otherwise the
        /// native child is only detached, so it can be inserted elsewhere. Only when the native
        /// call reports success does the wrapper leave the list and lose its ParentGroup.
        /// </summary>
        internal void Moveout(Layer3D layer,bool deleteLayer)
        {
            int num=this.m_listLayer3D.IndexOf(layer);
            if(num>=0)
            {
                // Name and index are taken before the native removal, so the event reports where
                // the layer was, even after a deleted layer's handle has been cleared.
                string name=layer.Name;
                bool removed;
                if(deleteLayer)
                {
                    removed=UGC.UGLayer3DGroup.Remove((UGC.UGLayer3DGroup *)this.m_pUGLayer3D,layer.m_pUGLayer3D)!=0;
                    if(removed)
                    {
                        layer.ClearHandle();
                    }
                }
                else
                {
                    removed=UGC.UGLayer3DGroup.RemoveButNotDelete((UGC.UGLayer3DGroup *)this.m_pUGLayer3D,layer.m_pUGLayer3D)!=0;
                }
                if(removed)
                {
                    this.m_listLayer3D.Remove(layer);
                    layer.ParentGroup=null;
                    if(this.m_layers!=null)
                    {
                        Layer3DRemovedEventArgs e=new Layer3DRemovedEventArgs(layer,name,num,this,(layer is Layer3DGroup));
                        this.m_layers.OnLayer3DRemoved(e);
                    }
                }
            }
        }
        /// <summary>
        /// Detaches the child without deleting it, then gives the same wrapper to the parent
        /// group's Insert or, at top level, to Layers.MoveBackLayerFromGroup; when neither exists,
        /// the child is left outside any container.
        /// </summary>
        internal void MoveBackToParent(int indexOfGroup,int indexOfParent)
        {
            Layer3D layer3D=this.m_listLayer3D[indexOfGroup];
            this.Moveout(layer3D,false);
            if(this.ParentGroup!=null)
            {
                this.ParentGroup.Insert(indexOfParent,layer3D);
            }
            else
            {
                if(this.m_layers!=null)
                {
                    this.m_layers.MoveBackLayerFromGroup(indexOfParent,layer3D);
                }
            }
        }
        /// <summary>
        /// Recurses into layers whose Type is Group3D and collects every other layer; a null layer
        /// throws ObjectDisposedException. For example, a group holding A and a subgroup with B and
        /// C yields A, B, C.
        /// </summary>
        internal List<Layer3D> GetInnerDataLayer(Layer3D layer)
        {
            if(layer==null)
            {
                throw new ObjectDisposedException("Layer3D",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            List<Layer3D> list=new List<Layer3D>();
            if(layer.Type==Layer3DType.Group3D)
            {
                Layer3DGroup layer3DGroup=layer as Layer3DGroup;
                // The bound is the subgroup's native count, while items come through its indexer,
                // which also throws if that subgroup's handle is cleared.
                for(int i=0;i<UGC.UGLayer3DGroup.GetCount((UGC.UGLayer3DGroup *)layer3DGroup.m_pUGLayer3D);i++)
                {
                    list.AddRange(this.GetInnerDataLayer(layer3DGroup[i]));
                }
            }
            else
            {
                list.Add(layer);
            }
            return list;
        }
        /// <summary>
        /// Both branches do the same clearing, so explicit disposal and finalization have the same
        /// effect.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                this.ClearHandle();
            }
            else
            {
                this.ClearHandle();
            }
            
        }
        /// <summary>
        /// GC.SuppressFinalize runs only after the clearing has completed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

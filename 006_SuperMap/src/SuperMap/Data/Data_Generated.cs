/*
 * Wraps native volume, grid-collection and image-collection datasets, and defines the argument
 * object for mosaic progress steps. Each wrapper keeps a native dataset pointer in m_pUGDataset
 * and checks it for null before any native call, throwing ObjectDisposedException once it is gone.
 * It then casts the pointer to the raster or raster-collection type that the Module1 function
 * expects. ClearHandle releases the managed Colors and GeoRegion wrappers and the native mutex a
 * class owns, and then calls the base class. The two collection classes expose an identical set of
 * events, each with its own delegate field, synchronized add and remove accessors, and a raise_
 * method.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms.Design;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Security;
namespace SuperMap.Data
{
    public partial class DatasetVolume : Dataset
    {
        /// <summary>
        /// ColorTable returns this field after making sure the dataset is open. ClearHandle calls
        /// its ClearHandle and drops the reference.
        /// </summary>
        private  Colors m_colors;

        /// <summary>
        /// Region wrapper that ClearHandle releases and sets to null.
        /// </summary>
        private  GeoRegion m_geoRegion;

        /// <summary>
        /// Native mutex owned by this object; ClearHandle destroys it and frees its memory.
        /// </summary>
        private  unsafe UGC.UGMutex* m_pMutex;

        /// <summary>
        /// Releases what this class owns in a fixed order: colour table, region, mutex, delegate
        /// manager, then the base handle. Each owned field is set to null once released, so a
        /// second call skips those steps. m_delegateMgr.Free, however, runs on every call.
        /// </summary>
        override internal unsafe void ClearHandle()
        {
            UGC.UGMutex* mutexToFree;
            UGC.UGMutex* mutex;
            GeoRegion geoRegion;
            if (m_colors!=null)
                 {
                    m_colors.ClearHandle();
                    m_colors = null;
                }
            // The field is read into a local, so the null check and the ClearHandle call act on
            // the same reference.
            geoRegion = m_geoRegion;
            if (geoRegion!=null)
                 {
                    geoRegion.ClearHandle();
                    m_geoRegion = null;
                }
            // The mutex is passed to DestroyMutex before its memory is deleted, and the pointer is then
            // set to null so that a later call cannot free it twice.
            mutex = m_pMutex;
            if (mutex!=null)
                 {
                    mutexToFree = mutex;
                    Module1.DestroyMutex(mutexToFree);
                    Module1.delete(mutexToFree);
                    m_pMutex = null;
                }
            // Unlike the two collection classes below, this class also frees its delegate manager
            // before the base cleanup.
            m_delegateMgr.Free();
            base.ClearHandle();
        }

        /// <summary>
        /// Reads the width from the native object viewed as a raster dataset. Unlike ColorTable, it
        /// does not open the dataset first. It throws ObjectDisposedException once the native
        /// pointer is null.
        /// </summary>
        public  unsafe int Width
        {
            get
            {
                UGC.UGDataset* dataset;
                dataset = m_pUGDataset;
                if (dataset==null)
                     {
                        throw new ObjectDisposedException("DatasetVolume", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                return Module1.DatasetRaster_GetWidth(((UGC.UGDatasetRaster *)dataset));
            }
             
        }

        /// <summary>
        /// Same pattern as Width, returning the native raster height.
        /// </summary>
        public  unsafe int Height
        {
            get
            {
                UGC.UGDataset* dataset;
                dataset = m_pUGDataset;
                if (dataset==null)
                     {
                        throw new ObjectDisposedException("DatasetVolume", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                return Module1.DatasetRaster_GetHeight(((UGC.UGDatasetRaster *)dataset));
            }
             
        }

        /// <summary>
        /// The native block-size value is mapped to the managed BlockSizeOption enum through
        /// BlockSizeOptionConvertor before it is returned.
        /// </summary>
        public  unsafe BlockSizeOption BlockSizeOption
        {
            get
            {
                UGC.UGDataset* dataset;
                dataset = m_pUGDataset;
                if (dataset==null)
                     {
                        throw new ObjectDisposedException("DatasetVolume", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                return BlockSizeOptionConvertor.ToBlockSizeOption(Module1.DatasetRaster_GetBlockSizeOption(((UGC.UGDatasetRaster *)dataset)));
            }
             
        }

        /// <summary>
        /// Opens the dataset if it is closed and leaves it open afterwards, unlike Count in the
        /// collection classes. It returns the instance held in m_colors, so every caller shares one
        /// object, and the field is null again after ClearHandle.
        /// </summary>
        public  unsafe Colors ColorTable
        {
            get
            {
                if (m_pUGDataset==null)
                     {
                        throw new ObjectDisposedException("DatasetVolume", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                if (!IsOpen)
                     {
                        Open();
                    }
                return m_colors;
            }
             
        }

        /// <summary>
        /// Deletes count consecutive slices starting at startIndex by calling the single-index
        /// DeleteSlice once per slice. It returns true only if every call that ran returned true.
        /// </summary>
        public  unsafe bool DeleteSlice(int startIndex, int count)
        {
            if (m_pUGDataset==null)
                 {
                    throw new ObjectDisposedException("DatasetVolume", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
            // startIndex must name an existing slice even when count is 0, so
            // DeleteSlice(SliceCount, 0) throws instead of doing nothing.
            if (startIndex<0||startIndex>=SliceCount)
                 {
                    throw new System.ArgumentOutOfRangeException("startIndex", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            if (count<0)
                 {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "count");
                }
            int end;
            bool result;
            int index;
            // end is one past the last slice to delete. With SliceCount 10 and startIndex 7, count
            // 4 gives end 11 and the check below throws, while count 3 gives end 10 and passes.
            end = startIndex+count;
            if (end>SliceCount)
                 {
                    throw new System.ArgumentOutOfRangeException("startIndex + count", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            // With count 0, index starts at startIndex - 1, the loop body never runs, and the
            // method returns true without deleting anything.
            result = true;
            // Deletion runs from the highest index down, so each index still to be deleted is
            // lower than every one already removed. For startIndex 2 and count 3 the calls are
            // DeleteSlice(4), DeleteSlice(3), then DeleteSlice(2).
            index = end-1;
            if (index>=startIndex)
                 do
                     {
                        // Because && short-circuits, once one deletion returns false the remaining
                        // single-slice calls are skipped. The loop still counts down to
                        // startIndex.
                        result = result&&DeleteSlice(index);
                        index = index-1;
                    }
                      while (!(index<startIndex));
            return result;
        }
    }
}


namespace SuperMap.Data
{
    public  partial class DatasetGridCollection : Dataset
    {
        /// <summary>
        /// Region wrapper released and cleared by ClearHandle.
        /// </summary>
        private  GeoRegion m_geoRegion;

        /// <summary>
        /// Colour table handed out by ColorTable and released first in ClearHandle.
        /// </summary>
        private  Colors m_colors;

        /// <summary>
        /// Native mutex, released in ClearHandle after the colour table and region.
        /// </summary>
        private  unsafe UGC.UGMutex* m_pMutex;

        /// <summary>
        /// Releases the colour table and then the region, nulling each field so a repeated call
        /// does not release them twice. It then handles the mutex and calls the base class. No
        /// delegate manager is freed here.
        /// </summary>
        override internal unsafe void ClearHandle()
        {
            UGC.UGMutex* mutexToFree;
            UGC.UGMutex* mutex;
            GeoRegion geoRegion;
            if (m_colors!=null)
                 {
                    m_colors.ClearHandle();
                    m_colors = null;
                }
            geoRegion = m_geoRegion;
            if (geoRegion!=null)
                 {
                    geoRegion.ClearHandle();
                    m_geoRegion = null;
                }
            // The mutex is released through DestroyMutex and then deleted, and the pointer is cleared so
            // that it is freed at most once.
            mutex = m_pMutex;
            if (mutex!=null)
                 {
                    mutexToFree = mutex;
                    Module1.DestroyMutex(mutexToFree);
                    Module1.delete(mutexToFree);
                    m_pMutex = null;
                }
            base.ClearHandle();
        }
        /// <summary>
        /// Backing delegate for Renaming; it is null while no handler is attached.
        /// </summary>
        DatasetCollectionRenameEventHandler m_renaming;

        /// <summary>
        /// The add and remove accessors are marked Synchronized, which locks on this instance.
        /// Concurrent subscriptions therefore cannot lose a handler during the read-combine-write
        /// of the field.
        /// </summary>
        public event DatasetCollectionRenameEventHandler Renaming
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine with a null field returns value alone, so the first subscriber
                // needs no special case.
                m_renaming = (DatasetCollectionRenameEventHandler)Delegate.Combine(m_renaming, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null once the last handler is removed, and
                // raise_Renaming treats that as having no subscribers.
                m_renaming = (DatasetCollectionRenameEventHandler)Delegate.Remove(m_renaming, value);
            }
        }

        /// <summary>
        /// Copies the field into a local before the null check. A handler removed on another thread
        /// between the check and the call therefore cannot make it invoke null. Raising is not
        /// synchronized, only add and remove are.
        /// </summary>
        [SpecialName()]
        protected  void raise_Renaming (System.Object sender, DatasetCollectionRenameEventArgs e)
        {
            DatasetCollectionRenameEventHandler handler;
            handler = m_renaming;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for Renamed, combined and removed the same way as m_renaming.
        /// </summary>
        DatasetCollectionRenameEventHandler m_renamed;

        public event DatasetCollectionRenameEventHandler Renamed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_renamed = (DatasetCollectionRenameEventHandler)Delegate.Combine(m_renamed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_renamed = (DatasetCollectionRenameEventHandler)Delegate.Remove(m_renamed, value);
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern as raise_Renaming. Handlers run on the caller's thread, in
        /// the order they were added.
        /// </summary>
        [SpecialName()]
        protected  void raise_Renamed (System.Object sender, DatasetCollectionRenameEventArgs e)
        {
            DatasetCollectionRenameEventHandler handler;
            handler = m_renamed;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for Added, which carries DatasetCollectionEventArgs instead of rename
        /// arguments.
        /// </summary>
        DatasetCollectionEventHandler m_added;

        public event DatasetCollectionEventHandler Added
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_added = (DatasetCollectionEventHandler)Delegate.Combine(m_added, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_added = (DatasetCollectionEventHandler)Delegate.Remove(m_added, value);
            }
        }

        /// <summary>
        /// If a handler throws, the exception reaches the caller and the handlers after it in the
        /// list do not run.
        /// </summary>
        [SpecialName()]
        protected  void raise_Added (System.Object sender, DatasetCollectionEventArgs e)
        {
            DatasetCollectionEventHandler handler;
            handler = m_added;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for Removing, sharing the DatasetCollectionEventHandler signature with
        /// Added and Removed.
        /// </summary>
        DatasetCollectionEventHandler m_removing;

        public event DatasetCollectionEventHandler Removing
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removing = (DatasetCollectionEventHandler)Delegate.Combine(m_removing, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removing = (DatasetCollectionEventHandler)Delegate.Remove(m_removing, value);
            }
        }

        /// <summary>
        /// Passes the caller's args to every handler. Nothing here inspects them afterwards.
        /// </summary>
        [SpecialName()]
        protected  void raise_Removing (System.Object sender, DatasetCollectionEventArgs e)
        {
            DatasetCollectionEventHandler handler;
            handler = m_removing;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for Removed.
        /// </summary>
        DatasetCollectionEventHandler m_removed;

        public event DatasetCollectionEventHandler Removed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removed = (DatasetCollectionEventHandler)Delegate.Combine(m_removed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removed = (DatasetCollectionEventHandler)Delegate.Remove(m_removed, value);
            }
        }

        /// <summary>
        /// Invokes the Removed handlers through a local copy, as the other raise_ methods do.
        /// </summary>
        [SpecialName()]
        protected  void raise_Removed (System.Object sender, DatasetCollectionEventArgs e)
        {
            DatasetCollectionEventHandler handler;
            handler = m_removed;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for RemovingAll, typed CancelEventHandler so handlers receive a
        /// CancelEventArgs.
        /// </summary>
        CancelEventHandler m_removingAll;

        public event CancelEventHandler RemovingAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removingAll = (CancelEventHandler)Delegate.Combine(m_removingAll, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removingAll = (CancelEventHandler)Delegate.Remove(m_removingAll, value);
            }
        }

        /// <summary>
        /// Every handler gets the same CancelEventArgs object. A Cancel set by one handler is
        /// therefore visible to later handlers and to the caller after this returns. This method
        /// does not act on it itself.
        /// </summary>
        [SpecialName()]
        protected  void raise_RemovingAll (System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            CancelEventHandler handler;
            handler = m_removingAll;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for RemovedAll, using the plain EventHandler signature.
        /// </summary>
        EventHandler m_removedAll;

        public event EventHandler RemovedAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removedAll = (EventHandler)Delegate.Combine(m_removedAll, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removedAll = (EventHandler)Delegate.Remove(m_removedAll, value);
            }
        }

        [SpecialName()]
        protected  void raise_RemovedAll (System.Object sender, System.EventArgs e)
        {
            EventHandler handler;
            handler = m_removedAll;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for RequireRefresh, also a plain EventHandler.
        /// </summary>
        EventHandler m_requireRefresh;

        public event EventHandler RequireRefresh
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_requireRefresh = (EventHandler)Delegate.Combine(m_requireRefresh, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_requireRefresh = (EventHandler)Delegate.Remove(m_requireRefresh, value);
            }
        }

        /// <summary>
        /// Invokes RequireRefresh handlers with whatever sender and args the caller provides.
        /// </summary>
        [SpecialName()]
        protected  void raise_RequireRefresh (System.Object sender, System.EventArgs e)
        {
            EventHandler handler;
            handler = m_requireRefresh;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for OrderChanged, whose args type is
        /// DatasetCollectionChangeOrderEventArgs.
        /// </summary>
        DatasetCollectionChangeOrderEventHandler m_orderChanged;

        public event DatasetCollectionChangeOrderEventHandler OrderChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_orderChanged = (DatasetCollectionChangeOrderEventHandler)Delegate.Combine(m_orderChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_orderChanged = (DatasetCollectionChangeOrderEventHandler)Delegate.Remove(m_orderChanged, value);
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern; a null field means nothing is raised.
        /// </summary>
        [SpecialName()]
        protected  void raise_OrderChanged (System.Object sender, DatasetCollectionChangeOrderEventArgs e)
        {
            DatasetCollectionChangeOrderEventHandler handler;
            handler = m_orderChanged;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }

        /// <summary>
        /// Opens the dataset only if it was closed, reads the native count, and closes it again
        /// only in that case. A dataset the caller already opened therefore stays open.
        /// </summary>
        public  unsafe int Count
        {
            get
            {
                if (m_pUGDataset==null)
                     {
                        throw new ObjectDisposedException("DatasetGridCollection", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                bool wasOpen;
                int count;
                // wasOpen records the state before any change, so the closing step undoes only
                // what this getter did.
                wasOpen = IsOpen;
                if (!wasOpen)
                     {
                        Open();
                    }
                count = Module1.DatasetRasterCollection_GetCount(((UGC.UGDatasetRasterCollection *)m_pUGDataset));
                if (!wasOpen)
                     {
                        Close();
                    }
                return count;
            }
             
        }

        /// <summary>
        /// Builds a new DatasetVector around the native attribute dataset on every read, sharing
        /// this object's datasource. Two reads return two distinct wrapper objects.
        /// </summary>
        public  unsafe DatasetVector AttributeDataset
        {
            get
            {
                UGC.UGDataset* dataset;
                dataset = m_pUGDataset;
                if (dataset==null)
                     {
                        throw new ObjectDisposedException("DatasetGridCollection", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                return new DatasetVector(Module1.DatasetRasterCollection_GetAttributeDataset(((UGC.UGDatasetRasterCollection *)dataset)), m_datasource);
            }
             
        }

        /// <summary>
        /// Unlike Count, this getter leaves the dataset open after opening it, then returns the
        /// shared m_colors instance.
        /// </summary>
        public  unsafe Colors ColorTable
        {
            get
            {
                if (m_pUGDataset==null)
                     {
                        throw new ObjectDisposedException("DatasetGridCollection", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                if (!IsOpen)
                     {
                        Open();
                    }
                return m_colors;
            }
             
        }
    }
}


namespace SuperMap.Data
{
    public  partial class DatasetImageCollection : Dataset
    {
        /// <summary>
        /// Region wrapper, set to null by the constructor and released by ClearHandle.
        /// </summary>
        private  GeoRegion m_geoRegion;

        /// <summary>
        /// Created by the constructor and freed in ClearHandle. It stays null if the raw allocation
        /// returned null.
        /// </summary>
        private  unsafe UGC.UGMutex* m_pMutex;

        /// <summary>
        /// Stores the native raster collection as the base dataset pointer, along with the owning
        /// datasource. It then creates the native mutex in two steps: raw memory from Module1.@new,
        /// then ConstructMutex on that memory.
        /// </summary>
        internal unsafe DatasetImageCollection(UGC.UGDatasetRasterCollection* pUGDtRaster, Datasource datasource)
        {
            m_pUGDataset = ((UGC.UGDataset *)pUGDtRaster);
            m_datasource = datasource;
            m_geoRegion = null;
            UGC.UGMutex* mutexMemory;
            bool constructed;
            UGC.UGMutex* mutex;
            // 96 bytes of raw memory are requested. ConstructMutex then builds the mutex in that
            // block, and its return value is the pointer kept in m_pMutex.
            mutexMemory = ((UGC.UGMutex *)Module1.@new(96ul));
            // constructed stays false only if ConstructMutex throws. The finally block then frees
            // the raw memory, and the exception continues out of the constructor.
            constructed = false;
            try
                {
                    if (mutexMemory!=null)
                         {
                            mutex = Module1.ConstructMutex(mutexMemory, 1);
                            constructed = true;
                        }
                     else
                         {
                            mutex = null;
                            constructed = true;
                        }
                }
            finally
                {
                    if (!constructed)
                         {
                            Module1.delete(mutexMemory);
                        }
                }
            m_pMutex = mutex;
        }

        /// <summary>
        /// This class has no colour table, so cleanup frees only the region and the mutex, each at
        /// most once, before the base cleanup.
        /// </summary>
        override internal unsafe void ClearHandle()
        {
            UGC.UGMutex* mutexToFree;
            UGC.UGMutex* mutex;
            GeoRegion geoRegion;
            geoRegion = m_geoRegion;
            if (geoRegion!=null)
                 {
                    geoRegion.ClearHandle();
                    m_geoRegion = null;
                }
            mutex = m_pMutex;
            if (mutex!=null)
                 {
                    mutexToFree = mutex;
                    Module1.DestroyMutex(mutexToFree);
                    Module1.delete(mutexToFree);
                    m_pMutex = null;
                }
            base.ClearHandle();
        }
        /// <summary>
        /// Backing delegate for Renaming. The events below follow the same field, synchronized
        /// accessor and raise_ pattern as in DatasetGridCollection.
        /// </summary>
        DatasetCollectionRenameEventHandler m_renaming;

        public event DatasetCollectionRenameEventHandler Renaming
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_renaming = (DatasetCollectionRenameEventHandler)Delegate.Combine(m_renaming, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_renaming = (DatasetCollectionRenameEventHandler)Delegate.Remove(m_renaming, value);
            }
        }

        /// <summary>
        /// Reads the field once into a local, so a concurrent unsubscribe cannot turn the
        /// invocation into a null call.
        /// </summary>
        [SpecialName()]
        protected  void raise_Renaming (System.Object sender, DatasetCollectionRenameEventArgs e)
        {
            DatasetCollectionRenameEventHandler handler;
            handler = m_renaming;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        DatasetCollectionRenameEventHandler m_renamed;

        public event DatasetCollectionRenameEventHandler Renamed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_renamed = (DatasetCollectionRenameEventHandler)Delegate.Combine(m_renamed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_renamed = (DatasetCollectionRenameEventHandler)Delegate.Remove(m_renamed, value);
            }
        }

        [SpecialName()]
        protected  void raise_Renamed (System.Object sender, DatasetCollectionRenameEventArgs e)
        {
            DatasetCollectionRenameEventHandler handler;
            handler = m_renamed;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for Added; the first Combine on a null field yields the subscriber
        /// itself.
        /// </summary>
        DatasetCollectionEventHandler m_added;

        public event DatasetCollectionEventHandler Added
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_added = (DatasetCollectionEventHandler)Delegate.Combine(m_added, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_added = (DatasetCollectionEventHandler)Delegate.Remove(m_added, value);
            }
        }

        [SpecialName()]
        protected  void raise_Added (System.Object sender, DatasetCollectionEventArgs e)
        {
            DatasetCollectionEventHandler handler;
            handler = m_added;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        DatasetCollectionEventHandler m_removing;

        public event DatasetCollectionEventHandler Removing
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removing = (DatasetCollectionEventHandler)Delegate.Combine(m_removing, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removing = (DatasetCollectionEventHandler)Delegate.Remove(m_removing, value);
            }
        }

        [SpecialName()]
        protected  void raise_Removing (System.Object sender, DatasetCollectionEventArgs e)
        {
            DatasetCollectionEventHandler handler;
            handler = m_removing;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        DatasetCollectionEventHandler m_removed;

        public event DatasetCollectionEventHandler Removed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removed = (DatasetCollectionEventHandler)Delegate.Combine(m_removed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removed = (DatasetCollectionEventHandler)Delegate.Remove(m_removed, value);
            }
        }

        [SpecialName()]
        protected  void raise_Removed (System.Object sender, DatasetCollectionEventArgs e)
        {
            DatasetCollectionEventHandler handler;
            handler = m_removed;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for RemovingAll; handlers share one CancelEventArgs that the caller can
        /// inspect afterwards.
        /// </summary>
        CancelEventHandler m_removingAll;

        public event CancelEventHandler RemovingAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removingAll = (CancelEventHandler)Delegate.Combine(m_removingAll, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removingAll = (CancelEventHandler)Delegate.Remove(m_removingAll, value);
            }
        }

        /// <summary>
        /// Does not read Cancel; acting on it is left to the code that raised the event.
        /// </summary>
        [SpecialName()]
        protected  void raise_RemovingAll (System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            CancelEventHandler handler;
            handler = m_removingAll;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        EventHandler m_removedAll;

        public event EventHandler RemovedAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_removedAll = (EventHandler)Delegate.Combine(m_removedAll, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_removedAll = (EventHandler)Delegate.Remove(m_removedAll, value);
            }
        }

        [SpecialName()]
        protected  void raise_RemovedAll (System.Object sender, System.EventArgs e)
        {
            EventHandler handler;
            handler = m_removedAll;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        EventHandler m_requireRefresh;

        public event EventHandler RequireRefresh
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_requireRefresh = (EventHandler)Delegate.Combine(m_requireRefresh, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_requireRefresh = (EventHandler)Delegate.Remove(m_requireRefresh, value);
            }
        }

        [SpecialName()]
        protected  void raise_RequireRefresh (System.Object sender, System.EventArgs e)
        {
            EventHandler handler;
            handler = m_requireRefresh;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }
        /// <summary>
        /// Backing delegate for OrderChanged.
        /// </summary>
        DatasetCollectionChangeOrderEventHandler m_orderChanged;

        public event DatasetCollectionChangeOrderEventHandler OrderChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_orderChanged = (DatasetCollectionChangeOrderEventHandler)Delegate.Combine(m_orderChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_orderChanged = (DatasetCollectionChangeOrderEventHandler)Delegate.Remove(m_orderChanged, value);
            }
        }

        [SpecialName()]
        protected  void raise_OrderChanged (System.Object sender, DatasetCollectionChangeOrderEventArgs e)
        {
            DatasetCollectionChangeOrderEventHandler handler;
            handler = m_orderChanged;
            if (handler!=null)
                 {
                    handler(sender, e);
                }
        }

        /// <summary>
        /// Same temporary open and close as DatasetGridCollection.Count, reading the count through
        /// the raster-collection API.
        /// </summary>
        public  unsafe int Count
        {
            get
            {
                if (m_pUGDataset==null)
                     {
                        throw new ObjectDisposedException("DatasetImageCollection", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                bool wasOpen;
                int count;
                wasOpen = IsOpen;
                if (!wasOpen)
                     {
                        Open();
                    }
                count = Module1.DatasetRasterCollection_GetCount(((UGC.UGDatasetRasterCollection *)m_pUGDataset));
                if (!wasOpen)
                     {
                        Close();
                    }
                return count;
            }
             
        }

        /// <summary>
        /// Each read wraps the native attribute dataset in a fresh DatasetVector tied to
        /// m_datasource.
        /// </summary>
        public  unsafe DatasetVector AttributeDataset
        {
            get
            {
                UGC.UGDataset* dataset;
                dataset = m_pUGDataset;
                if (dataset==null)
                     {
                        throw new ObjectDisposedException("DatasetImageCollection", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                return new DatasetVector(Module1.DatasetRasterCollection_GetAttributeDataset(((UGC.UGDatasetRasterCollection *)dataset)), m_datasource);
            }
             
        }
    }
}


namespace SuperMap.Data
{
    /// <summary>
    /// Handler signature for mosaic progress notifications that receive a MosaicSteppedEventArgs.
    /// </summary>
    public delegate void MosaicSteppedEventHandler(object sender, MosaicSteppedEventArgs e);

    /// <summary>
    /// Carries one progress step: a title, a message, an overall percent and a remaining-time
    /// value. It also holds lists of sub-step messages and percents that code in this assembly can
    /// fill after construction.
    /// </summary>
    public  class MosaicSteppedEventArgs : EventArgs
    {
        private  string m_title;
        
        private  string m_message;
        
        private  int m_Percent;
        
        private  int m_count;
        
        private  bool m_cancel;
        
        private  long m_remainTime;
        
        /// <summary>
        /// Internal so the code that raises the event can append sub-step entries. The constructor
        /// creates it empty, so it is never null.
        /// </summary>
        internal List<string> m_subMessages;
        
        /// <summary>
        /// Its length is what Count reports.
        /// </summary>
        internal List<int> m_subPercents;
        
        /// <summary>
        /// Takes no count argument and creates both sub-lists empty, so Count is 0 until entries
        /// are added.
        /// </summary>
        internal MosaicSteppedEventArgs (string title, string message, int percent, bool cancel, long remainTime)
        {
            m_title = title;
            m_message = message;
            m_Percent = percent;
            m_cancel = cancel;
            m_remainTime = remainTime;
            m_subMessages = new List<string>();
            m_subPercents = new List<int>();
        }

        public  string Title
        {
            get
            {
                return (m_title);
            }
             
        }

        public  string Message
        {
            get
            {
                return (m_message);
            }
             
        }

        public  int Percent
        {
            get
            {
                return (m_Percent);
            }
             
        }

        /// <summary>
        /// Counts the entries in m_subPercents. With three entries there it returns 3, whatever
        /// m_subMessages holds.
        /// </summary>
        public  int Count
        {
            get
            {
                return (m_subPercents.Count);
            }
             
        }

        /// <summary>
        /// Starts from the value passed to the constructor. The setter lets a handler change it on
        /// the shared args object, and the raiser can read it back after the handlers return.
        /// </summary>
        public  bool Cancel
        {
            get
            {
                return (m_cancel);
            }
            
            set
            {
                m_cancel = value;
            }
            
        }

        /// <summary>
        /// List.ToArray returns a new array on each read. Changes to that array do not reach
        /// m_subMessages, and each read reflects the entries added so far.
        /// </summary>
        public  string[] SubMessages
        {
            get
            {
                return (m_subMessages.ToArray());
            }
             
        }

        /// <summary>
        /// Also a fresh copy on each read, taken from m_subPercents.
        /// </summary>
        public  int[] SubPercents
        {
            get
            {
                return (m_subPercents.ToArray());
            }
             
        }

        /// <summary>
        /// Returned exactly as passed to the constructor; nothing in this class updates it.
        /// </summary>
        public  long RemainTime
        {
            get
            {
                return (m_remainTime);
            }
             
        }
    }
}

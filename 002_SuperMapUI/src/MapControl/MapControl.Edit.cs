// The map control's selecting and editing. Changing a layer's data (copy, paste, delete, align)
// is the engine's work: those calls change nothing and report failure.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public partial class MapControl
    {
        private EditHistory m_editHistory;

        public event GeometryEventHandler GeometryAdded;
        public event GeometryEventHandler GeometryDeleting;
        public event GeometryEventHandler GeometryDeleted;
        public event GeometryEventHandler GeometryModified;
        public event EventHandler GeometriesDeleting;
        public event GeometrySelectChangedEventHandler GeometrySelectChanged;
        public event EditHandleEventHandler EditHandleBegin;
        public event EditHandleEventHandler EditHandleMove;
        public event EditHandleEventHandler EditHandleFinish;
        public event UndoneEventHandler Undone;
        public event RedoneEventHandler Redone;

        public GeoStyle TrackingStyle { get; set; }
        public GeoStyle AssistantRegionStyle { get; set; }

        /// <summary>The edits made through the control, for undo and redo.</summary>
        public unsafe EditHistory EditHistory => m_editHistory ?? (m_editHistory = EditHistory.CreateUGCManagedInstance(NativeStore.Alloc<UGC.UGDataHistory>()));

        public bool CanUndo => EditHistory.CanUndo;
        public bool CanRedo => EditHistory.CanRedo;
        public bool CanCopy => HasEditableSelection();
        public bool CanCut => HasEditableSelection();
        public bool CanDelete => HasEditableSelection();
        /// <summary>
        /// Pasting is never offered; Paste always returns false.
        /// </summary>
        public bool CanPaste => false;

        public bool Undo()
        {
            // Undone and the refresh happen only when the history actually undid something.
            if (!EditHistory.Undo()) return false;
            Undone?.Invoke(this, EventArgs.Empty);
            m_map.Refresh();
            return true;
        }

        public bool Redo()
        {
            // Redone and the refresh happen only when the history actually redid something.
            if (!EditHistory.Redo()) return false;
            Redone?.Invoke(this, EventArgs.Empty);
            m_map.Refresh();
            return true;
        }

        public bool Copy() => false;
        public bool Cut() => false;
        public bool Paste() => false;
        public bool Delete() => false;
        public bool Align(ElementsAlignment alignment) => false;
        public bool MakeSameWidth() => false;
        public bool MakeSameHeight() => false;
        public bool MakeSameSize() => false;
        public bool MakeHorizontalSpacingEqual() => false;
        public bool MakeVerticalSpacingEqual() => false;
        public bool MakeSpacingEqual() => false;

        /// <summary>Tells the GeometryModified listeners that a geometry changed.</summary>
        public void OnGeometryModified(GeometryEventArgs e)
        {
            GeometryModified?.Invoke(this, e);
        }

        /// <summary>Selects, in every visible selectable vector layer, the objects the engine finds in the bounds.</summary>
        private void Select(Rectangle2D bounds)
        {
            int count = 0;
            foreach (Layer layer in m_map.Layers)
            {
                // Hidden, unselectable and non-vector layers are skipped, and their selections are
                // left as they were.
                if (!layer.IsVisible || !layer.IsSelectable || !(layer.Dataset is DatasetVector dataset)) continue;
                layer.Selection.FromRecordset(dataset.Query(bounds, CursorType.Static));
                // count is the total selected over all layers that were queried.
                count += layer.Selection.Count;
            }
            // Raised even when nothing was found, with count 0.
            GeometrySelectChanged?.Invoke(this, new GeometrySelectChangedEventArgs(count));
        }

        private bool HasEditableSelection()
        {
            foreach (Layer layer in m_map.Layers)
            {
                // Only editable layers count, and a null selection is treated as empty.
                if (layer.IsEditable && layer.Selection != null && layer.Selection.Count > 0) return true;
            }
            return false;
        }
    }
}

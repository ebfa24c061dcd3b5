/*
 * Wraps one SymbolFill and applies layer edits to it by layer index for a symbol editor: delete,
 * reorder, duplicate, and switching a layer between bitmap, fill-marker and other types, which may
 * open a file dialog or a marker picker fed by Resources. Static helpers draw icons: a whole fill
 * as a square inside a bitmap, a fixed image chosen by layer type, and that image with a caption.
 * Failures in DrawRootFill and the picking helpers are reported through TraceMessage and yield a
 * blank bitmap or null instead of an exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class SymbolFillModel : ISymbolModel
    {
        /// <summary>
        /// The fill edited in place; every ISymbolModel operation acts on it directly and throws
        /// NullReferenceException if it is null.
        /// </summary>
        SymbolFill m_symbolFill;
        /// <summary>
        /// Source for the marker picker in ChangeItemType; when null, a FillMarker change uses
        /// marker ID 0 without prompting.
        /// </summary>
        Resources m_resources;
        public SymbolFillModel(SymbolFill symbolFill)
        {
            m_symbolFill = symbolFill;
        }

        public SymbolFill SymbolFill
        {
            get
            {
                return m_symbolFill;
            }
            set
            {
                m_symbolFill = value;
            }
        }

        public static Bitmap DrawRootFill(SymbolFill symbolFill, Rectangle bounds)
        {
            return DrawRootFill(symbolFill, bounds, null);
        }

        /// <summary>
        /// The Bitmap is created before the try, so a zero or negative size throws to the caller; a
        /// null fill returns a blank bitmap of the requested size.
        /// </summary>
        internal static Bitmap DrawRootFill(SymbolFill symbolFill, Rectangle bounds, SymbolLibrary dependingLibrary)
        {
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            try
            {
                if (symbolFill != null)
                {
                    // The square uses bounds.Height on both axes with a 1-pixel margin, so for
                    // bounds of 60x40 the fill covers 1..39 on each axis at the left and the rest
                    // stays empty.
                    Point2Ds pnts = new Point2Ds(new Point2D[] { new Point2D(1, 1), new Point2D(1, bounds.Height - 1), new Point2D(bounds.Height - 1, bounds.Height - 1), new Point2D(bounds.Height - 1, 1) });
                    if (dependingLibrary == null)
                    {
                        symbolFill.Draw(bitmap, pnts, new GeoStyle());
                    }
                    else
                    {
                        // With a library, the static Draw overload draws the fill against
                        // dependingLibrary.
                        SymbolFill.Draw(bitmap, symbolFill, dependingLibrary, pnts, new GeoStyle());
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return bitmap;
        }

        /// <summary>
        /// The image depends only on baseType: Bitmap and FillMarker layers get fixed resource
        /// images, and any other type gets a blank bitmap the size of the bitmap icon.
        /// </summary>
        internal static Bitmap DrawFillBase(SymbolFillBaseType baseType, Rectangle bounds, SymbolLibrary dependingLibrary, int fillMarkerID)
        {
            Bitmap bitmap = null;
            if (baseType == SymbolFillBaseType.Bitmap)
            {
                bitmap = ControlsResources.Image_FillBitmap;
            }
            else if (baseType == SymbolFillBaseType.FillMarker)
            {
                bitmap = ControlsResources.Image_FillSymbol;

            }
            if (bitmap == null)
            {
                bitmap = new Bitmap(ControlsResources.Image_FillBitmap.Width, ControlsResources.Image_FillBitmap.Height);
            }
            return bitmap;
        }

        public static void DrawFillBaseWithName(Graphics graphics, Rectangle imageBounds, Rectangle nameBounds, SymbolFillBaseType baseType, SymbolFillLibrary fillLibrary, int fillMarkerID, String name)
        {
            graphics.DrawImage(DrawFillBase(baseType, imageBounds, fillLibrary, fillMarkerID), imageBounds);
            Font font = new Font(StringResources.String_SystemDefaultFontName, 9);
            SizeF size = graphics.MeasureString(name, font);
            // Text starts 10 pixels right of nameBounds.X and is centred vertically: with a height
            // of 24 and a measured text height of 14 it is drawn 5 pixels below nameBounds.Y.
            graphics.DrawString(name, new Font(StringResources.String_SystemDefaultFontName, 9), System.Drawing.Brushes.Black, nameBounds.X + 10, nameBounds.Y + (nameBounds.Height - size.Height) / 2f);
        }

        /// <summary>
        /// Returns a marker layer to assign, or null when the picker returns a negative ID or
        /// throws; without resources it yields marker ID 0 and shows no picker.
        /// </summary>
        private static SymbolFillMarker GetFillMarker(Resources resources)
        {
            SymbolFillMarker fillMarker = null;
            try
            {
                if (resources == null)
                {
                    fillMarker = new SymbolFillMarker();
                    fillMarker.MarkerID = 0;
                }
                else
                {
                    JudgeSymbolType judgeSymbolType = new JudgeSymbolType(new object[] { SymbolType.Marker });
                    System.Collections.Generic.Dictionary<int, int> m_librarySelectedIDs = null;
                    // The picker is limited to Marker symbols; the selected-ID dictionary the call
                    // requires is discarded here.
                    int markerID = ObjectsToolkit.SelectSymbol(resources, SymbolType.FillMarker, judgeSymbolType, -1, ref m_librarySelectedIDs);
                    if (markerID > -1)
                    {
                        fillMarker = new SymbolFillMarker();
                        fillMarker.MarkerID = markerID;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return fillMarker;
        }

        /// <summary>
        /// Empty bounds return the input bitmap itself; otherwise a (Height-5)x(Height-3) thumbnail
        /// is made, e.g. 25x27 for a height of 30, and any failure returns null.
        /// </summary>
        private static Bitmap GetFillBitmap(Rectangle bounds, Bitmap bitmap)
        {
            Bitmap fillBitmap = null;
            try
            {
                if (bounds.IsEmpty)
                {
                    fillBitmap = bitmap;
                }
                else
                {
                    Image.GetThumbnailImageAbort thumbCallBack = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                    fillBitmap = new Bitmap(bitmap.GetThumbnailImage(bounds.Height - 5, bounds.Height - 3, thumbCallBack, System.IntPtr.Zero));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return fillBitmap;
        }

        /// <summary>
        /// Abort callback passed to GetThumbnailImage; returning false never asks it to stop.
        /// </summary>
        private static bool ThumbnailCallback()
        {
            return false;
        }

        #region ISymbolModel 成员

        public Symbol Symbol
        {
            get
            {
                return SymbolFill;
            }
            set
            {
                SymbolFill = value as SymbolFill;
            }
        }

        /// <summary>
        /// The delete and ordering operations pass the layer index straight to SymbolFill and
        /// return its success flag.
        /// </summary>
        public bool Delete(int index)
        {
            return m_symbolFill.Remove(index);
        }

        public bool MoveUp(int index)
        {
            return m_symbolFill.BringForward(index);
        }

        public bool MoveDown(int index)
        {
            return m_symbolFill.SendBackward(index);
        }

        public bool MoveToTop(int index)
        {
            return m_symbolFill.BringToFront(index);
        }

        public bool MoveToBottom(int index)
        {
            return m_symbolFill.SendToBack(index);
        }

        /// <summary>
        /// A non-negative index appends a copy of that layer; a negative one appends a new layer
        /// holding a default SymbolFillMarker. Success means Add returned a non-negative position.
        /// </summary>
        public bool AddCopy(int index)
        {
            SymbolFillBase symbolFillBase = null;
            if (index >= 0)
            {
                symbolFillBase = new SymbolFillBase(m_symbolFill[index]);
            }
            else
            {
                symbolFillBase = new SymbolFillBase(new SymbolFillMarker());
            }
            return m_symbolFill.Add(symbolFillBase) >= 0;
        }

        public bool ChangeItemType(int index, object type)
        {

            // Only an exact SymbolFillBaseType value is accepted; anything else returns false
            // without touching the layer.
            bool isChange = type.GetType() == typeof(SymbolFillBaseType);
            if (isChange)
            {
                SymbolFillBaseType baseType = (SymbolFillBaseType)type;
                isChange = false;
                if (baseType == SymbolFillBaseType.Bitmap)
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Multiselect = false;
                    fileDialog.Title = StringResources.String_Title_ImportImageSymbolFill;
                    fileDialog.Filter = StringResources.String_PictureFileFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Bitmap bitmap = new Bitmap(fileDialog.FileName);
                        bool isCorrect = true;
                        // Images wider or taller than 512 pixels are rejected with a message, e.g.
                        // 600x300 fails, and the layer keeps its type.
                        if (bitmap.Width > 512 || bitmap.Height > 512)
                        {
                            MessageBox.Show(string.Format(StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportImageError, fileDialog.FileName), StringResources.String_MessageBoxCaption);
                            isCorrect = false;
                        }
                        if (isCorrect)
                        {
                            // With Rectangle.Empty, GetFillBitmap returns the loaded bitmap
                            // unchanged.
                            m_symbolFill[index].SetBitmap(GetFillBitmap(Rectangle.Empty, bitmap));
                            isChange = true;
                        }
                    }
                }
                else if (baseType == SymbolFillBaseType.FillMarker)
                {
                    SymbolFillMarker symbolFillMarker = GetFillMarker(m_resources);
                    // A null marker means the picker gave no symbol, so the layer is left as it
                    // was and false is returned.
                    if (symbolFillMarker != null)
                    {
                        m_symbolFill[index].SetFillMarker(symbolFillMarker);
                        isChange = true;
                    }
                }
                else
                {
                    // Any other type clears both the bitmap and the marker of the layer.
                    m_symbolFill[index].SetBitmap(null);
                    m_symbolFill[index].SetFillMarker(null);
                    isChange = true;
                }
            }
            // True only when the layer was actually changed.
            return isChange;
        }

        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }
        #endregion
    }
}

// Stands in for the absent map object model: called members only, written from their callers.
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public partial class Layer
    {
        private Dataset m_dataset;

        /// <summary>Raised for each element the engine draws; the engine draws nothing here.</summary>
        public event ElementDrawingEventHandler ElementDrawing;

        /// <summary>A layer showing the dataset, named after it, with the setting its kind of data takes.</summary>
        public static Layer CreateLayer(Dataset dataset)
        {
            Layer layer = new Layer();
            layer.m_dataset = dataset;
            layer.Name = dataset.Name + "@" + dataset.Datasource.Alias;
            layer.m_caption = layer.Name;
            if (dataset is DatasetVector) layer.AdditionalSetting = new LayerSettingVector();
            else if (dataset is DatasetGrid) layer.AdditionalSetting = new LayerSettingGrid();
            else if (dataset is DatasetImage) layer.AdditionalSetting = new LayerSettingImage();
            layer.Selection = new Selection(layer);
            return layer;
        }

        public Dataset Dataset
        {
            get => m_dataset;
            set
            {
                if (m_dataset == value) return;
                m_dataset = value;
                Owner?.OnLayerDatasetChanged(this);
            }
        }

        /// <summary>The extent of the layer's data: the engine's to read, so empty.</summary>
        public Rectangle2D Bounds => Rectangle2D.Empty;

        public Theme Theme { get; set; }

        public Selection Selection { get; private set; }

        public LayerSetting AdditionalSetting { get; set; }
    }
}

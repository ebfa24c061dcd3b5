// Stands in for the absent chart library (namespace SuperMap.Chart), of which the workspace tree
// uses one call: the chart kind of a dataset group, to pick the group's icon. Reading a group's
// chart kind is the library's work: every group reads as no chart group.
using SuperMap.Data;

namespace SuperMap.Chart
{
    public enum ChartDatasetGroupType
    {
        None,
        LabelFlow,
        StackedHistogram,
    }

    public static class ChartDatasetGroup
    {
        public static ChartDatasetGroupType GetChartDatasetGroupType(DatasetGroup datasetGroup)
        {
            return ChartDatasetGroupType.None;
        }
    }
}

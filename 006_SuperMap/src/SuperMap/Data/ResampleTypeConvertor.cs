/*
 * Converts between the managed ResampleType and the native UGTopoResample.UGResampleType. RTBend
 * pairs with UGNative and RTGeneral with UGGeneral, and the reverse direction takes the integer
 * codes 1 and 2.
 */
namespace SuperMap.Data
{
    static class ResampleTypeConvertor
    {
        public static UGNamespace.UGTopoResample.UGResampleType toUGResampleType(ResampleType type)
        {
            UGNamespace.UGTopoResample.UGResampleType ugType = UGNamespace.UGTopoResample.UGResampleType.UGNative;
            switch (type)
            {
                case ResampleType.RTBend:
                    ugType = UGNamespace.UGTopoResample.UGResampleType.UGNative;
                    break;
                case ResampleType.RTGeneral:
                    ugType = UGNamespace.UGTopoResample.UGResampleType.UGGeneral;
                    break;
            }

            return ugType;
        }

        public static ResampleType toResampleType(int ugtype)
        {
            // Any code other than 1 or 2, for example 0 or 3, falls back to RTBend.
            ResampleType type = ResampleType.RTBend;
            switch (ugtype)
            {
                case 1:
                    type = ResampleType.RTBend;
                    break;
                case 2:
                    type = ResampleType.RTGeneral;
                    break;
            }

            return type;
        }
    }
}

/*
 * Gathers static helpers for the data layer. They build the lists of product licenses to verify
 * and check names, encodings and dataset and geometry pairings. They also normalize angles, test
 * values against zero tolerances and read mouse and key state through user32. The rest are thin
 * wrappers that forward settings and raster or datasource operations to Module1. Most license
 * getters build an array of product-specific entries, then desktop and trial entries, and append
 * the same entries to the shared LicenseVerifyArray. VerifyLicense checks such an array and
 * returns a License or throws, while CheckChartLicenseState probes chart licenses in a fixed order
 * and combines the result with the m_nPorduction priority to set ChartLicenseState and decide
 * whether Module1.diqd(1) is called.
 */
namespace SuperMap.Data {
    using System;
    using System.IO;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Toolkit 类提供通用工具方法集，包括名称验证以及许可等。
    /// </summary>
    public static partial class Toolkit {

        /// <summary>
        /// Trial products appended at the end of most license arrays below. CheckChartLicenseState
        /// walks this list front to back and stops at the first entry that connects, so this
        /// sequence is the order in which trials are tried. Only the reference is readonly;
        /// GetTrialLicenses hands out a copy through ToArray so callers cannot change it.
        /// </summary>
        private static readonly List<ProductType> g_licenseTrialOrder = new List<ProductType>() 
        { 
            (ProductType)65400,
            ProductType.iObjectsTrial, 
            ProductType.Trial_4iDTEdit,
            ProductType.Trial_4iDTEditLayout,
            ProductType.Trial_4iObjectsDataCalc,            
            ProductType.Trial_4iSMTopology,
            ProductType.Trial_4iDataMining,
            ProductType.Trial_4iObjectsSpatial,
            ProductType.Trial_4iSMTraffic,
            ProductType.Trial_4iTransportNetwork,
            ProductType.Trial_4iRealspaceSpatialAnalyst,
            ProductType.Trial_4iFacilityNetworkAnalyst,
            ProductType.Trial_4iSMIndoor
        };

        /// <summary>
        /// Read by CheckChartLicenseState to decide in which branches Module1.diqd(1) is called,
        /// and read or written as a ComponentProduction through CurrentProduction. With the default
        /// 2, any chart license that connects ends up enabling the feature.
        /// </summary>
        private static int m_nPorduction = 2; // iServer与iDesktop相同的情况下：1，iDesktop优先。0，iserver优先；2，无优先

        /// <summary>
        /// Filled by the license getters. Each call to one of them appends its whole array again,
        /// so repeated calls leave repeated entries, and the getters in this file only ever add to
        /// it. GetDesktopLicenses, GetTrialLicenses and the FME getters do not touch it.
        /// </summary>
        static internal readonly List<ProductType> LicenseVerifyArray = new List<ProductType>();


        /// <summary>
        /// Win32 imports used by the input, window and cursor helpers below. The unsafe overloads
        /// take raw window handles and pointers, so unsafe callers can pass native handles
        /// directly. A cursor handle obtained from LoadCursorFromFile is released with
        /// DestroyCursor.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="GetAsyncKeyState")]
        internal static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll", EntryPoint="PeekMessage")]
        internal static unsafe extern bool PeekMessage(Message* pMessage, void* whandle, int min, int max, int remove);

        [DllImport("user32.dll")]
        internal static unsafe extern bool ScreenToClient(void* whandle, Point* pPoint);

        [DllImportAttribute("user32.dll", EntryPoint="GetAncestor")]
        internal static extern unsafe void* GetAncestor(void* whandle, int gaFlags);

        [DllImportAttribute("user32.dll", EntryPoint="GetWindowRect")]
        internal static extern unsafe bool GetWindowRect(void* whandle, out Rectangle bounds);

        [DllImport("user32.dll")]
        static internal extern bool GetCursorPos(out Point pos);

        [DllImport("user32.dll")]
        internal static extern IntPtr LoadCursorFromFile(string fileName);

        [DllImport("user32.dll", EntryPoint="DestroyCursor")]
        internal static extern bool DestroyCursor(IntPtr cursorHandle);

        [DllImport("user32.dll")]
        internal static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        [DllImport("user32.dll")]
        internal static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        /// <summary>
        /// 查找句柄等于指定句柄的 DatasetGroup 对象
        /// </summary>
        private static unsafe DatasetGroup FindDatasetGroup(DatasetGroup datasetGroupRoot, UGC.UGDatasetGroup* pUGDatasetGroup) {

            // Searches depth-first in pre-order, matching native handles by pointer equality. The
            // root passed in is never compared itself, only its descendants, and null children are
            // skipped. Returns null when the root is null or no descendant matches.
            if (datasetGroupRoot == null) {
                return null;
            }


            DatasetGroup datasetGroup = null;
            DatasetGroup retValue = null;
            foreach (DatasetGroup tmp in datasetGroupRoot.ChildGroups) {
                if (tmp != null) {
                    datasetGroup = tmp;

                    if (datasetGroup.ugcHandle == pUGDatasetGroup) {
                        return datasetGroup;
                    }
                    // Recurses into a child before moving to its next sibling, so a match deep in
                    // an earlier branch wins over a later sibling with the same handle.
                    retValue = FindDatasetGroup(datasetGroup, pUGDatasetGroup);
                    if (retValue != null) {
                        return retValue;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// VerifyLicenses returning 0 means success, and the caller then owns the returned License.
        /// On any other code the failure event is raised with the code and its message, the License
        /// is disposed, and a LicenseException carrying the same message is thrown. A failed
        /// License is therefore never handed back.
        /// </summary>
        internal static License VerifyLicense(ProductType[] products) {
            License license = new License();

            int ret = license.VerifyLicenses(products);
            if (ret != 0) {
                string errorMessage = License.GetErrorMessage(ret);
                LicenseVerifyFailedEventArgs e = new LicenseVerifyFailedEventArgs(ret, errorMessage);
                license.OnVerifyFailed(license, e);
                license.Dispose();
                throw new LicenseException(typeof(License), license, errorMessage);
            }

            return license;
        }

        /// <summary>
        /// Result order: core develop, core runtime, desktop basic, then the four products from
        /// GetDesktopLicenses, then the trial list. Most getters below follow this shape:
        /// product-specific develop and runtime entries first, optional desktop entries, trials
        /// last.
        /// </summary>
        internal static ProductType[] GetDataLicenses() {

            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsCoreDevelop);            

            array.Add(ProductType.iObjectsCoreRuntime);
            
            array.Add(ProductType.iDesktopBasic);

            array.AddRange(Toolkit.GetDesktopLicenses());

            array.AddRange(g_licenseTrialOrder);

            // The same entries are recorded in the shared accumulator, and the caller gets a
            // separate array built by a second ToArray call.
            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetMappingLicenses() {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsCoreDevelop);
            array.Add(ProductType.iObjectsCoreRuntime);

            array.AddRange(Toolkit.GetDesktopLicenses());

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetLayoutLicenses() {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsLayoutDevelop);
            array.Add(ProductType.iObjectsLayoutRuntime);

            array.AddRange(Toolkit.GetDesktopLicenses());

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        /// <summary>
        /// Unlike most getters, no desktop entries are added here, only the two address-matching
        /// products followed by the trials.
        /// </summary>
        internal static ProductType[] GetAddressMatchLicenses() {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsAddressMatchingDevelop);

            array.Add(ProductType.iObjectsAddressMatchingRuntime);


            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetTopologyLicenses() {

            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsTopologyDevelop);

            array.Add(ProductType.iObjectsTopologyRuntime);

            array.AddRange(Toolkit.GetDesktopLicenses());

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetSpaceLicenses() {
            List<ProductType> array = new List<ProductType>();
            array.Add(ProductType.iObjectsSpaceDevelop);
            array.Add(ProductType.iObjectsSpaceRuntime);

            array.AddRange(Toolkit.GetDesktopLicenses());

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        /// <summary>
        /// Names one desktop product directly instead of calling GetDesktopLicenses, so the four
        /// general desktop products are not part of this array.
        /// </summary>
        internal static ProductType[] GetSpace3DEffectLicenses() {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsRealspaceEffectDevelop);   
            array.Add(ProductType.iObjectsRealspaceEffectRuntime);
            array.Add(ProductType.iDesktopRealspaceEffect);

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        /// <summary>
        /// Lists four desktop network-related products one by one. The general desktop products
        /// from GetDesktopLicenses are not included.
        /// </summary>
        internal static ProductType[] GetNetworkLicenses() {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsNetworkDevelop);

            array.Add(ProductType.iObjectsNetworkRuntime);

            array.Add(ProductType.iDesktopTrafficNetwork);

            array.Add(ProductType.iDesktopFacilityNetwork);

			array.Add(ProductType.iDesktopIndoorNavigation);

            array.Add(ProductType.iDesktopTrafficAnalyst);

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetSpatialLicenses() {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsSpatialDevelop);

            array.Add(ProductType.iObjectsSpatialRuntime);

            array.Add(ProductType.iDesktopSpatial);

            array.Add(ProductType.iDesktopRasterAnalyst);

            array.Add(ProductType.iDesktopMachineLearning);

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetTrafficLicenses()
        {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsTrafficAnalystDevelop);

            array.Add(ProductType.iObjectsTrafficAnalystRuntime);

            array.Add(ProductType.iDesktopTrafficAnalyst);

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetRealspaceNetworkAnalystLicenses()
        {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsRealspaceNetworkAnalystDevelop);

            array.Add(ProductType.iObjectsRealspaceNetworkAnalystRuntime);

            array.Add(ProductType.iDesktopRealspaceNetworkAnalyst);
			
			array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }
		
        /// <summary>
        /// The FME getters return only their single product plus the trials, and unlike the other
        /// product getters they do not append to LicenseVerifyArray.
        /// </summary>
        internal static ProductType[] GetFMEVectorLicenses()
        {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsFMEVector);
			array.AddRange(g_licenseTrialOrder);
            return array.ToArray();
        }

        internal static ProductType[] GetFMEEsriLicenses()
        {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsFMEEsri);
			array.AddRange(g_licenseTrialOrder);
            return array.ToArray();
        }

        internal static ProductType[] GetFMERasterLicenses()
        {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsFMERaster);
			array.AddRange(g_licenseTrialOrder);
            return array.ToArray();
        }

        internal static ProductType[] GetFMEOtherLicenses()
        {
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iObjectsFMEOther);
			array.AddRange(g_licenseTrialOrder);
            return array.ToArray();
        }

        internal static ProductType[] GetChartLicenses() {
            List<ProductType> array = new List<ProductType>();
            array.Add(ProductType.iObjectsChartDevelop);
            array.Add(ProductType.iObjectsChartRuntime);
            array.Add(ProductType.iDesktopChart);

            array.AddRange(g_licenseTrialOrder);
            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        /// <summary>
        /// 获取桌面产品的所有可验证许可。
        /// </summary>
        internal static ProductType[] GetDesktopLicenses() {

            // Returns the four general desktop products. It serves as a building block for other
            // getters and records nothing in LicenseVerifyArray itself.
            List<ProductType> array = new List<ProductType>();

            array.Add(ProductType.iDesktopEnterprise);

            array.Add(ProductType.iDesktopAdvance);

            array.Add(ProductType.iDesktopStandard);
            array.Add(ProductType.iMapEditor);
            return array.ToArray();
        }

        internal static ProductType[] GetTrialLicenses()
        {
            // ToArray returns a fresh copy on each call, so changing the result leaves
            // g_licenseTrialOrder untouched.
            return g_licenseTrialOrder.ToArray();
        }

        internal static ProductType[] GetRealspaceSpatialAnalystLicenses()
        {
            List<ProductType> array = new List<ProductType>();
            array.Add(ProductType.iObjectsRealspaceSpatialAnalystDevelop);
            array.Add(ProductType.iObjectsRealspaceSpatialAnalystRuntime);
            array.Add(ProductType.iDesktopRealspaceSpatialAnalyst);

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] Get3DDesignerLicenses()
        {
            List<ProductType> array = new List<ProductType>();
            array.Add(ProductType.iObjects3DDesignerDevelop);
            array.Add(ProductType.iObjects3DDesignerRuntime);
            array.Add(ProductType.iDesktop3DDesigner);

            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        internal static ProductType[] GetJSLicenses()
        {
            List<ProductType> array = new List<ProductType>();
            array.Add(ProductType.mObjectsCore);
            array.Add(ProductType.mDesktopEnterprise);
            array.Add(ProductType.mDesktopProfessional);
            array.Add(ProductType.mDesktopStandard);
            array.AddRange(g_licenseTrialOrder);

            Toolkit.LicenseVerifyArray.AddRange(array.ToArray());
            return array.ToArray();
        }

        /// <summary>
        /// Bools cross into Module1 as a byte, 1 for true and 0 for false. Every setter in this
        /// file that forwards a flag uses the same conversion.
        /// </summary>
        internal static void SetUGState(int id, [MarshalAs(UnmanagedType.U1)] bool value) {
            Module1.diqa(id, (byte)(value ? 1 : 0));
        }

        internal static void SetIsUseCloudLicense([MarshalAs(UnmanagedType.U1)]bool isUseCloudLicense)
        {
            Module1.diqe((byte)(isUseCloudLicense ? 1 : 0));
        }

        /// <summary>
        /// 返回一个值，该值指示是否满足字段信息或数据集名称规则。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsValidFieldInfoOrDatasetName(string name, out string errorMessage) {
            // Returns only when the name is valid; every other outcome throws. Null and empty
            // names both throw ArgumentNullException. Length, character and prefix problems fall
            // through the switch with a resource key in errorMessage, which is resolved to text
            // and thrown as ArgumentException. Because errorMessage is an out parameter, the
            // caller's variable holds the resolved text at the moment of the throw.
            errorMessage = null;
            switch (CheckFieldInfoOrDatasetName(name))
            {
                case InvalidState.Valid:
                    {
                        errorMessage = null;
                        return true;
                    }
                case InvalidState.Null:
                    {
                        errorMessage = ResourceStrings.ArgumentIsNull;
                        string msg = ResourceStrings.GetString(errorMessage);
                        errorMessage = msg;
                        throw new ArgumentNullException("name", msg);
                    }
                case InvalidState.Empty:
                    {
                        errorMessage = ResourceStrings.StringIsEmpty;
                        string msg = ResourceStrings.GetString(errorMessage);
                        errorMessage = msg;
                        throw new ArgumentNullException("name", msg);
                    }
                case InvalidState.OutOfRange:
                    {
                        errorMessage = ResourceStrings.InvalidName_OutOfRange;
                        break;
                    }
                case InvalidState.InvalidChar:
                    {
                        errorMessage = ResourceStrings.InvalidName_InvalidChar;
                        break;
                    }
                case InvalidState.PrefixError:
                    {
                        errorMessage = ResourceStrings.InvalidName_PrefixError;
                        break;
                    }
            }
            // Reached only from the three break cases. It turns the resource key chosen above into
            // message text.
            string msg2 = ResourceStrings.GetString(errorMessage);
            errorMessage = msg2;
            throw new ArgumentException(msg2, "name");
        }

        /// <summary>
        /// 返回一个值，该值指示是否满足数据集名称规则。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsValidDatasetName(string name, out string errorMessage) {
            // Same contract as IsValidFieldInfoOrDatasetName, but the state comes from
            // CheckDatasetName, so which names are accepted can differ between the two.
            errorMessage = null;

            switch(CheckDatasetName(name)) {
                case InvalidState.Valid: {
                        errorMessage = null;
                        return true;
                    }
                case InvalidState.Null: {
                        errorMessage = ResourceStrings.ArgumentIsNull;
                        string msg = ResourceStrings.GetString(errorMessage);
                        errorMessage = msg;
                        throw new ArgumentNullException("name", msg);
                    }
                case InvalidState.Empty: {
                        errorMessage = ResourceStrings.StringIsEmpty;
                        string msg = ResourceStrings.GetString(errorMessage);
                        errorMessage = msg;
                        throw new ArgumentNullException("name", msg);
                    }
                case InvalidState.OutOfRange: {
                        errorMessage = ResourceStrings.InvalidName_OutOfRange;
                        break;
                    }
                case InvalidState.InvalidChar: {
                        errorMessage = ResourceStrings.InvalidName_InvalidChar;
                        break;
                    }
                case InvalidState.PrefixError: {
                        errorMessage = ResourceStrings.InvalidName_PrefixError;
                        break;
                    }
            }
            string msg2 = ResourceStrings.GetString(errorMessage);
            errorMessage = msg2;
            throw new ArgumentException(msg2, "name");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool DoesArrayContainSameValue(int[] arr) {
            // A null array throws NullReferenceException here. Arrays of length 0 or 1 return
            // false without allocating.
            int arrLen = arr.Length;

            if (arrLen > 1) {
                // ints stays sorted: each value is binary-searched and, if absent, inserted at lo,
                // where the search stopped. Example [3, 1, 3]: 3 goes into the empty list, 1 is
                // inserted at index 0 giving [1, 3], then the second 3 is found at mid 1 and the
                // method returns true. Cost is O(n log n) comparisons plus list insertions.
                List<int> ints = new List<int>();
                for (int i = 0; i < arrLen; ++i) {
                    int tmp = arr[i];
                    int lo = 0, hi = ints.Count - 1, mid, val;

                    while (lo <= hi) {
                        mid = (lo + hi) / 2;
                        val = ints[mid];
                        if (val == tmp) {
                            return true;
                        } else if (val < tmp) {
                            lo = mid + 1;
                        } else {
                            hi = mid - 1;
                        }
                    }
                    ints.Insert(lo, tmp);
                }
            }
            return false;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsEqulasIgnoreCase(string str1, string str2) {
            // Case-insensitive comparison under the current culture, so the result can vary with
            // the thread's culture. Two null strings compare equal.
            return (string.Compare(str1, str2, true, System.Globalization.CultureInfo.CurrentCulture) == 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsDirectoryExisted(string fileName, out string errorMessage) {
            // An empty directory part, as for a bare file name, counts as existing. Otherwise the
            // message is the resource text followed by the directory wrapped in double quotes.
            string directory = Path.GetDirectoryName(fileName);

            errorMessage = null;
            if (directory.Length != 0 && !Directory.Exists(directory)) {
                string quotation = "\"";
                errorMessage = ResourceStrings.GetString(ResourceStrings.DirectoryNotFound) + quotation + directory + quotation;
                return false;
            }
            return true;
        }

        internal static string GetAvailableFileName(string fileName, string expectedExtension) {

            // expectedExtension needs its leading dot because GetExtension returns one. The
            // comparison ignores case, so "map.UDB" with ".udb" is returned unchanged. "map.txt"
            // becomes "map.txt.udb", because the old extension is kept and the new one appended.
            string GetExtension = System.IO.Path.GetExtension(fileName);

            if (string.Compare(GetExtension, expectedExtension, true, System.Globalization.CultureInfo.CurrentCulture) != 0) {
                fileName = fileName + expectedExtension;
            }

            return fileName;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsValidEncodeType([MarshalAs(UnmanagedType.U1)] bool isVector, EncodeType encodeType) {
            // Depends on the numeric order of EncodeType members. For vector data, the members
            // from DCT up to SGL and LZW are rejected. For raster data, the range from Byte
            // through Int32 is rejected. Every other value is accepted.
            bool flag = true;
            if (isVector) {
                if (encodeType >= EncodeType.DCT && (encodeType <= EncodeType.SGL || EncodeType.LZW == encodeType)) {
                    flag = false;
                }
            } else if (encodeType >= EncodeType.Byte && encodeType <= EncodeType.Int32) {
                flag = false;
            }
            return flag;
        }

        internal static unsafe DatasetGroup ToManagedDatasetGroupObject(Datasource datasource, UGC.UGDatasetGroup* pUGDatasetGroup) {
            // A null datasource or a null native pointer yields null. Otherwise the search runs
            // over the groups below the datasource's root group.
            if (datasource != null && pUGDatasetGroup != null) {
                return FindDatasetGroup(datasource.RootGroup, pUGDatasetGroup);
            }
            return null;
        }

        /// <summary>
        /// 判断 DatasetType 类型值是否与 GeometryType 类型值兼容。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsMatch(DatasetType datasetType, GeometryType geometryType) {
            // Each geometry type maps to the dataset types that can hold it. Line geometries also
            // fit network datasets, parametric geometries also fit their EPS counterparts, and
            // both model geometry types fit Model datasets. Geometry types not listed leave
            // handled false.
            bool handled = false;

            switch(geometryType) {
                case GeometryType.GeoPoint: {
                    handled = DatasetType.Point == datasetType;
                    break;
                }
                case GeometryType.GeoLine: {
                    handled = DatasetType.Line == datasetType
                        || DatasetType.Network == datasetType;
                    break;
                }
                case GeometryType.GeoRegion: {
                    handled = DatasetType.Region == datasetType;
                    break;
                }
                case GeometryType.GeoText: {
                    handled = DatasetType.Text == datasetType;
                    break;
                }
                case GeometryType.GeoLineM: {
                    handled = DatasetType.LineM == datasetType;
                    break;
                }
                case GeometryType.GeoLine3D: {
                    handled = DatasetType.Line3D == datasetType
                        || DatasetType.Network3D == datasetType;
                    break;
                }
                case GeometryType.GeoPoint3D: {
                    handled = DatasetType.Point3D == datasetType;
                    break;
                }
                case GeometryType.GeoRegion3D: {
                    handled = DatasetType.Region3D == datasetType;
                    break;
                }
                case GeometryType.GeoParametricLine: {
                    handled = DatasetType.ParametricLine == datasetType || DatasetType.LineEPS == datasetType;
                    break;
                }
                case GeometryType.GeoParametricRegion: {
                    handled = DatasetType.ParametricRegion == datasetType || DatasetType.RegionEPS == datasetType;
                    break;
                }
                case GeometryType.GeoParametricPoint: {
                    handled = DatasetType.ParametricPoint == datasetType || DatasetType.PointEPS == datasetType;
                    break;
                }
                case GeometryType.GeoParametricText: {
                    handled = DatasetType.ParametricText == datasetType || DatasetType.TextEPS == datasetType;
                    break;
                }
                case GeometryType.GeoModel: {
                    handled = DatasetType.Model == datasetType;
                    break;
                }
                case GeometryType.GeoModel3D: {
                    handled = DatasetType.Model == datasetType;
                    break;
                }
            }
            
            // A CAD dataset accepts every geometry type, so this check overrides whatever the
            // switch decided.
            if (DatasetType.CAD == datasetType) {
                return true;
            }
            return handled;
        }

        internal static string GetSystemTempPath() {
            return Path.GetTempPath();
        }

        internal static IntPtr GetCursorHandleFromFile(string fileName) {
            return LoadCursorFromFile(fileName);
        }

        internal static double AdjustAngleWithinRange(double angle) {

            // Folds any finite angle into [0, 360) by whole turns: -30 becomes 330, 725 becomes 5,
            // 360 becomes 0. Each loop runs once per turn, so large magnitudes take proportionally
            // many iterations.
            while (angle < 0) {
                angle += 360;
            }

            while (angle >= 360) {
                angle -= 360;
            }

            return angle;
        }

        /// <summary>
        /// 根据给定的起始角度和横向角度计算弧段的起始角度和结束角度，给定横向角度为负时弧段为顺时针 
        /// </summary>
        /// <param name="startAngle">给定的弧段起始角度</param>
        /// <param name="endAngle">结束角度</param>
        /// <param name="sweepAngle">横向角度</param>
        internal static unsafe void ComputeAngle(double* startAngle, double* endAngle, double sweepAngle) {
            // Produces an increasing pair without wrapping. Start 30 with sweep -90 gives start
            // -60 and end 30; start 30 with sweep 90 gives end 120. The results are not passed
            // through AdjustAngleWithinRange.
            if (sweepAngle < 0) {
                *endAngle = *startAngle;
                *startAngle += sweepAngle;
            } else {
                *endAngle = *startAngle + sweepAngle;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsLButtonDown(void* wndHandle) {
            // Virtual-key 0x01 is the left mouse button; the 0x8000 bit of GetAsyncKeyState is set
            // while the button is down.
            return (0 != (GetAsyncKeyState(0x01) & 0x8000));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsMButtonDown(void* wndHandle) {
            // Virtual-key 0x04 is the middle mouse button, tested with the same 0x8000 down bit.
            return (0 != (GetAsyncKeyState(0x04) & 0x8000)); 
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsEscapeKeyDown() {
            // Unlike the mouse checks, any nonzero state counts here, not only the 0x8000 down
            // bit.
            return GetAsyncKeyState(0x1B) != 0; // esc键：0x1b
        }

        /// <summary>
        /// Returns True if the mouse cursor is in the bounds of the control's root window
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsMouseInControl(void* wndHandle) {
            // The root window bounds and the cursor position are both in screen coordinates, so no
            // ScreenToClient conversion is done. Edges count as inside, and a failed GetWindowRect
            // gives false.
            void* ptr = GetAncestor(wndHandle, 2);//GA_ROOT 2
            Rectangle rect;
            if (GetWindowRect(ptr, out rect)) {
                Point mousePos = new Point();
                GetCursorPos(out mousePos);
                // GetWindowRect fills left, top, right, bottom, so Width and Height hold right and bottom.
                if (mousePos.X >= rect.Left
                && mousePos.X <= rect.Width
                && mousePos.Y >= rect.Top
                && mousePos.Y <= rect.Height) {
                    return true;
                }
                else {
                    return false;
                }
            }
            return false;
        }

        internal unsafe static ComponentLicense ChartLicenseState {
            get { 
                // The chart state lives on the native side through Module1 rather than in a
                // managed field. The getter casts the stored int back to ComponentLicense.
                return (ComponentLicense)Module1.diqc();
            }
            set {
                Module1.diqb((int)value);
            }
        }

        internal static ComponentProduction CurrentProduction {
            // Stores the enum as its int value. The comment on m_nPorduction gives the meaning of
            // 0, 1 and 2.
            get { return (ComponentProduction)m_nPorduction;}
            set { m_nPorduction = (int)value;}
        }

        internal unsafe static int CheckChartLicenseState() {
            License license = new License();
            // Starts by calling Module1.diqd(0), then probes licenses, where Connect returns 0 on
            // success. Result codes: 1 for iDesktopChart, 2 when chart develop or runtime
            // connects, 0 for a trial or iServerChart, and -1 when nothing connects. iServerChart
            // is tried last and overrides any earlier code with 0.
            Module1.diqd(0);
            int eChartState = -1; // 状态标记
            if (license.Connect(ProductType.iDesktopChart) == 0) { // iDesktopChart的许可验证成功
                eChartState = 1; // iDesktop,iDesktopChart成功
                // With m_nPorduction 1, desktop success enables the feature here. With other
                // values, enabling waits for the iServer or no-priority checks further down.
                if (1 == m_nPorduction) {
                    Module1.diqd(1);
                }
                license.Disconnect();
            }//iDesktopChart的许可验证不成功
            else if (license.Connect(ProductType.iObjectsChartDevelop) != 0 && license.Connect(ProductType.iObjectsChartRuntime) != 0) {
                // 依次连接试用许可
                foreach (var eProdution in Toolkit.g_licenseTrialOrder) {
                    // Trials are tried in g_licenseTrialOrder order. The first that connects sets
                    // state 0 and enables the feature whatever m_nPorduction holds. If none
                    // connects, the state stays -1.
                    if (license.Connect((int)eProdution) != 0) {
                        continue;
                    }
                    eChartState = 0; // iSucceed
                    Module1.diqd(1); // 图表功能启用
                    license.Disconnect();
                    break;
                }

            } else {
                // Reached when develop or runtime connected. Because of short-circuiting, runtime
                // is tried only after develop failed.
                eChartState = 2;
                license.Disconnect();
            }

            // iServer
            if (license.Connect(ProductType.iServerChart) == 0) {
                eChartState = 0; // iServer成功
                if (0 == m_nPorduction) {
                    Module1.diqd(1);
                }
                license.Disconnect();
            }
            license.Dispose();

            // Stored even when the state is -1, so ChartLicenseState also reflects a check where
            // nothing connected.
            Toolkit.ChartLicenseState = (ComponentLicense)eChartState;

            // 无优先权
            if (eChartState != -1 && 2 == m_nPorduction) {
                // Example with the default 2: iDesktopChart connects, the state becomes 1, diqd(1)
                // is skipped in that branch, and iServerChart fails. This call then enables the
                // feature, and the method returns 1.
                Module1.diqd(1);  // 图表功能启用
            }

            return eChartState;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsZero(double value, double minPrecision, double maxPrecision) {
            // Both bounds are inclusive and used as given, so a minimum greater than the maximum
            // makes every value count as non-zero.
            return minPrecision <= value && maxPrecision >= value;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsZero(double value, double precision) {
            // The sign of precision is ignored: IsZero(0.0005, -0.001) and IsZero(-0.0005, 0.001)
            // are both true. A NaN value gives false.
            double absPrecision = Math.Abs(precision);
            return -absPrecision <= value && absPrecision >= value;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsZero(double value) {
            // Uses the tolerance range from Environment's MinEqualZeroPrecision and
            // MaxEqualZeroPrecision, inclusive at both ends.
            double maxPrecision = Environment.MaxEqualZeroPrecision;
            return Environment.MinEqualZeroPrecision <= value && maxPrecision >= value;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool UpdateOldNetwork3D(Datasource pDataSource, string datasetName) {
            if (pDataSource != null && pDataSource.IsOpened) {
                // The SQL text is built before the checks below. Single quotes in the name are
                // doubled so it stays inside the quoted literal, and a null name appears as an
                // empty string. The statement runs only when the named dataset is a Network whose
                // child dataset is Point3D. Every other case, including a null or unopened
                // datasource, returns false.
                string sql = "Update SmRegister Set SmDatasetType = 205 Where SmDatasetName='" + (datasetName ?? string.Empty).Replace("'", "''") + "'";
                DatasetVector dataset = (DatasetVector)pDataSource.Datasets[datasetName];
                if (dataset != null && dataset.Type == DatasetType.Network) {
                    DatasetVector childDataset = dataset.ChildDataset;
                    if (childDataset != null && childDataset.Type == DatasetType.Point3D) {
                        return pDataSource.ExecuteSQL(sql);
                    }
                }
                return false;
            }
            return false;
        }

        public static EncodeType[] GetEncodeType(DatasetType type) {
            List<EncodeType> array = new List<EncodeType>();
            // Dataset types not listed fall through and yield an empty array. In every non-empty
            // list, None comes last.
            switch (type) {
                case DatasetType.Tabular:
                case DatasetType.Point:
                case DatasetType.Point3D: {
                    array.Add(EncodeType.None);
                    break;
                }
                case DatasetType.Line:
                case DatasetType.Network:
                case DatasetType.Region:
                case DatasetType.Text:
                case DatasetType.LineM:
                case DatasetType.Line3D:
                case DatasetType.Region3D:
                case DatasetType.CAD:
                case DatasetType.LinkTable:
                case DatasetType.Topology:
                case DatasetType.Network3D: {
                    array.Add(EncodeType.Byte);
                    array.Add(EncodeType.Int16);
                    array.Add(EncodeType.Int24);
                    array.Add(EncodeType.Int32);
                    array.Add(EncodeType.None);
                    break;
                }
                case DatasetType.Image:
                case DatasetType.WMS:
                case DatasetType.WCS: {
                    array.Add(EncodeType.DCT);
                    array.Add(EncodeType.None);
                    break;
                }
                case DatasetType.Grid:
                case DatasetType.Volume: {
                    array.Add(EncodeType.SGL);
                    array.Add(EncodeType.LZW);
                    array.Add(EncodeType.None);
                    break;
                }
            }
            return array.ToArray();
        }

        public static unsafe void ClearErrors() {
            Module1.dipd(Module1.dipb());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ExtractCacheFile(string sourceFileName, string targetFolderName) {
            // Forwards to the three-argument overload with string.Empty as the last argument.
            return ExtractCacheFile(sourceFileName, targetFolderName, string.Empty);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool DeleteDataSource(DatasourceConnectionInfo dsConnectionInfo) {
            // A null dsConnectionInfo throws NullReferenceException. Any nonzero native result
            // counts as success.
            return Module1.dioy(dsConnectionInfo.ugcHandle) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool Grid2Image(Dataset dataset) {
            // A dataset without a native handle returns false before any native call. Otherwise
            // the handle is passed on as a raster dataset pointer, and any nonzero result counts
            // as success.
            UGC.UGDataset* handle = dataset.ugcHandle;
            if (handle == null) {
                return false;
            }
            return Module1.dipq((UGC.UGDatasetRaster*)handle) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool Image2Grid(Dataset dataset) {
            // Same guard and result rule as Grid2Image, calling Module1.dipp instead.
            UGC.UGDataset* handle = dataset.ugcHandle;
            if (handle == null) {
                return false;
            }
            return Module1.dipp((UGC.UGDatasetRaster*)handle) != 0;
        }

        public static void SetDtNameAsTableName([MarshalAs(UnmanagedType.U1)] bool value) {
            // Each setter and getter pair below forwards one flag to Module1. The getters report
            // true for any nonzero native value.
            Module1.dioq((byte)(value ? 1 : 0));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetDtNameAsTableName() {
            return Module1.dior() != 0;
        }

        public static void SetDSAutoVacuum([MarshalAs(UnmanagedType.U1)] bool value) {
            Module1.diou((byte)(value ? 1 : 0));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetDSAutoVacuum() {
            return Module1.diov() != 0;
        }

        public static void SetCalcAreaLength([MarshalAs(UnmanagedType.U1)] bool value) {
            Module1.dios((byte)(value ? 1 : 0));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetCalcAreaLength() {
            return Module1.diot() != 0;
        }
    }
}

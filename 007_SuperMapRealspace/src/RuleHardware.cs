/*
 * Checks the local machine's hardware and operating system through WMI queries and reports
 * shortfalls through Toolkits.WriteInfo. Check runs the CPU, memory, display card and OS checks in
 * that order inside one try block, so an exception in any of them skips the checks after it and is
 * reported as a Failed entry with weight 0. Each check enumerates its WMI class, disposes the
 * enumerator in a finally block, and then compares the gathered value against a fixed threshold.
 */
using System;
using System.Text;
using UGC;
using SuperMap.Data;
using System.Management;

namespace SuperMap.Realspace
{
    internal class RuleHardware : RuleObject
    {

        internal override void Check(Scene scene)
        {
            try
            {
                CheckCPU();
                CheckMemory();
                CheckDisplayCard();
                CheckOS();
            }
            catch (Exception e)
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Failed, 0, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_RuleHardware_Failed) + e.Message);
            }
        }

        /// <summary>
        /// When several Win32_Processor rows exist, each one overwrites the previous values, so
        /// only the last processor is compared. With no rows both values stay 0 and both advice
        /// entries are written. Frequency is in MHz: 800 is below 1000 and triggers advice, and a
        /// single logical processor triggers the core-count advice.
        /// </summary>
        internal void CheckCPU()
        {
            // WMI方案
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");  
            double cpuFrequency = 0;
            int cpuKernelNum = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ManagementObject managementObject = (ManagementObject)enumerator.Current;
                    //CPU主频,单位Mhz
                    cpuFrequency = Convert.ToInt16(managementObject["CurrentClockSpeed"].ToString());
                    //核心数量
                    cpuKernelNum = Convert.ToInt16(managementObject["NumberOfLogicalProcessors"].ToString());
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            if (cpuFrequency < 1000)
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Advice, 5, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_CPUFrequency) + cpuFrequency + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_FrequencyAdvice));
            }
            if (cpuKernelNum < 2 )
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Advice, 5, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_CPUKernel) + cpuKernelNum + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_FrequencyAdvice));
            }
        }
        
        internal void CheckMemory()
        {
            double memoryAlloc = 0;
            //总物理内存
            ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMemory");
            ManagementObjectCollection.ManagementObjectEnumerator enumerator2 = searcher2.Get().GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    ManagementObject managementObject = (ManagementObject)enumerator2.Current;
                    // Each module's byte capacity is reduced to whole gigabytes by integer
                    // division before it is added, so fractions are dropped per module: two 1.5 GB
                    // modules count as 1 + 1 = 2.
                    memoryAlloc = (Convert.ToInt64(managementObject["Capacity"].ToString()) / 1024 / 1024 / 1024) + memoryAlloc;
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
            // The total is in whole gigabytes; anything under 2 triggers advice, including the
            // case where no module rows are returned and the sum stays 0.
            if (memoryAlloc < 2) 
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Advice, 5, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_Memory) + memoryAlloc + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_MemoryAdvice));
            }
        }

        internal void CheckDisplayCard()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");
            // AdapterRAM is in bytes, and shifting right by 20 gives mebibytes, e.g. 2147483648 >>
            // 20 = 2048. Convert.ToUInt64 returns 0 for a null property, and only the last video
            // controller's values are kept.
            double menorySize = 0;
            string driverDate = "";
            ManagementObjectCollection.ManagementObjectEnumerator enumerator4 = searcher.Get().GetEnumerator();
            try
            {
                while (enumerator4.MoveNext())
                {
                    ManagementObject managementObject = (ManagementObject)enumerator4.Current;
                    //显存大小
                    menorySize = (Convert.ToUInt64(managementObject["AdapterRAM"]) >> 20);
                    //驱动日期
                    driverDate = Convert.ToString(managementObject["DriverDate"]);
                }
            }
            finally
            {
                enumerator4.Dispose();
            }
            if (menorySize < 500) 
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Advice, 5, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_VideoMemory) + menorySize + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_VideoMemoryAdvice));
            }
            // Convert.ToString gives an empty string for a null DriverDate, so a controller
            // without a driver date, or no controller row at all, produces an Important entry with
            // weight 30.
            if (driverDate == null || driverDate.Length ==0)
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Important, 30, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_VideoCardAdvice));
            }
        }

        internal void CheckOS()
        {
            // 操作系统
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
            // If no row is returned the string stays empty, does not contain "64", and the advice
            // entry with weight 1 is written.
            string OSArchitecture = "";
            ManagementObjectCollection.ManagementObjectEnumerator enumerator4 = searcher.Get().GetEnumerator();
            try
            {
                while (enumerator4.MoveNext())
                {
                    ManagementObject managementObject = (ManagementObject)enumerator4.Current;
                    OSArchitecture = managementObject["OSArchitecture"].ToString();
                }
            }
            finally
            {
                enumerator4.Dispose();
            }
            //64
            if (OSArchitecture.Contains("64") == false)
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Advice, 1, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_OSAdvice));
            }
        }
    }
}

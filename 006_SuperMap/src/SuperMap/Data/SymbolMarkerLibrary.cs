using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 标记符号库。
    /// </summary>
    /// <remarks>
    /// 标记符号库是存放和管理所有标记符号的一个容器，存放的标记符号可以作为点要素矢量的外观样式，也可以作为
    /// 线状符号、面状符号的笔刷。<see cref="SymbolMarkerLibrary"/> 类用于创建和管理所有的标记符号库。使用标记符号
    /// 库对象，用户可以实现标记符号的增、删、改、查、分组、查询等功能。
    /// <para>
    /// 除此之外，标记符号库对象还提供了一些与标记符号库相关的操作，如打开关闭标记符号库等。
    /// </para>
    /// </remarks>
    public partial class SymbolMarkerLibrary : SymbolLibrary
    {
        /// <summary>
        /// Only the native pointer is held. A marker library has no inline library of its own.
        /// </summary>
        internal unsafe SymbolMarkerLibrary(UGNamespace.UGMarkerSymbolLib* pUGMarkerSymbolLib)
        {
            m_pUGSymbolLib = (UGNamespace.UGSymbolLib*)pUGMarkerSymbolLib;
        }

        /// <summary>
        /// 将标记符存为 bmp 图像文件。
        /// </summary>
        /// <param name="name">目标文件的文件名。</param>
        /// <returns>一个布尔值，表示符号库是否成功存为文件。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool ToFile(string name)
        {
            return this.ToFile(name, 0);
        }

        /// <summary>
        /// Returns the smallest unused ID that is 10 or more, and never one below 10. Example: if
        /// 10 and 11 are taken, it returns 12. This matches line libraries, which number their
        /// inline markers from 10.
        /// </summary>
        internal int GetAvailableIDGreaterThanNine()
        {
            int availableID = 10;
            while (this.Contains(availableID))
            {
                availableID++;
            }
            return availableID;
        }

        /// <summary>
        /// 把标记符号添加到符号库中。
        /// </summary>
        /// <remarks>
        /// 如果添加的标记符号ID已存在，则将存储在一个不使用的ID中。如果添加的标记符号
        /// 是根结点，则该操作将整组的标记符号插入到符号库中。在标记符号库内连模式下向内
        /// 连x.fsb符号库中嵌入一个标记符号(.sym)时最多可嵌入50个符号。
        /// </remarks>
        /// <param name="symbol">待添加的标记符号。</param>
        /// <returns>一个32位整型数，表示添加的符号在符号库中的位置。。</returns>
        public override int Add(Symbol symbol)
        {
            return this.Add(symbol, this.RootGroup);
        }
    }
}

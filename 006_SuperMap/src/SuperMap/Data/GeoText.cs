/*
 * Wraps a native text geometry made of parts. It keeps a managed list with one TextPart wrapper
 * per native part, plus one TextStyle wrapper bound to the native text style.
 * InitializeManagedFields builds the list when the object is created, RefreshDataInManagedMemery
 * rebuilds it after a successful FromXML, and RemovePart removes an entry only after the native
 * delete succeeds, so list positions line up with native part indices. Part counts come from
 * PartCount, and the public members check the handle first. Disposal empties the list and detaches
 * the style wrapper before the base class disposes the geometry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices ;

namespace SuperMap.Data
{
    /// <summary>
    /// 表示文本几何对象类。
    /// </summary>
    public partial class GeoText : Geometry
    {
        #region 字段
        /// <summary>
        /// 文本标注的TextStyle。
        /// </summary>
        TextStyle m_textStyle;
        /// <summary>
        /// 文本标注的子对象集合。
        /// </summary>
        List<TextPart> m_textParts;
        #endregion

        #region 私有方法
        private unsafe void CheckIsNotDisposed()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoText", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        /// <summary>
        /// Valid item indices run from 0 to PartCount - 1; with 3 parts, index 3 is rejected.
        /// </summary>
        private void CheckIndex(int index)
        {
            if (index < 0 || index >= PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// Insert positions may also equal PartCount, meaning after the last part; with 3 parts, 3
        /// passes and 4 throws.
        /// </summary>
        private void CheckInsertPartIndex(int index)
        {
            if (index < 0 || index > PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// Discards all wrappers and creates a fresh one per native part, so wrappers handed out
        /// before the refresh are no longer in the list and IndexOf returns -1 for them.
        /// </summary>
        private void RefreshDataInManagedMemery()
        {
            m_textParts.Clear();
            int partCount = PartCount;
            for (int i = 0; i < partCount; i++)
            {
                m_textParts.Add(new TextPart(this));
            }
        }

        /// <summary>
        /// With isSetTextStyleDefault true, the style is reset to its defaults after being linked
        /// back to this text; the internal constructor passes false so the style already stored
        /// natively is kept.
        /// </summary>
        private unsafe void InitializeManagedFields([MarshalAs(UnmanagedType.I1)]bool isSetTextStyleDefault)
        {
            m_textParts = new List<TextPart>();
            int partCount = PartCount;
            for (int i = 0; i < partCount; i++)
            {
                m_textParts.Add(new TextPart(this));
            }
            TextStyle textStyle = TextStyle.CreateUGCManagedInstance(MarshalUGCEntity.UGC_GetTextStyle((UGC.UGGeoText*)m_pGeometry));
            m_textStyle = textStyle;
            // Links the style wrapper back to this text before any default is applied.
            textStyle.SetGeoText(this);
            if (isSetTextStyleDefault)
            {
                m_textStyle.SetDefault();
            }
        }

        internal unsafe GeoText(UGC.UGGeoText* pUGGeoText, [MarshalAs(UnmanagedType.I1)]bool cloneable)
            : base()
        {
            bool isSuccess = false;
            try
            {
                if (cloneable)
                {
                    m_pGeometry = MarshalUGCEntity.UGC_Clone((UGC.UGGeometry*)pUGGeoText);
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pUGGeoText;
                }
                // Passing false keeps the text style already stored in the native text instead of
                // resetting it.
                InitializeManagedFields(false);
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManagedResources()
        {
            DisposeUnmanagedResources();
        }

        /// <summary>
        /// The list is cleared and nulled, and the style wrapper is detached from its native
        /// handle; Dispose runs this before the base class disposes the text.
        /// </summary>
        private void DisposeUnmanagedResources()
        {
            List<TextPart> list = m_textParts;
            if (list != null)
            {
                list.Clear();
                m_textParts = null;
            }
            TextStyle textStyle = m_textStyle;
            if (textStyle != null)
            {
                textStyle.ClearHandle();
            }
        }
        #endregion

        /// <summary>
        /// 利用文本所有子对象的Text属性，连接成标注文本所表达的文本对象的文本信息。
        /// </summary>
        public string Text
        {
            get
            {
                CheckIsNotDisposed();
                int length;
                System.Text.StringBuilder textBuilder = new System.Text.StringBuilder();
                length = 0;
                // The loop runs only when there are parts, so an empty text yields an empty
                // string; parts "A" and "BC" give "ABC".
                if (0 < PartCount)
                {
                    do
                    {
                        textBuilder.Append(this[length].Text);
                        length++;
                    } while (length < PartCount);
                }
                return textBuilder.ToString();
            }
        }

        /// <summary>
        /// 标注几何对象的显示风格。
        /// </summary>
        public unsafe TextStyle TextStyle
        {
            get
            {
                CheckIsNotDisposed();
                return m_textStyle;
            }
            set
            {
                CheckIsNotDisposed();
                // A style whose native handle is null counts as disposed and is rejected before
                // the native call.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native call receives the new style's handle, but the m_textStyle wrapper is
                // not replaced, so TextStyle keeps returning the same object.
                MarshalUGCEntity.UGC_SetTextStyle((UGC.UGGeoText*)m_pGeometry, value.ugcHandle, false);
                int partCount;
                double rotation;
                int index;
                partCount = PartCount;
                // The style's rotation is copied onto each part: with rotation 30 and 2 parts,
                // both parts end with Rotation 30.
                rotation = value.Rotation;
                index = 0;
                if (0 < partCount)
                {
                    do
                    {
                        this[index].Rotation = rotation;
                        index++;
                    } while (index < partCount);
                }
            }
        }

        /// <summary>
        /// 判断几何对象是否为空。
        /// </summary>
        public override bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                CheckIsNotDisposed();
                // Empty means no parts; the part strings themselves are not examined.
                return PartCount == 0;
            }
        }

        /// <summary>
        /// 文本对象的子对象<see cref="TextPart"/>。
        /// </summary>
        public TextPart this[int index]
        {
            get
            {
                CheckIsNotDisposed();
                CheckIndex(index);
                return m_textParts[index];
            }
        }

        /// <summary>
        /// 复制几何对象
        /// </summary>
        /// <returns>返回复制成功的几何对象</returns>
        /// <remarks>
        /// <para>几何对象实现了 Clone 方法，该方法可以用来复制对象。复制得到的几何对象与原始几何对象相同，并且断开与数据集的关系。</para>
        /// <para>比如，几何对象并不会被加入到一个目标数据集中。如果需要将其插入指定的数据集中，可调用 Append 方法。</para>
        /// </remarks>
        public override Geometry Clone()
        {
            CheckIsNotDisposed();
            return new GeoText(this);
        }

        /// <summary>
        /// 删除文本中的指定的下标子对象<see cref="TextPart"/>。
        /// </summary>
        /// <param name="index">要移除的子对象<see cref="TextPart"/>的索引。</param>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool RemovePart(int index)
        {
            CheckIsNotDisposed();
            CheckIndex(index);
            // A non-zero result from the native delete means success, and only then is the wrapper
            // removed. With parts 0, 1 and 2, removing 1 leaves the former part 2 at index 1 in
            // both lists.
            if (MarshalUGCEntity.UGC_DeleteTextPart((UGC.UGGeoText*)m_pGeometry, index) != 0)
            {
                m_textParts.RemoveAt(index);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 导入 UTF-8 编码的以特定格式描述的地物信息。
        /// </summary>
        /// <remarks>
        /// 导入成功后将重新建立文本对象的子对象集合，导入的子对象数量可能与原有子对象个数不同，因此需要重新检索该文本的子对象个数与对象。
        /// </remarks>
        [return: MarshalAs(UnmanagedType.I1)]
        public override bool FromXML(string xml)
        {
            // The list is rebuilt only on success, because the import can change the number of
            // parts; on failure the existing wrappers stay.
            bool isSuccess = base.FromXML(xml);
            if (isSuccess)
            {
                RefreshDataInManagedMemery();
            }
            return isSuccess;
        }

        /// <summary>
        /// 指定的文本TextPart在当前文本中的下标。
        /// </summary>
        /// <param name="part">测试的文本TextPart。</param>
        public int IndexOf(TextPart part)
        {
            CheckIsNotDisposed();
            // Searches the managed list, so a part not held by this text gives -1.
            return m_textParts.IndexOf(part);
        }
        /// <summary>
        /// 释放所有非托管资源。
        /// </summary>
        /// <param name="disposeManagedResource">是否释放托管资源</param>
        /// <remarks>
        /// 用户不应该直接调用该方法，该方法供Dispose()或析构函数调用。
        /// disposeManagedResource为false时将只释放非托管资源。
        /// </remarks>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)]bool disposeManagedResource)
        {
            // With either flag the list is emptied and the style detached; on the true path the
            // finally still disposes the base if cleanup throws.
            if (disposeManagedResource)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                DisposeUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}

/*
 * Wraps a native 3D text geometry and mirrors it on the managed side with a list of TextPart3D
 * objects, one per native part and in the same order. It also holds a TextStyle wrapper over the
 * native text style. The list is built after the native pointer is set, rebuilt after a successful
 * FromXML, and trimmed in step with the native object in RemovePart, so an index means the same
 * part in both. Dispose clears the list and the style handle before base disposal runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace SuperMap.Data
{
    /// <summary>
    /// 三维的文本对象类。
    /// </summary>
    public unsafe partial class GeoText3D : Geometry3D
    {
        #region 字段
        /// <summary>
        /// Wrapper over the native text style, created in InitializeManagedFields and returned by
        /// the TextStyle getter.
        /// </summary>
        private TextStyle m_textStyle;
        /// <summary>
        /// Managed parts, index-aligned with the native parts; PartCount, not this list, defines
        /// the valid index range.
        /// </summary>
        private List<TextPart3D> m_textParts;
        #endregion

        #region 构造函数
        /// <summary>
        /// UGNamespace.UGGeoText3D构造函数
        /// </summary>
        /// <param name="pUGGeoText3D">UGNamespace.UGGeoText3D指针</param>
        /// <param name="cloneable">标记新对象是否可复制</param>
        internal GeoText3D(UGNamespace.UGGeoText3D* pUGGeoText3D, bool cloneable)
        {
            // If cloning or building the managed fields throws, finally runs base.Dispose(true) on
            // this partly built instance.
            bool isSucceed = false;
            try
            {
                if (cloneable)
                {
                    m_pGeometry = ((UGNamespace.UGGeometry*)pUGGeoText3D)->Clone();
                }
                else
                {
                    m_pGeometry = (UGNamespace.UGGeometry*)pUGGeoText3D;
                }
                // false keeps the native text style as it is instead of resetting it to defaults.
                this.InitializeManagedFields(false);

                isSucceed = true;
            }
            finally
            {
                if (!isSucceed)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 检查对象是否已被释放。
        /// </summary>
        private void CheckIsNotDisposed()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoText3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }
        /// <summary>
        /// 检查索引是否在有效范围内。
        /// </summary>
        /// <param name="index">索引</param>
        private void CheckIndex(int index)
        {
            // Valid indexes run from 0 to PartCount - 1; with 3 parts, index 3 or -1 throws
            // ArgumentOutOfRangeException.
            if (index < 0 || index >= this.PartCount)
            {
                throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }
        /// <summary>
        /// 检查插入子对象的索引是否在有效范围内。
        /// </summary>
        /// <param name="index">索引</param>
        private void CheckInsertPartIndex(int index)
        {
            // Insertion also allows PartCount itself, meaning append: with 3 parts, 3 is accepted
            // and 4 throws.
            if (index < 0 || index > this.PartCount)
            {
                throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }
        /// <summary>
        /// 重新生成托管端的子对象列表。
        /// </summary>
        private void RefreshDataInManagedMemery()
        {
            // The list is rebuilt with new TextPart3D objects, so parts fetched earlier are no
            // longer in it and IndexOf returns -1 for them.
            this.m_textParts.Clear();
            int i;
            for (i = 0; i < this.PartCount; i++)
            {
                m_textParts.Add(new TextPart3D(this));
            }
        }
        /// <summary>
        /// 初始化托管字段。
        /// </summary>
        private void InitializeManagedFields( bool isSetTextStyleDefault )
        {
            this.m_textParts = new List<TextPart3D>();
            int i;
            for (i = 0; i < this.PartCount; i++)
            {
                this.m_textParts.Add(new TextPart3D(this));
            }

            // The style wrapper is created from the native style returned by GetTextStyle; when
            // isSetTextStyleDefault is true it is then reset with SetDefault.
            TextStyle textStyle = TextStyle.CreateUGCManagedInstance(((UGNamespace.UGGeoText3D*)m_pGeometry)->GetTextStyle());
            m_textStyle = textStyle;
            if (isSetTextStyleDefault)
            {
                textStyle.SetDefault();
            }
        }
        /// <summary>
        /// 释放资源。
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both paths release the managed wrappers first and use finally, so base.Dispose still
            // runs with the same disposing value if that release throws.
            if (disposing)
            {
                try
                {
                    this.NotifyNativeObjectToBeReleased();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseNativeObjectInternal();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void NotifyNativeObjectToBeReleased()
        {
            ReleaseNativeObjectInternal();
        }

        private void ReleaseNativeObjectInternal()
        {
            List<TextPart3D> textPartObjectList1 = this.m_textParts;
            if (textPartObjectList1 != null)
            {
                // Clearing and nulling the list drops every TextPart3D reference held by this
                // geometry.
                textPartObjectList1.Clear();
                this.m_textParts = null;
            }

            TextStyle textStyle1 = this.m_textStyle;
            if (textStyle1 != null)
            {
                // The style wrapper is cleared rather than nulled, so m_textStyle still refers to
                // the same TextStyle object after disposal.
                textStyle1.ClearHandle();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 根据当前三维文本对象复制一个新的三维文本对象。
        /// </summary>
        /// <returns>新复制的三维文本对象。</returns>
        public override Geometry Clone()
        {
            this.CheckIsNotDisposed();
            return new GeoText3D(this);
        }
        /// <summary>
        /// 删除指定索引处的子对象。
        /// </summary>
        /// <param name="index">子对象的索引</param>
        /// <returns>删除成功返回 true，否则返回 false。</returns>
        public bool RemovePart(int index)
        {
            this.CheckIsNotDisposed();
            this.CheckIndex(index);
            bool result;
            // The native part is removed first and a zero return means failure; the managed list
            // is changed only on success, so both stay aligned.
            int returnValue = ((UGNamespace.UGGeoText3D*)m_pGeometry)->RemovePart(index);
            if (returnValue != 0)
            {
                result = true;
            }
            else
            {
                result = false;
                return result;
            }
            m_textParts.RemoveAt(index);
            return result;
        }
        /// <summary>
        /// 将一个符合指定规范的 XML 字符串反序列化为对象。
        /// </summary>
        /// <param name="xml">要反序列化的 XML 字符串。</param>
        /// <returns>操作是否成功。</returns>
        public override bool FromXML(string xml)
        {
            bool isSucceed = base.FromXML(xml);
            // The managed parts are rebuilt only when deserialization succeeded; on failure the
            // existing list is left as is.
            if (isSucceed)
            {
                this.RefreshDataInManagedMemery();
            }

            return isSucceed;
        }
        /// <summary>
        /// 返回指定子对象的索引。
        /// </summary>
        /// <param name="part">子对象</param>
        /// <returns>子对象的索引，不存在时返回 -1。</returns>
        public int IndexOf(TextPart3D part)
        {
            this.CheckIsNotDisposed();
            // The search runs over the managed list, so only part objects taken from this geometry
            // since its last rebuild can be found.
            return m_textParts.IndexOf(part);
        }

        #endregion

        #region 属性
        /// <summary>
        /// 返回或设置三维文本对象的文本风格。
        /// </summary>
        public TextStyle TextStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                return m_textStyle;
            }
            set
            {
                this.CheckIsNotDisposed();
                // The new style is applied to the native object through its handle; the cached
                // m_textStyle wrapper is kept, not replaced by value.
                if( value.ugcHandle == null )
                {
                    throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );
                }

                ((UGNamespace.UGGeoText3D*)m_pGeometry)->SetTextStyle(value.ugcHandle);
            }
        }
        /// <summary>
        /// 获取指定索引处的 TextPart3D 对象。
        /// </summary>
        public TextPart3D this[int index]
        {
            get
            {
                this.CheckIsNotDisposed();
                CheckIndex(index);
                return m_textParts[index];
            }
        }
        /// <summary>
        /// 返回各子对象的文本依次连接而成的字符串。
        /// </summary>
        public string Text
        {
            get
            {
                this.CheckIsNotDisposed();
                // Parts are joined with no separator: parts "AB" and "C" give "ABC", and no parts
                // give an empty string.
                System.Text.StringBuilder textString = new System.Text.StringBuilder();
                for (int i = 0; i < this.PartCount; i++)
                {
                    textString.Append(this[i].Text);
                }
                return textString.ToString();
            }
        }
        /// <summary>
        /// 判断对象是否为空，子对象个数为 0 时返回 true。
        /// </summary>
        public override bool IsEmpty
        {
            // The bool return is marshalled as one byte; the object counts as empty only when it
            // has no parts.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                return this.PartCount == 0;
            }
        }
        #endregion

    }
}

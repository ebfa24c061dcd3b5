/*
 * Exposes an in-memory recordset through the Recordset API and holds the geometries listed in
 * m_geoList. ClearHandle releases them: it drops the native recordset pointer, marks each geometry
 * disposable, clears its handle, and empties the list. Both Dispose paths reach ClearHandle
 * through DisposeManaged or DisposeUnmanaged, and base.Dispose runs afterward. Several members
 * return fixed answers: IsReadOnly and IsClosed give false, and SeekID, Refresh and WasNull return
 * false without doing anything. The object accessors pass through to GetFieldValue and
 * SetFieldValue, and GetAllFeatures walks the cursor from the first record to EOF, collecting
 * features by ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{

    /// <summary>
    ///<para>${VectorStructure_MemRecordset_Title}</para>
    ///<para>${VectorStructure_MemRecordset_Description}</para>
    /// </summary>
    public class MemRecordset : Recordset
    {
        /// <summary>
        ///<para>${VectorStructure_MemRecordset_Attribute_1}</para>
        /// </summary>
        protected List<Geometry> m_geoList;

        /// <summary>
        /// <para>${COMMON_IRESOURCE_METHOD_CLEARHANDLE}</para>
		///<b>${COMMON_INTERFACE_IRESOURCE_NOTE}</b>
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // The native pointer is set to null before the geometries are released. After
            // ClearHandle, any member that casts m_pRecordset for a native call, such as the
            // Projection setter, passes a null pointer.
            this.m_pRecordset = null;

            // Each geometry is marked disposable before its handle is cleared. The list is then
            // emptied, so a second ClearHandle call has nothing left to walk.
            foreach (Geometry item in this.m_geoList)
            {
                item.SetIsDisposable(true);
                item.ClearHandle();
            }
            this.m_geoList.Clear();
        }

        /// <summary>
        /// <para>${COMMON_DISPOSE_1}</para>
        /// </summary>
        private void DisposeManaged()
        {
            // No separate managed cleanup happens here. The call forwards to DisposeUnmanaged, so
            // disposing with true or false ends in the same ClearHandle work.
            this.DisposeUnmanaged();
        }

        /// <summary>
        /// <para>${COMMON_DISPOSE_2}</para>
        /// </summary>
        private void DisposeUnmanaged()
        {
            this.ClearHandle();
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_Projection_SetD}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><para>${VectorStructure_MemRecordset_Projection_SetD_SampleCode_2}</para>
        /// </summary>
        public unsafe PrjCoordSys Projection
        {
            // The property has only a setter, so the projection cannot be read back through this
            // class.
            set
            {
                // A null value is ignored: no native call is made and no exception is thrown.
                if (value != null)
                {
                    // A PrjCoordSys whose ugcHandle is null counts as disposed and raises
                    // ObjectDisposedException before anything reaches native code.
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // The recordset pointer is cast to the native in-memory recordset type and
                    // passed along with the projection's handle.
                    Module1.MemRecordset_SetProjection((UGC.UGMemRecordset*)this.m_pRecordset, value.ugcHandle);
                }
            }
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_IsReadOnly_Get}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><para>${VectorStructure_MemRecordset_IsReadOnly_Get_SampleCode_2}</para>
        /// </summary>
        public override bool IsReadOnly { get { return false; } }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_IsClosed_Get}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><para>${VectorStructure_MemRecordset_IsClosed_Get_SampleCode_2}</para>
        /// </summary>
        public override bool IsClosed { get { return false; } }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_SeekID_bool_D}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  if (recordset.SeekID(1))// 该操作总是返回false
        ///  {
        ///  Console.WriteLine("ID为1的记录移动到当前记录集的指针成功！") ;
        ///  recordset.Dispose();
        ///  }.
        ///  </code>
        /// </summary>
        public override bool SeekID(int id)
        {
            // The id argument is never read. No positioning takes place, and the caller always
            // gets false.
            return false;
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_Refresh_D}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  if (recordset.Refresh())// 该操作总是返回false
        ///  {
        ///  Console.WriteLine("该数据集刷新成功！") ;
        ///  recordset.Dispose();
        ///  }.
        ///  </code>
        /// </summary>
        public override bool Refresh()
        {
            // Nothing is reloaded. The method is a constant false.
            return false;
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_SetFieldValueNull_String_bool}</para>
        ///<para>${VectorStructure_MemRecordset_SetFieldValueNull_String_bool_Name}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  if (recordset.SetFieldValueNull("字段名"))
        ///  {
        ///  	Console.WriteLine("将当前记录的指定字段的值设为空操作成功！") ;
        ///  	recordset.Dispose();
        ///  }
        ///  </code>
        /// </summary>
        public override bool SetFieldValueNull(string name)
        {
            // Null is written through the same SetFieldValue path as any other value, so the
            // result is whatever SetFieldValue returns for a null value.
            return this.SetFieldValue(name, null);
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_SetFieldValueNull_int_bool}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  if (recordset.SetFieldValueNull(0))
        ///  {
        ///  Console.WriteLine("将当前记录的指定字段的值设为空操作成功！") ;
        ///  recordset.Dispose();
        ///  }
        ///  </code>
        /// </summary>
        public override bool SetFieldValueNull(int index)
        {
            // Index-based counterpart of the name overload. It also relies on SetFieldValue
            // accepting null.
            return this.SetFieldValue(index, null);
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_GetObject_String_Object}</para>
        ///<para>${VectorStructure_MemRecordset_GetObject_String_Object_Name}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}${VectorStructure_MemRecordset_GetObject_String_Object_Note}C#:</b><para>${VectorStructure_MemRecordset_GetObject_String_Object_SampleCode_1}</para>
        /// </summary>
        public override object GetObject(string name)
        {
            // Reads by field name through GetFieldValue, so GetObject and GetFieldValue return the
            // same value for the same name.
            return this.GetFieldValue(name);
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_GetObject_Int_Object_D}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}${VectorStructure_MemRecordset_GetObject_Int_Object_D_SampleNote}C#:</b><para>${VectorStructure_MemRecordset_GetObject_Int_Object_D_SampleCode_1}</para>
        /// </summary>
        public override object GetObject(int index)
        {
            // Index overload of the same pass-through, handled by GetFieldValue(int).
            return this.GetFieldValue(index);
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_SetObject_String_Object}</para>
        ///<para>${VectorStructure_MemRecordset_SetObject_String_Object_Name}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  recordset.AddNew(null);
        ///  if (recordset.SetObject("字段名", "字段值"))
        ///  {
        ///  	Console.WriteLine("将指定字段的值设为指定值操作成功！") ;
        ///  	recordset.Dispose();
        ///  }
        ///  </code>
        /// </summary>
        public override bool SetObject(string name, object value)
        {
            // SetObject and SetFieldValue are interchangeable here. The result comes straight from
            // SetFieldValue.
            return this.SetFieldValue(name, value);
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_SetObject_Int_Object_D}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  recordset.AddNew(null);
        ///  if (recordset.SetObject(0, "value"))
        ///  {
        ///  	Console.WriteLine("将指定字段的值设为指定值操作成功！") ;
        ///  	recordset.Dispose();
        ///  }
        ///  </code>
        /// </summary>
        public override bool SetObject(int index, object value)
        {
            // Index overload, forwarded unchanged to SetFieldValue(int, object).
            return this.SetFieldValue(index, value);
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_WasNull_D}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><code>
        ///  MemRecordset recordset = new MemRecordset();
        ///  if (recordset.WasNull())// 该操作总是返回false
        ///  {
        ///  Console.WriteLine("上次调用的语法元素操作返回了NULL值！") ;
        ///  recordset.Dispose();
        ///  }
        ///  </code>
        /// </summary>
        public override bool WasNull()
        {
            // The method tracks no state about earlier reads, so it reports false even after a
            // field value came back null.
            return false;
        }

        /// <summary>
        ///<para>${VectorStructure_MemRecordset_GetAllFeatures_Dictionary}</para>
        ///<b>${GLOBAL_SAMPLE_NOTE}C#:</b><para>${VectorStructure_MemRecordset_GetAllFeatures_Dictionary_SampleCode_2}</para>
        /// </summary>
        public override Dictionary<int, Feature> GetAllFeatures()
        {
            // IsClosed is fixed to false in this class, so this guard never throws for a
            // MemRecordset.
            if (this.IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The dictionary is pre-sized to RecordCount so it does not have to grow while records
            // are added.
            Dictionary<int, Feature> featureInfoList = new Dictionary<int, Feature>(this.RecordCount);
            // The cursor's current position is lost. After the loop it sits at EOF, so callers
            // that read further must move it again.
            this.MoveFirst();
            // With zero records, MoveFirst leaves the cursor at EOF, and an empty dictionary is
            // returned.
            if (!this.IsEOF)
            {
                do
                {
                    Feature feature = this.GetFeature();
                    // Features are keyed by their ID. If two records report the same ID,
                    // Dictionary.Add throws ArgumentException and the partial result is discarded.
                    featureInfoList.Add(feature.GetID(), feature);
                    this.MoveNext();
                }
                while (!this.IsEOF);
            }
            return featureInfoList;
        }

        /// <summary>
        /// In .NET Framework, this attribute lets corrupted-state exceptions from native code, such
        /// as access violations, reach this method's try/finally blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches release the same state. The finally blocks make base.Dispose run with
            // the matching flag even if clearing the handles throws.
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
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
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

/*
 * Small unsafe helpers over native element ranges: uninitialized-copy wrappers, allocator-equality
 * checks, iterator-tag factories, destroy and release methods, and two pointer swaps. Each copy
 * wrapper builds a default _Nonscalar_ptr_iterator_tag and passes its four arguments plus that tag
 * to a matching Module1 routine, then returns that routine's pointer unchanged, so the copying is
 * done there. The equality checks always report equal, the tag factories and pass-through methods
 * ignore their range or source arguments, and the destroy and release methods have empty bodies.
 * Within this file, the only direct memory writes are in the two swaps. No state is shared, and no
 * call order is needed between these methods.
 */
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Passes the S57 attribute-info range from _First to _Last, the destination and the allocator
	/// to ckne without checking any of them. A null, empty or reversed range reaches ckne exactly
	/// as given, and ckne's result comes back unchanged.
	/// </summary>
	internal static unsafe UGC.UGS57AttiInfo* UninitializedCopyS57AttributeInfo(UGC.UGS57AttiInfo* _First, UGC.UGS57AttiInfo* _Last, UGC.UGS57AttiInfo* _Dest, NativeLayouts2.AttributeInfoStorage* _Al)
	{
		// The tag is default-constructed on every call, so ckne always gets the same tag value and
		// nothing about it is computed from the range.
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckne(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Takes its bounds as NativeBlock056 values rather than UGStyle pointers and passes them
	/// unchanged to ckng along with the UGStyle destination. The returned UGStyle pointer is
	/// whatever ckng produces.
	/// </summary>
	internal static unsafe UGC.UGStyle* UninitializedCopyStyleRange(NativeLayouts2.NativeBlock056 _First, NativeLayouts2.NativeBlock056 _Last, UGC.UGStyle* _Dest, NativeLayouts2.StyleStorage* _Al)
	{
		// The tag's type is part of the ckng call, so passing a different tag type would bind to a
		// different ckng overload or fail to compile.
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckng(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Reports the two StyleStorage allocators as equal whatever they point to, even when one or
	/// both are null. The U1 marshaling makes the result a single byte when it crosses to native
	/// code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualStyle(NativeLayouts2.StyleStorage* _Left, NativeLayouts2.StyleStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Neither pointer is read, so the same default tag comes back for an empty, reversed or null
	/// UGStyle range.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagStyle(UGC.UGStyle* first, UGC.UGStyle* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Does the same forwarding as UninitializedCopyStyleRange, but over raw UGStyle pointers and
	/// through ckni instead of ckng. Both overloads use the StyleStorage allocator type.
	/// </summary>
	internal static unsafe UGC.UGStyle* UninitializedCopyStyle(UGC.UGStyle* _First, UGC.UGStyle* _Last, UGC.UGStyle* _Dest, NativeLayouts2.StyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckni(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Edge-style counterpart that takes NativeBlock036 values as bounds. Both the copying and the
	/// returned pointer belong to cknk.
	/// </summary>
	internal static unsafe UGC.UGS57EdgeStyle* UninitializedCopyS57EdgeStyleRange(NativeLayouts2.NativeBlock036 _First, NativeLayouts2.NativeBlock036 _Last, UGC.UGS57EdgeStyle* _Dest, NativeLayouts2.EdgeStyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.cknk(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Any branch taken on this result always takes the equal side, whichever EdgeStyleStorage
	/// pointers are passed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualS57EdgeStyle(NativeLayouts2.EdgeStyleStorage* _Left, NativeLayouts2.EdgeStyleStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Returns a default nonscalar tag for UGS57EdgeStyle pointers without reading first or last.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagS57EdgeStyle(UGC.UGS57EdgeStyle* first, UGC.UGS57EdgeStyle* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pointer-bounded edge-style copy. It differs from the NativeBlock036 overload only in the
	/// bound types and in calling cknm.
	/// </summary>
	internal static unsafe UGC.UGS57EdgeStyle* UninitializedCopyS57EdgeStyle(UGC.UGS57EdgeStyle* _First, UGC.UGS57EdgeStyle* _Last, UGC.UGS57EdgeStyle* _Dest, NativeLayouts2.EdgeStyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.cknm(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies a range of UGChartObjectInfo pointers with NativeBlock67 bounds by forwarding to ckno
	/// together with the ChartObjectInfoRefStorage allocator.
	/// </summary>
	internal static unsafe UGC.UGChartObjectInfo** UninitializedCopyChartObjectInfoPointers(NativeLayouts2.NativeBlock67 _First, NativeLayouts2.NativeBlock67 _Last, UGC.UGChartObjectInfo** _Dest, NativeLayouts2.ChartObjectInfoRefStorage* _Al)
	{
		// A fresh nonscalar tag is the only value this method creates itself; the other four
		// arguments reach ckno untouched.
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckno(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// ChartObjectInfoRefStorage is also the allocator type that DestroyChartObjectInfoPointers
	/// takes below. For that type, this check returns true unconditionally.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualChartObjectInfo(NativeLayouts2.ChartObjectInfoRefStorage* _Left, NativeLayouts2.ChartObjectInfoRefStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Produces the scalar tag, which is the kind that the pointer-element destroy methods below
	/// take as their last parameter, such as DestroyChartObjectInfoPointers.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag ScalarIteratorTagChartObjectInfo(UGC.UGChartObjectInfo** first, UGC.UGChartObjectInfo** last)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Theme-pointer copy with NativeBlock068 bounds, a UGTheme** destination and a DxhAllocator,
	/// all passed to ckns.
	/// </summary>
	internal static unsafe UGC.UGTheme** UninitializedCopyThemePointers(NativeLayouts2.NativeBlock068 _First, NativeLayouts2.NativeBlock068 _Last, UGC.UGTheme** _Dest, NativeLayouts2.DxhAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckns(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// True for any pair of DxhAllocator pointers. DestroyThemePointers takes the same allocator
	/// type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualTheme(NativeLayouts2.DxhAllocator* _Left, NativeLayouts2.DxhAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar tag for UGTheme pointer ranges, built without reading the bounds.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag ScalarIteratorTagTheme(UGC.UGTheme** first, UGC.UGTheme** last)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Scale-style range copy through cknw, bounded by NativeBlock56 values and paired with a
	/// ScaleStyleStorage allocator.
	/// </summary>
	internal static unsafe UGC.ScaleStyle* UninitializedCopyScaleStyleRange(NativeLayouts2.NativeBlock56 _First, NativeLayouts2.NativeBlock56 _Last, UGC.ScaleStyle* _Dest, NativeLayouts2.ScaleStyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.cknw(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// ScaleStyleStorage allocators always compare equal here; no field of either is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualScaleStyle(NativeLayouts2.ScaleStyleStorage* _Left, NativeLayouts2.ScaleStyleStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Nonscalar tag for ScaleStyle ranges; first and last play no part in the result.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagScaleStyle(UGC.ScaleStyle* first, UGC.ScaleStyle* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pointer-bounded ScaleStyle copy through ckny. It shares the ScaleStyleStorage allocator type
	/// with the NativeBlock56 overload.
	/// </summary>
	internal static unsafe UGC.ScaleStyle* UninitializedCopyScaleStyle(UGC.ScaleStyle* _First, UGC.ScaleStyle* _Last, UGC.ScaleStyle* _Dest, NativeLayouts2.ScaleStyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckny(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGLayerIsNullRecordset elements from a NativeBlock1172-bounded range via ckoa. It
	/// uses DxrAllocator, the same allocator type that DestroyLayerIsNullRecordsetRange takes.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* UninitializedCopyLayerIsNullRecordsetRange(NativeLayouts2.NativeBlock1172 _First, NativeLayouts2.NativeBlock1172 _Last, UGC.UGLayerIsNullRecordset* _Dest, NativeLayouts2.DxrAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckoa(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// The same default nonscalar tag comes back for every UGLayerIsNullRecordset range, including
	/// an empty one where first equals last.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagLayerIsNullRecordset(UGC.UGLayerIsNullRecordset* first, UGC.UGLayerIsNullRecordset* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Raw-pointer overload for UGLayerIsNullRecordset, delegating to ckob with a default tag.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* UninitializedCopyLayerIsNullRecordset(UGC.UGLayerIsNullRecordset* _First, UGC.UGLayerIsNullRecordset* _Last, UGC.UGLayerIsNullRecordset* _Dest, NativeLayouts2.DxrAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckob(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGRecordsetWithLayer elements bounded by NativeBlock024 values, with a
	/// RecordsetAllocator, through ckod.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* UninitializedCopyRecordsetWithLayerRange(NativeLayouts2.NativeBlock024 _First, NativeLayouts2.NativeBlock024 _Last, UGC.UGRecordsetWithLayer* _Dest, NativeLayouts2.RecordsetAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckod(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; the UGRecordsetWithLayer pointers are accepted but never read.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagRecordsetWithLayer(UGC.UGRecordsetWithLayer* first, UGC.UGRecordsetWithLayer* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pointer-bounded UGRecordsetWithLayer copy through ckoe, using the same RecordsetAllocator
	/// type as the NativeBlock024 overload.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* UninitializedCopyRecordsetWithLayer(UGC.UGRecordsetWithLayer* _First, UGC.UGRecordsetWithLayer* _Last, UGC.UGRecordsetWithLayer* _Dest, NativeLayouts2.RecordsetAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckoe(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGDatasetWithRecordset elements between NativeBlock80 bounds into _Dest by calling
	/// ckog.
	/// </summary>
	internal static unsafe UGC.UGDatasetWithRecordset* UninitializedCopyDatasetWithRecordsetRange(NativeLayouts2.NativeBlock80 _First, NativeLayouts2.NativeBlock80 _Last, UGC.UGDatasetWithRecordset* _Dest, NativeLayouts2.DatasetRecordsetStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckog(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Equality for DatasetRecordsetStorage allocators is constant true, regardless of the
	/// addresses passed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDatasetWithRecordset(NativeLayouts2.DatasetRecordsetStorage* _Left, NativeLayouts2.DatasetRecordsetStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Default nonscalar tag for UGDatasetWithRecordset ranges, independent of first and last.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagDatasetWithRecordset(UGC.UGDatasetWithRecordset* first, UGC.UGDatasetWithRecordset* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Raw-pointer UGDatasetWithRecordset copy that hands off to ckoi and returns its pointer.
	/// </summary>
	internal static unsafe UGC.UGDatasetWithRecordset* UninitializedCopyDatasetWithRecordset(UGC.UGDatasetWithRecordset* _First, UGC.UGDatasetWithRecordset* _Last, UGC.UGDatasetWithRecordset* _Dest, NativeLayouts2.DatasetRecordsetStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckoi(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGFeatureClassDefn elements between NativeBlock92 bounds, forwarding to ckok with a
	/// FeatureClassDefinitionStorage allocator.
	/// </summary>
	internal static unsafe UGC.UGFeatureClassDefn* UninitializedCopyFeatureClassDefnRange(NativeLayouts2.NativeBlock92 _First, NativeLayouts2.NativeBlock92 _Last, UGC.UGFeatureClassDefn* _Dest, NativeLayouts2.FeatureClassDefinitionStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckok(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// FeatureClassDefinitionStorage allocators are never reported as different, not even for a
	/// null and a non-null pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualFeatureClassDefn(NativeLayouts2.FeatureClassDefinitionStorage* _Left, NativeLayouts2.FeatureClassDefinitionStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Returns the default nonscalar tag for UGFeatureClassDefn pointers without examining them.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagFeatureClassDefn(UGC.UGFeatureClassDefn* first, UGC.UGFeatureClassDefn* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pointer-bounded UGFeatureClassDefn copy via ckom.
	/// </summary>
	internal static unsafe UGC.UGFeatureClassDefn* UninitializedCopyFeatureClassDefn(UGC.UGFeatureClassDefn* _First, UGC.UGFeatureClassDefn* _Last, UGC.UGFeatureClassDefn* _Dest, NativeLayouts2.FeatureClassDefinitionStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckom(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGLayer pointers between NativeBlock1162 bounds via ckoo. DzjAllocator is the same
	/// allocator type that DestroyLayerPointers takes.
	/// </summary>
	internal static unsafe UGC.UGLayer** UninitializedCopyLayerPointers(NativeLayouts2.NativeBlock1162 _First, NativeLayouts2.NativeBlock1162 _Last, UGC.UGLayer** _Dest, NativeLayouts2.DzjAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckoo(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// True for every pair of DzjAllocator pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualLayer(NativeLayouts2.DzjAllocator* _Left, NativeLayouts2.DzjAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar tag for UGLayer pointer ranges; both arguments are ignored.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag ScalarIteratorTagLayer(UGC.UGLayer** first, UGC.UGLayer** last)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Returns result unchanged and never reads source, so the caller gets back the same
	/// bidirectional_iterator_tag pointer it supplied, null included.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* BidirectionalIteratorPassThroughA(NativeLayouts2.bidirectional_iterator_tag* result, NativeLayouts2.IteratorSourceA* source)
	{
		return result;
	}

	/// <summary>
	/// Allocator222 pointers compare equal unconditionally.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDzt(NativeLayouts2.Allocator222* _Left, NativeLayouts2.Allocator222* _Right)
	{
		return true;
	}

	/// <summary>
	/// Same pass-through as variant A, but for an IteratorSourceB. Source is not dereferenced.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* BidirectionalIteratorPassThroughB(NativeLayouts2.bidirectional_iterator_tag* result, NativeLayouts2.IteratorSourceB* source)
	{
		return result;
	}

	/// <summary>
	/// Allocator232 instances are treated as interchangeable; the result is always true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEad(NativeLayouts2.Allocator232* _Left, NativeLayouts2.Allocator232* _Right)
	{
		return true;
	}

	/// <summary>
	/// Copies UG_LablelStyle elements between NativeBlock083 bounds by delegating to ckoy with a
	/// LabelStyleStorage allocator.
	/// </summary>
	internal static unsafe UGC.UG_LablelStyle* UninitializedCopyLabelStyleRange(NativeLayouts2.NativeBlock083 _First, NativeLayouts2.NativeBlock083 _Last, UGC.UG_LablelStyle* _Dest, NativeLayouts2.LabelStyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckoy(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// LabelStyleStorage equality always yields true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualLabelStyle(NativeLayouts2.LabelStyleStorage* _Left, NativeLayouts2.LabelStyleStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Default nonscalar tag for UG_LablelStyle ranges; first and last are unused by the body.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagLabelStyle(UGC.UG_LablelStyle* first, UGC.UG_LablelStyle* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Raw-pointer UG_LablelStyle copy through ckpa, sharing LabelStyleStorage with the
	/// NativeBlock083 overload.
	/// </summary>
	internal static unsafe UGC.UG_LablelStyle* UninitializedCopyLabelStyle(UGC.UG_LablelStyle* _First, UGC.UG_LablelStyle* _Last, UGC.UG_LablelStyle* _Dest, NativeLayouts2.LabelStyleStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpa(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies EditAssistantPoint elements between NativeBlock87 bounds through ckpc.
	/// </summary>
	internal static unsafe UGC.UGEditType.EditAssistantPoint* UninitializedCopyEditAssistantPointRange(NativeLayouts2.NativeBlock87 _First, NativeLayouts2.NativeBlock87 _Last, UGC.UGEditType.EditAssistantPoint* _Dest, NativeLayouts2.EditAssistantPointStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpc(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// EditAssistantPointStorage allocators always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEditAssistantPoint(NativeLayouts2.EditAssistantPointStorage* _Left, NativeLayouts2.EditAssistantPointStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Default nonscalar tag for EditAssistantPoint pointers, whatever range they describe.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagEditAssistantPoint(UGC.UGEditType.EditAssistantPoint* first, UGC.UGEditType.EditAssistantPoint* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pointer-bounded EditAssistantPoint copy that returns ckpe's result unchanged.
	/// </summary>
	internal static unsafe UGC.UGEditType.EditAssistantPoint* UninitializedCopyEditAssistantPoint(UGC.UGEditType.EditAssistantPoint* _First, UGC.UGEditType.EditAssistantPoint* _Last, UGC.UGEditType.EditAssistantPoint* _Dest, NativeLayouts2.EditAssistantPointStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpe(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Variant C of the pass-through: it returns result as given and leaves the IteratorSourceC
	/// unread.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* BidirectionalIteratorPassThroughC(NativeLayouts2.bidirectional_iterator_tag* result, NativeLayouts2.IteratorSourceC* source)
	{
		return result;
	}

	/// <summary>
	/// Allocator262 comparison is constant true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEat(NativeLayouts2.Allocator262* _Left, NativeLayouts2.Allocator262* _Right)
	{
		return true;
	}

	/// <summary>
	/// Copies OgdcLa pointers between Block8Record01 bounds through ckpi. EawAllocator is the
	/// allocator type that DestroyOgdcLayerPointers also takes.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcLa** UninitializedCopyOgdcLayerPointers(NativeLayouts2.Block8Record01 _First, NativeLayouts2.Block8Record01 _Last, NativeLayouts.OgdcLa** _Dest, NativeLayouts2.EawAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpi(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// True for any two EawAllocator pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualOgdcLayerPointer(NativeLayouts2.EawAllocator* _Left, NativeLayouts2.EawAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar tag for OgdcLa pointer ranges, produced without reading the bounds.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag ScalarIteratorTagOgdcLayerPointer(NativeLayouts.OgdcLa** first, NativeLayouts.OgdcLa** last)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Variant D of the pass-through: the output pointer equals the input result pointer.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* BidirectionalIteratorPassThroughD(NativeLayouts2.bidirectional_iterator_tag* result, NativeLayouts2.IteratorSourceD* source)
	{
		return result;
	}

	/// <summary>
	/// Allocator282 instances always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEbc(NativeLayouts2.Allocator282* _Left, NativeLayouts2.Allocator282* _Right)
	{
		return true;
	}

	/// <summary>
	/// Variant E of the pass-through, for IteratorSourceE; only result is returned.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* BidirectionalIteratorPassThroughE(NativeLayouts2.bidirectional_iterator_tag* result, NativeLayouts2.IteratorSourceE* source)
	{
		return result;
	}

	/// <summary>
	/// Allocator292 comparison always succeeds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEbf(NativeLayouts2.Allocator292* _Left, NativeLayouts2.Allocator292* _Right)
	{
		return true;
	}

	/// <summary>
	/// Variant F of the pass-through, for IteratorSourceF; source has no effect.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* BidirectionalIteratorPassThroughF(NativeLayouts2.bidirectional_iterator_tag* result, NativeLayouts2.IteratorSourceF* source)
	{
		return result;
	}

	/// <summary>
	/// Allocator30 pointers are always reported equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEbm(NativeLayouts2.Allocator30* _Left, NativeLayouts2.Allocator30* _Right)
	{
		return true;
	}

	/// <summary>
	/// Copies EditHistoryInfo elements between NativeBlock28 bounds by calling ckpv with an
	/// EditHistoryInfoStorage allocator.
	/// </summary>
	internal static unsafe UGC.EditHistoryInfo* UninitializedCopyEditHistoryInfoRange(NativeLayouts2.NativeBlock28 _First, NativeLayouts2.NativeBlock28 _Last, UGC.EditHistoryInfo* _Dest, NativeLayouts2.EditHistoryInfoStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpv(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// EditHistoryInfoStorage equality is unconditional.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEditHistoryInfo(NativeLayouts2.EditHistoryInfoStorage* _Left, NativeLayouts2.EditHistoryInfoStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Default nonscalar tag for EditHistoryInfo ranges; neither bound is read.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagEditHistoryInfo(UGC.EditHistoryInfo* first, UGC.EditHistoryInfo* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Raw-pointer EditHistoryInfo copy through ckpx.
	/// </summary>
	internal static unsafe UGC.EditHistoryInfo* UninitializedCopyEditHistoryInfo(UGC.EditHistoryInfo* _First, UGC.EditHistoryInfo* _Last, UGC.EditHistoryInfo* _Dest, NativeLayouts2.EditHistoryInfoStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpx(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies ChartSelectFeature elements between NativeBlock123 bounds by forwarding to ckpz.
	/// </summary>
	internal static unsafe UGC.UGMapEditorWnd.ChartSelectFeature* UninitializedCopyChartSelectFeatureRange(NativeLayouts2.NativeBlock123 _First, NativeLayouts2.NativeBlock123 _Last, UGC.UGMapEditorWnd.ChartSelectFeature* _Dest, NativeLayouts2.ChartSelectFeatureStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckpz(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// ChartSelectFeatureStorage allocators always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualChartSelectFeature(NativeLayouts2.ChartSelectFeatureStorage* _Left, NativeLayouts2.ChartSelectFeatureStorage* _Right)
	{
		return true;
	}

	/// <summary>
	/// Default nonscalar tag for ChartSelectFeature pointers, independent of the range.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagChartSelectFeature(UGC.UGMapEditorWnd.ChartSelectFeature* first, UGC.UGMapEditorWnd.ChartSelectFeature* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pointer-bounded ChartSelectFeature copy that returns ckqb's result.
	/// </summary>
	internal static unsafe UGC.UGMapEditorWnd.ChartSelectFeature* UninitializedCopyChartSelectFeature(UGC.UGMapEditorWnd.ChartSelectFeature* _First, UGC.UGMapEditorWnd.ChartSelectFeature* _Last, UGC.UGMapEditorWnd.ChartSelectFeature* _Dest, NativeLayouts2.ChartSelectFeatureStorage* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckqb(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGGeoMapMargin pointers between NativeBlock97 bounds through ckqd. EbzAllocator is
	/// the same allocator type that DestroyGeoMapMarginPointers takes.
	/// </summary>
	internal static unsafe UGC.UGGeoMapMargin** UninitializedCopyGeoMapMarginPointers(NativeLayouts2.NativeBlock97 _First, NativeLayouts2.NativeBlock97 _Last, UGC.UGGeoMapMargin** _Dest, NativeLayouts2.EbzAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.ckqd(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// EbzAllocator pairs always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualGeoMapMargin(NativeLayouts2.EbzAllocator* _Left, NativeLayouts2.EbzAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar tag for UGGeoMapMargin pointer ranges, with both arguments ignored.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag ScalarIteratorTagGeoMapMargin(UGC.UGGeoMapMargin** first, UGC.UGGeoMapMargin** last)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// The body is empty. The UGGraphicsDefine pointer slots from _First to _Last keep their
	/// values, the objects they point at are not deleted, and the scalar tag is not read.
	/// </summary>
	internal static unsafe void DestroyGraphicsDefinePointers(UGC.UGGraphicsManager.UGGraphicsDefine** _First, UGC.UGGraphicsManager.UGGraphicsDefine** _Last, NativeLayouts2.GraphicsDefineList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator38 comparison is constant true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDnu(NativeLayouts2.Allocator38* _Left, NativeLayouts2.Allocator38* _Right)
	{
		return true;
	}

	/// <summary>
	/// Takes a nonscalar tag for UGSymPoint elements, but the empty body runs nothing for any
	/// element and leaves the range as it was.
	/// </summary>
	internal static unsafe void DestroySymPointRange(UGC.UGSymPoint* _First, UGC.UGSymPoint* _Last, NativeLayouts2.SymPointList* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator39 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDoc(NativeLayouts2.Allocator39* _Left, NativeLayouts2.Allocator39* _Right)
	{
		return true;
	}

	/// <summary>
	/// Empty body: the UGMarkerSymStroke pointers in the range and their targets are untouched.
	/// </summary>
	internal static unsafe void DestroyMarkerSymStrokePointers(UGC.UGMarkerSymStroke** _First, UGC.UGMarkerSymStroke** _Last, NativeLayouts2.MarkerStrokeList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Like the other scalar-tag destroy methods, this leaves each UGSymbolGroup pointer slot and
	/// the group it points to unchanged.
	/// </summary>
	internal static unsafe void DestroySymbolGroupPointers(UGC.UGSymbolGroup** _First, UGC.UGSymbolGroup** _Last, NativeLayouts2.SymbolGroupList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator40 comparison is always true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDoq(NativeLayouts2.Allocator40* _Left, NativeLayouts2.Allocator40* _Right)
	{
		return true;
	}

	/// <summary>
	/// Returns null whatever source is, and source is never dereferenced, so a caller cannot get a
	/// string back from this method.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcUnicodeString* NullOgdcUnicodeString(NativeLayouts.OgdcUnicodeString* source)
	{
		return null;
	}

	/// <summary>
	/// Allocator41 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDot(NativeLayouts2.Allocator41* _Left, NativeLayouts2.Allocator41* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator42 comparison is constant true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDow(NativeLayouts2.Allocator42* _Left, NativeLayouts2.Allocator42* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator43 instances are never reported as different.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDoz(NativeLayouts2.Allocator43* _Left, NativeLayouts2.Allocator43* _Right)
	{
		return true;
	}

	/// <summary>
	/// Does nothing for the UGSegmentParam range; the SegmentParamList allocator is not used.
	/// </summary>
	internal static unsafe void DestroySegmentParamRange(UGC.UGSegmentParam* _First, UGC.UGSegmentParam* _Last, NativeLayouts2.SegmentParamList* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Empty body, so the drawer's ModeLenPair elements remain as they were.
	/// </summary>
	internal static unsafe void DestroyLineSymbolDrawerModeLenPairs(UGC.UGLineSymbolBaseDrawer.ModeLenPair* _First, UGC.UGLineSymbolBaseDrawer.ModeLenPair* _Last, NativeLayouts2.ModeLenPairList* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Leaves the UGLineSymbolBase ModeLenPair range untouched, just as the drawer variant above
	/// does.
	/// </summary>
	internal static unsafe void DestroyLineSymbolModeLenPairs(UGC.UGLineSymbolBase.ModeLenPair* _First, UGC.UGLineSymbolBase.ModeLenPair* _Last, NativeLayouts2.LineModePairList* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// UGLineSymbolBase pointer slots and their targets stay as they are.
	/// </summary>
	internal static unsafe void DestroyLineSymbolBasePointers(UGC.UGLineSymbolBase** _First, UGC.UGLineSymbolBase** _Last, NativeLayouts2.LineSymbolBaseList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// No UGFillSymbolBase object in the range is released here.
	/// </summary>
	internal static unsafe void DestroyFillSymbolBasePointers(UGC.UGFillSymbolBase** _First, UGC.UGFillSymbolBase** _Last, NativeLayouts2.FillSymbolList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator44 comparison always returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDqg(NativeLayouts2.Allocator44* _Left, NativeLayouts2.Allocator44* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator45 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDqj(NativeLayouts2.Allocator45* _Left, NativeLayouts2.Allocator45* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator46 equality is unconditional.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDqm(NativeLayouts2.Allocator46* _Left, NativeLayouts2.Allocator46* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator47 instances are always reported equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDqp(NativeLayouts2.Allocator47* _Left, NativeLayouts2.Allocator47* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator48 comparison is constant true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDri(NativeLayouts2.Allocator48* _Left, NativeLayouts2.Allocator48* _Right)
	{
		return true;
	}

	/// <summary>
	/// Empty body: the UGGridFunction pointers are not deleted and not cleared.
	/// </summary>
	internal static unsafe void DestroyGridFunctionPointers(UGC.UGGridFunction** _First, UGC.UGGridFunction** _Last, NativeLayouts2.GridFunctionList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// The UGGeoRect pointer range is left exactly as passed.
	/// </summary>
	internal static unsafe void DestroyGeoRectPointers(UGC.UGGeoRect** _First, UGC.UGGeoRect** _Last, NativeLayouts2.GeoRectList* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Empty body for the UGS57SpecsAttribute range; the nonscalar tag and the allocator are
	/// ignored.
	/// </summary>
	internal static unsafe void DestroyS57SpecsAttributeRange(UGC.UGS57SpecsAttribute* _First, UGC.UGS57SpecsAttribute* _Last, NativeLayouts2.S57SpecsAttributeAllocator* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator49 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDtj(NativeLayouts2.Allocator49* _Left, NativeLayouts2.Allocator49* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator50 comparison always yields true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDug(NativeLayouts2.Allocator50* _Left, NativeLayouts2.Allocator50* _Right)
	{
		return true;
	}

	/// <summary>
	/// The tagWordItem elements between _First and _Last are not touched.
	/// </summary>
	internal static unsafe void DestroyWordItemRange(UGC.tagWordItem* _First, UGC.tagWordItem* _Last, NativeLayouts2.DujPointer* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Empty body, so the CHtagAddressDataID range is left unchanged.
	/// </summary>
	internal static unsafe void DestroyAddressDataIdRange(UGC.CHtagAddressDataID* _First, UGC.CHtagAddressDataID* _Last, NativeLayouts2.AddressDataIdStorage* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// The CHtagAddressDataIndex elements are left in place.
	/// </summary>
	internal static unsafe void DestroyAddressDataIndexRange(UGC.CHtagAddressDataIndex* _First, UGC.CHtagAddressDataIndex* _Last, NativeLayouts2.AddressDataIndexStorage* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// The ChtagWordItem pointer slots and their targets remain as they were.
	/// </summary>
	internal static unsafe void DestroyWordItemPointers(UGC.ChtagWordItem** _First, UGC.ChtagWordItem** _Last, NativeLayouts2.ChtagWordItemPointerAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// No ChtagWord object in the range is deleted.
	/// </summary>
	internal static unsafe void DestroyWordPointers(UGC.ChtagWord** _First, UGC.ChtagWord** _Last, NativeLayouts2.ChtagWordPointerAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator51 equality is unconditional.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDvs(NativeLayouts2.Allocator51* _Left, NativeLayouts2.Allocator51* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator52 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDvv(NativeLayouts2.Allocator52* _Left, NativeLayouts2.Allocator52* _Right)
	{
		return true;
	}

	/// <summary>
	/// Empty body for the FeatureSymbolPoint element range, with a DvyAllocator.
	/// </summary>
	internal static unsafe void DestroyS57FsptRange(UGC.FeatureSymbolPoint* _First, UGC.FeatureSymbolPoint* _Last, NativeLayouts2.DvyAllocator* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Pointer form of the FeatureSymbolPoint destroy, with a DwdAllocator and a scalar tag; it
	/// also does nothing.
	/// </summary>
	internal static unsafe void DestroyS57FsptPointers(UGC.FeatureSymbolPoint** _First, UGC.FeatureSymbolPoint** _Last, NativeLayouts2.DwdAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// The UGS57Feature pointers in the range are left holding their addresses.
	/// </summary>
	internal static unsafe void DestroyS57FeaturePointers(UGC.UGS57Feature** _First, UGC.UGS57Feature** _Last, NativeLayouts2.DwiAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Counterpart of UninitializedCopyChartObjectInfoPointers that uses the same allocator type.
	/// Its empty body leaves every slot as it was.
	/// </summary>
	internal static unsafe void DestroyChartObjectInfoPointers(UGC.UGChartObjectInfo** _First, UGC.UGChartObjectInfo** _Last, NativeLayouts2.ChartObjectInfoRefStorage* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Counterpart of UninitializedCopyThemePointers; the UGTheme objects are not released here.
	/// </summary>
	internal static unsafe void DestroyThemePointers(UGC.UGTheme** _First, UGC.UGTheme** _Last, NativeLayouts2.DxhAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Counterpart of the UGLayerIsNullRecordset copy methods, sharing DxrAllocator. It runs no
	/// per-element code.
	/// </summary>
	internal static unsafe void DestroyLayerIsNullRecordsetRange(UGC.UGLayerIsNullRecordset* _First, UGC.UGLayerIsNullRecordset* _Last, NativeLayouts2.DxrAllocator* _Al, NativeLayouts2._Nonscalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Equality for DygPointer is always true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDyg(NativeLayouts2.DygPointer* _Left, NativeLayouts2.DygPointer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator542 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDyo(NativeLayouts2.Allocator542* _Left, NativeLayouts2.Allocator542* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator552 comparison is constant true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDyr(NativeLayouts2.Allocator552* _Left, NativeLayouts2.Allocator552* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator562 instances are never reported as different.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDyu(NativeLayouts2.Allocator562* _Left, NativeLayouts2.Allocator562* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator572 equality is unconditional.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDyx(NativeLayouts2.Allocator572* _Left, NativeLayouts2.Allocator572* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator582 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDza(NativeLayouts2.Allocator582* _Left, NativeLayouts2.Allocator582* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator592 comparison always returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDzd(NativeLayouts2.Allocator592* _Left, NativeLayouts2.Allocator592* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator602 instances are always reported equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDzg(NativeLayouts2.Allocator602* _Left, NativeLayouts2.Allocator602* _Right)
	{
		return true;
	}

	/// <summary>
	/// Counterpart of UninitializedCopyLayerPointers, sharing DzjAllocator. The UGLayer objects
	/// stay alive after this call.
	/// </summary>
	internal static unsafe void DestroyLayerPointers(UGC.UGLayer** _First, UGC.UGLayer** _Last, NativeLayouts2.DzjAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator61 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDzp(NativeLayouts2.Allocator61* _Left, NativeLayouts2.Allocator61* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator63 comparison is constant true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDzw(NativeLayouts2.Allocator63* _Left, NativeLayouts2.Allocator63* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator64 equality is unconditional.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualDzz(NativeLayouts2.Allocator64* _Left, NativeLayouts2.Allocator64* _Right)
	{
		return true;
	}

	/// <summary>
	/// Allocator66 instances are always reported equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEal(NativeLayouts2.Allocator66* _Left, NativeLayouts2.Allocator66* _Right)
	{
		return true;
	}

	/// <summary>
	/// Counterpart of UninitializedCopyOgdcLayerPointers, sharing EawAllocator. No OgdcLa object is
	/// released.
	/// </summary>
	internal static unsafe void DestroyOgdcLayerPointers(NativeLayouts.OgdcLa** _First, NativeLayouts.OgdcLa** _Last, NativeLayouts2.EawAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Allocator70 pointers always compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqualEbi(NativeLayouts2.Allocator70* _Left, NativeLayouts2.Allocator70* _Right)
	{
		return true;
	}

	/// <summary>
	/// Counterpart of UninitializedCopyGeoMapMarginPointers; the UGGeoMapMargin slots keep their
	/// values.
	/// </summary>
	internal static unsafe void DestroyGeoMapMarginPointers(UGC.UGGeoMapMargin** _First, UGC.UGGeoMapMargin** _Last, NativeLayouts2.EbzAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag iteratorTag)
	{
	}

	/// <summary>
	/// Exchanges the OgdcPoint pointers stored in two slots. If *_Left holds A and *_Right holds B,
	/// then ptr becomes A, *_Left becomes B and *_Right becomes A. When both arguments name the
	/// same slot, it keeps its value. Both arguments are dereferenced, so neither may be null.
	/// </summary>
	internal static unsafe void SwapOgdcPointPointers(NativeLayouts.OgdcPoint** _Left, NativeLayouts.OgdcPoint** _Right)
	{
		// The old *_Left is saved in ptr before it is overwritten. Without this step, both slots
		// would end up holding the old *_Right.
		NativeLayouts.OgdcPoint* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Empty body: the EchPointerSlot pointer stored at _Ptr is neither read nor cleared, and the
	/// allocator is not used.
	/// </summary>
	internal static unsafe void ReleaseNodeSlot(NativeLayouts2.Allocator74* _Al, NativeLayouts2.EchPointerSlot** _Ptr)
	{
	}

	/// <summary>
	/// Like ReleaseNodeSlot, this leaves the EcpPointerSlot pointer at _Ptr unchanged.
	/// </summary>
	internal static unsafe void ReleaseNodePointer(NativeLayouts2.Allocator75* _Al, NativeLayouts2.EcpPointerSlot** _Ptr)
	{
	}

	/// <summary>
	/// Exchanges two UGGeometry** values stored one level of indirection deeper than the OgdcPoint
	/// swap. Only the outer slots change; the pointer arrays they refer to are not touched. Neither
	/// argument may be null.
	/// </summary>
	internal static unsafe void SwapGeometryPointers(UGC.UGGeometry*** _Left, UGC.UGGeometry*** _Right)
	{
		// The temporary holds the old *_Left so that the second assignment can move it into
		// *_Right after *_Left has been replaced.
		UGC.UGGeometry** ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}
}

/*
 * Holds thin native-memory helpers for the transit-analysis interop layer: per-type construct,
 * destroy, allocate and iterate routines that work on raw pointers into vector-like layouts, plus
 * one enum conversion and a batch of routines that register handlers for a fixed set of signal
 * numbers. Most methods cast a typed pointer to a NativeLayouts shape and forward it to a shared
 * Module1 routine, so the array and layout overloads that call the same routine must keep matching
 * layouts. The allocator helpers are stateless: they create, copy and select allocators by
 * returning the pointer they were given. Storage comes from @new and goes back through delete.
 * Each Allocate bounds its count by the matching MaxSize constant before multiplying by the
 * element size.
 */
using System;
using System.ComponentModel;
using SuperMap.Analyst.TrafficAnalyst;

internal partial class Module1
{
	/// <summary>
	/// Copies the 8-byte value held at value into slot when slot is non-null; a null slot is
	/// skipped without error. The flag and finally pair makes sure the two-argument delete on the
	/// saved address runs only if the copy throws before flag is set, so a normal return never
	/// frees anything.
	/// </summary>
	internal unsafe static void ConstructCenterInfo(NativeLayouts.CenterInfoAllocator* allocator, TransitGraph.tagUGCenterInfo** slot, TransitGraph.tagUGCenterInfo** value)
	{
		TransitGraph.tagUGCenterInfo** ptr = slot;
		bool flag = false;
		try
		{
			// Only the target slot is checked for null; value is dereferenced unconditionally once
			// slot is non-null.
			if (slot != null)
			{
				*(long*)slot = *(long*)value;
			}
			// Set after the copy so the finally block can tell a completed construction from one
			// that threw.
			flag = true;
		}
		finally
		{
			// Reached with flag still false only when an exception left the try block; the
			// exception then continues to propagate after delete.
			if (!flag)
			{
				delete((void*)ptr, (void*)slot);
			}
		}
	}

	/// <summary>
	/// Reads the handler value once from Module1.uhu and passes it to signal for seven fixed signal
	/// numbers, in the same order as every other InstallSignalHandlers method. Changing the list
	/// here without changing the others makes the handler sets differ.
	/// </summary>
	internal unsafe static void InstallSignalHandlers1()
	{
		// Loading the value into a local first means all seven registrations use the same handler,
		// even if the field changes while they run.
		long num = Module1.uhu;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations as InstallSignalHandlers1, using the value from Module1.uiq.
	/// </summary>
	internal unsafe static void InstallSignalHandlers2()
	{
		long num = Module1.uiq;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.ujz.
	/// </summary>
	internal unsafe static void InstallSignalHandlers3()
	{
		long num = Module1.ujz;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.uld.
	/// </summary>
	internal unsafe static void InstallSignalHandlers4()
	{
		long num = Module1.uld;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.ulz.
	/// </summary>
	internal unsafe static void InstallSignalHandlers5()
	{
		long num = Module1.ulz;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.uox.
	/// </summary>
	internal unsafe static void InstallSignalHandlers6()
	{
		long num = Module1.uox;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Writes the first 8 bytes of the vector layout, the stored start pointer, into the
	/// caller-supplied result and returns result. No storage is allocated, so result must point at
	/// writable memory for as long as the caller uses it.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part095* GetBegin(NativeLayouts.NativeLayout127* vector, NativeLayouts.NativeBlock8Part095* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Stores the element address as the iterator's only 8-byte field; the container argument is
	/// ignored. A null pointer yields a null iterator without any check.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part095* InitIterator(NativeLayouts.NativeBlock8Part095* iterator, TransitGraph.tagUGCostFields* pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	/// <summary>
	/// The iterator holds a raw address, so each step moves it 192 bytes: an offset of 3 adds 576,
	/// and a negative offset moves it backward. There is no bounds check, and a very large offset
	/// can wrap the 64-bit address.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part095* AdvanceIterator(NativeLayouts.NativeBlock8Part095* iterator, long offset)
	{
		*(long*)iterator += offset * 192L;
		return iterator;
	}

	/// <summary>
	/// Same 192-byte stride as the other overload, applied to a different iterator type with the
	/// same 8-byte layout.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part047* AdvanceIterator(NativeLayouts.NativeBlock8Part047* iterator, long offset)
	{
		*(long*)iterator += offset * 192L;
		return iterator;
	}

	/// <summary>
	/// Passes the range start, element count and allocator to Module1.aosc together with a zero
	/// argument and a default iterator tag. Any fill logic lives in aosc.
	/// </summary>
	internal unsafe static void DefaultFillCostFields(TransitGraph.tagUGCostFields* first, ulong count, NativeLayouts.CostFieldsAllocator* allocator)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		// The tag is an empty value used only to pick the aosc overload; it carries no data.
		Module1.aosc(first, count, allocator, 0L, _Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns null whatever pointer is passed in; the argument is never read.
	/// </summary>
	internal unsafe static TransitGraph.tagUGCostFields* NullCostFields(TransitGraph.tagUGCostFields* pointer)
	{
		return (TransitGraph.tagUGCostFields*)((void*)0L);
	}

	/// <summary>
	/// Forwards the source range [first, last), the destination and the allocator to Module1.aosg,
	/// adding a zero and a default tag, and returns whatever pointer aosg produces.
	/// </summary>
	internal unsafe static TransitGraph.tagUGCostFields* CopyCostFields(TransitGraph.tagUGCostFields* first, TransitGraph.tagUGCostFields* last, TransitGraph.tagUGCostFields* dest, NativeLayouts.CostFieldsAllocator* allocator)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		return Module1.aosg(first, last, dest, allocator, 0L, _Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Casts the derived allocator to its base type so the single Module1.amyt routine serves both
	/// DestroyCostFields overloads.
	/// </summary>
	internal unsafe static void DestroyCostFields(NativeLayouts.CostFieldsAllocator* allocator, TransitGraph.tagUGCostFields* pointer)
	{
		Module1.amyt((NativeLayouts.CostFieldsAllocatorBase*)allocator, pointer);
	}

	/// <summary>
	/// Identity pass-through: returns the same pointer without touching the pointed-to fields.
	/// </summary>
	internal unsafe static TransitGraph.tagUGCostFields* ForwardCostFields(TransitGraph.tagUGCostFields* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Base-allocator overload; it calls the same amyt routine as the derived-allocator overload
	/// above.
	/// </summary>
	internal unsafe static void DestroyCostFields(NativeLayouts.CostFieldsAllocatorBase* allocator, TransitGraph.tagUGCostFields* pointer)
	{
		Module1.amyt(allocator, pointer);
	}

	/// <summary>
	/// Builds the cost fields at pointer by calling Module1.amzq with value as the source, but only
	/// when pointer is non-null. If amzq throws, the finally block calls the two-argument delete on
	/// the saved address before the exception continues.
	/// </summary>
	internal unsafe static void ConstructCostFields(NativeLayouts.CostFieldsAllocator* allocator, TransitGraph.tagUGCostFields* pointer, TransitGraph.tagUGCostFields* value)
	{
		TransitGraph.tagUGCostFields* ptr = pointer;
		bool flag = false;
		try
		{
			// A null destination skips construction entirely and counts as success.
			if (pointer != null)
			{
				Module1.amzq(pointer, value);
			}
			flag = true;
		}
		finally
		{
			// Runs only when amzq threw, because flag is set right after the call.
			if (!flag)
			{
				delete((void*)ptr, (void*)pointer);
			}
		}
	}

	/// <summary>
	/// Identity pass-through, like ForwardCostFields.
	/// </summary>
	internal unsafe static TransitGraph.tagUGCostFields* UnwrapCostFields(TransitGraph.tagUGCostFields* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Same guarded amzq construction as the derived-allocator overload; the allocator argument is
	/// never used.
	/// </summary>
	internal unsafe static void ConstructCostFields(NativeLayouts.CostFieldsAllocatorBase* allocator, TransitGraph.tagUGCostFields* pointer, TransitGraph.tagUGCostFields* value)
	{
		TransitGraph.tagUGCostFields* ptr = pointer;
		bool flag = false;
		try
		{
			if (pointer != null)
			{
				Module1.amzq(pointer, value);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)pointer);
			}
		}
	}

	/// <summary>
	/// Body matches the ConstructCostFields overloads step for step, so a change to one
	/// construction path probably belongs in all three.
	/// </summary>
	internal unsafe static void ConstructCostFieldsCopy(NativeLayouts.CostFieldsAllocatorBase* allocator, TransitGraph.tagUGCostFields* pointer, TransitGraph.tagUGCostFields* value)
	{
		TransitGraph.tagUGCostFields* ptr = pointer;
		bool flag = false;
		try
		{
			if (pointer != null)
			{
				Module1.amzq(pointer, value);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)pointer);
			}
		}
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.upt.
	/// </summary>
	internal unsafe static void InstallSignalHandlers7()
	{
		long num = Module1.upt;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.uqu.
	/// </summary>
	internal unsafe static void InstallSignalHandlers8()
	{
		long num = Module1.uqu;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Runs Module1.aotu on the station first and then frees the memory only when bit 0 of flags is
	/// set. With flags 0 the storage stays allocated, and the original pointer is returned in both
	/// cases.
	/// </summary>
	internal unsafe static void* DeleteStationInfo(TransitGraph._UGPTStationInfo* station, uint flags)
	{
		Module1.aotu(station);
		// Only the lowest bit is tested: flags 1 and 3 both free, flags 2 does not.
		if ((flags & 1U) != 0U)
		{
			delete((void*)station);
		}
		return (void*)station;
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.urt.
	/// </summary>
	internal unsafe static void InstallSignalHandlers9()
	{
		long num = Module1.urt;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.usp.
	/// </summary>
	internal unsafe static void InstallSignalHandlers10()
	{
		long num = Module1.usp;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Same seven registrations, using the value from Module1.xts.
	/// </summary>
	internal unsafe static void InstallSignalHandlers11()
	{
		long num = Module1.xts;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Reinterprets the GeoData array as NativeLayout082 and calls apdn, the same routine
	/// DestroyVector(NativeLayout082*) uses. The cast is unchecked, so the two types must share a
	/// layout.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.NodeArray* array)
	{
		Module1.apdn((NativeLayouts.NativeLayout082*)array);
	}

	/// <summary>
	/// Pairs with DestroyVector(NativeLayout042*) through apeb.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.StopExitRelationArray* array)
	{
		Module1.apeb((NativeLayouts.NativeLayout042*)array);
	}

	/// <summary>
	/// Pairs with DestroyVector(NativeLayout079*) through apep.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.LineInfoArray* array)
	{
		Module1.apep((NativeLayouts.NativeLayout079*)array);
	}

	/// <summary>
	/// Pairs with DestroyVector(NativeLayout108*) through apfd.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.MergeStopArray* array)
	{
		Module1.apfd((NativeLayouts.NativeLayout108*)array);
	}

	/// <summary>
	/// Pairs with DestroyVector(NativeLayout028*) through apfr.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.OgdcRecordCbs* array)
	{
		Module1.apfr((NativeLayouts.NativeLayout028*)array);
	}

	internal unsafe static void DestroyArray(GeoData.RecordCbsArray* array)
	{
		Module1.apgf((NativeLayouts.NativeLayout016*)array);
	}

	/// <summary>
	/// Returns record unchanged and never reads other, so copying this record type moves no bytes.
	/// </summary>
	internal unsafe static TransitGraph.EmptyRecord* CopyEmptyRecord(TransitGraph.EmptyRecord* record, TransitGraph.EmptyRecord* other)
	{
		return record;
	}

	internal unsafe static void DestroyArray(GeoData.PreNodeArray* array)
	{
		Module1.apgt((NativeLayouts.NativeLayout085*)array);
	}

	internal unsafe static void DestroyArray(GeoData.GeoLineArray* array)
	{
		Module1.aphh((NativeLayouts.NativeLayout060*)array);
	}

	internal unsafe static void DestroyArray(GeoData.PathAnalystArray* array)
	{
		Module1.aphx((NativeLayouts.NativeLayout088*)array);
	}

	internal unsafe static void DestroyArray(GeoData.RecordKyArray* array)
	{
		Module1.apil((NativeLayouts.NativeLayout026*)array);
	}

	internal unsafe static void DestroyArray(GeoData.LineDtArray* array)
	{
		Module1.apjc((NativeLayouts.NativeLayout106*)array);
	}

	internal unsafe static void DestroyArray(GeoData.StationDtArray* array)
	{
		Module1.apjt((NativeLayouts.NativeLayout110*)array);
	}

	internal unsafe static void DestroyArray(GeoData.StopLineRelArray* array)
	{
		Module1.apkk((NativeLayouts.NativeLayout114*)array);
	}

	internal unsafe static void DestroyArray(GeoData.StopExitRelDtArray* array)
	{
		Module1.aplb((NativeLayouts.NativeLayout113*)array);
	}

	internal unsafe static void DestroyArray(GeoData.LineStopRelationArray* array)
	{
		Module1.aplp((NativeLayouts.NativeLayout081*)array);
	}

	internal unsafe static void DestroyArray(GeoData.NetworkAnalystArray* array)
	{
		Module1.apmi((NativeLayouts.NativeLayout074*)array);
	}

	internal unsafe static void DestroyArray(GeoData.IdNameArray* array)
	{
		Module1.apmw((NativeLayouts.NativeLayout080*)array);
	}

	internal unsafe static void DestroyArray(GeoData.RecordCdbArray* array)
	{
		Module1.apnk((NativeLayouts.NativeLayout015*)array);
	}

	/// <summary>
	/// Runs apnk on the array and frees it only when bit 0 of flags is set; the original pointer is
	/// returned either way.
	/// </summary>
	internal unsafe static void* DeleteArray(GeoData.RecordCdbArray* array, uint flags)
	{
		Module1.apnk((NativeLayouts.NativeLayout015*)array);
		// Cleanup through apnk has already run, so a second DeleteArray on the same array would
		// repeat it.
		if ((flags & 1U) != 0U)
		{
			delete((void*)array);
		}
		return (void*)array;
	}

	internal unsafe static void DestroyArray(GeoData.OgdcElement* array)
	{
		Module1.apoa((NativeLayouts.NativeLayout083*)array);
	}

	internal unsafe static void DestroyArray(GeoData.ElementArray* array)
	{
		Module1.apoq((NativeLayouts.NativeLayout019*)array);
	}

	internal unsafe static void DestroyArray(GeoData.RecordCamArray* array)
	{
		Module1.appf((NativeLayouts.NativeLayout020*)array);
	}

	internal unsafe static void DestroyArray(GeoData.OgdcRecordCam* array)
	{
		Module1.appt((NativeLayouts.NativeLayout084*)array);
	}

	/// <summary>
	/// Same cleanup-then-optional-free order as the RecordCdbArray overload, using appf.
	/// </summary>
	internal unsafe static void* DeleteArray(GeoData.RecordCamArray* array, uint flags)
	{
		Module1.appf((NativeLayouts.NativeLayout020*)array);
		if ((flags & 1U) != 0U)
		{
			delete((void*)array);
		}
		return (void*)array;
	}

	/// <summary>
	/// Maps each of the three FareType values to the UGFareMode of the same meaning. Any other
	/// value throws instead of falling back to a default mode.
	/// </summary>
	internal static TransitGraph._UGFare.UGFareMode ToFareMode(FareType type)
	{
		TransitGraph._UGFare.UGFareMode result;
		switch (type)
		{
		case FareType.Single:
			result = TransitGraph._UGFare.UGFareMode.UGFM_SINGLEPRICE;
			break;
		case FareType.Distance:
			result = TransitGraph._UGFare.UGFareMode.UGFM_DISTANCE;
			break;
		case FareType.Stops:
			result = TransitGraph._UGFare.UGFareMode.UGFM_STOPS;
			break;
		// Reports the parameter name "type", the raw integer value and the enum type; an undefined
		// value such as one cast from an int lands here.
		default:
			throw new InvalidEnumArgumentException("type", (int)type, typeof(FareType));
		}
		return result;
	}

	/// <summary>
	/// Each DestroyVector overload forwards its layout straight to one Module1 routine, which the
	/// matching DestroyArray overload reaches after its cast.
	/// </summary>
	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout082* vector)
	{
		Module1.apdn(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout042* vector)
	{
		Module1.apeb(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout079* vector)
	{
		Module1.apep(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout108* vector)
	{
		Module1.apfd(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout028* vector)
	{
		Module1.apfr(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout016* vector)
	{
		Module1.apgf(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout085* vector)
	{
		Module1.apgt(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout060* vector)
	{
		Module1.aphh(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout088* vector)
	{
		Module1.aphx(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout026* vector)
	{
		Module1.apil(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout106* vector)
	{
		Module1.apjc(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout110* vector)
	{
		Module1.apjt(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout114* vector)
	{
		Module1.apkk(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout113* vector)
	{
		Module1.aplb(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout081* vector)
	{
		Module1.aplp(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout074* vector)
	{
		Module1.apmi(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout080* vector)
	{
		Module1.apmw(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout015* vector)
	{
		Module1.apnk(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout083* vector)
	{
		Module1.apoa(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout019* vector)
	{
		Module1.apoq(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout020* vector)
	{
		Module1.appf(vector);
	}

	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout084* vector)
	{
		Module1.appt(vector);
	}

	/// <summary>
	/// Pairs with DestroyVector(NativeLayout021*) through apzd.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.OgdcRecordCdb* array)
	{
		Module1.apzd((NativeLayouts.NativeLayout021*)array);
	}

	/// <summary>
	/// Pairs with DestroyVector(NativeLayout086*) through apzr.
	/// </summary>
	internal unsafe static void DestroyArray(GeoData.OgdcRecordCdc* array)
	{
		Module1.apzr((NativeLayouts.NativeLayout086*)array);
	}

	/// <summary>
	/// Same start-pointer copy as the other GetBegin overloads, for the layout that apdn destroys.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part003* GetBegin(NativeLayouts.NativeLayout082* vector, NativeLayouts.NativeBlock8Part003* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty: the allocator carries no state, so there is nothing to initialise from its owner.
	/// </summary>
	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_06* owner, NativeLayouts.NodeAllocator* allocator)
	{
	}

	/// <summary>
	/// Returns the caller's result buffer without writing to it. That works because the allocator
	/// has no fields to copy.
	/// </summary>
	internal unsafe static NativeLayouts.NodeAllocator* GetAllocator(NativeLayouts.NativeBlock24_06* owner, NativeLayouts.NodeAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Copying a container keeps the caller's allocator as it is, since every instance is
	/// interchangeable.
	/// </summary>
	internal unsafe static NativeLayouts.NodeAllocator* SelectOnCopy(NativeLayouts.NodeAllocator* allocator, NativeLayouts.NodeAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.NodeAllocator* allocator, TransitGraph.UGPTNode* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Start-pointer copy for the layout destroyed by apeb.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8_28* GetBegin(NativeLayouts.NativeLayout042* vector, NativeLayouts.NativeBlock8_28* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot28* owner, NativeLayouts.StopExitRelAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.StopExitRelAllocator* GetAllocator(NativeLayouts.NativeBlock24Slot28* owner, NativeLayouts.StopExitRelAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.StopExitRelAllocator* SelectOnCopy(NativeLayouts.StopExitRelAllocator* allocator, NativeLayouts.StopExitRelAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// As with the other Deallocate overloads, the element count plays no part in freeing.
	/// </summary>
	internal unsafe static void Deallocate(NativeLayouts.StopExitRelAllocator* allocator, TransitGraph.StopExitRelation* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_64* GetBegin(NativeLayouts.NativeLayout079* vector, NativeLayouts.NativeBlock8_64* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_03* owner, NativeLayouts.LineInfoAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.LineInfoAllocator* GetAllocator(NativeLayouts.NativeBlock24_03* owner, NativeLayouts.LineInfoAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.LineInfoAllocator* SelectOnCopy(NativeLayouts.LineInfoAllocator* allocator, NativeLayouts.LineInfoAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.LineInfoAllocator* allocator, TransitGraph.UGPTLineInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Start-pointer copy for the layout destroyed by apfd.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part028* GetBegin(NativeLayouts.NativeLayout108* vector, NativeLayouts.NativeBlock8Part028* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_32* owner, NativeLayouts.MergeStopAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.MergeStopAllocator* GetAllocator(NativeLayouts.NativeBlock24_32* owner, NativeLayouts.MergeStopAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.MergeStopAllocator* SelectOnCopy(NativeLayouts.MergeStopAllocator* allocator, NativeLayouts.MergeStopAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.MergeStopAllocator* allocator, TransitGraph._UGPTMergeStop* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_14* GetBegin(NativeLayouts.NativeLayout028* vector, NativeLayouts.NativeBlock8_14* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot14* owner, NativeLayouts.OgdcKfAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.OgdcKfAllocator* GetAllocator(NativeLayouts.NativeBlock24Slot14* owner, NativeLayouts.OgdcKfAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.OgdcKfAllocator* SelectOnCopy(NativeLayouts.OgdcKfAllocator* allocator, NativeLayouts.OgdcKfAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.OgdcKfAllocator* allocator, GeoData.OgdcRecordKf* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_02* GetBegin(NativeLayouts.NativeLayout016* vector, NativeLayouts.NativeBlock8_02* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot02* owner, NativeLayouts.OgdcCbsAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.OgdcCbsAllocator* GetAllocator(NativeLayouts.NativeBlock24Slot02* owner, NativeLayouts.OgdcCbsAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.OgdcCbsAllocator* SelectOnCopy(NativeLayouts.OgdcCbsAllocator* allocator, NativeLayouts.OgdcCbsAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.OgdcCbsAllocator* allocator, GeoData.OgdcRecordCbs* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part006* GetBegin(NativeLayouts.NativeLayout085* vector, NativeLayouts.NativeBlock8Part006* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty: no per-element cleanup runs for the range [first, last) of this element type.
	/// </summary>
	internal unsafe static void DestroyRange(NativeLayouts.NativeLayout085* vector, TransitGraph.UGPTSearch.UGPreNode* first, TransitGraph.UGPTSearch.UGPreNode* last)
	{
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_09* owner, NativeLayouts.PreNodeAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.PreNodeAllocator* GetAllocator(NativeLayouts.NativeBlock24_09* owner, NativeLayouts.PreNodeAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.PreNodeAllocator* SelectOnCopy(NativeLayouts.PreNodeAllocator* allocator, NativeLayouts.PreNodeAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.PreNodeAllocator* allocator, TransitGraph.UGPTSearch.UGPreNode* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_46* GetBegin(NativeLayouts.NativeLayout060* vector, NativeLayouts.NativeBlock8_46* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty: the range holds plain pointers, and nothing they point to is released here.
	/// </summary>
	internal unsafe static void DestroyRange(NativeLayouts.NativeLayout060* vector, TransitGraph.UGGeoLine** first, TransitGraph.UGGeoLine** last)
	{
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot46* owner, NativeLayouts.GeoLineAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.GeoLineAllocator* GetAllocator(NativeLayouts.NativeBlock24Slot46* owner, NativeLayouts.GeoLineAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.GeoLineAllocator* SelectOnCopy(NativeLayouts.GeoLineAllocator* allocator, NativeLayouts.GeoLineAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.GeoLineAllocator* allocator, TransitGraph.UGGeoLine** pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part009* GetBegin(NativeLayouts.NativeLayout088* vector, NativeLayouts.NativeBlock8Part009* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty range cleanup; the pointed-to path-analyst objects keep their storage.
	/// </summary>
	internal unsafe static void DestroyRange(NativeLayouts.NativeLayout088* vector, TransitGraph.UGPathAnalyst** first, TransitGraph.UGPathAnalyst** last)
	{
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_12* owner, NativeLayouts.PathAnalystAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.PathAnalystAllocator* GetAllocator(NativeLayouts.NativeBlock24_12* owner, NativeLayouts.PathAnalystAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.PathAnalystAllocator* SelectOnCopy(NativeLayouts.PathAnalystAllocator* allocator, NativeLayouts.PathAnalystAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.PathAnalystAllocator* allocator, TransitGraph.UGPathAnalyst** pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_12* GetBegin(NativeLayouts.NativeLayout026* vector, NativeLayouts.NativeBlock8_12* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot12* owner, NativeLayouts.KyAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.KyAllocator* GetAllocator(NativeLayouts.NativeBlock24Slot12* owner, NativeLayouts.KyAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.KyAllocator* SelectOnCopy(NativeLayouts.KyAllocator* allocator, NativeLayouts.KyAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.KyAllocator* allocator, GeoData.OgdcRecordKy* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part026* GetBegin(NativeLayouts.NativeLayout106* vector, NativeLayouts.NativeBlock8Part026* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_30* owner, NativeLayouts.LineDtAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.LineDtAllocator* GetAllocator(NativeLayouts.NativeBlock24_30* owner, NativeLayouts.LineDtAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.LineDtAllocator* SelectOnCopy(NativeLayouts.LineDtAllocator* allocator, NativeLayouts.LineDtAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.LineDtAllocator* allocator, TransitGraph._UGPTLineDtInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part030* GetBegin(NativeLayouts.NativeLayout110* vector, NativeLayouts.NativeBlock8Part030* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_34* owner, NativeLayouts.StationDtAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.StationDtAllocator* GetAllocator(NativeLayouts.NativeBlock24_34* owner, NativeLayouts.StationDtAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.StationDtAllocator* SelectOnCopy(NativeLayouts.StationDtAllocator* allocator, NativeLayouts.StationDtAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.StationDtAllocator* allocator, TransitGraph._UGPTStationDtInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part034* GetBegin(NativeLayouts.NativeLayout114* vector, NativeLayouts.NativeBlock8Part034* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_38* owner, NativeLayouts.StopLineRelAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.StopLineRelAllocator* GetAllocator(NativeLayouts.NativeBlock24_38* owner, NativeLayouts.StopLineRelAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.StopLineRelAllocator* SelectOnCopy(NativeLayouts.StopLineRelAllocator* allocator, NativeLayouts.StopLineRelAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.StopLineRelAllocator* allocator, TransitGraph._UGPTStopLineRelInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part033* GetBegin(NativeLayouts.NativeLayout113* vector, NativeLayouts.NativeBlock8Part033* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_37* owner, NativeLayouts.StopExitRelDtAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.StopExitRelDtAllocator* GetAllocator(NativeLayouts.NativeBlock24_37* owner, NativeLayouts.StopExitRelDtAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.StopExitRelDtAllocator* SelectOnCopy(NativeLayouts.StopExitRelDtAllocator* allocator, NativeLayouts.StopExitRelDtAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.StopExitRelDtAllocator* allocator, TransitGraph._UGPTStopExitRelDtInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part002* GetBegin(NativeLayouts.NativeLayout081* vector, NativeLayouts.NativeBlock8Part002* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty range cleanup for the line-stop relation elements.
	/// </summary>
	internal unsafe static void DestroyRange(NativeLayouts.NativeLayout081* vector, TransitGraph.UGPTNetworkBuilder.LineStopRelation* first, TransitGraph.UGPTNetworkBuilder.LineStopRelation* last)
	{
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_05* owner, NativeLayouts.LineStopRelAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.LineStopRelAllocator* GetAllocator(NativeLayouts.NativeBlock24_05* owner, NativeLayouts.LineStopRelAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.LineStopRelAllocator* SelectOnCopy(NativeLayouts.LineStopRelAllocator* allocator, NativeLayouts.LineStopRelAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.LineStopRelAllocator* allocator, TransitGraph.UGPTNetworkBuilder.LineStopRelation* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// This layout has two GetBegin overloads returning different iterator types; both read the
	/// same first 8 bytes.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part082* GetBegin(NativeLayouts.NativeLayout074* vector, NativeLayouts.NativeBlock8Part082* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static NativeLayouts.NativeBlock8_59* GetBegin(NativeLayouts.NativeLayout074* vector, NativeLayouts.NativeBlock8_59* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty range cleanup; the network-analyst pointers are not followed.
	/// </summary>
	internal unsafe static void DestroyRange(NativeLayouts.NativeLayout074* vector, TransitGraph.UGNetworkAnalyst** first, TransitGraph.UGNetworkAnalyst** last)
	{
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot59* owner, NativeLayouts.NetworkAnalystAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.NetworkAnalystAllocator* GetAllocator(NativeLayouts.NativeBlock24Slot59* owner, NativeLayouts.NetworkAnalystAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.NetworkAnalystAllocator* SelectOnCopy(NativeLayouts.NetworkAnalystAllocator* allocator, NativeLayouts.NetworkAnalystAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.NetworkAnalystAllocator* allocator, TransitGraph.UGNetworkAnalyst** pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part001* GetBegin(NativeLayouts.NativeLayout080* vector, NativeLayouts.NativeBlock8Part001* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_04* owner, NativeLayouts.SpareAllocatorA* allocator)
	{
	}

	internal unsafe static NativeLayouts.SpareAllocatorA* GetAllocator(NativeLayouts.NativeBlock24_04* owner, NativeLayouts.SpareAllocatorA* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.SpareAllocatorA* SelectOnCopy(NativeLayouts.SpareAllocatorA* allocator, NativeLayouts.SpareAllocatorA* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.SpareAllocatorA* allocator, TransitGraph.UGPTNetworkBuilder.IDName* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_01* GetBegin(NativeLayouts.NativeLayout015* vector, NativeLayouts.NativeBlock8_01* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot01* owner, NativeLayouts.SpareAllocatorB* allocator)
	{
	}

	internal unsafe static NativeLayouts.SpareAllocatorB* GetAllocator(NativeLayouts.NativeBlock24Slot01* owner, NativeLayouts.SpareAllocatorB* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.SpareAllocatorB* SelectOnCopy(NativeLayouts.SpareAllocatorB* allocator, NativeLayouts.SpareAllocatorB* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.SpareAllocatorB* allocator, GeoData.OgdcRecordCdb* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part083* GetBegin(NativeLayouts.NativeLayout083* vector, NativeLayouts.NativeBlock8Part083* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Second iterator type over the same layout; it reads the same stored start pointer as the
	/// overload above.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Part004* GetBegin(NativeLayouts.NativeLayout083* vector, NativeLayouts.NativeBlock8Part004* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	/// <summary>
	/// Empty range cleanup for result lines.
	/// </summary>
	internal unsafe static void DestroyRange(NativeLayouts.NativeLayout083* vector, TransitGraph.UGPTResultLine* first, TransitGraph.UGPTResultLine* last)
	{
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_07* owner, NativeLayouts.ResultLineAllocator* allocator)
	{
	}

	internal unsafe static NativeLayouts.ResultLineAllocator* GetAllocator(NativeLayouts.NativeBlock24_07* owner, NativeLayouts.ResultLineAllocator* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.ResultLineAllocator* SelectOnCopy(NativeLayouts.ResultLineAllocator* allocator, NativeLayouts.ResultLineAllocator* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.ResultLineAllocator* allocator, TransitGraph.UGPTResultLine* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_05* GetBegin(NativeLayouts.NativeLayout019* vector, NativeLayouts.NativeBlock8_05* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot05* owner, NativeLayouts.SpareAllocatorC* allocator)
	{
	}

	internal unsafe static NativeLayouts.SpareAllocatorC* GetAllocator(NativeLayouts.NativeBlock24Slot05* owner, NativeLayouts.SpareAllocatorC* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.SpareAllocatorC* SelectOnCopy(NativeLayouts.SpareAllocatorC* allocator, NativeLayouts.SpareAllocatorC* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.SpareAllocatorC* allocator, GeoData.OgdcElement* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8_06* GetBegin(NativeLayouts.NativeLayout020* vector, NativeLayouts.NativeBlock8_06* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24Slot06* owner, NativeLayouts.SpareAllocatorD* allocator)
	{
	}

	internal unsafe static NativeLayouts.SpareAllocatorD* GetAllocator(NativeLayouts.NativeBlock24Slot06* owner, NativeLayouts.SpareAllocatorD* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.SpareAllocatorD* SelectOnCopy(NativeLayouts.SpareAllocatorD* allocator, NativeLayouts.SpareAllocatorD* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.SpareAllocatorD* allocator, GeoData.OgdcRecordCam* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.NativeBlock8Part005* GetBegin(NativeLayouts.NativeLayout084* vector, NativeLayouts.NativeBlock8Part005* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void InitAllocator(NativeLayouts.NativeBlock24_08* owner, NativeLayouts.SpareAllocatorE* allocator)
	{
	}

	internal unsafe static NativeLayouts.SpareAllocatorE* GetAllocator(NativeLayouts.NativeBlock24_08* owner, NativeLayouts.SpareAllocatorE* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.SpareAllocatorE* SelectOnCopy(NativeLayouts.SpareAllocatorE* allocator, NativeLayouts.SpareAllocatorE* result)
	{
		return result;
	}

	internal unsafe static void Deallocate(NativeLayouts.SpareAllocatorE* allocator, TransitGraph.UGPTRouteInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Direct layout entry to apzd, the routine DestroyArray(OgdcRecordCdb*) reaches by casting.
	/// </summary>
	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout021* vector)
	{
		Module1.apzd(vector);
	}

	/// <summary>
	/// Direct layout entry to apzr, shared with DestroyArray(OgdcRecordCdc*).
	/// </summary>
	internal unsafe static void DestroyVector(NativeLayouts.NativeLayout086* vector)
	{
		Module1.apzr(vector);
	}

	/// <summary>
	/// Reads the element pointer stored in the iterator's single field; no null or range check is
	/// made.
	/// </summary>
	internal unsafe static TransitGraph.UGPTResultLine* Dereference(NativeLayouts.NativeBlock8Part083* iterator)
	{
		return *(TransitGraph.UGPTResultLine**)iterator;
	}

	/// <summary>
	/// The limit is the largest count whose byte size fits in a ulong at 240 bytes each:
	/// 76861433640456465 × 240 = 18446744073709551600, 15 below the ulong maximum. Allocate uses
	/// the same bound.
	/// </summary>
	internal unsafe static ulong MaxSize(NativeLayouts.NativeLayout082* vector)
	{
		return 76861433640456465uL;
	}

	/// <summary>
	/// Base-allocator overload; it frees the same way as the derived one and ignores count.
	/// </summary>
	internal unsafe static void Deallocate(NativeLayouts.NodeAllocatorBase* allocator, TransitGraph.UGPTNode* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Stateless allocator: construction just hands back the same pointer.
	/// </summary>
	internal unsafe static NativeLayouts.NodeAllocator* CreateAllocator(NativeLayouts.NodeAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Converting from the base allocator copies nothing, for the same reason.
	/// </summary>
	internal unsafe static NativeLayouts.NodeAllocator* CreateAllocator(NativeLayouts.NodeAllocator* allocator, NativeLayouts.NodeAllocatorBase* other)
	{
		return allocator;
	}

	internal unsafe static TransitGraph.UGPTNode* Allocate(NativeLayouts.NodeAllocator* allocator, ulong count)
	{
		void* ptr = null;
		if (count != 0UL)
		{
			// Checking the bound before multiplying keeps count × 240 from wrapping; for example,
			// count 2 requests 480 bytes.
			if (count <= 76861433640456465uL)
			{
				ptr = @new(count * 240uL);
				if (ptr != null)
				{
					return (TransitGraph.UGPTNode*)ptr;
				}
			}
			// Reached for an oversized count or a failed @new, but never for a count of 0.
			Module1.aseg();
		}
		return (TransitGraph.UGPTNode*)((void*)0L);
	}

	/// <summary>
	/// Copy-assignment between allocators changes nothing and returns the target.
	/// </summary>
	internal unsafe static NativeLayouts.NodeAllocatorBase* CopyAllocator(NativeLayouts.NodeAllocatorBase* allocator, NativeLayouts.NodeAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// Bound for 320-byte elements: 57646075230342348 × 320 = 18446744073709551360, less than 320
	/// below the ulong maximum.
	/// </summary>
	internal unsafe static ulong MaxSize(NativeLayouts.NativeLayout042* vector)
	{
		return 57646075230342348uL;
	}

	internal unsafe static void Deallocate(NativeLayouts.StopExitRelAllocatorBase* allocator, TransitGraph.StopExitRelation* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.StopExitRelAllocator* CreateAllocator(NativeLayouts.StopExitRelAllocator* allocator)
	{
		return allocator;
	}

	internal unsafe static NativeLayouts.StopExitRelAllocator* CreateAllocator(NativeLayouts.StopExitRelAllocator* allocator, NativeLayouts.StopExitRelAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// Same flow as the node Allocate, with a 320-byte element size; count 0 gives null without
	/// calling aseg.
	/// </summary>
	internal unsafe static TransitGraph.StopExitRelation* Allocate(NativeLayouts.StopExitRelAllocator* allocator, ulong count)
	{
		void* ptr = null;
		if (count != 0UL)
		{
			if (count <= 57646075230342348uL)
			{
				// The bound above keeps count × 320 from overflowing, so count 10 asks for 3200
				// bytes.
				ptr = @new(count * 320uL);
				if (ptr != null)
				{
					return (TransitGraph.StopExitRelation*)ptr;
				}
			}
			Module1.aseg();
		}
		return (TransitGraph.StopExitRelation*)((void*)0L);
	}

	internal unsafe static NativeLayouts.StopExitRelAllocatorBase* CopyAllocator(NativeLayouts.StopExitRelAllocatorBase* allocator, NativeLayouts.StopExitRelAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// Bound for 448-byte elements: 41175768021673106 × 448 = 18446744073709551488, 127 below the
	/// ulong maximum.
	/// </summary>
	internal unsafe static ulong MaxSize(NativeLayouts.NativeLayout079* vector)
	{
		return 41175768021673106uL;
	}

	internal unsafe static void Deallocate(NativeLayouts.LineInfoAllocatorBase* allocator, TransitGraph.UGPTLineInfo* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	internal unsafe static NativeLayouts.LineInfoAllocator* CreateAllocator(NativeLayouts.LineInfoAllocator* allocator)
	{
		return allocator;
	}

	internal unsafe static NativeLayouts.LineInfoAllocator* CreateAllocator(NativeLayouts.LineInfoAllocator* allocator, NativeLayouts.LineInfoAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// Same zero, bound and null-result handling as the other Allocate overloads, with 448 bytes
	/// per element.
	/// </summary>
	internal unsafe static TransitGraph.UGPTLineInfo* Allocate(NativeLayouts.LineInfoAllocator* allocator, ulong count)
	{
		void* ptr = null;
		if (count != 0UL)
		{
			if (count <= 41175768021673106uL)
			{
				// Count 3 requests 1344 bytes; the earlier bound rules out wraparound.
				ptr = @new(count * 448uL);
				if (ptr != null)
				{
					return (TransitGraph.UGPTLineInfo*)ptr;
				}
			}
			Module1.aseg();
		}
		return (TransitGraph.UGPTLineInfo*)((void*)0L);
	}

	internal unsafe static NativeLayouts.LineInfoAllocatorBase* CopyAllocator(NativeLayouts.LineInfoAllocatorBase* allocator, NativeLayouts.LineInfoAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// 104811045873349725 × 176 = 18446744073709551600, so this is the largest count that fits a
	/// ulong at 176 bytes per element.
	/// </summary>
	internal unsafe static ulong MaxSize(NativeLayouts.NativeLayout108* vector)
	{
		return 104811045873349725uL;
	}

	/// <summary>
	/// Frees merge-stop storage with a plain delete and ignores count.
	/// </summary>
	internal unsafe static void Deallocate(NativeLayouts.MergeStopAllocatorBase* allocator, TransitGraph._UGPTMergeStop* pointer, ulong count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Stateless merge-stop allocator: returns the pointer it was given.
	/// </summary>
	internal unsafe static NativeLayouts.MergeStopAllocator* CreateAllocator(NativeLayouts.MergeStopAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// The conversion from the base type likewise ignores other and returns allocator.
	/// </summary>
	internal unsafe static NativeLayouts.MergeStopAllocator* CreateAllocator(NativeLayouts.MergeStopAllocator* allocator, NativeLayouts.MergeStopAllocatorBase* other)
	{
		return allocator;
	}
}

/*
 * Walks native arrays through small iterator blocks whose first eight bytes hold the address of
 * the current element. For each element kind, a Read method turns that address into a typed
 * pointer. An Advance method adds that kind's fixed byte stride to the stored address in place.
 * Most kinds also have an IsSame test that returns true while two iterators hold different
 * addresses, and three kinds also get an AreEqual test that returns true when they match. A caller
 * can read, advance and repeat until the inequality test against an end iterator turns false, so
 * each hard-coded stride must match the element size the native array really uses. None of these
 * helpers checks for null, bounds or overflow.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Treats the block as holding one 64-bit address and returns it as a pointer to a pointer
    /// slot. The caller must dereference the result once more to reach the graphics define object
    /// itself.
    /// </summary>
    internal static unsafe UGNamespace.UGGraphicsManager.UGGraphicsDefine** ReadGraphicsDefine(NativeLayouts2.NativeBlock106* iterator)
    {
        // The leading eight bytes are reinterpreted as an address without any check. An iterator
        // already at the end yields a pointer that must not be dereferenced.
        return (UGNamespace.UGGraphicsManager.UGGraphicsDefine**)(*(long*)iterator);
    }

    /// <summary>
    /// Moves the iterator to the next 8-byte pointer slot by rewriting the address stored inside
    /// the block. Every holder of this same block pointer sees the move. For example, a stored
    /// address of 8192 becomes 8200.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock106* AdvanceGraphicsDefine(NativeLayouts2.NativeBlock106* iterator)
    {
        *(long*)iterator += 8L;
        // Returns the argument itself rather than a new iterator, so the result and the input
        // refer to the same memory and calls can be nested.
        return iterator;
    }

    /// <summary>
    /// When this method is called through a marshalling boundary, the bool return is carried as a
    /// single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameGraphicsDefine(NativeLayouts2.NativeBlock106* iterator, NativeLayouts2.NativeBlock106* other)
    {
        // Returns true when the two stored addresses differ, so a loop can keep going while this
        // holds. Only the addresses are compared, never the elements they point to.
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Unlike the pointer-slot kinds, this returns a direct element pointer, so the sym point data
    /// lies inline at the stored address.
    /// </summary>
    internal static unsafe UGNamespace.UGSymPoint* ReadSymPoint(NativeLayouts2.NativeBlock060* iterator)
    {
        return (UGNamespace.UGSymPoint*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 4 bytes. Starting at 1000, three advances give 1012. A walk ends only when the
    /// end address is reached exactly.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock060* AdvanceSymPoint(NativeLayouts2.NativeBlock060* iterator)
    {
        *(long*)iterator += 4L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameSymPoint(NativeLayouts2.NativeBlock060* iterator, NativeLayouts2.NativeBlock060* other)
    {
        // The comparison is on full 64-bit addresses. Two iterators over different arrays stay
        // unequal even if their elements hold identical data.
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Each element is an 8-byte pointer slot, so the returned pointer needs one more dereference
    /// to reach the marker stroke object.
    /// </summary>
    internal static unsafe UGNamespace.UGMarkerSymStroke** ReadMarkerSymStroke(NativeLayouts2.NativeBlock124* iterator)
    {
        return (UGNamespace.UGMarkerSymStroke**)(*(long*)iterator);
    }

    /// <summary>
    /// Adds 8 bytes, the size of one pointer slot, to the stored address.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock124* AdvanceMarkerSymStroke(NativeLayouts2.NativeBlock124* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameMarkerSymStroke(NativeLayouts2.NativeBlock124* iterator, NativeLayouts2.NativeBlock124* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// The stored address is returned as a pointer to a symbol group pointer slot, so one further
    /// dereference gives the group itself.
    /// </summary>
    internal static unsafe UGNamespace.UGSymbolGroup** ReadSymbolGroup(NativeLayouts2.NativeBlock061* iterator)
    {
        return (UGNamespace.UGSymbolGroup**)(*(long*)iterator);
    }

    /// <summary>
    /// Uses the same 8-byte pointer-slot step as the other double-pointer readers in this file.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock061* AdvanceSymbolGroup(NativeLayouts2.NativeBlock061* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameSymbolGroup(NativeLayouts2.NativeBlock061* iterator, NativeLayouts2.NativeBlock061* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Data-source connection elements lie inline, so the stored address is the element itself.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcDsConnection* ReadDsConnection(NativeLayouts2.NativeBlock05* iterator)
    {
        return (NativeLayouts.OgdcDsConnection*)(*(long*)iterator);
    }

    /// <summary>
    /// The stride is 504 bytes. From 4096 one advance gives 4600 and n advances give 4096 + 504n. A
    /// loop that compares against an end iterator stops only if the distance to it is an exact
    /// multiple of 504; otherwise the inequality test never turns false.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock05* AdvanceDsConnection(NativeLayouts2.NativeBlock05* iterator)
    {
        *(long*)iterator += 504L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameDsConnection(NativeLayouts2.NativeBlock05* iterator, NativeLayouts2.NativeBlock05* other)
    {
        // This is true while the two connection iterators point at different addresses.
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Segment parameters lie inline at the stored address and are read without a copy.
    /// </summary>
    internal static unsafe UGNamespace.UGSegmentParam* ReadSegmentParam(NativeLayouts2.NativeBlock052* iterator)
    {
        return (UGNamespace.UGSegmentParam*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 24 bytes, for example 240 to 264.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock052* AdvanceSegmentParam(NativeLayouts2.NativeBlock052* iterator)
    {
        *(long*)iterator += 24L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameSegmentParam(NativeLayouts2.NativeBlock052* iterator, NativeLayouts2.NativeBlock052* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// This reads the drawer's pair type. The line-symbol pair type further down is a different
    /// type with a different stride, and the two sets of helpers must not be mixed on one array.
    /// </summary>
    internal static unsafe UGNamespace.UGLineSymbolBaseDrawer.ModeLenPair* ReadLineDrawerModeLenPair(NativeLayouts2.NativeBlock120* iterator)
    {
        return (UGNamespace.UGLineSymbolBaseDrawer.ModeLenPair*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 16 bytes per pair. Starting at 1600, two advances reach 1632.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock120* AdvanceLineDrawerModeLenPair(NativeLayouts2.NativeBlock120* iterator)
    {
        *(long*)iterator += 16L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameLineDrawerModeLenPair(NativeLayouts2.NativeBlock120* iterator, NativeLayouts2.NativeBlock120* other)
    {
        // Compares addresses only; the mode and length values in the pairs are not looked at.
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// This reads the line-symbol base pair type, which is stepped at its own stride and not at the
    /// drawer pair's 16 bytes.
    /// </summary>
    internal static unsafe UGNamespace.UGLineSymbolBase.ModeLenPair* ReadLineSymbolModeLenPair(NativeLayouts2.NativeBlock1192* iterator)
    {
        return (UGNamespace.UGLineSymbolBase.ModeLenPair*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is only 4 bytes, so walking the same memory with the 16-byte drawer helper would
    /// skip three of every four elements.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock1192* AdvanceLineSymbolModeLenPair(NativeLayouts2.NativeBlock1192* iterator)
    {
        *(long*)iterator += 4L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameLineSymbolModeLenPair(NativeLayouts2.NativeBlock1192* iterator, NativeLayouts2.NativeBlock1192* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a line-symbol pointer slot; dereference once more for the object.
    /// </summary>
    internal static unsafe UGNamespace.UGLineSymbolBase** ReadLineSymbolBase(NativeLayouts2.NativeBlock118* iterator)
    {
        return (UGNamespace.UGLineSymbolBase**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is one 8-byte pointer slot.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock118* AdvanceLineSymbolBase(NativeLayouts2.NativeBlock118* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameLineSymbolBase(NativeLayouts2.NativeBlock118* iterator, NativeLayouts2.NativeBlock118* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a fill-symbol pointer slot; the fill symbol is reached by dereferencing
    /// it.
    /// </summary>
    internal static unsafe UGNamespace.UGFillSymbolBase** ReadFillSymbolBase(NativeLayouts2.NativeBlock94* iterator)
    {
        return (UGNamespace.UGFillSymbolBase**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is one 8-byte pointer slot, the same as the line-symbol iterator.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock94* AdvanceFillSymbolBase(NativeLayouts2.NativeBlock94* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameFillSymbolBase(NativeLayouts2.NativeBlock94* iterator, NativeLayouts2.NativeBlock94* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Provider records are stored inline, so the address is the record itself.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcProvider* ReadProvider(NativeLayouts2.NativeBlock16* iterator)
    {
        return (NativeLayouts.OgdcProvider*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 160 bytes. For example, 3200 becomes 3360 after one advance.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock16* AdvanceProvider(NativeLayouts2.NativeBlock16* iterator)
    {
        *(long*)iterator += 160L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameProvider(NativeLayouts2.NativeBlock16* iterator, NativeLayouts2.NativeBlock16* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Each element is read as a data item pointer at the current address; the 32-byte spacing
    /// comes from the matching advance.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcDataItem* ReadSlot32(NativeLayouts2.NativeBlock02* iterator)
    {
        return (NativeLayouts.OgdcDataItem*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 32 bytes. Four advances from 512 reach 640.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock02* AdvanceSlot32(NativeLayouts2.NativeBlock02* iterator)
    {
        *(long*)iterator += 32L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameSlot32(NativeLayouts2.NativeBlock02* iterator, NativeLayouts2.NativeBlock02* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Histogram records lie inline at the stored address.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcHistogram* ReadHistogram(NativeLayouts2.NativeBlock08* iterator)
    {
        return (NativeLayouts.OgdcHistogram*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 56 bytes. From 560, two advances give 672.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock08* AdvanceHistogram(NativeLayouts2.NativeBlock08* iterator)
    {
        *(long*)iterator += 56L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameHistogram(NativeLayouts2.NativeBlock08* iterator, NativeLayouts2.NativeBlock08* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a grid-function pointer slot, which must be dereferenced once more
    /// before use.
    /// </summary>
    internal static unsafe UGNamespace.UGGridFunction** ReadGridFunction(NativeLayouts2.NativeBlock107* iterator)
    {
        return (UGNamespace.UGGridFunction**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is one 8-byte pointer slot.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock107* AdvanceGridFunction(NativeLayouts2.NativeBlock107* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameGridFunction(NativeLayouts2.NativeBlock107* iterator, NativeLayouts2.NativeBlock107* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a geo-rect pointer slot; the rectangle object is one dereference
    /// further.
    /// </summary>
    internal static unsafe UGNamespace.UGGeoRect** ReadGeoRect(NativeLayouts2.NativeBlock99* iterator)
    {
        return (UGNamespace.UGGeoRect**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is one 8-byte pointer slot.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock99* AdvanceGeoRect(NativeLayouts2.NativeBlock99* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameGeoRect(NativeLayouts2.NativeBlock99* iterator, NativeLayouts2.NativeBlock99* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Agency records lie inline at the stored address.
    /// </summary>
    internal static unsafe UGNamespace.UGS57Agency* ReadS57Agency(NativeLayouts2.NativeBlock033* iterator)
    {
        return (UGNamespace.UGS57Agency*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 136 bytes. From 1360, one advance gives 1496.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock033* AdvanceS57Agency(NativeLayouts2.NativeBlock033* iterator)
    {
        *(long*)iterator += 136L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57Agency(NativeLayouts2.NativeBlock033* iterator, NativeLayouts2.NativeBlock033* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// S-57 object records lie inline, so no second dereference is needed.
    /// </summary>
    internal static unsafe UGNamespace.UGS57Object* ReadS57Object(NativeLayouts2.NativeBlock041* iterator)
    {
        return (UGNamespace.UGS57Object*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 328 bytes. From 3280, one advance gives 3608.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock041* AdvanceS57Object(NativeLayouts2.NativeBlock041* iterator)
    {
        *(long*)iterator += 328L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57Object(NativeLayouts2.NativeBlock041* iterator, NativeLayouts2.NativeBlock041* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57ExpectedValue* ReadS57ExpectedValue(NativeLayouts2.NativeBlock037* iterator)
    {
        return (UGNamespace.UGS57ExpectedValue*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 200 bytes. Three advances from 1000 reach 1600.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock037* AdvanceS57ExpectedValue(NativeLayouts2.NativeBlock037* iterator)
    {
        *(long*)iterator += 200L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57ExpectedValue(NativeLayouts2.NativeBlock037* iterator, NativeLayouts2.NativeBlock037* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Attribute records lie inline at the stored address.
    /// </summary>
    internal static unsafe UGNamespace.UGS57Attribute* ReadS57Attribute(NativeLayouts2.NativeBlock035* iterator)
    {
        return (UGNamespace.UGS57Attribute*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 688 bytes, the largest stride in this file. One advance from 6880 gives 7568.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock035* AdvanceS57Attribute(NativeLayouts2.NativeBlock035* iterator)
    {
        *(long*)iterator += 688L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57Attribute(NativeLayouts2.NativeBlock035* iterator, NativeLayouts2.NativeBlock035* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsAttribute* ReadS57SpecsAttribute(NativeLayouts2.NativeBlock043* iterator)
    {
        return (UGNamespace.UGS57SpecsAttribute*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is only 4 bytes even though the result is typed as a specs attribute pointer. Each
    /// advance moves the address by 4, for example 400 to 404.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock043* AdvanceS57SpecsAttribute(NativeLayouts2.NativeBlock043* iterator)
    {
        *(long*)iterator += 4L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsAttribute(NativeLayouts2.NativeBlock043* iterator, NativeLayouts2.NativeBlock043* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsObject* ReadS57SpecsObject(NativeLayouts2.NativeBlock047* iterator)
    {
        return (UGNamespace.UGS57SpecsObject*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 296 bytes, the same as the edge-style and scale-style iterators. Each of those
    /// still steps its own array only.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock047* AdvanceS57SpecsObject(NativeLayouts2.NativeBlock047* iterator)
    {
        *(long*)iterator += 296L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsObject(NativeLayouts2.NativeBlock047* iterator, NativeLayouts2.NativeBlock047* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsUnit* ReadS57SpecsUnit(NativeLayouts2.NativeBlock049* iterator)
    {
        return (UGNamespace.UGS57SpecsUnit*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 72 bytes. From 720, two advances give 864.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock049* AdvanceS57SpecsUnit(NativeLayouts2.NativeBlock049* iterator)
    {
        *(long*)iterator += 72L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsUnit(NativeLayouts2.NativeBlock049* iterator, NativeLayouts2.NativeBlock049* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsDatumData* ReadS57SpecsDatumData(NativeLayouts2.NativeBlock045* iterator)
    {
        return (UGNamespace.UGS57SpecsDatumData*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 72 bytes, the same as the specs unit iterator.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock045* AdvanceS57SpecsDatumData(NativeLayouts2.NativeBlock045* iterator)
    {
        *(long*)iterator += 72L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsDatumData(NativeLayouts2.NativeBlock045* iterator, NativeLayouts2.NativeBlock045* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsUnits* ReadS57SpecsUnits(NativeLayouts2.NativeBlock050* iterator)
    {
        return (UGNamespace.UGS57SpecsUnits*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 40 bytes. From 400, one advance gives 440.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock050* AdvanceS57SpecsUnits(NativeLayouts2.NativeBlock050* iterator)
    {
        *(long*)iterator += 40L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsUnits(NativeLayouts2.NativeBlock050* iterator, NativeLayouts2.NativeBlock050* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsDatums* ReadS57SpecsDatums(NativeLayouts2.NativeBlock046* iterator)
    {
        return (UGNamespace.UGS57SpecsDatums*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 40 bytes, the same as the specs units iterator.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock046* AdvanceS57SpecsDatums(NativeLayouts2.NativeBlock046* iterator)
    {
        *(long*)iterator += 40L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsDatums(NativeLayouts2.NativeBlock046* iterator, NativeLayouts2.NativeBlock046* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsObjectDefine* ReadS57SpecsObjectDefine(NativeLayouts2.NativeBlock048* iterator)
    {
        return (UGNamespace.UGS57SpecsObjectDefine*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 72 bytes per object define.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock048* AdvanceS57SpecsObjectDefine(NativeLayouts2.NativeBlock048* iterator)
    {
        *(long*)iterator += 72L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsObjectDefine(NativeLayouts2.NativeBlock048* iterator, NativeLayouts2.NativeBlock048* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57SpecsAttributeDefine* ReadS57SpecsAttributeDefine(NativeLayouts2.NativeBlock044* iterator)
    {
        return (UGNamespace.UGS57SpecsAttributeDefine*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 72 bytes per attribute define.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock044* AdvanceS57SpecsAttributeDefine(NativeLayouts2.NativeBlock044* iterator)
    {
        *(long*)iterator += 72L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57SpecsAttributeDefine(NativeLayouts2.NativeBlock044* iterator, NativeLayouts2.NativeBlock044* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Word items lie inline at the stored address.
    /// </summary>
    internal static unsafe UGNamespace.tagWordItem* ReadTagWordItem(NativeLayouts2.NativeBlock085* iterator)
    {
        return (UGNamespace.tagWordItem*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 16 bytes. From 160, one advance gives 176.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock085* AdvanceTagWordItem(NativeLayouts2.NativeBlock085* iterator)
    {
        *(long*)iterator += 16L;
        return iterator;
    }

    internal static unsafe UGNamespace.CHtagAddressDataID* ReadAddressDataId(NativeLayouts2.NativeBlock22* iterator)
    {
        return (UGNamespace.CHtagAddressDataID*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 24 bytes per address data id.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock22* AdvanceAddressDataId(NativeLayouts2.NativeBlock22* iterator)
    {
        *(long*)iterator += 24L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameAddressDataId(NativeLayouts2.NativeBlock22* iterator, NativeLayouts2.NativeBlock22* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.CHtagAddressDataIndex* ReadAddressDataIndex(NativeLayouts2.NativeBlock23* iterator)
    {
        return (UGNamespace.CHtagAddressDataIndex*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 20 bytes, so element addresses run 200, 220, 240 and so on. The end address must
    /// lie on that same 20-byte grid for an inequality test to stop the walk.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock23* AdvanceAddressDataIndex(NativeLayouts2.NativeBlock23* iterator)
    {
        *(long*)iterator += 20L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameAddressDataIndex(NativeLayouts2.NativeBlock23* iterator, NativeLayouts2.NativeBlock23* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a word-item pointer slot. The caller dereferences it for the item,
    /// unlike the inline word-item reader above.
    /// </summary>
    internal static unsafe UGNamespace.ChtagWordItem** ReadChtagWordItemPointer(NativeLayouts2.NativeBlock25* iterator)
    {
        return (UGNamespace.ChtagWordItem**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is one 8-byte pointer slot.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock25* AdvanceChtagWordItemPointer(NativeLayouts2.NativeBlock25* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameChtagWordItemPointer(NativeLayouts2.NativeBlock25* iterator, NativeLayouts2.NativeBlock25* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a word pointer slot; the word object is one dereference further.
    /// </summary>
    internal static unsafe UGNamespace.ChtagWord** ReadChtagWord(NativeLayouts2.NativeBlock24* iterator)
    {
        return (UGNamespace.ChtagWord**)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock24* AdvanceChtagWord(NativeLayouts2.NativeBlock24* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameChtagWord(NativeLayouts2.NativeBlock24* iterator, NativeLayouts2.NativeBlock24* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Multibyte string objects lie inline at the stored address.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcMBString* ReadMbString(NativeLayouts2.NativeBlock11* iterator)
    {
        return (NativeLayouts.OgdcMBString*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 40 bytes. From 800, one advance gives 840.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock11* AdvanceMbString(NativeLayouts2.NativeBlock11* iterator)
    {
        *(long*)iterator += 40L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameMbString(NativeLayouts2.NativeBlock11* iterator, NativeLayouts2.NativeBlock11* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.PointDataIndex* ReadPointDataIndex(NativeLayouts2.NativeBlock50* iterator)
    {
        return (UGNamespace.PointDataIndex*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 24 bytes per point data index.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock50* AdvancePointDataIndex(NativeLayouts2.NativeBlock50* iterator)
    {
        *(long*)iterator += 24L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSamePointDataIndex(NativeLayouts2.NativeBlock50* iterator, NativeLayouts2.NativeBlock50* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// This reads feature symbol points stored inline in 16-byte records. The pointer-slot variant
    /// below reads the same element type through an extra level of indirection.
    /// </summary>
    internal static unsafe UGNamespace.FeatureSymbolPoint* ReadS57Fspt(NativeLayouts2.NativeBlock039* iterator)
    {
        return (UGNamespace.FeatureSymbolPoint*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 16 bytes. From 320, one advance gives 336.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock039* AdvanceS57Fspt(NativeLayouts2.NativeBlock039* iterator)
    {
        *(long*)iterator += 16L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57Fspt(NativeLayouts2.NativeBlock039* iterator, NativeLayouts2.NativeBlock039* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// This returns a pointer to a feature-symbol-point pointer slot. Use it only on arrays of
    /// pointers, and use the inline variant on arrays of records.
    /// </summary>
    internal static unsafe UGNamespace.FeatureSymbolPoint** ReadS57FsptPointer(NativeLayouts2.NativeBlock038* iterator)
    {
        return (UGNamespace.FeatureSymbolPoint**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 8 bytes, half the inline variant's 16, so choosing the wrong advance misaligns
    /// every element after the first.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock038* AdvanceS57FsptPointer(NativeLayouts2.NativeBlock038* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57FsptPointer(NativeLayouts2.NativeBlock038* iterator, NativeLayouts2.NativeBlock038* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to an S-57 feature pointer slot; dereference once more for the feature.
    /// </summary>
    internal static unsafe UGNamespace.UGS57Feature** ReadS57Feature(NativeLayouts2.NativeBlock040* iterator)
    {
        return (UGNamespace.UGS57Feature**)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock040* AdvanceS57Feature(NativeLayouts2.NativeBlock040* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57Feature(NativeLayouts2.NativeBlock040* iterator, NativeLayouts2.NativeBlock040* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57AttiInfo* ReadS57AttiInfo(NativeLayouts2.NativeBlock034* iterator)
    {
        return (UGNamespace.UGS57AttiInfo*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 168 bytes. From 1680, one advance gives 1848.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock034* AdvanceS57AttiInfo(NativeLayouts2.NativeBlock034* iterator)
    {
        *(long*)iterator += 168L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57AttiInfo(NativeLayouts2.NativeBlock034* iterator, NativeLayouts2.NativeBlock034* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Style records lie inline at the stored address.
    /// </summary>
    internal static unsafe UGNamespace.UGStyle* ReadStyle(NativeLayouts2.NativeBlock056* iterator)
    {
        return (UGNamespace.UGStyle*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 280 bytes. From 2800, one advance gives 3080.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock056* AdvanceStyle(NativeLayouts2.NativeBlock056* iterator)
    {
        *(long*)iterator += 280L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameStyle(NativeLayouts2.NativeBlock056* iterator, NativeLayouts2.NativeBlock056* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGS57EdgeStyle* ReadS57EdgeStyle(NativeLayouts2.NativeBlock036* iterator)
    {
        return (UGNamespace.UGS57EdgeStyle*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 296 bytes. From 2960, one advance gives 3256.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock036* AdvanceS57EdgeStyle(NativeLayouts2.NativeBlock036* iterator)
    {
        *(long*)iterator += 296L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57EdgeStyle(NativeLayouts2.NativeBlock036* iterator, NativeLayouts2.NativeBlock036* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a chart object info pointer slot.
    /// </summary>
    internal static unsafe UGNamespace.UGChartObjectInfo** ReadChartObjectInfo(NativeLayouts2.NativeBlock67* iterator)
    {
        return (UGNamespace.UGChartObjectInfo**)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock67* AdvanceChartObjectInfo(NativeLayouts2.NativeBlock67* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameChartObjectInfo(NativeLayouts2.NativeBlock67* iterator, NativeLayouts2.NativeBlock67* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a theme pointer slot; the theme object needs one more dereference.
    /// </summary>
    internal static unsafe UGNamespace.UGTheme** ReadTheme(NativeLayouts2.NativeBlock068* iterator)
    {
        return (UGNamespace.UGTheme**)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock068* AdvanceTheme(NativeLayouts2.NativeBlock068* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameTheme(NativeLayouts2.NativeBlock068* iterator, NativeLayouts2.NativeBlock068* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.ScaleStyle* ReadScaleStyle(NativeLayouts2.NativeBlock56* iterator)
    {
        return (UGNamespace.ScaleStyle*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 296 bytes per scale style.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock56* AdvanceScaleStyle(NativeLayouts2.NativeBlock56* iterator)
    {
        *(long*)iterator += 296L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameScaleStyle(NativeLayouts2.NativeBlock56* iterator, NativeLayouts2.NativeBlock56* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Records lie inline at the stored address and are stepped 16 bytes at a time.
    /// </summary>
    internal static unsafe UGNamespace.UGLayerIsNullRecordset* ReadLayerIsNullRecordset(NativeLayouts2.NativeBlock1172* iterator)
    {
        return (UGNamespace.UGLayerIsNullRecordset*)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock1172* AdvanceLayerIsNullRecordset(NativeLayouts2.NativeBlock1172* iterator)
    {
        *(long*)iterator += 16L;
        return iterator;
    }

    internal static unsafe UGNamespace.UGRecordsetWithLayer* ReadRecordsetWithLayer(NativeLayouts2.NativeBlock024* iterator)
    {
        return (UGNamespace.UGRecordsetWithLayer*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 64 bytes. From 640, one advance gives 704.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock024* AdvanceRecordsetWithLayer(NativeLayouts2.NativeBlock024* iterator)
    {
        *(long*)iterator += 64L;
        return iterator;
    }

    internal static unsafe UGNamespace.UGDatasetWithRecordset* ReadDatasetWithRecordset(NativeLayouts2.NativeBlock80* iterator)
    {
        return (UGNamespace.UGDatasetWithRecordset*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 40 bytes per dataset-with-recordset element.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock80* AdvanceDatasetWithRecordset(NativeLayouts2.NativeBlock80* iterator)
    {
        *(long*)iterator += 40L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameDatasetWithRecordset(NativeLayouts2.NativeBlock80* iterator, NativeLayouts2.NativeBlock80* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGFeatureClassDefn* ReadFeatureClassDefn(NativeLayouts2.NativeBlock92* iterator)
    {
        return (UGNamespace.UGFeatureClassDefn*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 400 bytes. From 4000, one advance gives 4400.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock92* AdvanceFeatureClassDefn(NativeLayouts2.NativeBlock92* iterator)
    {
        *(long*)iterator += 400L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameFeatureClassDefn(NativeLayouts2.NativeBlock92* iterator, NativeLayouts2.NativeBlock92* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a layer pointer slot; the layer itself is one dereference further.
    /// </summary>
    internal static unsafe UGNamespace.UGLayer** ReadLayer(NativeLayouts2.NativeBlock1162* iterator)
    {
        return (UGNamespace.UGLayer**)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock1162* AdvanceLayer(NativeLayouts2.NativeBlock1162* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameLayer(NativeLayouts2.NativeBlock1162* iterator, NativeLayouts2.NativeBlock1162* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UG_LablelStyle* ReadLabelStyle(NativeLayouts2.NativeBlock083* iterator)
    {
        return (UGNamespace.UG_LablelStyle*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 272 bytes. From 2720, one advance gives 2992.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock083* AdvanceLabelStyle(NativeLayouts2.NativeBlock083* iterator)
    {
        *(long*)iterator += 272L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameLabelStyle(NativeLayouts2.NativeBlock083* iterator, NativeLayouts2.NativeBlock083* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGEditType.EditAssistantPoint* ReadEditAssistantPoint(NativeLayouts2.NativeBlock87* iterator)
    {
        return (UGNamespace.UGEditType.EditAssistantPoint*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 24 bytes per edit assistant point.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock87* AdvanceEditAssistantPoint(NativeLayouts2.NativeBlock87* iterator)
    {
        *(long*)iterator += 24L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameEditAssistantPoint(NativeLayouts2.NativeBlock87* iterator, NativeLayouts2.NativeBlock87* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a slot that holds a further pointer, typed with the name as it stands;
    /// the element is reached by one more dereference.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcLa** ReadTableSlot(NativeLayouts2.Block8Record01* iterator)
    {
        return (NativeLayouts.OgdcLa**)(*(long*)iterator);
    }

    /// <summary>
    /// The step is one 8-byte pointer slot.
    /// </summary>
    internal static unsafe NativeLayouts2.Block8Record01* AdvanceTableSlot(NativeLayouts2.Block8Record01* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameTableSlot(NativeLayouts2.Block8Record01* iterator, NativeLayouts2.Block8Record01* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.EditHistoryInfo* ReadEditHistoryInfo(NativeLayouts2.NativeBlock28* iterator)
    {
        return (UGNamespace.EditHistoryInfo*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 48 bytes. From 480, one advance gives 528.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock28* AdvanceEditHistoryInfo(NativeLayouts2.NativeBlock28* iterator)
    {
        *(long*)iterator += 48L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameEditHistoryInfo(NativeLayouts2.NativeBlock28* iterator, NativeLayouts2.NativeBlock28* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    internal static unsafe UGNamespace.UGMapEditorWnd.ChartSelectFeature* ReadChartSelectFeature(NativeLayouts2.NativeBlock123* iterator)
    {
        return (UGNamespace.UGMapEditorWnd.ChartSelectFeature*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 104 bytes. From 1040, one advance gives 1144.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock123* AdvanceChartSelectFeature(NativeLayouts2.NativeBlock123* iterator)
    {
        *(long*)iterator += 104L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameChartSelectFeature(NativeLayouts2.NativeBlock123* iterator, NativeLayouts2.NativeBlock123* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// Returns a pointer to a map-margin pointer slot.
    /// </summary>
    internal static unsafe UGNamespace.UGGeoMapMargin** ReadGeoMapMargin(NativeLayouts2.NativeBlock97* iterator)
    {
        return (UGNamespace.UGGeoMapMargin**)(*(long*)iterator);
    }

    internal static unsafe NativeLayouts2.NativeBlock97* AdvanceGeoMapMargin(NativeLayouts2.NativeBlock97* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameGeoMapMargin(NativeLayouts2.NativeBlock97* iterator, NativeLayouts2.NativeBlock97* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// The result is typed as an element block pointer at the stored address.
    /// </summary>
    internal static unsafe UGNamespace.ElementBlock* ReadS57Rs(NativeLayouts2.NativeBlock042* iterator)
    {
        return (UGNamespace.ElementBlock*)(*(long*)iterator);
    }

    /// <summary>
    /// The step is 264 bytes. From 2640, one advance gives 2904.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock042* AdvanceS57Rs(NativeLayouts2.NativeBlock042* iterator)
    {
        *(long*)iterator += 264L;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameS57Rs(NativeLayouts2.NativeBlock042* iterator, NativeLayouts2.NativeBlock042* other)
    {
        return *(long*)iterator != *(long*)other;
    }

    /// <summary>
    /// This is the exact complement of the graphics define IsSame test. For any two iterators,
    /// exactly one of the two returns true. With stored addresses 8192 and 8192 this returns true,
    /// and the other returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqualGraphicsDefine(NativeLayouts2.NativeBlock106* iterator, NativeLayouts2.NativeBlock106* other)
    {
        return *(long*)iterator == *(long*)other;
    }

    /// <summary>
    /// Returns true only when both sym point iterators hold the same address, so a stop condition
    /// can be written directly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqualSymPoint(NativeLayouts2.NativeBlock060* iterator, NativeLayouts2.NativeBlock060* other)
    {
        return *(long*)iterator == *(long*)other;
    }

    /// <summary>
    /// Returns true when both marker-stroke iterators hold the same slot address. Like the other
    /// tests, it never looks at the stroke objects.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqualMarkerSymStroke(NativeLayouts2.NativeBlock124* iterator, NativeLayouts2.NativeBlock124* other)
    {
        return *(long*)iterator == *(long*)other;
    }
}

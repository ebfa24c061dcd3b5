/*
 * Thin static wrappers over native routines that work on raw pointers to unmanaged layouts.
 * Destroy and Release helpers cast a pointer to the layout a native routine takes and forward to
 * it. Assign helpers pass two records to a native copy routine and return the target pointer. The
 * remaining helpers read or write the first 8-byte word of a record, compare two such words, or
 * hand an address to the native delete import; several pairs reach the same native routine through
 * different pointer types, and no method checks for null.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using System.Security;

#region Native
internal partial class Module1
{
	/// <summary>
	/// Native delete entry point, called with the C calling convention. The Free* helpers use it,
	/// as do the helpers that free an address stored in a record's first word.
	/// SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on each call, and
	/// SetLastError has the marshaler save the native error code after the call so
	/// Marshal.GetLastWin32Error can read it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// Reinterprets the pointer as frf* and forwards it to cdzj. DestroyOption further down calls
	/// the same routine with an frf* directly. The cast changes no bits, only the static type, so
	/// this is correct only when the block really has the layout cdzj reads.
	/// </summary>
	internal unsafe static void DestroyTrack(NativeLayouts.NativeBlock020* self)
	{
		Module1.cdzj((NativeLayouts2.frf*)self);
	}

	/// <summary>
	/// Same pattern as DestroyTrack: the pointer is viewed as NativeBlock119 and passed to cdzx,
	/// the routine DestroySetting also calls.
	/// </summary>
	internal unsafe static void DestroySegment(NativeLayouts.Record32Slot20* self)
	{
		Module1.cdzx((NativeLayouts2.NativeBlock119*)self);
	}

	/// <summary>
	/// Views the record as NativeBlock106 and forwards it to ceam, which DestroyRecord reaches
	/// without a cast.
	/// </summary>
	internal unsafe static void DestroyVertex(NativeLayouts.Record32Slot08* self)
	{
		Module1.ceam((NativeLayouts2.NativeBlock106*)self);
	}

	/// <summary>
	/// Forwards to ceba through an fri* view, the routine DestroyCamera calls directly.
	/// </summary>
	internal unsafe static void DestroyFace(NativeLayouts.NativeBlock011* self)
	{
		Module1.ceba((NativeLayouts2.fri*)self);
	}

	/// <summary>
	/// Calls cebp, like DestroyLight. ReleaseIndexRecord takes the same NativeBlock065 type but
	/// runs cebm and cebg instead, so the two are not interchangeable.
	/// </summary>
	internal unsafe static void DestroyIndex(NativeLayouts.NativeBlock065* self)
	{
		Module1.cebp((NativeLayouts2.NativeBlock029*)self);
	}

	/// <summary>
	/// Forwards to cece through the NativeBlock068 view used by DestroyContour.
	/// </summary>
	internal unsafe static void DestroyLayerNode(NativeLayouts.NativeBlock102* self)
	{
		Module1.cece((NativeLayouts2.NativeBlock068*)self);
	}

	/// <summary>
	/// Forwards to cecs through the frl view that DestroyTexture takes directly.
	/// </summary>
	internal unsafe static void DestroyPath(NativeLayouts.NativeBlock032* self)
	{
		Module1.cecs((NativeLayouts2.frl*)self);
	}

	/// <summary>
	/// Passes both records to cecz, the routine AssignMesh also uses, and returns self so a caller
	/// can chain the result like an assignment expression. Unlike AssignBuffer, there is no test
	/// for self == other here, so that case reaches cecz.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot06* AssignPath(NativeLayouts.Record16Slot06* self, NativeLayouts.Record16Slot06* other)
	{
		Module1.cecz((NativeLayouts2.frm*)self, (NativeLayouts2.frm*)other);
		return self;
	}

	/// <summary>
	/// Forwards to cedm, shared with DestroyBounds through the NativeBlock004 view.
	/// </summary>
	internal unsafe static void DestroyTile(NativeLayouts.NativeBlock042* self)
	{
		Module1.cedm((NativeLayouts2.NativeBlock004*)self);
	}

	/// <summary>
	/// Both pointers are viewed as NativeValueBlock048 for cedt, the routine AssignSpan also calls;
	/// the target is returned unchanged.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot53* AssignBlock(NativeLayouts.Record16Slot53* self, NativeLayouts.Record16Slot53* other)
	{
		Module1.cedt((NativeLayouts2.NativeValueBlock048*)self, (NativeLayouts2.NativeValueBlock048*)other);
		return self;
	}

	/// <summary>
	/// Routes through cedz, the routine AssignVolume also uses, with both sides viewed as
	/// NativeValueBlock035.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot43* AssignLabel(NativeLayouts.Record16Slot43* self, NativeLayouts.Record16Slot43* other)
	{
		Module1.cedz((NativeLayouts2.NativeValueBlock035*)self, (NativeLayouts2.NativeValueBlock035*)other);
		return self;
	}

	/// <summary>
	/// Routes through ceef, shared with AssignSymbolSet.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot42* AssignStyle(NativeLayouts.Record16Slot42* self, NativeLayouts.Record16Slot42* other)
	{
		Module1.ceef((NativeLayouts2.NativeValueBlock034*)self, (NativeLayouts2.NativeValueBlock034*)other);
		return self;
	}

	/// <summary>
	/// Routes through ceel, shared with AssignTrail.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot40* AssignField(NativeLayouts.Record16Slot40* self, NativeLayouts.Record16Slot40* other)
	{
		Module1.ceel((NativeLayouts2.NativeValueBlock032*)self, (NativeLayouts2.NativeValueBlock032*)other);
		return self;
	}

	/// <summary>
	/// Routes through ceer, shared with AssignGlyph.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot41* AssignCell(NativeLayouts.Record16Slot41* self, NativeLayouts.Record16Slot41* other)
	{
		Module1.ceer((NativeLayouts2.NativeValueBlock033*)self, (NativeLayouts2.NativeValueBlock033*)other);
		return self;
	}

	/// <summary>
	/// Routes through ceex, shared with AssignSpline.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot44* AssignRow(NativeLayouts.Record16Slot44* self, NativeLayouts.Record16Slot44* other)
	{
		Module1.ceex((NativeLayouts2.NativeValueBlock036*)self, (NativeLayouts2.NativeValueBlock036*)other);
		return self;
	}

	/// <summary>
	/// Routes through cefd, shared with AssignPalette.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot39* AssignColumn(NativeLayouts.Record16Slot39* self, NativeLayouts.Record16Slot39* other)
	{
		Module1.cefd((NativeLayouts2.NativeValueBlock031*)self, (NativeLayouts2.NativeValueBlock031*)other);
		return self;
	}

	/// <summary>
	/// Forwards to cefq, which DestroyGlyph calls with a NativeBlock026 directly.
	/// </summary>
	internal unsafe static void DestroyKey(NativeLayouts.NativeBlock062* self)
	{
		Module1.cefq((NativeLayouts2.NativeBlock026*)self);
	}

	/// <summary>
	/// Routes through cefx, shared with AssignSprite.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot32* AssignKey(NativeLayouts.Record16Slot32* self, NativeLayouts.Record16Slot32* other)
	{
		Module1.cefx((NativeLayouts2.NativeValueBlock024*)self, (NativeLayouts2.NativeValueBlock024*)other);
		return self;
	}

	/// <summary>
	/// AssignValue and AssignItem take the same fpk types and cast to the same frx view, but call
	/// different routines (cdem here, cdeo there). Pick between them by the routine needed, not by
	/// the pointer type.
	/// </summary>
	internal unsafe static NativeLayouts.fpk* AssignValue(NativeLayouts.fpk* self, NativeLayouts.fpk* other)
	{
		Module1.cdem((NativeLayouts2.frx*)self, (NativeLayouts2.frx*)other);
		return self;
	}

	internal unsafe static NativeLayouts.fpk* AssignItem(NativeLayouts.fpk* self, NativeLayouts.fpk* other)
	{
		Module1.cdeo((NativeLayouts2.frx*)self, (NativeLayouts2.frx*)other);
		return self;
	}

	/// <summary>
	/// Routes through cegm, shared with AssignCanvas.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot31* AssignEntry(NativeLayouts.Record16Slot31* self, NativeLayouts.Record16Slot31* other)
	{
		Module1.cegm((NativeLayouts2.NativeValueBlock023*)self, (NativeLayouts2.NativeValueBlock023*)other);
		return self;
	}

	/// <summary>
	/// Calls cdih, the same routine AssignOption uses for fpo records; both treat their operands as
	/// NativeValueBlock078.
	/// </summary>
	internal unsafe static NativeLayouts.fpn* AssignGroup(NativeLayouts.fpn* self, NativeLayouts.fpn* other)
	{
		Module1.cdih((NativeLayouts2.NativeValueBlock078*)self, (NativeLayouts2.NativeValueBlock078*)other);
		return self;
	}

	/// <summary>
	/// AssignLevel and AssignRegion share argument types and the frz view but call cdes and cdeu
	/// respectively.
	/// </summary>
	internal unsafe static NativeLayouts.fpp* AssignLevel(NativeLayouts.fpp* self, NativeLayouts.fpp* other)
	{
		Module1.cdes((NativeLayouts2.frz*)self, (NativeLayouts2.frz*)other);
		return self;
	}

	internal unsafe static NativeLayouts.fpp* AssignRegion(NativeLayouts.fpp* self, NativeLayouts.fpp* other)
	{
		Module1.cdeu((NativeLayouts2.frz*)self, (NativeLayouts2.frz*)other);
		return self;
	}

	/// <summary>
	/// Forwards to cehi, which DestroyPanel calls on a PayloadBlock02 directly.
	/// </summary>
	internal unsafe static void DestroyPoint(NativeLayouts.Record32Slot37* self)
	{
		Module1.cehi((NativeLayouts2.PayloadBlock02*)self);
	}

	/// <summary>
	/// Routes through cehp, shared with AssignWindow.
	/// </summary>
	internal unsafe static NativeLayouts.Record16Slot63* AssignLine(NativeLayouts.Record16Slot63* self, NativeLayouts.Record16Slot63* other)
	{
		Module1.cehp((NativeLayouts2.NativeValueBlock060*)self, (NativeLayouts2.NativeValueBlock060*)other);
		return self;
	}

	/// <summary>
	/// Forwards to ceic, shared with DestroyWindow.
	/// </summary>
	internal unsafe static void DestroyShape(NativeLayouts.NativeBlock072* self)
	{
		Module1.ceic((NativeLayouts2.NativeBlock036*)self);
	}

	/// <summary>
	/// Forwards to ceir, shared with DestroyOverlay.
	/// </summary>
	internal unsafe static void DestroySymbol(NativeLayouts.NativeBlock023* self)
	{
		Module1.ceir((NativeLayouts2.fsd*)self);
	}

	/// <summary>
	/// Calls cdhb, which AssignQuery also uses for bzi records, so fpv and bzi are both read as
	/// NativeValueBlock076.
	/// </summary>
	internal unsafe static NativeLayouts.fpv* AssignFont(NativeLayouts.fpv* self, NativeLayouts.fpv* other)
	{
		Module1.cdhb((NativeLayouts2.NativeValueBlock076*)self, (NativeLayouts2.NativeValueBlock076*)other);
		return self;
	}

	/// <summary>
	/// AssignColor and AssignImage take the same fjs types and the same fse view but forward to
	/// cdfl and cdfn respectively.
	/// </summary>
	internal unsafe static NativeLayouts.fjs* AssignColor(NativeLayouts.fjs* self, NativeLayouts.fjs* other)
	{
		Module1.cdfl((NativeLayouts2.fse*)self, (NativeLayouts2.fse*)other);
		return self;
	}

	internal unsafe static NativeLayouts.fjs* AssignImage(NativeLayouts.fjs* self, NativeLayouts.fjs* other)
	{
		Module1.cdfn((NativeLayouts2.fse*)self, (NativeLayouts2.fse*)other);
		return self;
	}

	/// <summary>
	/// Calls bavu only when the two addresses differ. With self == _Right, flag is false, no native
	/// call happens, and self is returned as is.
	/// </summary>
	internal unsafe static NativeLayouts2.dg* AssignBuffer(NativeLayouts2.dg* self, NativeLayouts2.dg* _Right)
	{
		bool flag = self != _Right;
		if (flag)
		{
			// Same call as CopyBufferContents, with 0 and ulong.MaxValue as the two trailing
			// arguments; here bavu's return value is discarded and self is returned instead.
			Module1.bavu(self, _Right, 0UL, 18446744073709551615UL);
		}
		return self;
	}

	/// <summary>
	/// Uses the cdhb routine that AssignFont uses, viewing both bzi records as NativeValueBlock076.
	/// </summary>
	internal unsafe static NativeLayouts2.bzi* AssignQuery(NativeLayouts2.bzi* self, NativeLayouts2.bzi* _Right)
	{
		Module1.cdhb((NativeLayouts2.NativeValueBlock076*)self, (NativeLayouts2.NativeValueBlock076*)_Right);
		return self;
	}

	/// <summary>
	/// Runs cdhn over the record viewed as Layout8_84, the type GetNodeLink reads its address word
	/// from, and returns the same pointer for chaining.
	/// </summary>
	internal unsafe static NativeLayouts2.NativeOpaqueRecord063* ResetHandle(NativeLayouts2.NativeOpaqueRecord063* self)
	{
		Module1.cdhn((NativeLayouts2.Layout8_84*)self);
		return self;
	}

	/// <summary>
	/// Compares only the first 8 bytes of each record as signed 64-bit values and ignores the rest.
	/// This is the exact negation of AreHandlesEqual: two records whose first words both hold 0x10
	/// give false here and true there.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HandlesDiffer(NativeLayouts2.NativeOpaqueRecord063* self, NativeLayouts2.NativeOpaqueRecord063* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Forwards to cdhz; CopyCacheTo reads the first word of the same PayloadBlock34 type.
	/// </summary>
	internal unsafe static void DestroyCache(NativeLayouts2.PayloadBlock34* self)
	{
		Module1.cdhz(self);
	}

	/// <summary>
	/// Makes two native calls on one address in a fixed order: bqzr through the NativeBlock010 view
	/// first, then cdif on the original pointer. Reordering them changes the state each routine
	/// finds the record in.
	/// </summary>
	internal unsafe static void ReleaseFilter(NativeLayouts.OgdcHandleBzx* self)
	{
		Module1.bqzr((NativeLayouts2.NativeBlock010*)self);
		Module1.cdif(self);
	}

	/// <summary>
	/// Calls cdih like AssignGroup, with both fpo records viewed as NativeValueBlock078.
	/// </summary>
	internal unsafe static NativeLayouts2.fpo* AssignOption(NativeLayouts2.fpo* self, NativeLayouts2.fpo* _Right)
	{
		Module1.cdih((NativeLayouts2.NativeValueBlock078*)self, (NativeLayouts2.NativeValueBlock078*)_Right);
		return self;
	}

	/// <summary>
	/// Forwards to cdiu; CopyProfileTo copies the first word of the same PayloadBlock35 type.
	/// </summary>
	internal unsafe static void DestroyProfile(NativeLayouts2.PayloadBlock35* self)
	{
		Module1.cdiu(self);
	}

	/// <summary>
	/// Forwards to cdji; CopyHeaderTo later reads the same NativeBlock044 type.
	/// </summary>
	internal unsafe static void DestroyHeader(NativeLayouts2.NativeBlock044* self)
	{
		Module1.cdji(self);
	}

	/// <summary>
	/// Forwards to cdjw; CopyFooterTo copies the first word of this NativeBlock081 type.
	/// </summary>
	internal unsafe static void DestroyFooter(NativeLayouts2.NativeBlock081* self)
	{
		Module1.cdjw(self);
	}

	/// <summary>
	/// Forwards to cdkk; CopyChannelTo works on the same NativeBlock089.
	/// </summary>
	internal unsafe static void DestroyChannel(NativeLayouts2.NativeBlock089* self)
	{
		Module1.cdkk(self);
	}

	/// <summary>
	/// Forwards to cdky; CopyBufferSlot reads the same NativeBlock085.
	/// </summary>
	internal unsafe static void DestroyBuffer(NativeLayouts2.NativeBlock085* self)
	{
		Module1.cdky(self);
	}

	/// <summary>
	/// Forwards to cdlm; CopyPoolTo reads the same NativeBlock083.
	/// </summary>
	internal unsafe static void DestroyPool(NativeLayouts2.NativeBlock083* self)
	{
		Module1.cdlm(self);
	}

	/// <summary>
	/// Forwards to cdma; CopyQueueTo reads the same NativeBlock091.
	/// </summary>
	internal unsafe static void DestroyQueue(NativeLayouts2.NativeBlock091* self)
	{
		Module1.cdma(self);
	}

	/// <summary>
	/// Forwards to cdmo, paired with CopyStackTo on NativeBlock095.
	/// </summary>
	internal unsafe static void DestroyStack(NativeLayouts2.NativeBlock095* self)
	{
		Module1.cdmo(self);
	}

	/// <summary>
	/// Forwards to cdnc, paired with CopyMapTo on NativeBlock097.
	/// </summary>
	internal unsafe static void DestroyMap(NativeLayouts2.NativeBlock097* self)
	{
		Module1.cdnc(self);
	}

	/// <summary>
	/// Forwards to cdnq, paired with CopyTableTo on NativeBlock093.
	/// </summary>
	internal unsafe static void DestroyTable(NativeLayouts2.NativeBlock093* self)
	{
		Module1.cdnq(self);
	}

	/// <summary>
	/// Views both fnh records as NativeValueBlock054 for cdnx and returns the target.
	/// </summary>
	internal unsafe static NativeLayouts2.fnh* AssignSet(NativeLayouts2.fnh* self, NativeLayouts2.fnh* _Right)
	{
		Module1.cdnx((NativeLayouts2.NativeValueBlock054*)self, (NativeLayouts2.NativeValueBlock054*)_Right);
		return self;
	}

	/// <summary>
	/// Forwards to cdok, paired with CopyFrameTo on NativeBlock098.
	/// </summary>
	internal unsafe static void DestroyFrame(NativeLayouts2.NativeBlock098* self)
	{
		Module1.cdok(self);
	}

	/// <summary>
	/// Forwards to cdoy, paired with CopyBatchTo on NativeBlock094.
	/// </summary>
	internal unsafe static void DestroyBatch(NativeLayouts2.NativeBlock094* self)
	{
		Module1.cdoy(self);
	}

	/// <summary>
	/// Forwards to cdpm, paired with CopySessionTo on NativeBlock096.
	/// </summary>
	internal unsafe static void DestroySession(NativeLayouts2.NativeBlock096* self)
	{
		Module1.cdpm(self);
	}

	/// <summary>
	/// Forwards to cdqa, paired with CopyHandleTo on NativeBlock092.
	/// </summary>
	internal unsafe static void DestroyHandle(NativeLayouts2.NativeBlock092* self)
	{
		Module1.cdqa(self);
	}

	/// <summary>
	/// Forwards to cdqo; CopyScopeTo copies the first word of the same fqn type.
	/// </summary>
	internal unsafe static void DestroyToken(NativeLayouts2.fqn* self)
	{
		Module1.cdqo(self);
	}

	/// <summary>
	/// Forwards to cdrc; CopyEdgeTo copies the first word of this fqo type.
	/// </summary>
	internal unsafe static void DestroyScope(NativeLayouts2.fqo* self)
	{
		Module1.cdrc(self);
	}

	/// <summary>
	/// Views both fnp records as NativeValueBlock040 for cdrj.
	/// </summary>
	internal unsafe static NativeLayouts2.fnp* AssignContext(NativeLayouts2.fnp* self, NativeLayouts2.fnp* _Right)
	{
		Module1.cdrj((NativeLayouts2.NativeValueBlock040*)self, (NativeLayouts2.NativeValueBlock040*)_Right);
		return self;
	}

	/// <summary>
	/// Two native calls in order on one address: cdru through the PayloadBlock06 view, then cdro on
	/// the original pointer. DestroyBinding, which takes a PayloadBlock06, calls cdrx instead, so
	/// it is not a substitute.
	/// </summary>
	internal unsafe static void ReleaseRoute(NativeLayouts.Record32Slot41* self)
	{
		Module1.cdru((NativeLayouts2.PayloadBlock06*)self);
		Module1.cdro(self);
	}

	internal unsafe static void DestroyBinding(NativeLayouts2.PayloadBlock06* self)
	{
		Module1.cdrx(self);
	}

	/// <summary>
	/// Forwards to cdsl; CopySampleTo copies the first word of this fqr type.
	/// </summary>
	internal unsafe static void DestroyEdge(NativeLayouts2.fqr* self)
	{
		Module1.cdsl(self);
	}

	/// <summary>
	/// Forwards to cdsz; CopyChartTo copies the first word of this fqs type.
	/// </summary>
	internal unsafe static void DestroyRing(NativeLayouts2.fqs* self)
	{
		Module1.cdsz(self);
	}

	internal unsafe static void DestroySample(NativeLayouts2.fqt* self)
	{
		Module1.cdtn(self);
	}

	internal unsafe static void DestroyChart(NativeLayouts2.fqu* self)
	{
		Module1.cdub(self);
	}

	internal unsafe static void DestroyMarker(NativeLayouts2.fqv* self)
	{
		Module1.cdup(self);
	}

	internal unsafe static void DestroyTheme(NativeLayouts2.fqw* self)
	{
		Module1.cdvd(self);
	}

	/// <summary>
	/// Views both fnz records as NativeValueBlock070 for cdvk.
	/// </summary>
	internal unsafe static NativeLayouts2.fnz* AssignRange(NativeLayouts2.fnz* self, NativeLayouts2.fnz* _Right)
	{
		Module1.cdvk((NativeLayouts2.NativeValueBlock070*)self, (NativeLayouts2.NativeValueBlock070*)_Right);
		return self;
	}

	/// <summary>
	/// Views both foa records as fqy for cdvq.
	/// </summary>
	internal unsafe static NativeLayouts2.foa* AssignFilter(NativeLayouts2.foa* self, NativeLayouts2.foa* _Right)
	{
		Module1.cdvq((NativeLayouts2.fqy*)self, (NativeLayouts2.fqy*)_Right);
		return self;
	}

	internal unsafe static void DestroyQuery(NativeLayouts2.NativeBlock087* self)
	{
		Module1.cdwd(self);
	}

	internal unsafe static void DestroyResult(NativeLayouts2.NativeBlock086* self)
	{
		Module1.cdwr(self);
	}

	internal unsafe static void DestroySummary(NativeLayouts2.NativeBlock088* self)
	{
		Module1.cdxf(self);
	}

	internal unsafe static void DestroyUnit(NativeLayouts2.NativeBlock082* self)
	{
		Module1.cdxt(self);
	}

	internal unsafe static void DestroyAttribute(NativeLayouts2.NativeBlock105* self)
	{
		Module1.cdyh(self);
	}

	internal unsafe static void DestroyDatum(NativeLayouts2.NativeBlock084* self)
	{
		Module1.cdyv(self);
	}

	/// <summary>
	/// Calls cdzj directly on an frf, the same routine DestroyTrack reaches through a cast.
	/// </summary>
	internal unsafe static void DestroyOption(NativeLayouts2.frf* self)
	{
		Module1.cdzj(self);
	}

	internal unsafe static void DestroySetting(NativeLayouts2.NativeBlock119* self)
	{
		Module1.cdzx(self);
	}

	internal unsafe static void DestroyRecord(NativeLayouts2.NativeBlock106* self)
	{
		Module1.ceam(self);
	}

	internal unsafe static void DestroyCamera(NativeLayouts2.fri* self)
	{
		Module1.ceba(self);
	}

	/// <summary>
	/// Runs cebm through the NativeBlock029 view, then cebg on the original pointer, in that order.
	/// DestroyIndex takes the same type but calls cebp.
	/// </summary>
	internal unsafe static void ReleaseIndexRecord(NativeLayouts.NativeBlock065* self)
	{
		Module1.cebm((NativeLayouts2.NativeBlock029*)self);
		Module1.cebg(self);
	}

	internal unsafe static void DestroyLight(NativeLayouts2.NativeBlock029* self)
	{
		Module1.cebp(self);
	}

	internal unsafe static void DestroyContour(NativeLayouts2.NativeBlock068* self)
	{
		Module1.cece(self);
	}

	internal unsafe static void DestroyTexture(NativeLayouts2.frl* self)
	{
		Module1.cecs(self);
	}

	/// <summary>
	/// Shares cecz with AssignPath, viewing foq records as frm.
	/// </summary>
	internal unsafe static NativeLayouts2.foq* AssignMesh(NativeLayouts2.foq* self, NativeLayouts2.foq* _Right)
	{
		Module1.cecz((NativeLayouts2.frm*)self, (NativeLayouts2.frm*)_Right);
		return self;
	}

	internal unsafe static void DestroyBounds(NativeLayouts2.NativeBlock004* self)
	{
		Module1.cedm(self);
	}

	internal unsafe static NativeLayouts2.fou* AssignSpan(NativeLayouts2.fou* self, NativeLayouts2.fou* _Right)
	{
		Module1.cedt((NativeLayouts2.NativeValueBlock048*)self, (NativeLayouts2.NativeValueBlock048*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.foz* AssignVolume(NativeLayouts2.foz* self, NativeLayouts2.foz* _Right)
	{
		Module1.cedz((NativeLayouts2.NativeValueBlock035*)self, (NativeLayouts2.NativeValueBlock035*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.fpa* AssignSymbolSet(NativeLayouts2.fpa* self, NativeLayouts2.fpa* _Right)
	{
		Module1.ceef((NativeLayouts2.NativeValueBlock034*)self, (NativeLayouts2.NativeValueBlock034*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.fpb* AssignTrail(NativeLayouts2.fpb* self, NativeLayouts2.fpb* _Right)
	{
		Module1.ceel((NativeLayouts2.NativeValueBlock032*)self, (NativeLayouts2.NativeValueBlock032*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.fpc* AssignGlyph(NativeLayouts2.fpc* self, NativeLayouts2.fpc* _Right)
	{
		Module1.ceer((NativeLayouts2.NativeValueBlock033*)self, (NativeLayouts2.NativeValueBlock033*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.fpf* AssignSpline(NativeLayouts2.fpf* self, NativeLayouts2.fpf* _Right)
	{
		Module1.ceex((NativeLayouts2.NativeValueBlock036*)self, (NativeLayouts2.NativeValueBlock036*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.fpg* AssignPalette(NativeLayouts2.fpg* self, NativeLayouts2.fpg* _Right)
	{
		Module1.cefd((NativeLayouts2.NativeValueBlock031*)self, (NativeLayouts2.NativeValueBlock031*)_Right);
		return self;
	}

	internal unsafe static void DestroyGlyph(NativeLayouts2.NativeBlock026* self)
	{
		Module1.cefq(self);
	}

	internal unsafe static NativeLayouts2.fpj* AssignSprite(NativeLayouts2.fpj* self, NativeLayouts2.fpj* _Right)
	{
		Module1.cefx((NativeLayouts2.NativeValueBlock024*)self, (NativeLayouts2.NativeValueBlock024*)_Right);
		return self;
	}

	internal unsafe static NativeLayouts2.fpm* AssignCanvas(NativeLayouts2.fpm* self, NativeLayouts2.fpm* _Right)
	{
		Module1.cegm((NativeLayouts2.NativeValueBlock023*)self, (NativeLayouts2.NativeValueBlock023*)_Right);
		return self;
	}

	internal unsafe static void DestroyPanel(NativeLayouts2.PayloadBlock02* self)
	{
		Module1.cehi(self);
	}

	internal unsafe static NativeLayouts2.fps* AssignWindow(NativeLayouts2.fps* self, NativeLayouts2.fps* _Right)
	{
		Module1.cehp((NativeLayouts2.NativeValueBlock060*)self, (NativeLayouts2.NativeValueBlock060*)_Right);
		return self;
	}

	internal unsafe static void DestroyWindow(NativeLayouts2.NativeBlock036* self)
	{
		Module1.ceic(self);
	}

	internal unsafe static void DestroyOverlay(NativeLayouts2.fsd* self)
	{
		Module1.ceir(self);
	}

	/// <summary>
	/// Reads the record's first 8 bytes as an address and passes that address to delete; the record
	/// itself is not freed and its word is left unchanged. Because the stored address stays in
	/// place, release each record at most once. The other one-line Release helpers,
	/// DestroyBoundary, DestroyHeap, DestroyContext and FreeRouteNode share this body.
	/// </summary>
	internal unsafe static void ReleaseSheet(NativeLayouts2.Box16_099* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseGrid(NativeLayouts2.Box16_101* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseRibbon(NativeLayouts2.Box16_078* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseArc(NativeLayouts2.Box16_064* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseCurve(NativeLayouts2.Box16_093* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseBezier(NativeLayouts2.Box16_011* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseWedge(NativeLayouts2.Box16_013* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleasePrism(NativeLayouts2.Box16_072* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseSphere(NativeLayouts2.Box16_059* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseCone(NativeLayouts2.Box16_058* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseTube(NativeLayouts2.Box16_056* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseHalo(NativeLayouts2.Box16_057* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseMask(NativeLayouts2.Box16_060* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseClip(NativeLayouts2.Box16_055* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseBlend(NativeLayouts2.Box16_048* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	/// <summary>
	/// An fsv record goes through the same path as the Box16 ones: only its first 8 bytes are read,
	/// whatever its size.
	/// </summary>
	internal unsafe static void ReleaseFade(NativeLayouts2.fsv* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleasePulse(NativeLayouts2.Box16_047* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseWave(NativeLayouts2.fsx* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseOrbit(NativeLayouts2.Box16_083* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleasePivot(NativeLayouts2.fsz* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseHinge(NativeLayouts2.Box16_005* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseAnchor(NativeLayouts2.Box16_006* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	/// <summary>
	/// SizedRecord types follow the same rule: the leading address word is freed and the record
	/// stays where it is.
	/// </summary>
	internal unsafe static void ReleaseSocket(NativeLayouts2.SizedRecord117* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleasePlug(NativeLayouts2.SizedRecord103* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleasePin(NativeLayouts2.SizedRecord132* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseTag(NativeLayouts2.SizedRecord051* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseFlag(NativeLayouts2.SizedRecord053* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseBadge(NativeLayouts2.SizedRecord111* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseSeal(NativeLayouts2.SizedRecord098* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseStamp(NativeLayouts2.SizedRecord097* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseBanner(NativeLayouts2.SizedRecord095* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseNotice(NativeLayouts2.SizedRecord096* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseAlert(NativeLayouts2.SizedRecord099* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleasePrompt(NativeLayouts2.SizedRecord094* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseDialog(NativeLayouts2.SizedRecord087* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseToolbar(NativeLayouts2.SizedRecord086* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static void ReleaseMenu(NativeLayouts2.SizedRecord122* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	/// <summary>
	/// Returns bavu's result directly and, unlike AssignBuffer, does not test for self == _Right,
	/// so that case is handed to the native routine.
	/// </summary>
	internal unsafe static NativeLayouts2.dg* CopyBufferContents(NativeLayouts2.dg* self, NativeLayouts2.dg* _Right)
	{
		return Module1.bavu(self, _Right, 0UL, 18446744073709551615UL);
	}

	internal unsafe static void ReserveStorage(NativeLayouts2.jf* self, NativeLayouts2.jg* other)
	{
	}

	internal unsafe static void DestroyBoundary(NativeLayouts2.SizedRecord043* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static NativeLayouts2.bgy* CopyCursor(NativeLayouts2.SizedRecord043* self, NativeLayouts2.bgy* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.bgy* CopyIterator(NativeLayouts2.bgy* self, NativeLayouts2.bgy* r)
	{
		return r;
	}

	/// <summary>
	/// Copies the first 8-byte word of self into r and returns r. Afterwards both records hold the
	/// same value, so freeing through one affects what the other points at.
	/// </summary>
	internal unsafe static NativeLayouts2.Box8_113* CopyValueTo(NativeLayouts2.gz* self, NativeLayouts2.Box8_113* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	/// <summary>
	/// Stores the node's address in the record's first word and returns self. The list pointer is
	/// not written anywhere.
	/// </summary>
	internal unsafe static NativeLayouts2.ajh* SetNodeLink(NativeLayouts2.ajh* self, NativeLayouts2.apv* _Pnode, NativeLayouts2.SizedRecord16Item50* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Writes the node address the same way into a NativeOpaqueRecord063, the type AreHandlesEqual
	/// and HandlesDiffer compare. Two records attached to a node at the same address therefore
	/// compare equal.
	/// </summary>
	internal unsafe static NativeLayouts2.NativeOpaqueRecord063* AttachNodeToList(NativeLayouts2.NativeOpaqueRecord063* self, NativeLayouts2.apv* _Pnode, NativeLayouts2.SizedRecord16Item50* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreHandlesEqual(NativeLayouts2.NativeOpaqueRecord063* self, NativeLayouts2.NativeOpaqueRecord063* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads back the address word that the attach helpers write, converting the stored long to an
	/// apv pointer without dereferencing it.
	/// </summary>
	internal unsafe static NativeLayouts2.apv* GetNodeLink(NativeLayouts2.Layout8_84* self)
	{
		return (NativeLayouts2.apv*)(*(long*)self);
	}

	/// <summary>
	/// Copies only the leading word of the PayloadBlock34 into r; DestroyCache works on the same
	/// type.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord109* CopyCacheTo(NativeLayouts2.PayloadBlock34* self, NativeLayouts2.OpaqueRecord109* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetIterator(NativeLayouts2.Block24Item18* self, NativeLayouts2.clu* other)
	{
	}

	internal unsafe static NativeLayouts2.clu* CopyIteratorTo(NativeLayouts2.Block24Item18* self, NativeLayouts2.clu* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.clu* CloneIterator(NativeLayouts2.clu* self, NativeLayouts2.clu* r)
	{
		return r;
	}

	/// <summary>
	/// Frees _Ptr itself rather than an address read from it. The count is not passed to delete, so
	/// one call releases the whole block whatever _Count says.
	/// </summary>
	internal unsafe static void FreeBlock(NativeLayouts2.clu* self, NativeLayouts2.dg* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Same address-word release as the Release helpers, applied to a SizedRecord044.
	/// </summary>
	internal unsafe static void DestroyHeap(NativeLayouts2.SizedRecord044* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static NativeLayouts2.ftu* CopyHeapTo(NativeLayouts2.SizedRecord044* self, NativeLayouts2.ftu* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.ftu* CloneHeap(NativeLayouts2.ftu* self, NativeLayouts2.ftu* r)
	{
		return r;
	}

	/// <summary>
	/// Copies the first word of a PayloadBlock35, the type DestroyProfile takes, into r.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord110* CopyProfileTo(NativeLayouts2.PayloadBlock35* self, NativeLayouts2.OpaqueRecord110* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetVector(NativeLayouts2.Block24Item19* self, NativeLayouts2.fty* other)
	{
	}

	internal unsafe static NativeLayouts2.fty* CopyVectorTo(NativeLayouts2.Block24Item19* self, NativeLayouts2.fty* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fty* CloneVector(NativeLayouts2.fty* self, NativeLayouts2.fty* r)
	{
		return r;
	}

	/// <summary>
	/// Like FreeBlock: _Ptr is passed to delete directly and _Count plays no part.
	/// </summary>
	internal unsafe static void FreeVectorBlock(NativeLayouts2.fty* self, NativeLayouts2.ftv* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the leading word of a NativeBlock044 into r, the type DestroyHeader also takes.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord08* CopyHeaderTo(NativeLayouts2.NativeBlock044* self, NativeLayouts2.OpaqueRecord08* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetList(NativeLayouts2.NativeRecord33* self, NativeLayouts2.fud* other)
	{
	}

	internal unsafe static NativeLayouts2.fud* CopyListTo(NativeLayouts2.NativeRecord33* self, NativeLayouts2.fud* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fud* CloneList(NativeLayouts2.fud* self, NativeLayouts2.fud* r)
	{
		return r;
	}

	/// <summary>
	/// Frees the UGMemRecord block at _Ptr in one delete call, independent of _Count.
	/// </summary>
	internal unsafe static void FreeListBlock(NativeLayouts2.fud* self, UGC.UGMemRecord* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for the NativeBlock081 type that DestroyFooter takes.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord43* CopyFooterTo(NativeLayouts2.NativeBlock081* self, NativeLayouts2.OpaqueRecord43* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetDeque(NativeLayouts2.NativeRecord68* self, NativeLayouts2.fui* other)
	{
	}

	internal unsafe static NativeLayouts2.fui* CopyDequeTo(NativeLayouts2.NativeRecord68* self, NativeLayouts2.fui* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fui* CloneDeque(NativeLayouts2.fui* self, NativeLayouts2.fui* r)
	{
		return r;
	}

	/// <summary>
	/// Frees the UGS57Agency block at _Ptr, with _Count unused.
	/// </summary>
	internal unsafe static void FreeDequeBlock(NativeLayouts2.fui* self, UGC.UGS57Agency* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for the NativeBlock089 type that DestroyChannel takes.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord51* CopyChannelTo(NativeLayouts2.NativeBlock089* self, NativeLayouts2.OpaqueRecord51* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetSequence(NativeLayouts2.NativeRecord76* self, NativeLayouts2.fun* other)
	{
	}

	internal unsafe static NativeLayouts2.fun* CopySequenceTo(NativeLayouts2.NativeRecord76* self, NativeLayouts2.fun* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fun* CloneSequence(NativeLayouts2.fun* self, NativeLayouts2.fun* r)
	{
		return r;
	}

	internal unsafe static void FreeSequenceBlock(NativeLayouts2.fun* self, UGC.UGS57Object* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for the NativeBlock085 type that DestroyBuffer takes; both records then
	/// hold the same address.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord47* CopyBufferSlot(NativeLayouts2.NativeBlock085* self, NativeLayouts2.OpaqueRecord47* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetArray(NativeLayouts2.NativeRecord72* self, NativeLayouts2.fus* other)
	{
	}

	internal unsafe static NativeLayouts2.fus* CopyArrayTo(NativeLayouts2.NativeRecord72* self, NativeLayouts2.fus* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fus* CloneArray(NativeLayouts2.fus* self, NativeLayouts2.fus* r)
	{
		return r;
	}

	internal unsafe static void FreeArrayBlock(NativeLayouts2.fus* self, UGC.UGS57ExpectedValue* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for the NativeBlock083 type that DestroyPool takes.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord45* CopyPoolTo(NativeLayouts2.NativeBlock083* self, NativeLayouts2.OpaqueRecord45* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetVectorSet(NativeLayouts2.NativeRecord70* self, NativeLayouts2.fux* other)
	{
	}

	internal unsafe static NativeLayouts2.fux* CopyVectorSetTo(NativeLayouts2.NativeRecord70* self, NativeLayouts2.fux* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fux* CloneVectorSet(NativeLayouts2.fux* self, NativeLayouts2.fux* r)
	{
		return r;
	}

	internal unsafe static void FreeVectorSetBlock(NativeLayouts2.fux* self, UGC.UGS57Attribute* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for the NativeBlock091 type that DestroyQueue takes.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord53* CopyQueueTo(NativeLayouts2.NativeBlock091* self, NativeLayouts2.OpaqueRecord53* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void EraseQueueRange(NativeLayouts2.NativeBlock091* self, UGC.UGS57SpecsAttribute* _First, UGC.UGS57SpecsAttribute* _Last)
	{
	}

	internal unsafe static void ResetStackSlots(NativeLayouts2.NativeRecord78* self, NativeLayouts2.fvc* other)
	{
	}

	internal unsafe static NativeLayouts2.fvc* CopyStackSlotsTo(NativeLayouts2.NativeRecord78* self, NativeLayouts2.fvc* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fvc* CloneStackSlots(NativeLayouts2.fvc* self, NativeLayouts2.fvc* r)
	{
		return r;
	}

	internal unsafe static void FreeStackSlots(NativeLayouts2.fvc* self, UGC.UGS57SpecsAttribute* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for NativeBlock095, paired with DestroyStack.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord57* CopyStackTo(NativeLayouts2.NativeBlock095* self, NativeLayouts2.OpaqueRecord57* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetMapSlots(NativeLayouts2.NativeRecord82* self, NativeLayouts2.fvh* other)
	{
	}

	internal unsafe static NativeLayouts2.fvh* CopyMapSlotsTo(NativeLayouts2.NativeRecord82* self, NativeLayouts2.fvh* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fvh* CloneMapSlots(NativeLayouts2.fvh* self, NativeLayouts2.fvh* r)
	{
		return r;
	}

	internal unsafe static void FreeMapSlots(NativeLayouts2.fvh* self, UGC.UGS57SpecsObject* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for NativeBlock097, paired with DestroyMap.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord59* CopyMapTo(NativeLayouts2.NativeBlock097* self, NativeLayouts2.OpaqueRecord59* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetTableSlots(NativeLayouts2.NativeRecord84* self, NativeLayouts2.fvm* other)
	{
	}

	internal unsafe static NativeLayouts2.fvm* CopyTableSlotsTo(NativeLayouts2.NativeRecord84* self, NativeLayouts2.fvm* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fvm* CloneTableSlots(NativeLayouts2.fvm* self, NativeLayouts2.fvm* r)
	{
		return r;
	}

	internal unsafe static void FreeTableSlots(NativeLayouts2.fvm* self, UGC.UGS57SpecsUnit* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for NativeBlock093, paired with DestroyTable.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord55* CopyTableTo(NativeLayouts2.NativeBlock093* self, NativeLayouts2.OpaqueRecord55* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetSetSlots(NativeLayouts2.NativeRecord80* self, NativeLayouts2.fvr* other)
	{
	}

	internal unsafe static NativeLayouts2.fvr* CopySetSlotsTo(NativeLayouts2.NativeRecord80* self, NativeLayouts2.fvr* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fvr* CloneSetSlots(NativeLayouts2.fvr* self, NativeLayouts2.fvr* r)
	{
		return r;
	}

	internal unsafe static void FreeSetSlots(NativeLayouts2.fvr* self, UGC.UGS57SpecsDatumData* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Frees the address held in the SizedRecord022's first word, leaving the record in place.
	/// </summary>
	internal unsafe static void DestroyContext(NativeLayouts2.SizedRecord022* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static NativeLayouts2.fvw* CopyContextTo(NativeLayouts2.SizedRecord022* self, NativeLayouts2.fvw* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fvw* CloneContext(NativeLayouts2.fvw* self, NativeLayouts2.fvw* r)
	{
		return r;
	}

	/// <summary>
	/// Leading-word copy for NativeBlock098, paired with DestroyFrame.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord60* CopyFrameTo(NativeLayouts2.NativeBlock098* self, NativeLayouts2.OpaqueRecord60* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetFrameSlots(NativeLayouts2.NativeRecord85* self, NativeLayouts2.fvz* other)
	{
	}

	internal unsafe static NativeLayouts2.fvz* CopyFrameSlotsTo(NativeLayouts2.NativeRecord85* self, NativeLayouts2.fvz* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fvz* CloneFrameSlots(NativeLayouts2.fvz* self, NativeLayouts2.fvz* r)
	{
		return r;
	}

	internal unsafe static void FreeFrameSlots(NativeLayouts2.fvz* self, UGC.UGS57SpecsUnits* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for NativeBlock094, paired with DestroyBatch.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord56* CopyBatchTo(NativeLayouts2.NativeBlock094* self, NativeLayouts2.OpaqueRecord56* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetBatchSlots(NativeLayouts2.NativeRecord81* self, NativeLayouts2.fwe* other)
	{
	}

	internal unsafe static NativeLayouts2.fwe* CopyBatchSlotsTo(NativeLayouts2.NativeRecord81* self, NativeLayouts2.fwe* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fwe* CloneBatchSlots(NativeLayouts2.fwe* self, NativeLayouts2.fwe* r)
	{
		return r;
	}

	internal unsafe static void FreeBatchSlots(NativeLayouts2.fwe* self, UGC.UGS57SpecsDatums* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for NativeBlock096, paired with DestroySession.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord58* CopySessionTo(NativeLayouts2.NativeBlock096* self, NativeLayouts2.OpaqueRecord58* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetSessionSlots(NativeLayouts2.NativeRecord83* self, NativeLayouts2.fwj* other)
	{
	}

	internal unsafe static NativeLayouts2.fwj* CopySessionSlotsTo(NativeLayouts2.NativeRecord83* self, NativeLayouts2.fwj* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fwj* CloneSessionSlots(NativeLayouts2.fwj* self, NativeLayouts2.fwj* r)
	{
		return r;
	}

	internal unsafe static void FreeSessionSlots(NativeLayouts2.fwj* self, UGC.UGS57SpecsObjectDefine* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Leading-word copy for NativeBlock092, paired with DestroyHandle.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord54* CopyHandleTo(NativeLayouts2.NativeBlock092* self, NativeLayouts2.OpaqueRecord54* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetTokenSlots(NativeLayouts2.NativeRecord79* self, NativeLayouts2.fwo* other)
	{
	}

	internal unsafe static NativeLayouts2.fwo* CopyTokenSlotsTo(NativeLayouts2.NativeRecord79* self, NativeLayouts2.fwo* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fwo* CloneTokenSlots(NativeLayouts2.fwo* self, NativeLayouts2.fwo* r)
	{
		return r;
	}

	internal unsafe static void FreeTokenSlots(NativeLayouts2.fwo* self, UGC.UGS57SpecsAttributeDefine* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first word of an fqn, the type DestroyToken takes, into r.
	/// </summary>
	internal unsafe static NativeLayouts2.Block8Item060* CopyScopeTo(NativeLayouts2.fqn* self, NativeLayouts2.Block8Item060* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void EraseGroupRange(NativeLayouts2.fqn* self, UGC.UGDatasetGroup** _First, UGC.UGDatasetGroup** _Last)
	{
	}

	internal unsafe static void ResetBindingSlots(NativeLayouts2.SizedRecord24Item60* self, NativeLayouts2.fwt* other)
	{
	}

	internal unsafe static NativeLayouts2.fwt* CopyBindingSlotsTo(NativeLayouts2.SizedRecord24Item60* self, NativeLayouts2.fwt* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fwt* CloneBindingSlots(NativeLayouts2.fwt* self, NativeLayouts2.fwt* r)
	{
		return r;
	}

	/// <summary>
	/// _Ptr is an array of UGDatasetGroup pointers; only the array block is freed, not the groups
	/// it points to.
	/// </summary>
	internal unsafe static void FreeBindingSlots(NativeLayouts2.fwt* self, UGC.UGDatasetGroup** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first word of an fqo, the type DestroyScope takes, into r.
	/// </summary>
	internal unsafe static NativeLayouts2.Block8Item061* CopyEdgeTo(NativeLayouts2.fqo* self, NativeLayouts2.Block8Item061* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void ResetRingSlots(NativeLayouts2.SizedRecord24Item61* self, NativeLayouts2.fwy* other)
	{
	}

	internal unsafe static NativeLayouts2.fwy* CopyRingSlotsTo(NativeLayouts2.SizedRecord24Item61* self, NativeLayouts2.fwy* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fwy* CloneRingSlots(NativeLayouts2.fwy* self, NativeLayouts2.fwy* r)
	{
		return r;
	}

	internal unsafe static void FreeRingSlots(NativeLayouts2.fwy* self, UGC.UGDatasetGroupItem* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Frees the address stored in the SizedRecord008's first word; the record keeps that address
	/// afterwards.
	/// </summary>
	internal unsafe static void FreeRouteNode(NativeLayouts2.SizedRecord008* self)
	{
		Module1.delete((void*)(*(long*)self));
	}

	internal unsafe static NativeLayouts2.fxd* CopyRouteNodeTo(NativeLayouts2.SizedRecord008* self, NativeLayouts2.fxd* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fxd* CloneRouteNode(NativeLayouts2.fxd* self, NativeLayouts2.fxd* r)
	{
		return r;
	}

	/// <summary>
	/// Copies the leading word of a PayloadBlock06, the type DestroyBinding and ReleaseRoute's
	/// first call use.
	/// </summary>
	internal unsafe static NativeLayouts2.OpaqueRecord101* CopyRingTo(NativeLayouts2.PayloadBlock06* self, NativeLayouts2.OpaqueRecord101* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void EraseWordRange(NativeLayouts2.PayloadBlock06* self, UGC.tagWordItem* _First, UGC.tagWordItem* _Last)
	{
	}

	internal unsafe static void ResetWordSlots(NativeLayouts2.NativeRecord126* self, NativeLayouts2.fxg* other)
	{
	}

	internal unsafe static NativeLayouts2.fxg* CopyWordSlotsTo(NativeLayouts2.NativeRecord126* self, NativeLayouts2.fxg* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fxg* CloneWordSlots(NativeLayouts2.fxg* self, NativeLayouts2.fxg* r)
	{
		return r;
	}

	/// <summary>
	/// Frees the tagWordItem block at _Ptr in one call, whatever _Count holds.
	/// </summary>
	internal unsafe static void FreeWordSlots(NativeLayouts2.fxg* self, UGC.tagWordItem* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first word of an fqr, paired with DestroyEdge, into r.
	/// </summary>
	internal unsafe static NativeLayouts2.Block8Item025* CopySampleTo(NativeLayouts2.fqr* self, NativeLayouts2.Block8Item025* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void EraseAddressRange(NativeLayouts2.fqr* self, UGC.CHtagAddressDataID* _First, UGC.CHtagAddressDataID* _Last)
	{
	}

	internal unsafe static void ResetAddressSlots(NativeLayouts2.SizedRecord24Item25* self, NativeLayouts2.fxl* other)
	{
	}

	internal unsafe static NativeLayouts2.fxl* CopyAddressSlotsTo(NativeLayouts2.SizedRecord24Item25* self, NativeLayouts2.fxl* r)
	{
		return r;
	}

	internal unsafe static NativeLayouts2.fxl* CloneAddressSlots(NativeLayouts2.fxl* self, NativeLayouts2.fxl* r)
	{
		return r;
	}

	/// <summary>
	/// Frees the CHtagAddressDataID block at _Ptr; _Count is not consulted.
	/// </summary>
	internal unsafe static void FreeAddressSlots(NativeLayouts2.fxl* self, UGC.CHtagAddressDataID* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first word of an fqs, the type DestroyRing takes, into r and returns r.
	/// </summary>
	internal unsafe static NativeLayouts2.Block8Item026* CopyChartTo(NativeLayouts2.fqs* self, NativeLayouts2.Block8Item026* r)
	{
		*(long*)r = *(long*)self;
		return r;
	}

	internal unsafe static void EraseIndexRange(NativeLayouts2.fqs* self, UGC.CHtagAddressDataIndex* _First, UGC.CHtagAddressDataIndex* _Last)
	{
	}

	internal unsafe static void ResetIndexSlots(NativeLayouts2.SizedRecord24Item26* self, NativeLayouts2.fxq* other)
	{
	}

	internal unsafe static NativeLayouts2.fxq* CopyIndexSlotsTo(NativeLayouts2.SizedRecord24Item26* self, NativeLayouts2.fxq* r)
	{
		return r;
	}
}

#endregion

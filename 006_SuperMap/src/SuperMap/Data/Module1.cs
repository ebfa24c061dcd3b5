/*
 * Wraps native objects reached through raw pointers with small static helpers on a partial class.
 * Destroy helpers pass an object to one native routine; two of them call two routines, the inner
 * part first. Assign helpers reinterpret both operands as a storage layout, call a native routine
 * and return the left operand. Release helpers free the address stored in an object's first
 * pointer-sized field through the imported delete routine, and Free helpers hand a buffer straight
 * to it. Most remaining helpers return an argument unchanged, have empty bodies, or copy an
 * eight-byte handle. None tests for null or keeps state, so ownership of every pointer stays with
 * the caller.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SuperMap.Data
{
    unsafe partial class Module1
{
    /// <summary>
    /// Imported native routine that takes one raw address and returns nothing; each Release and
    /// Free helper below ends in a call to it. Cdecl means the caller removes the argument from the
    /// stack after the call. SetLastError lets the platform error code be read afterwards through
    /// Marshal.GetLastWin32Error. SuppressUnmanagedCodeSecurity skips the per-call permission check
    /// on runtimes that perform one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void delete(void* p0);

    /// <summary>
    /// Hands the whole object to bmhj and does nothing else, so a null self reaches the native side
    /// unchanged.
    /// </summary>
    internal static void DestroyXj(NativeLayouts2.NativeBlock0510* self)
    {
        bmhj(self);
    }

    /// <summary>
    /// Tears down the object in two native calls on the same address: first a view of it as
    /// SizedNativeBlock022, then the full LayoutBlock056.
    /// </summary>
    internal static void DestroyNu(NativeLayouts.LayoutBlock056* self)
    {
        // A pointer cast changes only the static type, never the address, so this view only lines
        // up if the SizedNativeBlock022 part starts at offset zero of LayoutBlock056. The call
        // runs first; swapping the two lines would give bmhv an object that bmhp has already
        // processed.
        bmhv((NativeLayouts2.SizedNativeBlock022*)self);
        // Runs last, on the original typed pointer, once the inner view has been handled.
        bmhp(self);
    }

    /// <summary>
    /// Passes self to bmhy and returns nothing, so a failure inside bmhy cannot be reported back
    /// through this helper.
    /// </summary>
    internal static void DestroyXk(NativeLayouts2.SizedNativeBlock022* self)
    {
        bmhy(self);
    }

    /// <summary>
    /// Forwards the DynModelLodTraits pointer to bmim without a cast, keeping its own type.
    /// </summary>
    internal static void DestroyXm(NativeLayouts2.DynModelLodTraits* self)
    {
        bmim(self);
    }

    /// <summary>
    /// One forward to bmja, with the argument passed exactly as the caller gave it.
    /// </summary>
    internal static void DestroyXn(NativeLayouts2.NativeXn* self)
    {
        bmja(self);
    }

    /// <summary>
    /// Same single-call shape: the LineModelTraits object goes to bmjo and no result comes back.
    /// </summary>
    internal static void DestroyXo(NativeLayouts2.LineModelTraits* self)
    {
        bmjo(self);
    }

    internal static void DestroyXp(NativeLayouts2.Line3DSymTokenTraits* self)
    {
        bmkc(self);
    }

    /// <summary>
    /// Has the shape of a C++ copy assignment: both operands are viewed as RasterTraits, bmkj does
    /// the work, and self is returned so calls can be chained. Any result from bmkj is discarded.
    /// </summary>
    internal static NativeLayouts2.NativeOb* AssignOb(NativeLayouts2.NativeOb* self, NativeLayouts2.NativeOb* _Right)
    {
        // Both casts keep the addresses, so both objects must begin with a RasterTraits layout.
        // When self and _Right are the same pointer, bmkj receives that address twice.
        bmkj((NativeLayouts2.RasterTraits*)self, (NativeLayouts2.RasterTraits*)_Right);
        // Returning self rather than _Right means a chain such as AssignOb(a, AssignOb(b, c))
        // first fills b from c and then fills a from b.
        return self;
    }

    /// <summary>
    /// Forwards to bmkw; like the other single-call destroy helpers, the order of teardown inside
    /// is left entirely to the native routine.
    /// </summary>
    internal static void DestroyXs(NativeLayouts2.SizedNativeBlock066* self)
    {
        bmkw(self);
    }

    internal static void DestroyXt(NativeLayouts2.SizedNativeBlock067* self)
    {
        bmlk(self);
    }

    /// <summary>
    /// Same assignment pattern as AssignOb, with both operands viewed as DeltaBlock and passed to
    /// bmlr as left, then right.
    /// </summary>
    internal static NativeLayouts2.NativeOg* AssignOg(NativeLayouts2.NativeOg* self, NativeLayouts2.NativeOg* _Right)
    {
        bmlr((NativeLayouts2.DeltaBlock*)self, (NativeLayouts2.DeltaBlock*)_Right);
        return self;
    }

    /// <summary>
    /// Reinterprets both NativeOj operands as Record40Storage for bmlu and hands back the left one.
    /// </summary>
    internal static NativeLayouts2.NativeOj* AssignOj(NativeLayouts2.NativeOj* self, NativeLayouts2.NativeOj* _Right)
    {
        bmlu((NativeLayouts2.Record40Storage*)self, (NativeLayouts2.Record40Storage*)_Right);
        return self;
    }

    internal static void DestroyXy(NativeLayouts2.SizedNativeBlock098* self)
    {
        bmmh(self);
    }

    internal static void DestroyXz(NativeLayouts2.SizedNativeBlock055* self)
    {
        bmmv(self);
    }

    /// <summary>
    /// Views both operands as KeyFrameStorage; the argument order matters, since bmlu-style
    /// routines receive the target first and the source second.
    /// </summary>
    internal static NativeLayouts2.NativeOp* AssignOp(NativeLayouts2.NativeOp* self, NativeLayouts2.NativeOp* _Right)
    {
        bmnc((NativeLayouts2.KeyFrameStorage*)self, (NativeLayouts2.KeyFrameStorage*)_Right);
        return self;
    }

    /// <summary>
    /// Passes the SizedNativeBlock108 to bmnp unchanged.
    /// </summary>
    internal static void DestroyYe(NativeLayouts2.SizedNativeBlock108* self)
    {
        bmnp(self);
    }

    internal static void DestroyYf(NativeLayouts2.SizedNativeBlock032* self)
    {
        bmod(self);
    }

    internal static void DestroyYg(NativeLayouts2.SizedNativeBlock080* self)
    {
        bmop(self);
    }

    internal static void DestroyYh(NativeLayouts2.NativeBlock0110* self)
    {
        bmpd(self);
    }

    internal static void DestroyYj(NativeLayouts2.NativeBlock134* self)
    {
        bmpr(self);
    }

    internal static void DestroyYk(NativeLayouts2.SizedNativeBlock105* self)
    {
        bmqf(self);
    }

    internal static void DestroyYl(NativeLayouts2.SizedNativeBlock025* self)
    {
        bmqt(self);
    }

    /// <summary>
    /// Bridges the two layout namespaces: the NativeOz object from NativeLayouts is viewed as a
    /// NativeLayouts2 Container6 at the same address before bmrb receives it, so Container6 must
    /// sit at its start.
    /// </summary>
    internal static void DestroyOz(NativeLayouts.NativeOz* self)
    {
        bmrb((NativeLayouts2.Container6*)self);
    }

    internal static void DestroyYo(NativeLayouts2.NativeBlock422* self)
    {
        bmrq(self);
    }

    /// <summary>
    /// Forwards the FlyRotationSource pointer to bmsn with no checks.
    /// </summary>
    internal static void DestroyYq(NativeLayouts2.FlyRotationSource* self)
    {
        bmsn(self);
    }

    internal static void DestroyYr(NativeLayouts2.FlyCameraSource* self)
    {
        bmtb(self);
    }

    /// <summary>
    /// Assignment helper for NativePg: both sides are seen as ImageGridStorage for bmti, and the
    /// left side is returned.
    /// </summary>
    internal static NativeLayouts2.NativePg* AssignPg(NativeLayouts2.NativePg* self, NativeLayouts2.NativePg* _Right)
    {
        bmti((NativeLayouts2.ImageGridStorage*)self, (NativeLayouts2.ImageGridStorage*)_Right);
        return self;
    }

    internal static void DestroyYt(NativeLayouts2.SizedNativeBlock048* self)
    {
        bmtv(self);
    }

    internal static void DestroyYu(NativeLayouts2.NativeBlock512* self)
    {
        bmuj(self);
    }

    /// <summary>
    /// Views both NativePk operands as VoidStorage for bmuq; as with every Assign helper here, self
    /// is the result, never a new object.
    /// </summary>
    internal static NativeLayouts2.NativePk* AssignPk(NativeLayouts2.NativePk* self, NativeLayouts2.NativePk* _Right)
    {
        bmuq((NativeLayouts2.VoidStorage*)self, (NativeLayouts2.VoidStorage*)_Right);
        return self;
    }

    internal static void DestroyYw(NativeLayouts2.SizedNativeBlock003* self)
    {
        bmvd(self);
    }

    /// <summary>
    /// Reinterprets both NativePr operands as NativeYx for bmvk, then returns self.
    /// </summary>
    internal static NativeLayouts2.NativePr* AssignPr(NativeLayouts2.NativePr* self, NativeLayouts2.NativePr* _Right)
    {
        bmvk((NativeLayouts2.NativeYx*)self, (NativeLayouts2.NativeYx*)_Right);
        return self;
    }

    internal static void DestroyYy(NativeLayouts2.NativeBlock352* self)
    {
        bmvx(self);
    }

    internal static void DestroyYz(NativeLayouts2.NativeBlock232* self)
    {
        bmwl(self);
    }

    internal static void DestroyZa(NativeLayouts2.NativeBlock412* self)
    {
        bmwz(self);
    }

    internal static void DestroyZb(NativeLayouts2.SizedNativeBlock040* self)
    {
        bmxn(self);
    }

    /// <summary>
    /// Both NativePy operands are treated as NativeZj when passed to bmyd.
    /// </summary>
    internal static NativeLayouts2.NativePy* AssignPy(NativeLayouts2.NativePy* self, NativeLayouts2.NativePy* _Right)
    {
        bmyd((NativeLayouts2.NativeZj*)self, (NativeLayouts2.NativeZj*)_Right);
        return self;
    }

    internal static void DestroyZk(NativeLayouts2.NativeBlock182* self)
    {
        bmyq(self);
    }

    internal static void DestroyZl(NativeLayouts2.ExtendInfoSource* self)
    {
        bmze(self);
    }

    /// <summary>
    /// Forwards the OwSource pointer to bmzs.
    /// </summary>
    internal static void DestroyZm(NativeLayouts2.OwSource* self)
    {
        bmzs(self);
    }

    internal static void DestroyZn(NativeLayouts2.SizedNativeBlock006* self)
    {
        bnag(self);
    }

    internal static void DestroyZo(NativeLayouts2.SizedNativeBlock110* self)
    {
        bnau(self);
    }

    internal static void DestroyZp(NativeLayouts2.NativeBlock0810* self)
    {
        bnbi(self);
    }

    internal static void DestroyZq(NativeLayouts2.MgSource* self)
    {
        bnbw(self);
    }

    internal static void DestroyZr(NativeLayouts2.SizedNativeBlock042* self)
    {
        bnck(self);
    }

    /// <summary>
    /// NativeQj assignment goes through a NativeZs view of both operands and bncr.
    /// </summary>
    internal static NativeLayouts2.NativeQj* AssignQj(NativeLayouts2.NativeQj* self, NativeLayouts2.NativeQj* _Right)
    {
        bncr((NativeLayouts2.NativeZs*)self, (NativeLayouts2.NativeZs*)_Right);
        return self;
    }

    internal static void DestroyZt(NativeLayouts2.SizedNativeBlock013* self)
    {
        bnde(self);
    }

    /// <summary>
    /// Forwards the BandSource pointer to bnds.
    /// </summary>
    internal static void DestroyZu(NativeLayouts2.BandSource* self)
    {
        bnds(self);
    }

    internal static void DestroyZv(NativeLayouts2.UgBandSource* self)
    {
        bneg(self);
    }

    internal static void DestroyZw(NativeLayouts2.SizedNativeBlock084* self)
    {
        bnev(self);
    }

    internal static void DestroyZx(NativeLayouts2.NativeBlock192* self)
    {
        bnfj(self);
    }

    internal static void DestroyZy(NativeLayouts2.SizedNativeBlock038* self)
    {
        bnfx(self);
    }

    /// <summary>
    /// Two-step teardown like DestroyNu: the object is first passed to bngm viewed as a
    /// SizedNativeBlock078, then to bngd as the full LayoutBlock106.
    /// </summary>
    internal static void DestroyQr(NativeLayouts.LayoutBlock106* self)
    {
        // This view only lines up if the SizedNativeBlock078 part sits at offset zero, because the
        // cast does not move the address.
        bngm((NativeLayouts2.SizedNativeBlock078*)self);
        // Runs after the inner part has gone through bngm, on the original LayoutBlock106 pointer.
        bngd(self);
    }

    /// <summary>
    /// Takes a SizedNativeBlock078, the same type that DestroyQr builds as its inner view, but
    /// calls bngp rather than bngm. The two paths therefore run different native routines on that
    /// part.
    /// </summary>
    internal static void DestroyZz(NativeLayouts2.SizedNativeBlock078* self)
    {
        bngp(self);
    }

    internal static void DestroyAaa(NativeLayouts2.SizedNativeBlock028* self)
    {
        bnhd(self);
    }

    internal static void DestroyAab(NativeLayouts2.SizedNativeBlock079* self)
    {
        bnhr(self);
    }

    /// <summary>
    /// NativeQz assignment through a BravoBlock view of both operands and bnhy.
    /// </summary>
    internal static NativeLayouts2.NativeQz* AssignQz(NativeLayouts2.NativeQz* self, NativeLayouts2.NativeQz* _Right)
    {
        bnhy((NativeLayouts2.BravoBlock*)self, (NativeLayouts2.BravoBlock*)_Right);
        return self;
    }

    internal static void DestroyAad(NativeLayouts2.SizedNativeBlock002* self)
    {
        bnil(self);
    }

    internal static void DestroyAae(NativeLayouts2.RxSource* self)
    {
        bniz(self);
    }

    /// <summary>
    /// NativeRa assignment through TundraBlock and bnjg; returns the left operand.
    /// </summary>
    internal static NativeLayouts2.NativeRa* AssignRa(NativeLayouts2.NativeRa* self, NativeLayouts2.NativeRa* _Right)
    {
        bnjg((NativeLayouts2.TundraBlock*)self, (NativeLayouts2.TundraBlock*)_Right);
        return self;
    }

    /// <summary>
    /// NativeRb assignment through SableBlock and bnjm.
    /// </summary>
    internal static NativeLayouts2.NativeRb* AssignRb(NativeLayouts2.NativeRb* self, NativeLayouts2.NativeRb* _Right)
    {
        bnjm((NativeLayouts2.SableBlock*)self, (NativeLayouts2.SableBlock*)_Right);
        return self;
    }

    internal static void DestroyAah(NativeLayouts2.SizedNativeBlock007* self)
    {
        bnjz(self);
    }

    internal static void DestroyAai(NativeLayouts2.SizedNativeBlock070* self)
    {
        bnko(self);
    }

    internal static void DestroyAaj(NativeLayouts2.SizedNativeBlock016* self)
    {
        bnlc(self);
    }

    internal static void DestroyAak(NativeLayouts2.SizedNativeBlock009* self)
    {
        bnlq(self);
    }

    internal static void DestroyAal(NativeLayouts2.SizedNativeBlock101* self)
    {
        bnme(self);
    }

    internal static void DestroyAam(NativeLayouts2.NativeBlock31* self)
    {
        bnms(self);
    }

    internal static void DestroyAan(NativeLayouts2.NativeAan* self)
    {
        bnng(self);
    }

    internal static void DestroyAao(NativeLayouts2.SizedNativeBlock049* self)
    {
        bnnu(self);
    }

    /// <summary>
    /// NativeRl assignment through JadeBlock and bnob.
    /// </summary>
    internal static NativeLayouts2.NativeRl* AssignRl(NativeLayouts2.NativeRl* self, NativeLayouts2.NativeRl* _Right)
    {
        bnob((NativeLayouts2.JadeBlock*)self, (NativeLayouts2.JadeBlock*)_Right);
        return self;
    }

    internal static void DestroyAaq(NativeLayouts2.SizedNativeBlock088* self)
    {
        bnoo(self);
    }

    /// <summary>
    /// NativeRp assignment through JadeChunk and bnov; the cast target differs from AssignRl, so
    /// the two are not interchangeable.
    /// </summary>
    internal static NativeLayouts2.NativeRp* AssignRp(NativeLayouts2.NativeRp* self, NativeLayouts2.NativeRp* _Right)
    {
        bnov((NativeLayouts2.JadeChunk*)self, (NativeLayouts2.JadeChunk*)_Right);
        return self;
    }

    internal static void DestroyAas(NativeLayouts2.NativeAas* self)
    {
        bnpi(self);
    }

    internal static void DestroyAat(NativeLayouts2.NativeBlock20* self)
    {
        bnpw(self);
    }

    internal static void DestroyAau(NativeLayouts2.NativeBlock21* self)
    {
        bnqk(self);
    }

    internal static void DestroyAav(NativeLayouts2.NativeAav* self)
    {
        bnqy(self);
    }

    internal static void DestroyAaw(NativeLayouts2.SizedNativeBlock104* self)
    {
        bnrm(self);
    }

    internal static void DestroyAax(NativeLayouts2.SizedNativeBlock008* self)
    {
        bnsa(self);
    }

    internal static void DestroyAay(NativeLayouts2.SizedNativeBlock011* self)
    {
        bnso(self);
    }

    internal static void DestroyAaz(NativeLayouts2.SizedNativeBlock012* self)
    {
        bntc(self);
    }

    /// <summary>
    /// Forwards the AbaPointer object to bntq.
    /// </summary>
    internal static void DestroyAba(NativeLayouts2.AbaPointer* self)
    {
        bntq(self);
    }

    internal static void DestroyAbb(NativeLayouts2.SizedNativeBlock037* self)
    {
        bnui(self);
    }

    /// <summary>
    /// Forwards the StateAllocatorBase object to bnuz.
    /// </summary>
    internal static void DestroyAbc(NativeLayouts2.StateAllocatorBase* self)
    {
        bnuz(self);
    }

    internal static void DestroyAbd(NativeLayouts2.ObjErrorAllocatorTraits* self)
    {
        bnvn(self);
    }

    internal static void DestroyAbe(NativeLayouts2.RegionAttriAllocatorTraits* self)
    {
        bnwb(self);
    }

    internal static void DestroyAbf(NativeLayouts2.NativeBlock03* self)
    {
        bnwq(self);
    }

    internal static void DestroyAbg(NativeLayouts2.SizedNativeBlock071* self)
    {
        bnxe(self);
    }

    /// <summary>
    /// Frees what the object points to, not the object itself. The first pointer-sized field of
    /// self is read as an address and passed to delete. The object's own storage stays allocated
    /// and still holds the old address, so that address must not be followed or released again
    /// afterwards.
    /// </summary>
    internal static void ReleaseAbh(NativeLayouts2.NativeBlock16Part13* self)
    {
        // Worked case: if the leading field of self holds 0x2000, delete receives 0x2000. A null
        // field is passed on as null, since nothing here tests it.
        delete(*(void**)self);
    }

    internal static void ReleaseAbi(NativeLayouts2.NativeAbi* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbj(NativeLayouts2.NativeBlock16Part12* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Same rule for NetworkFrame: only the address held in its leading field is released.
    /// </summary>
    internal static void ReleaseAbk(NativeLayouts2.NetworkFrame* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbl(NativeLayouts2.NativeAbl* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbm(NativeLayouts2.LayerSlot* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbq(NativeLayouts2.InputBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbw(NativeLayouts2.InputEntry* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbx(NativeLayouts2.LayerToken* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAby(NativeLayouts2.NativeBlock16Part06* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAbz(NativeLayouts2.LayerFrame* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAca(NativeLayouts2.NativeAca* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcb(NativeLayouts2.NativeAcb* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcc(NativeLayouts2.NativeAcc* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcd(NativeLayouts2.NativeBlock16Part11* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAce(NativeLayouts2.InputRecord* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcf(NativeLayouts2.NativeBlock16Part02* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcg(NativeLayouts2.NativeBlock16Part17* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAci(NativeLayouts2.InputTile* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// The dereference reads a pointer-sized value, 8 bytes in a 64-bit process and 4 in a 32-bit
    /// one, so the leading field must be a full native pointer.
    /// </summary>
    internal static void ReleaseAcj(NativeLayouts2.MemorySpan* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAck(NativeLayouts2.LayerEntry* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcl(NativeLayouts2.LayerBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcm(NativeLayouts2.NativeAcm* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcn(NativeLayouts2.NativeAcn* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAco(NativeLayouts2.GlyphSpan* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcp(NativeLayouts2.InputToken* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcq(NativeLayouts2.LayerTile* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcr(NativeLayouts2.NativeAcr* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcs(NativeLayouts2.InputFrame* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAct(NativeLayouts2.InputSlot* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcu(NativeLayouts2.MemorySlot* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// TextureCell follows the same first-field release; any other pointers stored later in the
    /// object are left untouched.
    /// </summary>
    internal static void ReleaseAcv(NativeLayouts2.TextureCell* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcw(NativeLayouts2.TextureBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcx(NativeLayouts2.NetworkHandle* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcy(NativeLayouts2.NativeBlock16Part01* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAcz(NativeLayouts2.GlyphBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAda(NativeLayouts2.FileTile* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdb(NativeLayouts2.DisplayEntry* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdc(NativeLayouts2.CacheRecord* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdg(NativeLayouts2.AudioBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdj(NativeLayouts2.AudioSpan* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdk(NativeLayouts2.CacheSlot* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdl(NativeLayouts2.FileRecord* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// As with every Release helper, self must be a valid, readable address, because its first
    /// field is read before delete is called.
    /// </summary>
    internal static void ReleaseAdm(NativeLayouts2.CacheEntry* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdn(NativeLayouts2.FileFrame* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdo(NativeLayouts2.AudioNode* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdp(NativeLayouts2.FileBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdq(NativeLayouts2.GlyphNode* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAds(NativeLayouts2.AudioFrame* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdt(NativeLayouts2.CursorToken* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdu(NativeLayouts2.CacheSpan* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdv(NativeLayouts2.AudioTile* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdw(NativeLayouts2.IrisRecord* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdx(NativeLayouts2.AudioSlot* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAdy(NativeLayouts2.CacheFrame* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Releases the leading address of an AudioEntry in the same way as the helpers above.
    /// </summary>
    internal static void ReleaseAdz(NativeLayouts2.AudioEntry* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAea(NativeLayouts2.AudioRecord* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAeb(NativeLayouts2.CursorRecord* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAec(NativeLayouts2.EventBlock* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAed(NativeLayouts2.DisplayTile* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAee(NativeLayouts2.DisplayCell* self)
    {
        delete(*(void**)self);
    }

    internal static void ReleaseAef(NativeLayouts2.EventTile* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Unlike the other Assign helpers, returns whatever bkxp returns instead of self. bkxp
    /// receives both operands plus the lowest and highest ulong values, 0 and 18446744073709551615.
    /// </summary>
    internal static NativeLayouts2.NativeKf* AssignKf(NativeLayouts2.NativeKf* self, NativeLayouts2.NativeKf* _Right)
    {
        // The two extra arguments are constants, so every call passes the same pair no matter how
        // large _Right is.
        return bkxp(self, _Right, 0ul, ulong.MaxValue);
    }

    /// <summary>
    /// Returns its argument unchanged, without reading through it, so a null self comes back as
    /// null.
    /// </summary>
    internal static NativeLayouts2.NativeAeg* IdentityAeg(NativeLayouts2.NativeAeg* self)
    {
        return self;
    }

    /// <summary>
    /// Empty body: neither pointer is read or written, and a call has no effect.
    /// </summary>
    internal static void NoOpAeh(NativeLayouts2.NativeAeh* self, NativeLayouts2.NativeAei* other)
    {
    }

    /// <summary>
    /// Ignores self and returns target as given, for example target 0x3000 gives 0x3000.
    /// </summary>
    internal static NativeLayouts2.NativeAei* ReturnAei(NativeLayouts2.NativeAeh* self, NativeLayouts2.NativeAei* target)
    {
        return target;
    }

    /// <summary>
    /// Same as ReturnAei but with a NativeAei in the first position; the first argument is still
    /// ignored.
    /// </summary>
    internal static NativeLayouts2.NativeAei* ReturnAeiSelf(NativeLayouts2.NativeAei* self, NativeLayouts2.NativeAei* target)
    {
        return target;
    }

    /// <summary>
    /// Copies exactly the first eight bytes of self into the first eight bytes of target and
    /// returns target. For example, leading bytes holding 0x5000 become 0x5000 in target. The rest
    /// of target is untouched, and the copy is a raw bit copy that does nothing to whatever those
    /// bytes refer to.
    /// </summary>
    internal static NativeLayouts2.NativeBlock101* CopyHandleTi(NativeLayouts2.NativeBlock492* self, NativeLayouts2.NativeBlock101* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Empty body: nothing in the range from _First to _Last is read, cleared or destroyed, and the
    /// two pointers may even be equal or null.
    /// </summary>
    internal static void ResetRangeTi(NativeLayouts2.NativeBlock492* self, uint* _First, uint* _Last)
    {
    }

    /// <summary>
    /// Returns the UIntAllocator pointer as given.
    /// </summary>
    internal static NativeLayouts2.UIntAllocator* IdentityAeu(NativeLayouts2.UIntAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Empty body; the UIntAllocator2 argument is never read.
    /// </summary>
    internal static void NoOpAev(NativeLayouts2.Block24Record124* self, NativeLayouts2.UIntAllocator2* other)
    {
    }

    /// <summary>
    /// Returns target and ignores self.
    /// </summary>
    internal static NativeLayouts2.UIntAllocator2* ReturnAew(NativeLayouts2.Block24Record124* self, NativeLayouts2.UIntAllocator2* target)
    {
        return target;
    }

    internal static NativeLayouts2.UIntAllocator2* ReturnAewSelf(NativeLayouts2.UIntAllocator2* self, NativeLayouts2.UIntAllocator2* target)
    {
        return target;
    }

    /// <summary>
    /// Passes _Ptr to delete; self and _Count are never read. A call with _Count 0 still calls
    /// delete, and a count of 10 releases the buffer no differently from a count of 1.
    /// </summary>
    internal static void FreeUintBufferAew(NativeLayouts2.UIntAllocator2* self, uint* _Ptr, ulong _Count)
    {
        // Releases the buffer start only, so _Ptr must be the address originally handed out for
        // the block, not an address inside it.
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeBlock342 into a NativeBlock087, returning target.
    /// </summary>
    internal static NativeLayouts2.NativeBlock087* CopyHandleTj(NativeLayouts2.NativeBlock342* self, NativeLayouts2.NativeBlock087* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Empty body: the doubles from _First to _Last keep their values.
    /// </summary>
    internal static void ResetRangeTj(NativeLayouts2.NativeBlock342* self, double* _First, double* _Last)
    {
    }

    internal static NativeLayouts2.DoubleAllocator* IdentityAfa(NativeLayouts2.DoubleAllocator* self)
    {
        return self;
    }

    internal static void NoOpAfb(NativeLayouts2.Block24Record109* self, NativeLayouts2.DoubleAllocator2* other)
    {
    }

    internal static NativeLayouts2.DoubleAllocator2* ReturnAfc(NativeLayouts2.Block24Record109* self, NativeLayouts2.DoubleAllocator2* target)
    {
        return target;
    }

    internal static NativeLayouts2.DoubleAllocator2* ReturnAfcSelf(NativeLayouts2.DoubleAllocator2* self, NativeLayouts2.DoubleAllocator2* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the double buffer through delete and ignores _Count, so a buffer of 3 or 3000 elements
    /// is released the same way.
    /// </summary>
    internal static void FreeDoubleBufferAfc(NativeLayouts2.DoubleAllocator2* self, double* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeBlock392 into a NativeBlock092.
    /// </summary>
    internal static NativeLayouts2.NativeBlock092* CopyHandleTk(NativeLayouts2.NativeBlock392* self, NativeLayouts2.NativeBlock092* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeTk(NativeLayouts2.NativeBlock392* self, int* _First, int* _Last)
    {
    }

    internal static NativeLayouts2.IntAllocator* IdentityAff(NativeLayouts2.IntAllocator* self)
    {
        return self;
    }

    internal static void NoOpAfg(NativeLayouts2.Block24Record114* self, NativeLayouts2.IntAllocator2* other)
    {
    }

    internal static NativeLayouts2.IntAllocator2* ReturnAfh(NativeLayouts2.Block24Record114* self, NativeLayouts2.IntAllocator2* target)
    {
        return target;
    }

    internal static NativeLayouts2.IntAllocator2* ReturnAfhSelf(NativeLayouts2.IntAllocator2* self, NativeLayouts2.IntAllocator2* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the int buffer through delete; self and _Count are never read.
    /// </summary>
    internal static void FreeIntBufferAfh(NativeLayouts2.IntAllocator2* self, int* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies the same leading eight bytes of a NativeBlock482 as CopyHandleTlBk, only into a
    /// NativeRecord8Byte13 target.
    /// </summary>
    internal static NativeLayouts2.NativeRecord8Byte13* CopyHandleTlGs(NativeLayouts2.NativeBlock482* self, NativeLayouts2.NativeRecord8Byte13* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Second copy of the same eight bytes from a NativeBlock482, this time into a NativeBlock100;
    /// both targets end up holding identical bits.
    /// </summary>
    internal static NativeLayouts2.NativeBlock100* CopyHandleTlBk(NativeLayouts2.NativeBlock482* self, NativeLayouts2.NativeBlock100* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Empty body; the bytes from _First to _Last are left as they are.
    /// </summary>
    internal static void ResetRangeTl(NativeLayouts2.NativeBlock482* self, byte* _First, byte* _Last)
    {
    }

    internal static void NoOpAfl(NativeLayouts2.Block24Record123* self, NativeLayouts2.ByteAllocator2* other)
    {
    }

    internal static NativeLayouts2.ByteAllocator2* ReturnAfn(NativeLayouts2.Block24Record123* self, NativeLayouts2.ByteAllocator2* target)
    {
        return target;
    }

    internal static NativeLayouts2.ByteAllocator2* ReturnAfnSelf(NativeLayouts2.ByteAllocator2* self, NativeLayouts2.ByteAllocator2* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the byte buffer through delete, with _Count ignored.
    /// </summary>
    internal static void FreeByteBufferAfn(NativeLayouts2.ByteAllocator2* self, byte* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeBlock172 into a NativeBlock070.
    /// </summary>
    internal static NativeLayouts2.NativeBlock070* CopyHandleTn(NativeLayouts2.NativeBlock172* self, NativeLayouts2.NativeBlock070* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Empty body over an array of UGThreadEx pointers; the pointed-to objects are neither touched
    /// nor released.
    /// </summary>
    internal static void ResetRangeTn(NativeLayouts2.NativeBlock172* self, UGNamespace.UGThreadEx** _First, UGNamespace.UGThreadEx** _Last)
    {
    }

    internal static void NoOpAfq(NativeLayouts2.Block24Record92* self, NativeLayouts2.ThreadExAllocator* other)
    {
    }

    internal static NativeLayouts2.ThreadExAllocator* ReturnAfs(NativeLayouts2.Block24Record92* self, NativeLayouts2.ThreadExAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.ThreadExAllocator* ReturnAfsSelf(NativeLayouts2.ThreadExAllocator* self, NativeLayouts2.ThreadExAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Releases only the array that holds the UGThreadEx pointers; the objects those pointers refer
    /// to are not touched by this call.
    /// </summary>
    internal static void FreeThreadBufferAfs(NativeLayouts2.ThreadExAllocator* self, UGNamespace.UGThreadEx** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the address held in the BravoRecord's leading field, leaving the record's own
    /// storage in place.
    /// </summary>
    internal static void ReleaseAfx(NativeLayouts2.BravoRecord* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Ignores the BravoRecord and returns the NativeAfy target unchanged.
    /// </summary>
    internal static NativeLayouts2.NativeAfy* ReturnAfyFromAfx(NativeLayouts2.BravoRecord* self, NativeLayouts2.NativeAfy* target)
    {
        return target;
    }

    internal static NativeLayouts2.NativeAfy* ReturnAfySelf(NativeLayouts2.NativeAfy* self, NativeLayouts2.NativeAfy* target)
    {
        return target;
    }

    /// <summary>
    /// Copies the first eight bytes of a Container1 into an IteratorHint and returns the hint.
    /// </summary>
    internal static NativeLayouts2.IteratorHint* CopyHandleTp(NativeLayouts2.Container1* self, NativeLayouts2.IteratorHint* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Passes the Container1 to blbj; the handle CopyHandleTp copied from this container is not
    /// updated by this call.
    /// </summary>
    internal static void DestroyTp(NativeLayouts2.Container1* self)
    {
        blbj(self);
    }

    /// <summary>
    /// Releases the leading address of a NativeAgb; NoOpAgb and ReturnAgc below take the same
    /// NativeAgb type.
    /// </summary>
    internal static void ReleaseAgb(NativeLayouts2.NativeAgb* self)
    {
        delete(*(void**)self);
    }

    internal static void NoOpAgb(NativeLayouts2.NativeAgb* self, NativeLayouts2.BidirectionalAllocator* other)
    {
    }

    /// <summary>
    /// Returns the BidirectionalAllocator target and ignores the NativeAgb.
    /// </summary>
    internal static NativeLayouts2.BidirectionalAllocator* ReturnAgc(NativeLayouts2.NativeAgb* self, NativeLayouts2.BidirectionalAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.BidirectionalAllocator* ReturnAgcSelf(NativeLayouts2.BidirectionalAllocator* self, NativeLayouts2.BidirectionalAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Eight-byte handle copy from a PointSource into a NativeBlock13.
    /// </summary>
    internal static NativeLayouts2.NativeBlock13* CopyHandleTq(NativeLayouts2.PointSource* self, NativeLayouts2.NativeBlock13* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void NoOpAgd(NativeLayouts2.Record24Byte30* self, NativeLayouts2.Point2DAllocator* other)
    {
    }

    internal static NativeLayouts2.Point2DAllocator* ReturnAgf(NativeLayouts2.Record24Byte30* self, NativeLayouts2.Point2DAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.Point2DAllocator* ReturnAgfSelf(NativeLayouts2.Point2DAllocator* self, NativeLayouts2.Point2DAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees a buffer of OgdcPoint2D values with one delete on its start; _Count is never read.
    /// </summary>
    internal static void FreePoint2DBufferAgf(NativeLayouts2.Point2DAllocator* self, NativeLayouts.OgdcPoint2D* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from an IteratorSourceB into a NativeBlock202.
    /// </summary>
    internal static NativeLayouts2.NativeBlock202* CopyHandleTr(NativeLayouts2.IteratorSourceB* self, NativeLayouts2.NativeBlock202* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Returns the Iterator13 pointer unchanged.
    /// </summary>
    internal static NativeLayouts2.Iterator13* IdentityAgi(NativeLayouts2.Iterator13* self)
    {
        return self;
    }

    internal static void NoOpAgj(NativeLayouts2.Record24Byte36* self, NativeLayouts2.UnicodeStringAllocator* other)
    {
    }

    internal static NativeLayouts2.UnicodeStringAllocator* ReturnAgk(NativeLayouts2.Record24Byte36* self, NativeLayouts2.UnicodeStringAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.UnicodeStringAllocator* ReturnAgkSelf(NativeLayouts2.UnicodeStringAllocator* self, NativeLayouts2.UnicodeStringAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees a buffer of OgdcUnicodeString values with one delete. Nothing here runs per element,
    /// so any storage owned by the strings must already have been dealt with.
    /// </summary>
    internal static void FreeUnicodeStringBufferAgk(NativeLayouts2.UnicodeStringAllocator* self, NativeLayouts.OgdcUnicodeString* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeTs into a NativeBlock09.
    /// </summary>
    internal static NativeLayouts2.NativeBlock09* CopyHandleTs(NativeLayouts2.NativeTs* self, NativeLayouts2.NativeBlock09* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void NoOpAgp(NativeLayouts2.Record24Byte25* self, NativeLayouts2.JoinItemAllocator* other)
    {
    }

    internal static NativeLayouts2.JoinItemAllocator* ReturnAgr(NativeLayouts2.Record24Byte25* self, NativeLayouts2.JoinItemAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.JoinItemAllocator* ReturnAgrSelf(NativeLayouts2.JoinItemAllocator* self, NativeLayouts2.JoinItemAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees an OgdcJoinItem buffer through delete without visiting its elements.
    /// </summary>
    internal static void FreeJoinItemBufferAgr(NativeLayouts2.JoinItemAllocator* self, NativeLayouts.OgdcJoinItem* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeObject into a NativeBlock10.
    /// </summary>
    internal static NativeLayouts2.NativeBlock10* CopyHandleTt(NativeLayouts2.NativeObject* self, NativeLayouts2.NativeBlock10* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void NoOpAgu(NativeLayouts2.Record24Byte26* self, NativeLayouts2.LinkItemAllocator* other)
    {
    }

    internal static NativeLayouts2.LinkItemAllocator* ReturnAgw(NativeLayouts2.Record24Byte26* self, NativeLayouts2.LinkItemAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.LinkItemAllocator* ReturnAgwSelf(NativeLayouts2.LinkItemAllocator* self, NativeLayouts2.LinkItemAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees an OgdcLinkItem buffer; the count is ignored just as in the other Free helpers.
    /// </summary>
    internal static void FreeLinkItemBufferAgw(NativeLayouts2.LinkItemAllocator* self, NativeLayouts.OgdcLinkItem* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeTu into a NativeBlock07.
    /// </summary>
    internal static NativeLayouts2.NativeBlock07* CopyHandleTu(NativeLayouts2.NativeTu* self, NativeLayouts2.NativeBlock07* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void NoOpAgz(NativeLayouts2.Record24Byte23* self, NativeLayouts2.FieldInfoAllocator2* other)
    {
    }

    internal static NativeLayouts2.FieldInfoAllocator2* ReturnAhb(NativeLayouts2.Record24Byte23* self, NativeLayouts2.FieldInfoAllocator2* target)
    {
        return target;
    }

    internal static NativeLayouts2.FieldInfoAllocator2* ReturnAhbSelf(NativeLayouts2.FieldInfoAllocator2* self, NativeLayouts2.FieldInfoAllocator2* target)
    {
        return target;
    }

    /// <summary>
    /// Frees an OgdcFieldInfo buffer through delete.
    /// </summary>
    internal static void FreeFieldInfoBufferAhb(NativeLayouts2.FieldInfoAllocator2* self, NativeLayouts.OgdcFieldInfo* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeTv into a NativeBlock06.
    /// </summary>
    internal static NativeLayouts2.NativeBlock06* CopyHandleTv(NativeLayouts2.NativeTv* self, NativeLayouts2.NativeBlock06* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void NoOpAhe(NativeLayouts2.Record24Byte22* self, NativeLayouts2.FieldDefineAllocator* other)
    {
    }

    internal static NativeLayouts2.FieldDefineAllocator* ReturnAhg(NativeLayouts2.Record24Byte22* self, NativeLayouts2.FieldDefineAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.FieldDefineAllocator* ReturnAhgSelf(NativeLayouts2.FieldDefineAllocator* self, NativeLayouts2.FieldDefineAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees an OgdcFieldDefine buffer through delete; self and _Count are never read.
    /// </summary>
    internal static void FreeFieldDefineBufferAhg(NativeLayouts2.FieldDefineAllocator* self, NativeLayouts.OgdcFeature.OgdcFieldDefine* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeBlock472 into a NativeBlock099.
    /// </summary>
    internal static NativeLayouts2.NativeBlock099* CopyHandleTw(NativeLayouts2.NativeBlock472* self, NativeLayouts2.NativeBlock099* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Empty body over an array of byte pointers; neither the pointers nor the bytes they reach are
    /// changed.
    /// </summary>
    internal static void ResetRangeTw(NativeLayouts2.NativeBlock472* self, byte** _First, byte** _Last)
    {
    }

    internal static void NoOpAhj(NativeLayouts2.Block24Record122* self, NativeLayouts2.BytePointerPointerAllocator* other)
    {
    }

    internal static NativeLayouts2.BytePointerPointerAllocator* ReturnAhl(NativeLayouts2.Block24Record122* self, NativeLayouts2.BytePointerPointerAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.BytePointerPointerAllocator* ReturnAhlSelf(NativeLayouts2.BytePointerPointerAllocator* self, NativeLayouts2.BytePointerPointerAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Releases only the outer array of byte pointers. The byte blocks those entries point at are
    /// not freed here and remain with whoever owns them.
    /// </summary>
    internal static void FreeBytePtrBufferAhl(NativeLayouts2.BytePointerPointerAllocator* self, byte** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the address held in the DeltaShard's leading field.
    /// </summary>
    internal static void ReleaseAho(NativeLayouts2.DeltaShard* self)
    {
        delete(*(void**)self);
    }

    internal static NativeLayouts2.NativeAhp* ReturnAhpFromAho(NativeLayouts2.DeltaShard* self, NativeLayouts2.NativeAhp* target)
    {
        return target;
    }

    internal static NativeLayouts2.NativeAhp* ReturnAhpSelf(NativeLayouts2.NativeAhp* self, NativeLayouts2.NativeAhp* target)
    {
        return target;
    }

    /// <summary>
    /// Eight-byte handle copy from a SizedNativeBlock087 into a NativeBlock011.
    /// </summary>
    internal static NativeLayouts2.NativeBlock011* CopyHandleTx(NativeLayouts2.SizedNativeBlock087* self, NativeLayouts2.NativeBlock011* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeTx(NativeLayouts2.SizedNativeBlock087* self, UGNamespace.UGOORMasterBase** _First, UGNamespace.UGOORMasterBase** _Last)
    {
    }

    internal static void NoOpAhq(NativeLayouts2.Block24Record32* self, NativeLayouts2.OORMasterAllocator* other)
    {
    }

    internal static NativeLayouts2.OORMasterAllocator* ReturnAhs(NativeLayouts2.Block24Record32* self, NativeLayouts2.OORMasterAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.OORMasterAllocator* ReturnAhsSelf(NativeLayouts2.OORMasterAllocator* self, NativeLayouts2.OORMasterAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the array of UGOORMasterBase pointers, not the objects it points to.
    /// </summary>
    internal static void FreeMasterBaseBufferAhs(NativeLayouts2.OORMasterAllocator* self, UGNamespace.UGOORMasterBase** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Eight-byte handle copy from a SizedNativeBlock023 into a NativeBlock86.
    /// </summary>
    internal static NativeLayouts2.NativeBlock86* CopyHandleTy(NativeLayouts2.SizedNativeBlock023* self, NativeLayouts2.NativeBlock86* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeTy(NativeLayouts2.SizedNativeBlock023* self, UGNamespace.UGDynSegInfo** _First, UGNamespace.UGDynSegInfo** _Last)
    {
    }

    internal static void NoOpAhv(NativeLayouts2.Record24Byte102* self, NativeLayouts2.DynSegAllocator* other)
    {
    }

    internal static NativeLayouts2.DynSegAllocator* ReturnAhx(NativeLayouts2.Record24Byte102* self, NativeLayouts2.DynSegAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.DynSegAllocator* ReturnAhxSelf(NativeLayouts2.DynSegAllocator* self, NativeLayouts2.DynSegAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the array of UGDynSegInfo pointers with one delete; the segment info objects
    /// themselves stay allocated.
    /// </summary>
    internal static void FreeDynSegInfoBufferAhx(NativeLayouts2.DynSegAllocator* self, UGNamespace.UGDynSegInfo** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the address held in the AlphaRecord's leading field.
    /// </summary>
    internal static void ReleaseAib(NativeLayouts2.AlphaRecord* self)
    {
        delete(*(void**)self);
    }

    internal static NativeLayouts2.NativeAic* ReturnAicFromAib(NativeLayouts2.AlphaRecord* self, NativeLayouts2.NativeAic* target)
    {
        return target;
    }

    internal static NativeLayouts2.NativeAic* ReturnAicSelf(NativeLayouts2.NativeAic* self, NativeLayouts2.NativeAic* target)
    {
        return target;
    }

    /// <summary>
    /// Eight-byte handle copy from a SizedNativeBlock010 into a NativeBlock73.
    /// </summary>
    internal static NativeLayouts2.NativeBlock73* CopyHandleUa(NativeLayouts2.SizedNativeBlock010* self, NativeLayouts2.NativeBlock73* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeUa(NativeLayouts2.SizedNativeBlock010* self, UGNamespace.UGDataset** _First, UGNamespace.UGDataset** _Last)
    {
    }

    internal static void NoOpAid(NativeLayouts2.Record24Byte89* self, NativeLayouts2.DatasetAllocator* other)
    {
    }

    internal static NativeLayouts2.DatasetAllocator* ReturnAif(NativeLayouts2.Record24Byte89* self, NativeLayouts2.DatasetAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.DatasetAllocator* ReturnAifSelf(NativeLayouts2.DatasetAllocator* self, NativeLayouts2.DatasetAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the array of UGDataset pointers only; the datasets it lists are not released by this
    /// call.
    /// </summary>
    internal static void FreeDatasetBufferAif(NativeLayouts2.DatasetAllocator* self, UGNamespace.UGDataset** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies the leading eight bytes of a NativeBlock262 into a NativeRecord8Byte07.
    /// CopyHandleUbBx copies the same bytes into a different target type.
    /// </summary>
    internal static NativeLayouts2.NativeRecord8Byte07* CopyHandleUbGw(NativeLayouts2.NativeBlock262* self, NativeLayouts2.NativeRecord8Byte07* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Same eight bytes as CopyHandleUbGw, written into a NativeBlock079 instead.
    /// </summary>
    internal static NativeLayouts2.NativeBlock079* CopyHandleUbBx(NativeLayouts2.NativeBlock262* self, NativeLayouts2.NativeBlock079* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeUb(NativeLayouts2.NativeBlock262* self, UGNamespace.UGVertexIndexPackage** _First, UGNamespace.UGVertexIndexPackage** _Last)
    {
    }

    internal static void NoOpAii(NativeLayouts2.Block24Record101* self, NativeLayouts2.VertexIndexPackageAllocator* other)
    {
    }

    internal static NativeLayouts2.VertexIndexPackageAllocator* ReturnAik(NativeLayouts2.Block24Record101* self, NativeLayouts2.VertexIndexPackageAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.VertexIndexPackageAllocator* ReturnAikSelf(NativeLayouts2.VertexIndexPackageAllocator* self, NativeLayouts2.VertexIndexPackageAllocator* target)
    {
        return target;
    }

    internal static void FreeVertexIndexBufferAik(NativeLayouts2.VertexIndexPackageAllocator* self, UGNamespace.UGVertexIndexPackage** _Ptr, ulong _Count)
    {
        // Frees the array of UGVertexIndexPackage pointers; each package keeps its own storage.
        delete(_Ptr);
    }

    /// <summary>
    /// Copies the leading eight bytes of a NativeBlock142 into a NativeRecord8Byte06;
    /// CopyHandleUcBz makes the same copy into a NativeBlock067.
    /// </summary>
    internal static NativeLayouts2.NativeRecord8Byte06* CopyHandleUcGx(NativeLayouts2.NativeBlock142* self, NativeLayouts2.NativeRecord8Byte06* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static NativeLayouts2.NativeBlock067* CopyHandleUcBz(NativeLayouts2.NativeBlock142* self, NativeLayouts2.NativeBlock067* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeUc(NativeLayouts2.NativeBlock142* self, UGNamespace.UGTexturePackage** _First, UGNamespace.UGTexturePackage** _Last)
    {
    }

    internal static void NoOpAin(NativeLayouts2.Block24Record89* self, NativeLayouts2.TexturePackageAllocator* other)
    {
    }

    internal static NativeLayouts2.TexturePackageAllocator* ReturnAip(NativeLayouts2.Block24Record89* self, NativeLayouts2.TexturePackageAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.TexturePackageAllocator* ReturnAipSelf(NativeLayouts2.TexturePackageAllocator* self, NativeLayouts2.TexturePackageAllocator* target)
    {
        return target;
    }

    internal static void FreeTextureBufferAip(NativeLayouts2.TexturePackageAllocator* self, UGNamespace.UGTexturePackage** _Ptr, ulong _Count)
    {
        // Frees the array of UGTexturePackage pointers with one delete, leaving the packages
        // themselves alone.
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the address held in the QuartzShard's leading field.
    /// </summary>
    internal static void ReleaseAit(NativeLayouts2.QuartzShard* self)
    {
        delete(*(void**)self);
    }

    internal static NativeLayouts2.NativeAiu* ReturnAiuFromAit(NativeLayouts2.QuartzShard* self, NativeLayouts2.NativeAiu* target)
    {
        return target;
    }

    internal static NativeLayouts2.NativeAiu* ReturnAiuSelf(NativeLayouts2.NativeAiu* self, NativeLayouts2.NativeAiu* target)
    {
        return target;
    }

    /// <summary>
    /// Copies the first eight bytes of a Container2 into an IteratorHint2, matching the pattern
    /// used by CopyHandleTp for Container1.
    /// </summary>
    internal static NativeLayouts2.IteratorHint2* CopyHandleUe(NativeLayouts2.Container2* self, NativeLayouts2.IteratorHint2* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Passes the Container2 to bljd; hints copied earlier by CopyHandleUe keep their old bits.
    /// </summary>
    internal static void DestroyUe(NativeLayouts2.Container2* self)
    {
        bljd(self);
    }

    /// <summary>
    /// Releases the leading address of a NativeAiw; the NativeAiw object itself stays allocated.
    /// </summary>
    internal static void ReleaseAiw(NativeLayouts2.NativeAiw* self)
    {
        delete(*(void**)self);
    }

    internal static void NoOpAiw(NativeLayouts2.NativeAiw* self, NativeLayouts2.Container17* other)
    {
    }

    internal static NativeLayouts2.Container17* ReturnAix(NativeLayouts2.NativeAiw* self, NativeLayouts2.Container17* target)
    {
        return target;
    }

    internal static NativeLayouts2.Container17* ReturnAixSelf(NativeLayouts2.Container17* self, NativeLayouts2.Container17* target)
    {
        return target;
    }

    /// <summary>
    /// Returns the NativeAiz pointer as given.
    /// </summary>
    internal static NativeLayouts2.NativeAiz* IdentityAiz(NativeLayouts2.NativeAiz* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the address held in the IrisCell's leading field.
    /// </summary>
    internal static void ReleaseAja(NativeLayouts2.IrisCell* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeBlock382 into a NativeBlock091.
    /// </summary>
    internal static NativeLayouts2.NativeBlock091* CopyHandleUi(NativeLayouts2.NativeBlock382* self, NativeLayouts2.NativeBlock091* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeUi(NativeLayouts2.NativeBlock382* self, float* _First, float* _Last)
    {
    }

    internal static void NoOpAjf(NativeLayouts2.Block24Record113* self, NativeLayouts2.FloatAllocator2* other)
    {
    }

    internal static NativeLayouts2.FloatAllocator2* ReturnAjh(NativeLayouts2.Block24Record113* self, NativeLayouts2.FloatAllocator2* target)
    {
        return target;
    }

    internal static NativeLayouts2.FloatAllocator2* ReturnAjhSelf(NativeLayouts2.FloatAllocator2* self, NativeLayouts2.FloatAllocator2* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the float buffer through delete; _Count is never read.
    /// </summary>
    internal static void FreeFloatBufferAjh(NativeLayouts2.FloatAllocator2* self, float* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the address held in the NovaSlab's leading field.
    /// </summary>
    internal static void ReleaseAjn(NativeLayouts2.NovaSlab* self)
    {
        delete(*(void**)self);
    }

    internal static NativeLayouts2.NativeAjo* ReturnAjoFromAjn(NativeLayouts2.NovaSlab* self, NativeLayouts2.NativeAjo* target)
    {
        return target;
    }

    internal static NativeLayouts2.NativeAjo* ReturnAjoSelf(NativeLayouts2.NativeAjo* self, NativeLayouts2.NativeAjo* target)
    {
        return target;
    }

    /// <summary>
    /// Eight-byte handle copy from a SizedNativeBlock092 into a NativeBlock016.
    /// </summary>
    internal static NativeLayouts2.NativeBlock016* CopyHandleUw(NativeLayouts2.SizedNativeBlock092* self, NativeLayouts2.NativeBlock016* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static void ResetRangeUw(NativeLayouts2.SizedNativeBlock092* self, UGNamespace.UGPass** _First, UGNamespace.UGPass** _Last)
    {
    }

    internal static void NoOpAjt(NativeLayouts2.Block24Record36* self, NativeLayouts2.PassAllocator* other)
    {
    }

    internal static NativeLayouts2.PassAllocator* ReturnAjv(NativeLayouts2.Block24Record36* self, NativeLayouts2.PassAllocator* target)
    {
        return target;
    }

    internal static NativeLayouts2.PassAllocator* ReturnAjvSelf(NativeLayouts2.PassAllocator* self, NativeLayouts2.PassAllocator* target)
    {
        return target;
    }

    /// <summary>
    /// Frees the array of UGPass pointers only; the passes it refers to are not released here.
    /// </summary>
    internal static void FreePassBufferAjv(NativeLayouts2.PassAllocator* self, UGNamespace.UGPass** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the address held in the AlphaCell's leading field; ReturnAkaFromAjz below takes the
    /// same AlphaCell type.
    /// </summary>
    internal static void ReleaseAjz(NativeLayouts2.AlphaCell* self)
    {
        delete(*(void**)self);
    }

    internal static NativeLayouts2.AkaTree* ReturnAkaFromAjz(NativeLayouts2.AlphaCell* self, NativeLayouts2.AkaTree* target)
    {
        return target;
    }

    internal static NativeLayouts2.AkaTree* ReturnAkaSelf(NativeLayouts2.AkaTree* self, NativeLayouts2.AkaTree* target)
    {
        return target;
    }

    /// <summary>
    /// Reads the pointer stored at the start of self and returns it as the address of the first
    /// Element8 slot.
    /// </summary>
    internal static NativeLayouts2.Element8** FirstSlotVa(NativeLayouts2.NativeVa* self)
    {
        // For a NativeVa whose leading field holds 0x1000, the result is 0x1000.
        return *(NativeLayouts2.Element8***)self;
    }

    /// <summary>
    /// Returns the address 16 bytes past the stored base, which with 8-byte slots is slot index 2.
    /// For base 0x1000 the result is 0x1010. The slot itself is not read.
    /// </summary>
    internal static NativeLayouts2.Element8** LastSlotVa(NativeLayouts2.NativeVa* self)
    {
        // The offset is added to a byte pointer, so 16 means 16 bytes, not 16 Element8 pointers.
        return (NativeLayouts2.Element8**)(*(byte**)self + 16);
    }

    /// <summary>
    /// Returns the address 8 bytes past the stored base, slot index 1, for example 0x1008 for base
    /// 0x1000.
    /// </summary>
    internal static NativeLayouts2.Element8** SecondSlotVa(NativeLayouts2.NativeVa* self)
    {
        // Only computes an address: a null base yields 0x8 without a fault here, and only a later
        // read through it would touch memory.
        return (NativeLayouts2.Element8**)(*(byte**)self + 8);
    }

    /// <summary>
    /// Releases the address held in the JadeCell's leading field.
    /// </summary>
    internal static void ReleaseAkd(NativeLayouts2.JadeCell* self)
    {
        delete(*(void**)self);
    }

    internal static NativeLayouts2.NativeAke* ReturnAkeFromAkd(NativeLayouts2.JadeCell* self, NativeLayouts2.NativeAke* target)
    {
        return target;
    }

    internal static NativeLayouts2.NativeAke* ReturnAkeSelf(NativeLayouts2.NativeAke* self, NativeLayouts2.NativeAke* target)
    {
        return target;
    }

    /// <summary>
    /// Eight-byte handle copy from a NativeBlock1110 into a NativeBlock064.
    /// </summary>
    internal static NativeLayouts2.NativeBlock064* CopyHandleVb(NativeLayouts2.NativeBlock1110* self, NativeLayouts2.NativeBlock064* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Empty body over an array of UGTextureData pointers; the texture data objects are left
    /// untouched.
    /// </summary>
    internal static void ResetRangeVb(NativeLayouts2.NativeBlock1110* self, UGNamespace.UGTextureData** _First, UGNamespace.UGTextureData** _Last)
    {
    }

    /// <summary>
    /// Empty body; the SetNodeMaxSize argument is never read.
    /// </summary>
    internal static void NoOpAkf(NativeLayouts2.Block24Record86* self, NativeLayouts2.SetNodeMaxSize* other)
    {
    }

    /// <summary>
    /// Ignores the Block24Record86 and returns the SetNodeMaxSize target unchanged.
    /// </summary>
    internal static NativeLayouts2.SetNodeMaxSize* ReturnAkh(NativeLayouts2.Block24Record86* self, NativeLayouts2.SetNodeMaxSize* target)
    {
        return target;
    }

}
}

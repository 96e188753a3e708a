using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the life of the domain,
	/// so native code can hold pointers to them. vr is only written in the code here, where bcd
	/// resets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress vr;

	/// <summary>
	/// bcp swaps this to 1 with Interlocked.Exchange and proceeds only when the old value was 0, so
	/// the unload steps run once. bbz puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int vt;

	/// <summary>
	/// Reset to 0 by bce; nothing else here writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress vu;

	/// <summary>
	/// bcp does nothing while this is 0. bby resets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int vz;

	/// <summary>
	/// Reset to 0 by bcc.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress wa;

	/// <summary>
	/// Reset to false by bca.
	/// </summary>
	[FixedAddressValueType]
	internal static bool wc;

	/// <summary>
	/// Reset to 0 by bcb.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress wd;

	/// <summary>
	/// Encoded pointer one entry past the last app-domain exit callback. After
	/// _initatexit_app_domain it equals __onexitbegin_app_domain, which means the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object, or null when none exists. bdc turns it back into a
	/// GCHandle, and bdd clears it before bde stores a new value.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* wt;

	/// <summary>
	/// Nesting count for the lock object. bdi raises it, bdj lowers it, and bdg runs when it
	/// returns to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int wu;

	/// <summary>
	/// Capacity of the app-domain exit list in 4-byte entries. _initatexit_app_domain starts it at
	/// 32, which matches its 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Encoded pointer to the first app-domain exit entry. _atexit_helper decodes it before use and
	/// stores it encoded again afterwards.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Windows call that reverses EncodePointer. _atexit_helper uses it to recover the real
	/// addresses of the exit list.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Windows call that encodes a pointer value. The exit-list start and end pointers are stored
	/// only in this form.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#2513", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#3192", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Both declarations in this group are bound by ordinal rather than by name, with the calling
	/// convention given explicitly; this one uses StdCall.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "#3210", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Takes a byte count and returns a block. Code in this file releases its results with bdv (see
	/// yh, apg, apj and apn).
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* bds(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#4734", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#4745", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#5574", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Bounded copy: the second argument is the destination size including the terminator. Callers
	/// here pass the measured length plus 1.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#5814", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Sized release used by bdb to give back its 8-byte node when the list update does not
	/// complete.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, uint p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#6900", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#6902", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bdt(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#6904", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bdu(sbyte* p0);

	/// <summary>
	/// Raw allocator used by the allocation helpers for requests under 4096 bytes, and by ace for
	/// the oversized block it aligns.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#7848", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and handles overlapping ranges. abd, abw, acd, acu, ahp, ahq
	/// and ajd use it to move pointer ranges.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#8041", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bdv(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bdv(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#9205", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Windows wide-to-multibyte conversion. It has the same shape as MultiByteToWideChar below,
	/// which aev and aew call.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "#9646", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Windows multibyte-to-wide conversion. When the destination is null and its size is 0, it
	/// returns only the required length, which aev relies on.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "#9741", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// From here the ThisCall imports take the object as their first argument p0. They are the
	/// stream, locale and facet members that akk, akn, akp, akw, alk and all call on raw object
	/// pointers.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#9968", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint bdw(std.locale.id* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#10044", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool bdx(std.codecvt_base* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11088", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool bdy(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11139", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bdz(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11140", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bea(std.ios_base* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11141", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bea(std.ios_base* p0, int p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11142", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long beb(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11143", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long beb(std.ios_base* p0, long p1);

	/// <summary>
	/// Three overloads share this name and differ only in the value type written (double, uint,
	/// int). Each returns the stream pointer for chaining.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11696", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fi* bec(std.fi* p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11699", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fi* bec(std.fi* p0, uint p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11700", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.fi* bec(std.fi* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11709", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bed(std.fi* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11740", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bee(std.fj* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11745", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long bef(std.fd* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11750", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long beg(std.fd* p0, sbyte* p1, long p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11763", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void beh(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11764", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fi* bei(std.fi* p0, std.fd* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11766", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fj* bej(std.fj* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11769", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte bek(std.fj* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11770", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fd* bel(std.fj* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11772", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bem(std.fj* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11773", SetLastError = true)]
	internal unsafe static extern void ben(std.fj* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11774", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long beo(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11775", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* bep(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11776", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void beq(std.fd* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11779", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long ber(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11780", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* bes(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11781", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* bet(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11782", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* beu(std.fd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11783", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bev(std.fd* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11785", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* bew(std.fd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11788", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* bex(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11789", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* bey(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11790", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* bez(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11791", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bfa(std.fk* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11793", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bfb(std.fk* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11794", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fi* bfc(std.fi* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11795", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void bfd(std.fi* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11798", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fi* bfe(std.fj* p0);

	/// <summary>
	/// Two overloads: one takes six pointer arguments, the other only the object. akn calls the
	/// one-argument form after storing a converter.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11799", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bff(std.fd* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11800", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bff(std.fd* p0);

	/// <summary>
	/// alk and all use this three-pointer form to set a get area, passing the start, the current
	/// position and the end in that order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11801", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bfg(std.fd* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11802", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale* bfh(std.fd* p0, std.locale* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11803", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fd* bfi(std.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11804", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bfj(std.fk* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11805", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte bfk(std.fj* p0, sbyte p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11806", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bfl(std.fd* p0, sbyte p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11807", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.fi* bfm(std.fi* p0, sbyte p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#11808", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long bfn(std.fd* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#12036", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint bfo(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// C runtime stream functions follow. The _iobuf pointer the stream object keeps at +76 is what
	/// akp, akw, aky and akz pass to them.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#15933", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16916", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _fseeki64(_iobuf* p0, long p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16968", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17141", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fsetpos(_iobuf* p0, long* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17448", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ungetc(int p0, _iobuf* p1);

	/// <summary>
	/// akp calls this with mode 4 for a null buffer of size 0 and mode 0 otherwise, and treats a
	/// return of 0 as success.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17449", SetLastError = true)]
	internal unsafe static extern int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17933", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fgetpos(_iobuf* p0, long* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18014", SetLastError = true)]
	internal unsafe static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// akz and aky wrap this pair, calling each only when a stream is attached at +76.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18145", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _lock_file(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18148", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _unlock_file(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18409", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fgetc(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18672", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.fm* bfp(std.fm* p0, long p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18673", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.fm* bfq(std.fm* p0, long p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19222", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _iobuf* bfr(sbyte* p0, int p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19556", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool bfs();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17833", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale._Locimp* bft();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#20248", SetLastError = true)]
	internal unsafe static extern std._Lockit* bfu(std._Lockit* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#20249", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void bfv(std._Lockit* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21116", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fclose(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22033", SetLastError = true)]
	internal unsafe static extern int fflush(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22041", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fputc(int p0, _iobuf* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22049", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void exit(int p0);

	/// <summary>
	/// Plain C allocation; nothing in this file pairs it with a release.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23166", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* malloc(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24934", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "#25192", SetLastError = true)]
	internal static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#26635", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#26998", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// bcy stores the exception context here, next to the record it stores through
	/// __current_exception, before it calls terminate.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#27003", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#27034", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#27071", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception();

	/// <summary>
	/// Returns its argument unchanged; none of the Angle object's fields are read or written.
	/// </summary>
	internal unsafe static Angle* wz(Angle* a)
	{
		return a;
	}

	/// <summary>
	/// Radians to decimal degrees. It uses a truncated value of pi, so the result differs slightly
	/// from a conversion that uses Math.PI.
	/// </summary>
	internal static double RadianToDegree(double rad)
	{
		return rad * 180.0 / 3.141592653589;
	}

	/// <summary>
	/// Converts a packed degrees-minutes-seconds value (ddd.mmss) to radians. Scaling by 10000
	/// moves the seconds in front of the decimal point; the 1E-07 nudge stops a value such as
	/// 30.2999999 from losing a second when it is truncated. Example: 30.3000 becomes 303000, which
	/// splits into 30°, 30' and 0", so the result is 109800" / 206264.806 ≈ 0.53233 rad.
	/// </summary>
	internal static double DmsToRadian(double dmsValue)
	{
		// From here on dmsValue is scaled so that whole degrees sit above 10000 and whole minutes
		// above 100. 30.3000 becomes 303000.0000001 before the sign is taken.
		dmsValue = dmsValue * 10000.0 + 1E-07;
		double num;
		int num2;
		// The sign is taken off here and put back at the end, so degrees, minutes and seconds are
		// all split from the absolute value.
		if (dmsValue < 0.0)
		{
			num = -1.0;
		}
		else
		{
			num = 1.0;
		}
		dmsValue = Math.Abs(dmsValue);
		// The small offset before truncation keeps exact boundaries, such as 300000, from
		// splitting one unit short.
		num2 = (int)((dmsValue + 1E-05) / 10000.0);
		// What remains is minutes and seconds packed as mmss. In the example, 303000 − 30 × 10000
		// leaves 3000.
		dmsValue -= (double)num2 * 10000.0;
		// If rounding made the remainder negative, one unit is borrowed back. Without this, a
		// negative minutes-and-seconds part would be carried into the result.
		if (dmsValue < 0.0)
		{
			num2--;
			dmsValue += 10000.0;
		}
		// Minutes come out of the remainder in the same way: 3000 gives 30 minutes, and 0 is left
		// over as seconds.
		int num3 = (int)((dmsValue + 1E-05) / 100.0);
		dmsValue -= (double)num3 * 100.0;
		if (dmsValue < 0.0)
		{
			num3--;
			dmsValue += 100.0;
		}
		// 206264.806... is the number of arcseconds in one radian, so dividing total arcseconds by
		// it gives radians.
		return ((double)num3 * 60.0 + (double)num2 * 3600.0 + dmsValue) * num / 206264.80624709636;
	}

	/// <summary>
	/// Radians to arcseconds.
	/// </summary>
	internal static double xc(double X)
	{
		// Example: π/180 rad (one degree) gives 3600 arcseconds.
		return X * 206264.80624709636;
	}

	/// <summary>
	/// Converts radians to the packed ddd.mmss form, the inverse of DmsToRadian. Example: 0.53233
	/// rad is 109800", which gives 30° and 30', returned as 30.3000.
	/// </summary>
	internal static double RadianToDms(double X)
	{
		// Working in arcseconds lets the degree and minute splits below divide by 3600 and 60.
		X *= 206264.80624709636;
		int num2;
		double num = 1.0;
		if (X < 0.0)
		{
			num = -1.0;
		}
		X = Math.Abs(X);
		// The small epsilons absorb floating error, so 3599.9999999" still counts as a whole
		// degree.
		num2 = (int)(X / 3600.0 + 1E-07);
		X -= (double)num2 * 3600.0;
		if (X < 0.0)
		{
			num2--;
			X += 3600.0;
		}
		// The minute epsilon is larger than the degree one because it acts on a value 60 times
		// smaller. If it rounds up too far, the borrow below takes the minute back.
		int num3 = (int)(X / 60.0 + 0.0001);
		X -= (double)num3 * 60.0;
		if (X < 0.0)
		{
			num3--;
			X += 60.0;
		}
		// Minutes are packed as hundredths and seconds as ten-thousandths. The sign is applied
		// only once, after packing.
		return ((double)num3 / 100.0 + (double)num2 + X / 10000.0) * num;
	}

	/// <summary>
	/// Arcseconds to radians; the inverse of xc.
	/// </summary>
	internal static double xe(double X)
	{
		// Example: 3600 arcseconds gives π/180 rad, the reverse of the xc example.
		return X / 206264.80624709636;
	}

	/// <summary>
	/// Calls ye only when yc returns true, and returns yc's outcome. When yc fails, the object is
	/// left as yc left it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool yb(ApproxCoordinateCal* a)
	{
		if (yc(a))
		{
			ye(a);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Exchanges the two Point2D pointers that a and b refer to, through a temporary, so each
	/// location ends up holding the other's former value.
	/// </summary>
	internal unsafe static void yf(ApproxCoordinateCal* e, Point2D** a, Point2D** b)
	{
		Point2D* ptr = *a;
		*a = *b;
		*b = ptr;
	}

	/// <summary>
	/// Replaces the stored error message. The old buffer is freed first, then a new one sized to
	/// the string length plus the terminator is filled with strcpy_s.
	/// </summary>
	internal unsafe static void yh(ApproxCoordinateCal* a, sbyte* errorMsg)
	{
		// The message pointer is the object's first field at offset 0. It may be null before the
		// first message is set, and then nothing is released.
		void* ptr = *(void**)a;
		if (ptr != null)
		{
			bdv(ptr);
		}
		sbyte* ptr2 = errorMsg;
		// Scans to the terminator. For an empty string ptr2 stays at errorMsg, so a length of 0
		// gives a one-byte request.
		if (*errorMsg != 0)
		{
			do
			{
				ptr2++;
			}
			while (*ptr2 != 0);
		}
		// num counts the terminator. For "abc", ptr2 − errorMsg is 3 and num is 4, and the same 4
		// is passed to strcpy_s as the destination size.
		int num = (int)((nint)ptr2 - (nint)errorMsg + 1);
		sbyte* ptr3 = (sbyte*)bds((uint)num);
		*(sbyte**)a = ptr3;
		strcpy_s(ptr3, (uint)num, errorMsg);
	}

	internal unsafe static void yk(std.bd* a)
	{
		zl(a);
	}

	internal unsafe static void ym(std.bb* a)
	{
		zn(a);
	}

	/// <summary>
	/// Appends a string. When size equals capacity, abc grows the storage; otherwise yo constructs
	/// in place.
	/// </summary>
	internal unsafe static void yn(std.ba* a, std.ay* b)
	{
		// Offset 4 holds the end pointer and offset 8 the capacity end, compared as 32-bit values.
		// When they are equal there is no free slot, and num becomes the position abc inserts at.
		uint num = (uint)(*(int*)((nint)a + 4));
		if ((int)num == *(int*)((nint)a + 8))
		{
			abc(a, num, b);
		}
		else
		{
			yo(a, b);
		}
	}

	internal unsafe static void yp(std.ba* a)
	{
		zp(a);
	}

	/// <summary>
	/// Move-assigns a vector by taking the three pointers (begin, end, capacity end) and zeroing
	/// them in the source. The source then owns nothing, so destroying it frees nothing twice.
	/// </summary>
	internal unsafe static std.ba* biq(std.ba* a, std.ba* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Sets a vector to empty: begin, end and capacity end all null.
	/// </summary>
	internal unsafe static std.ba* yq(std.ba* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal unsafe static void yr(std.be* a)
	{
		zr(a);
	}

	/// <summary>
	/// Returns the address of slot _Pos. There is no bounds check; the caller must keep _Pos below
	/// the size from yt.
	/// </summary>
	internal unsafe static Point2D** ys(std.az* a, uint _Pos)
	{
		// _Pos × 4 is a byte offset because each slot is a 4-byte pointer. Slot 3 lies 12 bytes
		// past begin.
		return (Point2D**)((int)(_Pos * 4u) + *(int*)a);
	}

	/// <summary>
	/// Element count: the byte distance from begin to end divided by 4.
	/// </summary>
	internal unsafe static uint yt(std.az* a)
	{
		// Uses the raw 32-bit addresses. Begin 1000 and end 1012 give 3 elements, and an empty
		// object with both null gives 0.
		return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
	}

	/// <summary>
	/// Exchanges the whole contents with _Right through zs, so _Right ends up holding a's former
	/// elements. When both point to the same object nothing happens.
	/// </summary>
	internal unsafe static void yu(std.az* a, std.az* _Right)
	{
		if (a != _Right)
		{
			zs((std.bp*)(void*)a, (std.bp*)(void*)_Right);
		}
	}

	internal unsafe static void yw(std.az* a, Point2D** _Val)
	{
		yx(a, _Val);
	}

	internal unsafe static void yy(std.az* a)
	{
		zv(a);
	}

	/// <summary>
	/// Takes over _Right's three pointers and zeroes them, the same move as biq. Afterwards only a
	/// owns the block.
	/// </summary>
	internal unsafe static std.az* bis(std.az* a, std.az* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Writes null to begin, end and capacity end. Any block that was held is not released here.
	/// </summary>
	internal unsafe static std.az* yz(std.az* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal unsafe static void za(std.bf* a)
	{
		zy(a);
	}

	internal unsafe static void zb(std.bg* a)
	{
		zz(a);
	}

	/// <summary>
	/// Strings keep their length at +16 and their capacity at +20. When the capacity is 16 or more,
	/// the characters are on the heap and the first word points to them; below 16, they are stored
	/// inline at the start of the object.
	/// </summary>
	internal unsafe static std.ay* zc(std.ay* a, std.ay* _Right)
	{
		sbyte* ptr = (sbyte*)_Right;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		// The length comes from +16 rather than from scanning for a terminator, and the character
		// pointer follows the same inline-or-heap rule.
		return aad(a, ptr, (uint)(*(int*)((nint)_Right + 16)));
	}

	/// <summary>
	/// Copy-assignment: the source's inline or heap characters and the length at +16 go to aac.
	/// Assigning an object to itself leaves it untouched.
	/// </summary>
	internal unsafe static std.ay* zd(std.ay* a, std.ay* _Right)
	{
		if (a != _Right)
		{
			sbyte* ptr = (sbyte*)_Right;
			if (16u <= (uint)(*(int*)((nint)_Right + 20)))
			{
				ptr = *(sbyte**)_Right;
			}
			aac(a, ptr, (uint)(*(int*)((nint)_Right + 16)));
		}
		return a;
	}

	/// <summary>
	/// Empty body; no cleanup is done for this object.
	/// </summary>
	internal unsafe static void zg(std.bh* a)
	{
	}

	/// <summary>
	/// Releases through zv the object that the first field points to. A null field means nothing is
	/// owned, and the call does nothing.
	/// </summary>
	internal unsafe static void zh(std.bj* a)
	{
		std.az* ptr = *(std.az**)a;
		if (ptr != null)
		{
			zv(ptr);
		}
	}

	/// <summary>
	/// Same as zh, but the pointer at offset 0 is passed to zp.
	/// </summary>
	internal unsafe static void zi(std.bk* a)
	{
		std.ba* ptr = *(std.ba**)a;
		if (ptr != null)
		{
			zp(ptr);
		}
	}

	/// <summary>
	/// Stores only the element pointer. The container argument is accepted but not recorded in the
	/// object.
	/// </summary>
	internal unsafe static std.ao* zj(std.ao* a, FreeStation** _Parg, std._Container_base0* _Pvector)
	{
		*(FreeStation***)a = _Parg;
		return a;
	}

	/// <summary>
	/// Same as zj for Point2D pointer positions.
	/// </summary>
	internal unsafe static std.an* zk(std.an* a, Point2D** _Parg, std._Container_base0* _Pvector)
	{
		*(Point2D***)a = _Parg;
		return a;
	}

	/// <summary>
	/// Swaps begin, end and capacity end between the two objects one field at a time. No elements
	/// are copied and no blocks are released.
	/// </summary>
	internal unsafe static void zm(std.bm* a, std.bm* _Right)
	{
		int* ptr = *(int**)a;
		*(int**)a = *(int**)_Right;
		*(int**)_Right = ptr;
		int* ptr2 = *(int**)((nint)a + 4);
		*(int**)((nint)a + 4) = *(int**)((nint)_Right + 4);
		*(int**)((nint)_Right + 4) = ptr2;
		int* ptr3 = *(int**)((nint)a + 8);
		*(int**)((nint)a + 8) = *(int**)((nint)_Right + 8);
		*(int**)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Empty body; the range is accepted and nothing is done with it.
	/// </summary>
	internal unsafe static void zo(std.bb* a, int* _First, int* _Last)
	{
	}

	/// <summary>
	/// Allocates fresh storage for the given capacity and sets the vector to empty at that
	/// capacity. Any old storage is not freed here.
	/// </summary>
	internal unsafe static void zq(std.ba* a, uint _Newcapacity)
	{
		// aal returns null for a capacity of 0, which leaves all three pointers null. For 10
		// strings, capacity end lands 240 bytes past the block.
		std.ay* ptr = aal((std.bo*)(void*)a, _Newcapacity);
		*(std.ay**)a = ptr;
		*(std.ay**)((nint)a + 4) = ptr;
		*(std.ay**)((nint)a + 8) = (std.ay*)((int)_Newcapacity * 24 + (nint)ptr);
	}

	/// <summary>
	/// Swaps all three pointers of two vectors, which exchanges their contents without copying any
	/// elements.
	/// </summary>
	internal unsafe static void zs(std.bp* a, std.bp* _Right)
	{
		Point2D** ptr = *(Point2D***)a;
		*(Point2D***)a = *(Point2D***)_Right;
		*(Point2D***)_Right = ptr;
		Point2D** ptr2 = *(Point2D***)((nint)a + 4);
		*(Point2D***)((nint)a + 4) = *(Point2D***)((nint)_Right + 4);
		*(Point2D***)((nint)_Right + 4) = ptr2;
		Point2D** ptr3 = *(Point2D***)((nint)a + 8);
		*(Point2D***)((nint)a + 8) = *(Point2D***)((nint)_Right + 8);
		*(Point2D***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Returns the same address as a different pointer type; no fields are touched.
	/// </summary>
	internal unsafe static std.bq* zt(std.az* a)
	{
		return (std.bq*)(void*)a;
	}

	/// <summary>
	/// Empty body; the range is not touched.
	/// </summary>
	internal unsafe static void zu(std.az* a, Point2D** _First, Point2D** _Last)
	{
	}

	/// <summary>
	/// Allocates pointer storage for the given capacity. Begin and end both start at the block, and
	/// capacity end is placed count × 4 bytes further on.
	/// </summary>
	internal unsafe static void zw(std.az* a, uint _Newcapacity)
	{
		// A capacity of 0 makes aap return null, so all three pointers become null.
		Point2D** ptr = aap((std.bq*)(void*)a, _Newcapacity);
		*(Point2D***)a = ptr;
		*(Point2D***)((nint)a + 4) = ptr;
		*(Point2D***)((nint)a + 8) = (Point2D**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Empty body, like zu.
	/// </summary>
	internal unsafe static void zx(std.az* a, Point2D** _First, Point2D** _Last)
	{
	}

	/// <summary>
	/// Puts a string into its empty inline state: length 0, capacity 15 and a terminating zero,
	/// with no heap buffer.
	/// </summary>
	internal unsafe static void aab(std.ay* a)
	{
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 15;
		*(sbyte*)(void*)a = 0;
	}

	/// <summary>
	/// Reads _Right's characters with the inline-or-heap rule and its length from +16, and passes
	/// both to the three-argument aad.
	/// </summary>
	internal unsafe static std.ay* aad(std.ay* a, std.ay* _Right)
	{
		sbyte* ptr = (sbyte*)_Right;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		return aad(a, ptr, (uint)(*(int*)((nint)_Right + 16)));
	}

	/// <summary>
	/// Same copy path as zd but without the self-assignment check. The std.at argument is not read.
	/// </summary>
	internal unsafe static void aae(std.ay* a, std.ay* _Right, std.at __unnamed000)
	{
		sbyte* ptr = (sbyte*)_Right;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		aac(a, ptr, (uint)(*(int*)((nint)_Right + 16)));
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void aag(std.bi._Bxty* a)
	{
	}

	/// <summary>
	/// Empty body; the FreeStation range is not touched.
	/// </summary>
	internal unsafe static void aah(std.bd* a, FreeStation** _First, FreeStation** _Last)
	{
	}

	/// <summary>
	/// Allocates storage for a count of 24-byte string objects. The count limit keeps count × 24
	/// within 32 bits. A zero-byte request returns null, requests of 4096 bytes or more go through
	/// the aligned allocator, and smaller ones use plain new.
	/// </summary>
	internal unsafe static std.ay* aal(std.bo* a, uint _Count)
	{
		// 178956970 × 24 = 4294967280, the largest multiple of 24 that fits in 32 bits; one
		// element more would wrap the byte count.
		if (_Count > 178956970)
		{
			xm();
		}
		// The checked multiply throws OverflowException if the product does not fit in 32 bits.
		uint num = checked((uint)((ulong)_Count * 24uL));
		void* ptr;
		// Requests of 4096 bytes or more go to ace, which aligns the block to 32 bytes and keeps
		// the raw address just below it.
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (std.ay*)ptr;
			}
			ptr = @new(num);
		}
		return (std.ay*)ptr;
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void aan(std.be* a, SurveyStationDataInfo** _First, SurveyStationDataInfo** _Last)
	{
	}

	/// <summary>
	/// Allocates a pointer array of 4-byte slots. Counts above 1073741823 would overflow count × 4,
	/// so they go to xm first. Zero gives null and 4096 bytes or more use the aligned path.
	/// </summary>
	internal unsafe static Point2D** aap(std.bq* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		// With the limit above, the shift loses no bits: 1073741823 × 4 = 4294967292.
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (Point2D**)ptr;
			}
			ptr = @new(num);
		}
		return (Point2D**)ptr;
	}

	/// <summary>
	/// Empty body; the two declarations that follow are empty too.
	/// </summary>
	internal unsafe static void aar(std.bf* a, SurveyDirectData** _First, SurveyDirectData** _Last)
	{
	}

	internal unsafe static void aat(std.bg* a, SurveySideData** _First, SurveySideData** _Last)
	{
	}

	/// <summary>
	/// Returns the fixed figure 2147483647 whatever the string holds; a is not read.
	/// </summary>
	internal unsafe static uint aav(std.ay* a)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Copies [_First, _Last) to _Dest with memmove and returns the position just past the last
	/// pointer copied. An empty range copies nothing and returns _Dest.
	/// </summary>
	internal unsafe static Point2D** abd(Point2D** _First, Point2D** _Last, Point2D** _Dest)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, num);
		return (Point2D**)((int)num + (nint)_Dest);
	}

	/// <summary>
	/// Picks the next capacity for a pointer vector: the current capacity plus half of it, unless
	/// that would pass the element limit or still be smaller than the request. Example: capacity 10
	/// with a request for 11 gives 15; a request for 20 gives 20.
	/// </summary>
	internal unsafe static uint abk(std.bd* a, uint _Newsize)
	{
		// Capacity in elements is the byte span from begin (+0) to capacity end (+8), shifted
		// right by 2. A 40-byte span is 10 slots.
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		// This check catches the case where capacity plus half would exceed the maximum count; the
		// requested size is then used as it is.
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Same allocation rule as aap, for FreeStation pointer slots: the count limit, 4 bytes per
	/// slot, ace from 4096 bytes up and null for zero.
	/// </summary>
	internal unsafe static FreeStation** abl(std.bl* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (FreeStation**)ptr;
			}
			ptr = @new(num);
		}
		return (FreeStation**)ptr;
	}

	/// <summary>
	/// abk's growth rule for the int storage: capacity grows by half, stays within 1073741823
	/// elements and never falls below _Newsize.
	/// </summary>
	internal unsafe static uint abo(std.bb* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Same allocation rule for int storage: 4 bytes each, null for zero, ace for 4096 bytes or
	/// more.
	/// </summary>
	internal unsafe static int* abp(std.bn* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (int*)ptr;
			}
			ptr = @new(num);
		}
		return (int*)ptr;
	}

	/// <summary>
	/// The same growth rule for the 24-byte string vector. The capacity comes from the byte span
	/// divided by 24, and the limit is 178956970.
	/// </summary>
	internal unsafe static uint abs(std.ba* a, uint _Newsize)
	{
		int num = (*(int*)((nint)a + 8) - *(int*)(void*)a) / 24;
		uint num2 = (uint)num;
		// Example: a capacity of 6 gives a half of 3 and a candidate of 9. A request for 7 takes
		// 9, and a request for 12 takes 12.
		uint num3 = num2 >> 1;
		if (num2 > 178956970 - num3)
		{
			return _Newsize;
		}
		uint num4 = num3 + num2;
		uint result;
		if (num4 >= _Newsize)
		{
			result = num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// abk's growth rule for the Point2D pointer storage. The zw and aap pair then allocates the
	/// chosen capacity.
	/// </summary>
	internal unsafe static uint abv(std.az* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Like abd, but the return position is rebuilt from whole elements: shifting the byte count
	/// right and left by 2 drops any remainder under 4 bytes.
	/// </summary>
	internal unsafe static Point2D** abw(std.az* a, Point2D** _First, Point2D** _Last, Point2D** _Dest)
	{
		int num = (int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, (uint)num);
		return (Point2D**)((num >> 2) * 4 + (nint)_Dest);
	}

	/// <summary>
	/// Equal only if the lengths match and every byte matches. A length mismatch returns false
	/// before any bytes are compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aby(std.ay* a, std.ay* _Right)
	{
		sbyte* ptr = (sbyte*)_Right;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		sbyte* ptr2 = (sbyte*)a;
		if (16u <= (uint)(*(int*)((nint)a + 20)))
		{
			ptr2 = *(sbyte**)a;
		}
		uint num = (uint)(*(int*)((nint)a + 16));
		if ((int)num != *(int*)((nint)_Right + 16))
		{
			return false;
		}
		// Bytes are compared as unsigned values, and the first difference ends the loop. Two empty
		// strings compare equal without entering it.
		for (uint i = 0; i < num; i++)
		{
			if (((byte*)ptr2)[i] != ((byte*)ptr)[i])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Same as abd: a memmove of the byte span, returning the destination advanced by that many
	/// bytes.
	/// </summary>
	internal unsafe static Point2D** acd(Point2D** _First, Point2D** _Last, Point2D** _Dest)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, num);
		return (Point2D**)((int)num + (nint)_Dest);
	}

	/// <summary>
	/// Allocates a block aligned to 32 bytes for large requests. It asks for 35 extra bytes, rounds
	/// the address up to a 32-byte boundary, and keeps the real block pointer in the 4 bytes just
	/// below the aligned address, so a matching free can find it.
	/// </summary>
	internal unsafe static void* ace(uint _Bytes)
	{
		// Example: 4096 bytes becomes a request for 4131.
		uint num = _Bytes + 35;
		// If adding 35 wraps the unsigned size around, the request is too large and xm is called
		// before anything is allocated.
		if (num <= _Bytes)
		{
			xm();
		}
		void* ptr = @new(num);
		if (ptr != null)
		{
			// Adding 35 and clearing the low 5 bits always leaves at least 4 bytes below the
			// aligned pointer to hold the saved original pointer.
			void* ptr2 = (void*)((nint)ptr + 35 & ~(nint)31);
			*(int*)((nint)ptr2 - 4) = (int)ptr;
			// Example: a raw address of 1000 gives 1035 & ~31 = 1024. The raw value is saved at
			// 1020, and the 4096 usable bytes end at 5120, inside the 1000–5131 block.
			return ptr2;
		}
		// Reached only when @new returns null.
		_invalid_parameter_noinfo_noreturn();
		return null;
	}

	/// <summary>
	/// Three-way comparison: each side's characters are picked by the inline-or-heap rule and
	/// passed with their lengths to ack, whose result is returned unchanged.
	/// </summary>
	internal unsafe static int aci(std.ay* a, std.ay* _Right)
	{
		sbyte* ptr = (sbyte*)_Right;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		sbyte* ptr2 = (sbyte*)a;
		if (16u <= (uint)(*(int*)((nint)a + 20)))
		{
			ptr2 = *(sbyte**)a;
		}
		return ack(ptr2, (uint)(*(int*)((nint)a + 16)), ptr, (uint)(*(int*)((nint)_Right + 16)));
	}

	/// <summary>
	/// Placement form of delete: its body is empty, so nothing is released.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, g.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Self-assignment is skipped, because assigning from itself would reallocate storage that is
	/// also the source.
	/// </summary>
	internal unsafe static std.az* acs(std.az* a, std.az* _Right)
	{
		if (a != _Right)
		{
			std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
			// _Right's begin (+0) and end (+4) form the source range. The tag value only selects
			// the forward-iterator overload.
			acu(a, *(Point2D***)_Right, *(Point2D***)((nint)_Right + 4), _Val);
		}
		return a;
	}

	/// <summary>
	/// Assigns [_First, _Last) through acu with a default forward-iterator tag.
	/// </summary>
	internal unsafe static void act(std.az* a, Point2D** _First, Point2D** _Last)
	{
		std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
		acu(a, _First, _Last, _Val);
	}

	/// <summary>
	/// Assigns a range of pointers. It reallocates only when the range is larger than the current
	/// capacity, then copies with memmove and sets end to begin plus the copied bytes.
	/// </summary>
	internal unsafe static void acu(std.az* a, Point2D** _First, Point2D** _Last, std.forward_iterator_tag __unnamed000)
	{
		int num = (int)((nint)_Last - (nint)_First);
		uint num2 = (uint)(num >> 2);
		// num3 addresses the end field at +4, which is written once the copy is done.
		nint num3 = (nint)a + 4;
		// Capacity in elements is (capacity end − begin) >> 2. With 8 slots and 10 pointers
		// requested, acv is called with 10.
		if (num2 > (uint)(*(int*)((nint)a + 8) - *(int*)(void*)a >> 2))
		{
			acv(a, num2);
		}
		sbyte* ptr = *(sbyte**)a;
		uint num4 = (uint)num;
		// When acv was not called, memmove overwrites the existing elements from begin, and any
		// old elements beyond the new end are simply not counted any more.
		memmove(ptr, _First, num4);
		*(sbyte**)num3 = ptr + num4;
	}

	/// <summary>
	/// Repeats both steps until the change measured by ade falls to 1E-05 or less, then runs the
	/// final step once.
	/// </summary>
	internal unsafe static void ada(CoordThreeParamTransfer* a)
	{
		// adb and adc run at least once, even if ade would already report a change below the
		// limit.
		do
		{
			adb(a);
			adc(a);
		}
		while (ade(a) > 1E-05);
		adg(a);
	}

	/// <summary>
	/// Stores at offset 0 the single factor that GcjToBaidu and BaiduToGcj multiply latitude and
	/// longitude by inside Sin and Cos. No other field is set, and GcjOffset never reads it.
	/// </summary>
	internal unsafe static GeoCoordTransfer* ConstructGeoCoordTransfer(GeoCoordTransfer* a)
	{
		*(double*)(void*)a = 52.35987755981667;
		return a;
	}

	/// <summary>
	/// Empty body; there is nothing to release.
	/// </summary>
	internal unsafe static void adj(GeoCoordTransfer* a)
	{
	}

	/// <summary>
	/// The offset transform between the coordinate systems named by the parameters. It works in
	/// polar form around the origin using the factor stored at offset 0 by
	/// ConstructGeoCoordTransfer, then shifts by the fixed offsets 0.0065 and 0.006.
	/// </summary>
	internal unsafe static void GcjToBaidu(GeoCoordTransfer* a, double gcjLat, double gcjLng, double* bdLat, double* bdLng)
	{
		double num3 = *(double*)(void*)a;
		// The radius is the distance from the origin plus a small sine term in latitude. Latitude
		// and longitude act as y and x throughout.
		double num = Math.Sqrt(gcjLat * gcjLat + gcjLng * gcjLng) + Math.Sin(num3 * gcjLat) * 2E-05;
		// The angle is Atan2(lat, lng), so longitude is the x axis; the cosine term adds a small
		// angular correction before the fixed shifts.
		double num2 = Math.Cos(num3 * gcjLng) * 3E-06 + Math.Atan2(gcjLat, gcjLng);
		*(double*)bdLng = Math.Cos(num2) * num + 0.0065;
		*(double*)bdLat = Math.Sin(num2) * num + 0.006;
	}

	/// <summary>
	/// The reverse transform. It removes the fixed offsets first, then undoes the polar
	/// corrections. The result is approximate, because the corrections are evaluated at the shifted
	/// point rather than the original one.
	/// </summary>
	internal unsafe static void BaiduToGcj(GeoCoordTransfer* a, double bdLat, double bdLng, double* gcjLat, double* gcjLng)
	{
		// The fixed shifts come off first, so the polar form is taken around the same origin
		// GcjToBaidu used.
		double num2 = bdLng - 0.0065;
		double num3 = bdLat - 0.006;
		double num5 = *(double*)(void*)a;
		double num = Math.Sqrt(num3 * num3 + num2 * num2) - Math.Sin(num5 * num3) * 2E-05;
		double num4 = Math.Atan2(num3, num2) - Math.Cos(num5 * num2) * 3E-06;
		*(double*)gcjLng = Math.Cos(num4) * num;
		*(double*)gcjLat = Math.Sin(num4) * num;
	}

	/// <summary>
	/// Computes the offset at a point, working relative to 35°N and 105°E. LatOffsetSeries and
	/// LngOffsetSeries give the offsets in metres, which are then converted to degrees using the
	/// meridian and prime-vertical radii of an ellipsoid with semi-major axis 6378245.
	/// </summary>
	internal unsafe static void GcjOffset(GeoCoordTransfer* a, double lat, double lng, double* newLat, double* newLng)
	{
		double num = lat - 35.0;
		double num2 = lng - 105.0;
		*(double*)newLat = LatOffsetSeries(a, num2, num);
		*(double*)newLng = LngOffsetSeries(a, num2, num);
		// Latitude in radians, using the same truncated π as RadianToDegree.
		double num3 = lat / 180.0 * 3.141592653589;
		double num4 = Math.Sin(num3);
		// num4 becomes W² = 1 − e² sin²φ, with e² = 0.00669342…; its square root W gives the
		// prime-vertical radius a/W.
		num4 = 1.0 - num4 * 0.006693421622965943 * num4;
		// 6335552.717 equals 6378245 × (1 − e²), so the latitude divisor is the meridian radius
		// a(1 − e²)/W³ turned into metres per degree. At the equator that is about 110574 m, and
		// the longitude divisor is about 111319 m.
		double num5 = Math.Sqrt(num4);
		*(double*)newLat = *(double*)newLat * 180.0 / (6335552.717000426 / (num5 * num4) * 3.141592653589);
		*(double*)newLng = *(double*)newLng * 180.0 / (Math.Cos(num3) * (6378245.0 / num5) * 3.141592653589);
	}

	/// <summary>
	/// Returns true when the point is outside the longitude 72.004–137.8347 and latitude
	/// 0.8293–55.8271 box. Callers can use this to skip the offset for such points.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OutOfChina(GeoCoordTransfer* a, double lat, double lng)
	{
		// A NaN in either coordinate fails every comparison, so with the other coordinate in range
		// the point is reported as inside the box.
		if (!(lng < 72.004) && !(lng > 137.8347))
		{
			if (lat < 0.8293 || lat > 55.8271)
			{
				return true;
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Polynomial-plus-sine series in x (longitude − 105) and y (latitude − 35), as GcjOffset
	/// passes them. At the reference point every sine is 0 and the result is −100.
	/// </summary>
	internal unsafe static double LatOffsetSeries(GeoCoordTransfer* a, double x, double y)
	{
		double num = x * 2.0;
		double num2 = y * 3.141592653589;
		return Math.Sqrt(Math.Abs(x)) * 0.2 + (num - 100.0 + y * 3.0 + y * 0.2 * y + x * 0.1 * y) + (Math.Sin(x * 6.0 * 3.141592653589) * 20.0 + Math.Sin(num * 3.141592653589) * 20.0) * 2.0 / 3.0 + (Math.Sin(y / 3.0 * 3.141592653589) * 40.0 + Math.Sin(num2) * 20.0) * 2.0 / 3.0 + (Math.Sin(y / 12.0 * 3.141592653589) * 160.0 + Math.Sin(num2 / 30.0) * 320.0) * 2.0 / 3.0;
	}

	/// <summary>
	/// Companion series for longitude. At x = y = 0 every sine is 0 and the result is 300.
	/// </summary>
	internal unsafe static double LngOffsetSeries(GeoCoordTransfer* a, double x, double y)
	{
		double num = x * 0.1;
		return Math.Sqrt(Math.Abs(x)) * 0.1 + (x + 300.0 + y * 2.0 + num * x + num * y) + (Math.Sin(x * 6.0 * 3.141592653589) * 20.0 + Math.Sin(x * 2.0 * 3.141592653589) * 20.0) * 2.0 / 3.0 + (Math.Sin(x / 3.0 * 3.141592653589) * 40.0 + Math.Sin(x * 3.141592653589) * 20.0) * 2.0 / 3.0 + (Math.Sin(x / 12.0 * 3.141592653589) * 150.0 + Math.Sin(x / 30.0 * 3.141592653589) * 300.0) * 2.0 / 3.0;
	}

	/// <summary>
	/// Passes the pointer stored in the object's first field to bdv. A null field is passed on as
	/// it is.
	/// </summary>
	internal unsafe static void aea(msclr.interop.details.co* a)
	{
		bdv(*(void**)(void*)a);
	}

	/// <summary>
	/// Copies field by field: the string at offset 0 through bit, the nineteen doubles from +24 to
	/// +168, then the string at +176. The object ends at 200 bytes, the stride aed uses.
	/// </summary>
	internal unsafe static TrackLinearDataInfo* aeb(TrackLinearDataInfo* a, TrackLinearDataInfo* A_0)
	{
		bit((std.ay*)(void*)a, (std.ay*)(void*)A_0);
		*(double*)((nint)a + 24) = *(double*)((nint)A_0 + 24);
		*(double*)((nint)a + 32) = *(double*)((nint)A_0 + 32);
		*(double*)((nint)a + 40) = *(double*)((nint)A_0 + 40);
		*(double*)((nint)a + 48) = *(double*)((nint)A_0 + 48);
		*(double*)((nint)a + 56) = *(double*)((nint)A_0 + 56);
		*(double*)((nint)a + 64) = *(double*)((nint)A_0 + 64);
		*(double*)((nint)a + 72) = *(double*)((nint)A_0 + 72);
		*(double*)((nint)a + 80) = *(double*)((nint)A_0 + 80);
		*(double*)((nint)a + 88) = *(double*)((nint)A_0 + 88);
		*(double*)((nint)a + 96) = *(double*)((nint)A_0 + 96);
		*(double*)((nint)a + 104) = *(double*)((nint)A_0 + 104);
		*(double*)((nint)a + 112) = *(double*)((nint)A_0 + 112);
		*(double*)((nint)a + 120) = *(double*)((nint)A_0 + 120);
		*(double*)((nint)a + 128) = *(double*)((nint)A_0 + 128);
		*(double*)((nint)a + 136) = *(double*)((nint)A_0 + 136);
		*(double*)((nint)a + 144) = *(double*)((nint)A_0 + 144);
		*(double*)((nint)a + 152) = *(double*)((nint)A_0 + 152);
		*(double*)((nint)a + 160) = *(double*)((nint)A_0 + 160);
		*(double*)((nint)a + 168) = *(double*)((nint)A_0 + 168);
		bit((std.ay*)((nint)a + 176), (std.ay*)((nint)A_0 + 176));
		return a;
	}

	/// <summary>
	/// Forwards to aed.
	/// </summary>
	internal unsafe static void aec(std.cu* a, TrackLinearDataInfo* _Val)
	{
		aed(a, _Val);
	}

	/// <summary>
	/// Appends one element. When end equals capacity, aem reallocates; otherwise the element is
	/// copy-constructed in place and end moves forward by one 200-byte element.
	/// </summary>
	internal unsafe static void aed(std.cu* a, TrackLinearDataInfo* _Val)
	{
		// ptr addresses the end field at +4. When it equals capacity end at +8, num goes to aem as
		// the insertion position.
		std.cu* ptr = (std.cu*)((nint)a + 4);
		uint num = (uint)(*(int*)(void*)ptr);
		if ((int)num == *(int*)((nint)a + 8))
		{
			aem(a, num, _Val);
		}
		else
		{
			biw(*(TrackLinearDataInfo**)ptr, _Val);
			*(int*)(void*)ptr = *(int*)(void*)ptr + 200;
		}
	}

	/// <summary>
	/// Forwards to aeh.
	/// </summary>
	internal unsafe static void aee(std.cu* a)
	{
		aeh(a);
	}

	/// <summary>
	/// Move for the 200-byte element storage: it takes _Right's three pointers and zeroes them.
	/// </summary>
	internal unsafe static std.cu* biy(std.cu* a, std.cu* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Runs aeh on the object the first field points to, if there is one.
	/// </summary>
	internal unsafe static void aeg(std.cv* a)
	{
		std.cu* ptr = *(std.cu**)a;
		if (ptr != null)
		{
			aeh(ptr);
		}
	}

	/// <summary>
	/// Capacity end is capacity × 200 bytes past the block, so a capacity of 3 ends 600 bytes on. A
	/// capacity of 0 leaves every pointer null.
	/// </summary>
	internal unsafe static void aei(std.cu* a, uint _Newcapacity)
	{
		TrackLinearDataInfo* ptr = aek((std.cw*)(void*)a, _Newcapacity);
		*(TrackLinearDataInfo**)a = ptr;
		*(TrackLinearDataInfo**)((nint)a + 4) = ptr;
		*(TrackLinearDataInfo**)((nint)a + 8) = (TrackLinearDataInfo*)((int)_Newcapacity * 200 + (nint)ptr);
	}

	/// <summary>
	/// Allocates room for 200-byte TrackLinearDataInfo elements. The count limit keeps count × 200
	/// within 32 bits.
	/// </summary>
	internal unsafe static TrackLinearDataInfo* aek(std.cw* a, uint _Count)
	{
		// 21474836 × 200 = 4294967200, just under the 32-bit limit.
		if (_Count > 21474836)
		{
			xm();
		}
		uint num = checked((uint)((ulong)_Count * 200uL));
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (TrackLinearDataInfo*)ptr;
			}
			ptr = @new(num);
		}
		return (TrackLinearDataInfo*)ptr;
	}

	/// <summary>
	/// The same growth rule for the 200-byte TrackLinearDataInfo elements, with a limit of
	/// 21474836.
	/// </summary>
	internal unsafe static uint aep(std.cu* a, uint _Newsize)
	{
		// The element count is the byte span divided by 200. 2000 bytes means 10 elements, so
		// growth offers 15.
		int num = checked(unchecked((*(int*)((nint)a + 8) - *(int*)(void*)a)) / 200);
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 21474836 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Returns the number of wide characters needed, counting the terminator. A conversion that
	/// reports 0 for non-empty input throws, and counts above INT_MAX are rejected because the
	/// native call takes an int.
	/// </summary>
	internal unsafe static uint aev(sbyte* _str, uint _count)
	{
		if (_count <= 2147483647u)
		{
			// With a null destination and a size of 0, MultiByteToWideChar only reports how many
			// characters the conversion needs.
			uint num = (uint)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
			if (num == 0 && _count != 0)
			{
				throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
			}
			// The + 1 reserves the slot that aew fills with the zero terminator.
			return num + 1u;
		}
		throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
	}

	/// <summary>
	/// Converts into _dest and writes a zero terminator after the last character. A result that
	/// fills the whole buffer leaves no room for the terminator, so it is treated as a failure.
	/// </summary>
	internal unsafe static void aew(char* _dest, uint _size, sbyte* _src, uint _count)
	{
		if (_size <= 2147483647u && _count <= 2147483647u)
		{
			uint a = (uint)MultiByteToWideChar(3u, 0u, _src, (int)_count, _dest, (int)_size);
			// Example: for a 5-character input aev gives _size 6, a result of 5 passes, and the
			// zero goes at index 5. A result of 0 is accepted only when _size is 1, that is for
			// empty input.
			if (a >= _size || (a == 0 && _size != 1))
			{
				throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
			}
			*(short*)((int)(a * 2) + (nint)_dest) = 0;
			return;
		}
		throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
	}

	/// <summary>
	/// Produces a managed string from the object's inline or heap characters and the length at +16,
	/// both passed to aex.
	/// </summary>
	internal unsafe static string aey(std.ay* _from_obj)
	{
		uint size = (uint)(*(int*)((nint)_from_obj + 16));
		sbyte* ptr = (sbyte*)_from_obj;
		if (16u <= (uint)(*(int*)((nint)_from_obj + 20)))
		{
			ptr = *(sbyte**)_from_obj;
		}
		return aex(ptr, size);
	}

	/// <summary>
	/// Returns a unchanged; there are no fields to set.
	/// </summary>
	internal unsafe static DataTypeConverter* afa(DataTypeConverter* a)
	{
		return a;
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void afb(DataTypeConverter* a)
	{
	}

	/// <summary>
	/// PtrToStringAnsi reads up to the first zero byte and returns null for a null pointer. The
	/// converter object a is not read.
	/// </summary>
	internal unsafe static string ToManagedString(DataTypeConverter* a, sbyte* pln)
	{
		return Marshal.PtrToStringAnsi((IntPtr)pln);
	}

	/// <summary>
	/// Returns a native copy of the string allocated with bds, which the caller must free. The
	/// temporary HGlobal buffer is released before returning.
	/// </summary>
	internal unsafe static sbyte* afg(DataTypeConverter* a, string strIn)
	{
		IntPtr intPtr = default(IntPtr);
		intPtr = Marshal.StringToHGlobalAnsi(strIn);
		sbyte* ptr = (sbyte*)intPtr.ToPointer();
		sbyte* ptr2 = ptr;
		// Measures the HGlobal copy to size the new buffer, counting the terminator.
		if (*ptr != 0)
		{
			do
			{
				ptr2++;
			}
			while (*ptr2 != 0);
		}
		sbyte* ptr3 = (sbyte*)bds((uint)(int)((nint)ptr2 - (nint)ptr + 1));
		sbyte* ptr4 = ptr;
		// The same string is measured again to give strcpy_s its destination size; both scans stop
		// at the same terminator.
		if (*ptr != 0)
		{
			do
			{
				ptr4++;
			}
			while (*ptr4 != 0);
		}
		int num = (int)((nint)ptr4 - (nint)ptr);
		strcpy_s(ptr3, (uint)(num + 1), ptr);
		// ptr3 is a separate buffer, so freeing the HGlobal copy here leaves the returned string
		// intact.
		Marshal.FreeHGlobal(intPtr);
		return ptr3;
	}

	/// <summary>
	/// Builds a native array of string copies. Each element is copied a second time into its own
	/// bds buffer, and the caller owns the array and every element.
	/// </summary>
	internal unsafe static sbyte** afh(DataTypeConverter* a, string[] array)
	{
		uint num = (uint)array.Length;
		// Four bytes per entry. A length above 1073741823 asks for uint.MaxValue bytes instead of
		// a wrapped size.
		uint num2 = (num <= 1073741823) ? (num << 2) : uint.MaxValue;
		sbyte** ptr = (sbyte**)bds(num2);
		int num3 = 0;
		// An empty array still makes a zero-byte request to bds, and that block is returned with
		// no entries written.
		if (0 < array.Length)
		{
			do
			{
				// afg returns its own bds copy of the element, which is measured and duplicated
				// again. The array slot receives the duplicate.
				sbyte* ptr2 = afg(a, array[num3]);
				sbyte* ptr3 = ptr2;
				if (*ptr2 != 0)
				{
					do
					{
						ptr3++;
					}
					while (*ptr3 != 0);
				}
				void* value = bds((uint)(int)((nint)ptr3 - (nint)ptr2 + 1));
				ptr[num3] = (sbyte*)value;
				sbyte* ptr4 = ptr2;
				if (*ptr2 != 0)
				{
					do
					{
						ptr4++;
					}
					while (*ptr4 != 0);
				}
				int num4 = (int)((nint)ptr4 - (nint)ptr2);
				strcpy_s((sbyte*)value, (uint)(num4 + 1), ptr2);
				num3++;
			}
			while (num3 < array.Length);
		}
		return ptr;
	}

	internal unsafe static void afi(DataTypeConverter* a, sbyte** dest, sbyte* souce)
	{
		// The old buffer is released and *dest cleared before the new copy is made, so the slot
		// never points at a released block while the copy is built.
		if (*dest != null)
		{
			bdv(*dest);
			*dest = null;
		}
		sbyte* ptr = souce;
		if (*souce != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		// Example: "ab" gives num 2, so 3 bytes are requested and the same 3 are passed to
		// strcpy_s.
		int num = (int)((nint)ptr - (nint)souce);
		*dest = (sbyte*)bds((uint)(num + 1));
		strcpy_s(*dest, (uint)(num + 1), souce);
	}

	/// <summary>
	/// Same as aea: the pointer in the first field goes to bdv.
	/// </summary>
	internal unsafe static void afj(msclr.interop.details.cp* a)
	{
		bdv(*(void**)(void*)a);
	}

	/// <summary>
	/// Shrinking only moves the terminator to the new length. Growing appends copies of _Ch through
	/// aad.
	/// </summary>
	internal unsafe static void afk(std.ay* a, uint _Newsize, sbyte _Ch)
	{
		uint num = (uint)(*(int*)((nint)a + 16));
		// An equal length also takes this branch, and only the terminator is rewritten.
		if (_Newsize <= num)
		{
			*(int*)((nint)a + 16) = (int)_Newsize;
			sbyte* ptr = (sbyte*)a;
			if (16u <= (uint)(*(int*)((nint)a + 20)))
			{
				ptr = *(sbyte**)a;
			}
			*(sbyte*)((nint)ptr + (int)_Newsize) = 0;
		}
		else
		{
			// Only the missing count is passed: growing from 3 to 5 hands aad a count of 2.
			aad(a, _Newsize - num, _Ch);
		}
	}

	/// <summary>
	/// Zeroes the semi-major axis (+0), the semi-minor axis (+8) and the flattening (+16).
	/// </summary>
	internal unsafe static EllipsoidParam* ConstructEllipsoidParam(EllipsoidParam* a)
	{
		*(double*)(void*)a = 0.0;
		*(double*)((nint)a + 8) = 0.0;
		*(double*)((nint)a + 16) = 0.0;
		return a;
	}

	/// <summary>
	/// Stores the three values as given; nothing checks that they agree with one another.
	/// </summary>
	internal unsafe static EllipsoidParam* ConstructEllipsoidParam(EllipsoidParam* a, double longAxis, double shortAxis, double alfa)
	{
		*(double*)(void*)a = longAxis;
		*(double*)((nint)a + 8) = shortAxis;
		*(double*)((nint)a + 16) = alfa;
		return a;
	}

	/// <summary>
	/// Unknown ellipsoid types fall back to the same parameters as the WGS84 case.
	/// </summary>
	internal unsafe static EllipsoidParam* ConstructEllipsoidParam(EllipsoidParam* a, EllipsoidType type)
	{
		*(double*)(void*)a = 0.0;
		*(double*)((nint)a + 8) = 0.0;
		*(double*)((nint)a + 16) = 0.0;
		// Each case writes the semi-major axis, the semi-minor axis and the flattening. Only XAE80
		// computes its flattening, as (a − b)/a from its two axes.
		switch (type)
		{
		// Shares a = 6378137 with WGS84 but uses a slightly different semi-minor axis and
		// flattening.
		case EllipsoidType.MajorSemiAxisEllip:
			*(double*)(void*)a = 6378137.0;
			*(double*)((nint)a + 8) = 6356752.3142451793;
			*(double*)((nint)a + 16) = 0.0033528106647474805;
			break;
		case EllipsoidType.CE80:
			*(double*)(void*)a = 6378245.0;
			*(double*)((nint)a + 8) = 6356863.0187729997;
			*(double*)((nint)a + 16) = 0.0033523298692665802;
			break;
		case EllipsoidType.XAE80:
			*(double*)(void*)a = 6378140.0;
			*(double*)((nint)a + 8) = 6356755.2881574752;
			*(double*)((nint)a + 16) = (6378140.0 - 6356755.2881574752) / 6378140.0;
			break;
		case EllipsoidType.WGS84:
			*(double*)(void*)a = 6378137.0;
			*(double*)((nint)a + 8) = 6356752.314140356;
			*(double*)((nint)a + 16) = 0.0033528106811823188;
			break;
		default:
			*(double*)(void*)a = 6378137.0;
			*(double*)((nint)a + 8) = 6356752.314140356;
			*(double*)((nint)a + 16) = 0.0033528106811823188;
			break;
		}
		return a;
	}

	/// <summary>
	/// Empty body; ajk calls it for the ellipsoid embedded in a projection.
	/// </summary>
	internal unsafe static void afn(EllipsoidParam* a)
	{
	}

	/// <summary>
	/// The unit-weight standard error is sqrt(sum / r), where the redundancy r here is the
	/// difference of the two counts plus 1. With r of 1 or less the error is set to 0 instead of
	/// dividing by too small a count.
	/// </summary>
	internal unsafe static void afs(FreeNetLevelAdjust* a)
	{
		// Example: 12 at +100 and 5 at +96 give r = 8, so the error is sqrt(sum at +88 / 8).
		int num = *(int*)((nint)a + 100) - *(int*)((nint)a + 96) + 1;
		if (num > 1)
		{
			*(double*)((nint)a + 112) = Math.Sqrt(*(double*)((nint)a + 88) / (double)num);
		}
		else
		{
			*(double*)((nint)a + 112) = 0.0;
		}
	}

	/// <summary>
	/// Adds one to the count and sets the ratio at +16 to that count divided by the total at +40.
	/// </summary>
	internal unsafe static LevelParameterAccuracy* FreeNetLevelCalParaAcy(FreeNetLevelAdjust* a)
	{
		// The object is read through the ParamLevelAdjust layout, so the base routine fills the
		// accuracy record before this method adjusts it.
		LevelParameterAccuracy* ptr = ParamLevelCalParaAcy((ParamLevelAdjust*)(void*)a);
		*(int*)((nint)ptr + 8) = *(int*)((nint)ptr + 8) + 1;
		// Example: a count of 4 becomes 5, and with 20 at +40 the ratio is 0.25.
		int num = *(int*)((nint)ptr + 8);
		*(double*)((nint)ptr + 16) = (double)num / (double)(*(int*)((nint)ptr + 40));
		return ptr;
	}

	/// <summary>
	/// Forwards to agb.
	/// </summary>
	internal unsafe static void afv(std.da* a)
	{
		agb(a);
	}

	/// <summary>
	/// Move for KnownHeightPoint pointer storage: it takes over _Right's three pointers and zeroes
	/// them.
	/// </summary>
	internal unsafe static std.da* biz(std.da* a, std.da* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Forwards to agd.
	/// </summary>
	internal unsafe static void afx(std.cz* a)
	{
		agd(a);
	}

	/// <summary>
	/// Same move for ElevationDifference pointer storage.
	/// </summary>
	internal unsafe static std.cz* bja(std.cz* a, std.cz* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Runs agd on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void afz(std.db* a)
	{
		std.cz* ptr = *(std.cz**)a;
		if (ptr != null)
		{
			agd(ptr);
		}
	}

	/// <summary>
	/// Runs agb on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void aga(std.dc* a)
	{
		std.da* ptr = *(std.da**)a;
		if (ptr != null)
		{
			agb(ptr);
		}
	}

	/// <summary>
	/// Allocates capacity for KnownHeightPoint pointers through agg. Begin and end start equal, and
	/// capacity end lies 4 bytes per slot further on.
	/// </summary>
	internal unsafe static void agc(std.da* a, uint _Newcapacity)
	{
		KnownHeightPoint** ptr = agg((std.dd*)(void*)a, _Newcapacity);
		*(KnownHeightPoint***)a = ptr;
		*(KnownHeightPoint***)((nint)a + 4) = ptr;
		*(KnownHeightPoint***)((nint)a + 8) = (KnownHeightPoint**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Same for ElevationDifference pointers through agj.
	/// </summary>
	internal unsafe static void age(std.cz* a, uint _Newcapacity)
	{
		ElevationDifference** ptr = agj((std.de*)(void*)a, _Newcapacity);
		*(ElevationDifference***)a = ptr;
		*(ElevationDifference***)((nint)a + 4) = ptr;
		*(ElevationDifference***)((nint)a + 8) = (ElevationDifference**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void agf(std.da* a, KnownHeightPoint** _First, KnownHeightPoint** _Last)
	{
	}

	/// <summary>
	/// The shared allocation rule for KnownHeightPoint pointer slots: the limit check, 4 bytes
	/// each, null for zero, ace from 4096 bytes up.
	/// </summary>
	internal unsafe static KnownHeightPoint** agg(std.dd* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (KnownHeightPoint**)ptr;
			}
			ptr = @new(num);
		}
		return (KnownHeightPoint**)ptr;
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void agi(std.cz* a, ElevationDifference** _First, ElevationDifference** _Last)
	{
	}

	/// <summary>
	/// Same allocation rule for ElevationDifference pointer slots.
	/// </summary>
	internal unsafe static ElevationDifference** agj(std.de* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (ElevationDifference**)ptr;
			}
			ptr = @new(num);
		}
		return (ElevationDifference**)ptr;
	}

	/// <summary>
	/// The unit-weight error for the plane free net. Its redundancy subtracts two unknowns per
	/// point (the count at +200, shifted left) and the orientation unknowns, and adds the
	/// observation counts and the datum count at +388.
	/// </summary>
	internal unsafe static void agn(FreeNetPlaneAdjust* a)
	{
		*(double*)((nint)a + 96) = Math.Sqrt((*(double*)((nint)a + 152) + *(double*)((nint)a + 144)) / (double)(*(int*)((nint)a + 388) - (*(int*)((nint)a + 200) << 1) - *(int*)((nint)a + 204) + *(int*)((nint)a + 196) + *(int*)((nint)a + 192)));
	}

	/// <summary>
	/// Releases any earlier buffer at +164, runs agr, and then stores a new buffer from azj built
	/// from the counts at +200, +204, +232 and +376. agr runs before azj reads those counts.
	/// </summary>
	internal unsafe static void agp(FreeNetPlaneAdjust* a)
	{
		void* ptr = *(void**)((nint)a + 164);
		if (ptr != null)
		{
			bdv(ptr);
		}
		agr(a);
		*(void**)((nint)a + 164) = azj(*(int*)((nint)a + 200), *(int*)((nint)a + 204), *(int*)((nint)a + 232), *(int*)((nint)a + 376));
	}

	/// <summary>
	/// Adds the datum count to the parameter count and sets the ratio against the total
	/// observations plus datum count.
	/// </summary>
	internal unsafe static PlaneParameterAccuracy* agt(FreeNetPlaneAdjust* a)
	{
		// Example: a parameter count of 10 with a datum count of 3 becomes 13. With observation
		// counts 40 and 7, the ratio is 13 / 50 = 0.26.
		PlaneParameterAccuracy* ptr = axl((ParamPlaneAdjust*)(void*)a);
		*(int*)((nint)ptr + 16) = *(int*)((nint)ptr + 16) + *(int*)((nint)a + 388);
		int num = *(int*)((nint)ptr + 16);
		*(double*)((nint)ptr + 24) = (double)num / (double)(*(int*)((nint)a + 196) + *(int*)((nint)a + 192) + *(int*)((nint)a + 388));
		return ptr;
	}

	/// <summary>
	/// Nulls the three pointers at offset 0, the empty state. agv later hands the same object to zv
	/// as Point2D pointer storage.
	/// </summary>
	internal unsafe static FreeStation* ConstructFreeStation(FreeStation* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// Passes the station to zv as Point2D pointer storage.
	/// </summary>
	internal unsafe static void agv(FreeStation* a)
	{
		zv((std.az*)(void*)a);
	}

	/// <summary>
	/// Forwards to ahg.
	/// </summary>
	internal unsafe static void ahc(std.dk* a)
	{
		ahg(a);
	}

	/// <summary>
	/// Copy-assignment for KnownHeightPoint pointers through ahp, using _Right's begin and end.
	/// Assigning an object to itself does nothing.
	/// </summary>
	internal unsafe static std.da* ahd(std.da* a, std.da* _Right)
	{
		if (a != _Right)
		{
			std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
			ahp(a, *(KnownHeightPoint***)_Right, *(KnownHeightPoint***)((nint)_Right + 4), _Val);
		}
		return a;
	}

	/// <summary>
	/// Same copy-assignment for ElevationDifference pointers through ahq.
	/// </summary>
	internal unsafe static std.cz* ahe(std.cz* a, std.cz* _Right)
	{
		if (a != _Right)
		{
			std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
			ahq(a, *(ElevationDifference***)_Right, *(ElevationDifference***)((nint)_Right + 4), _Val);
		}
		return a;
	}

	/// <summary>
	/// Nulls begin, end and capacity end without releasing anything.
	/// </summary>
	internal unsafe static std.cz* afy(std.cz* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// Swaps the three pointers of two ElevationDifference storages without copying any elements.
	/// </summary>
	internal unsafe static void ahh(std.dg* a, std.dg* _Right)
	{
		ElevationDifference** ptr = *(ElevationDifference***)a;
		*(ElevationDifference***)a = *(ElevationDifference***)_Right;
		*(ElevationDifference***)_Right = ptr;
		ElevationDifference** ptr2 = *(ElevationDifference***)((nint)a + 4);
		*(ElevationDifference***)((nint)a + 4) = *(ElevationDifference***)((nint)_Right + 4);
		*(ElevationDifference***)((nint)_Right + 4) = ptr2;
		ElevationDifference** ptr3 = *(ElevationDifference***)((nint)a + 8);
		*(ElevationDifference***)((nint)a + 8) = *(ElevationDifference***)((nint)_Right + 8);
		*(ElevationDifference***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void ahi(std.dk* a, OppositeElevationDifference** _First, OppositeElevationDifference** _Last)
	{
	}

	/// <summary>
	/// Assigns [_First, _Last) through ahp.
	/// </summary>
	internal unsafe static void ahl(std.da* a, KnownHeightPoint** _First, KnownHeightPoint** _Last)
	{
		std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
		ahp(a, _First, _Last, _Val);
	}

	/// <summary>
	/// Growth rule for ElevationDifference pointers: capacity plus half, capped at 1073741823, and
	/// never below _Newsize.
	/// </summary>
	internal unsafe static uint aho(std.cz* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// The same range assignment as acu: ahr is called only when the range exceeds capacity, then
	/// memmove copies and end is set to begin plus the byte count.
	/// </summary>
	internal unsafe static void ahp(std.da* a, KnownHeightPoint** _First, KnownHeightPoint** _Last, std.forward_iterator_tag __unnamed000)
	{
		int num = (int)((nint)_Last - (nint)_First);
		uint num2 = (uint)(num >> 2);
		nint num3 = (nint)a + 4;
		if (num2 > (uint)(*(int*)((nint)a + 8) - *(int*)(void*)a >> 2))
		{
			ahr(a, num2);
		}
		sbyte* ptr = *(sbyte**)a;
		uint num4 = (uint)num;
		memmove(ptr, _First, num4);
		*(sbyte**)num3 = ptr + num4;
	}

	/// <summary>
	/// Range assignment for ElevationDifference pointers, reallocating through ahs only when
	/// needed.
	/// </summary>
	internal unsafe static void ahq(std.cz* a, ElevationDifference** _First, ElevationDifference** _Last, std.forward_iterator_tag __unnamed000)
	{
		int num = (int)((nint)_Last - (nint)_First);
		uint num2 = (uint)(num >> 2);
		nint num3 = (nint)a + 4;
		if (num2 > (uint)(*(int*)((nint)a + 8) - *(int*)(void*)a >> 2))
		{
			ahs(a, num2);
		}
		sbyte* ptr = *(sbyte**)a;
		uint num4 = (uint)num;
		memmove(ptr, _First, num4);
		*(sbyte**)num3 = ptr + num4;
	}

	/// <summary>
	/// Growth rule for KnownHeightPoint pointers, the same as aho.
	/// </summary>
	internal unsafe static uint ahu(std.da* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Forwards to aiq.
	/// </summary>
	internal unsafe static void aim(std.ds* a)
	{
		aiq(a);
	}

	/// <summary>
	/// Move for double storage: it takes over _Right's three pointers and zeroes them.
	/// </summary>
	internal unsafe static std.ds* bjb(std.ds* a, std.ds* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Runs aiq on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void aip(std.dt* a)
	{
		std.ds* ptr = *(std.ds**)a;
		if (ptr != null)
		{
			aiq(ptr);
		}
	}

	/// <summary>
	/// Capacity end lies 8 bytes per double past the block, so 5 doubles end 40 bytes on.
	/// </summary>
	internal unsafe static void air(std.ds* a, uint _Newcapacity)
	{
		double* ptr = aiu((std.du*)(void*)a, _Newcapacity);
		*(double**)a = ptr;
		*(double**)((nint)a + 4) = ptr;
		*(double**)((nint)a + 8) = (double*)((int)_Newcapacity * 8 + (nint)ptr);
	}

	/// <summary>
	/// Swaps the three KnownHeightPoint pointers one field at a time.
	/// </summary>
	internal unsafe static void ais(std.df* a, std.df* _Right)
	{
		KnownHeightPoint** ptr = *(KnownHeightPoint***)a;
		*(KnownHeightPoint***)a = *(KnownHeightPoint***)_Right;
		*(KnownHeightPoint***)_Right = ptr;
		KnownHeightPoint** ptr2 = *(KnownHeightPoint***)((nint)a + 4);
		*(KnownHeightPoint***)((nint)a + 4) = *(KnownHeightPoint***)((nint)_Right + 4);
		*(KnownHeightPoint***)((nint)_Right + 4) = ptr2;
		KnownHeightPoint** ptr3 = *(KnownHeightPoint***)((nint)a + 8);
		*(KnownHeightPoint***)((nint)a + 8) = *(KnownHeightPoint***)((nint)_Right + 8);
		*(KnownHeightPoint***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void ait(std.ds* a, double* _First, double* _Last)
	{
	}

	/// <summary>
	/// Allocates room for doubles (8 bytes each). The limit of 536870911 keeps count × 8 within 32
	/// bits.
	/// </summary>
	internal unsafe static double* aiu(std.du* a, uint _Count)
	{
		if (_Count > 536870911)
		{
			xm();
		}
		// 536870911 × 8 = 4294967288, so below the limit the checked product stays in range.
		uint num = checked((uint)((ulong)_Count * 8uL));
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (double*)ptr;
			}
			ptr = @new(num);
		}
		return (double*)ptr;
	}

	/// <summary>
	/// Assigns [_First, _Last) through ajd.
	/// </summary>
	internal unsafe static void aiy(std.be* a, SurveyStationDataInfo** _First, SurveyStationDataInfo** _Last)
	{
		std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
		ajd(a, _First, _Last, _Val);
	}

	/// <summary>
	/// The growth rule for the double vector, with capacity measured in 8-byte elements.
	/// </summary>
	internal unsafe static uint ajb(std.ds* a, uint _Newsize)
	{
		// Shifting by 3 counts doubles: a 64-byte span is 8 elements, so the candidate is 12.
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 3;
		uint num2 = (uint)num;
		uint num3 = num2 >> 1;
		if (num2 > 536870911u - num3)
		{
			return _Newsize;
		}
		uint num4 = num3 + num2;
		uint result;
		if (num4 >= _Newsize)
		{
			result = num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Range assignment for SurveyStationDataInfo pointers, calling aje only when the range exceeds
	/// capacity.
	/// </summary>
	internal unsafe static void ajd(std.be* a, SurveyStationDataInfo** _First, SurveyStationDataInfo** _Last, std.forward_iterator_tag __unnamed000)
	{
		int num = (int)((nint)_Last - (nint)_First);
		uint num2 = (uint)(num >> 2);
		nint num3 = (nint)a + 4;
		if (num2 > (uint)(*(int*)((nint)a + 8) - *(int*)(void*)a >> 2))
		{
			aje(a, num2);
		}
		sbyte* ptr = *(sbyte**)a;
		uint num4 = (uint)num;
		memmove(ptr, _First, num4);
		*(sbyte**)num3 = ptr + num4;
	}

	/// <summary>
	/// Allocates SurveyStationDataInfo pointer capacity through aji and sets begin = end.
	/// </summary>
	internal unsafe static void ajg(std.be* a, uint _Newcapacity)
	{
		SurveyStationDataInfo** ptr = aji((std.bt*)(void*)a, _Newcapacity);
		*(SurveyStationDataInfo***)a = ptr;
		*(SurveyStationDataInfo***)((nint)a + 4) = ptr;
		*(SurveyStationDataInfo***)((nint)a + 8) = (SurveyStationDataInfo**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Growth rule for SurveyStationDataInfo pointers: capacity plus half, capped, and never below
	/// _Newsize.
	/// </summary>
	internal unsafe static uint ajh(std.be* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Shared allocation rule for SurveyStationDataInfo pointer slots.
	/// </summary>
	internal unsafe static SurveyStationDataInfo** aji(std.bt* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (SurveyStationDataInfo**)ptr;
			}
			ptr = @new(num);
		}
		return (SurveyStationDataInfo**)ptr;
	}

	/// <summary>
	/// Runs the ellipsoid cleanup afn on the EllipsoidParam embedded at +24, which holds the
	/// semi-axes this projection reads.
	/// </summary>
	internal unsafe static void ajk(GeoGaussProjection* a)
	{
		afn((EllipsoidParam*)((nint)a + 24));
	}

	/// <summary>
	/// Gauss forward projection from latitude and longitude to x and y, as a series expansion.
	/// Longitude is measured from the central meridian at +16 and converted to arcseconds. Radians
	/// are produced with the angle constant at +8, and the divisor at offset 0 scales the arcsecond
	/// terms. The semi-axes are at +24 and +32.
	/// </summary>
	internal unsafe static void ajl(GeoGaussProjection* a, double lat, double lng, double* x, double* y)
	{
		// Example: longitude 117.5 with a central meridian of 117 gives 0.5°, or 1800 arcseconds.
		double num = (lng - *(double*)((nint)a + 16)) * 3600.0;
		// lat × 2 × constant / 360 is lat × constant / 180, a conversion from degrees to radians
		// when the constant at +8 is π.
		double num2 = lat * 2.0 * *(double*)((nint)a + 8) / 360.0;
		double value = Math.Sin(num2);
		double d = Math.Pow(*(double*)((nint)a + 24), 2.0);
		double d2 = Math.Pow(*(double*)((nint)a + 32), 2.0);
		double num3 = d - d2;
		// num4 is the prime-vertical radius N = a / sqrt(1 − e² sin²B), with e² taken as (a² −
		// b²)/a².
		double num4 = *(double*)((nint)a + 24) / Math.Sqrt(1.0 - Math.Pow(value, 2.0) * (num3 / d));
		double num5 = Math.Tan(num2);
		double num6 = Math.Cos(num2);
		// num7 is η² = e′² cos²B, where e′² = (a² − b²)/b² uses the semi-minor axis.
		double num7 = Math.Pow(num6, 2.0) * (num3 / d2);
		// x starts from the meridian arc length at the latitude (ajo), and the higher-order terms
		// in the longitude difference are added to it.
		double num8 = ajo(a, num2);
		double num9 = Math.Pow(num6, 3.0);
		double num10 = value * num4;
		double num11 = Math.Pow(num5, 2.0);
		double num12 = Math.Pow(num, 4.0);
		// The arcsecond longitude difference is divided by the value at offset 0; each power of
		// num is paired with the same power of this divisor.
		double num13 = *(double*)a;
		double num14 = Math.Pow(num6, 5.0);
		double num15 = Math.Pow(num5, 4.0);
		*(double*)x = (Math.Pow(num7, 2.0) * 4.0 + (5.0 - num11 + num7 * 9.0)) * (num10 * num9) * num12 / (Math.Pow(num13, 4.0) * 24.0) + (Math.Pow(num, 2.0) * (num10 * num6) / (Math.Pow(num13, 2.0) * 2.0) + num8) + (61.0 - num11 * 58.0 + num15) * (num14 * num10) * num12 / (Math.Pow(num13, 6.0) * 720.0);
		num13 = *(double*)a;
		*(double*)y = Math.Pow(num, 5.0) * ((5.0 - num11 * 18.0 + num15 + num7 * 14.0 - num7 * 58.0 * num11) * (num14 * num4)) / (Math.Pow(num13, 5.0) * 120.0) + (Math.Pow(num, 3.0) * ((1.0 - num11 + num7) * (num9 * num4)) / (Math.Pow(num13, 3.0) * 6.0) + num6 * num4 * num / num13);
	}

	/// <summary>
	/// Inverse Gauss projection. It finds the footpoint latitude from x, then applies series
	/// corrections in y / N. Results come out in degrees, with the central meridian added back to
	/// the longitude.
	/// </summary>
	internal unsafe static void XYToBL(GeoGaussProjection* a, double x, double y, double* lat, double* lng)
	{
		// Footpoint latitude in radians. Every trigonometric and radius term below is evaluated
		// there.
		double num = FootpointLatitude(a, x);
		double num2 = Math.Cos(num);
		double num3 = Math.Pow(num2, 2.0);
		double num4 = *(double*)((nint)a + 24);
		double num5 = *(double*)((nint)a + 32);
		double num6 = num4 * num4;
		double num7 = num5 * num5;
		double num8 = num6 - num7;
		// num9 is V = sqrt(1 + η²) at the footpoint. The latitude correction is scaled by V² tan
		// Bf / 2.
		double num9 = Math.Sqrt(num8 / num7 * num3 + 1.0);
		double num10 = Math.Pow(num5, 2.0);
		double num11 = (Math.Pow(num4, 2.0) - num10) / num10 * num3;
		double num12 = num4 / Math.Sqrt(1.0 - Math.Pow(Math.Sin(num), 2.0) * (num8 / num6));
		double num13 = Math.Tan(num);
		double num14 = Math.Pow(num13, 4.0);
		double num15 = Math.Pow(num13, 2.0);
		// num16 is y / N. Both series are powers of it, so y must use the same length unit as the
		// semi-axes.
		double num16 = y / num12;
		double num17 = Math.Pow(num13, 6.0);
		*(double*)lat = RadianToDegree(num - (Math.Pow(num16, 2.0) - Math.Pow(num16, 4.0) * (num13 * 3.0 * num13 + 5.0 + num11 - num11 * 9.0 * num13 * num13) / 12.0 + Math.Pow(num16, 6.0) * (num13 * 90.0 * num13 + 61.0 + num14 * 45.0 + num11 * 46.0 - num11 * 252.0 * num15 - num11 * 90.0 * num14) / 360.0 + Math.Pow(num16, 8.0) * (num15 * 7266.0 + 1385.0 + num14 * 10920.0 + num17 * 5040.0) / 20160.0) * (num9 * num9 * num13) * 0.5);
		*(double*)lng = RadianToDegree((num16 - Math.Pow(num16, 3.0) * (num13 * 2.0 * num13 + 1.0 + num11) / 6.0 + Math.Pow(num16, 5.0) * (num13 * 28.0 * num13 + 5.0 + num14 * 24.0 + num11 * 6.0 + num11 * 8.0 * num13 * num13) / 120.0 - Math.Pow(num16, 7.0) * (num15 * 662.0 + 61.0 + num14 * 1320.0 + num17 * 720.0) / 5040.0) / num2) + *(double*)((nint)a + 16);
	}

	/// <summary>
	/// Solves for the footpoint latitude by fixed-point iteration on the meridian arc series. It
	/// stops when successive estimates differ by less than 1E-15 rad, a level that double precision
	/// can always reach.
	/// </summary>
	internal unsafe static double FootpointLatitude(GeoGaussProjection* a, double x)
	{
		double num = *(double*)((nint)a + 24);
		double num2 = num * num;
		double num3 = (num2 - Math.Pow(*(double*)((nint)a + 32), 2.0)) / num2;
		double num4 = Math.Pow(num3, 2.0);
		double num5 = num3 * 3.0 * 0.25;
		double num6 = Math.Pow(num3, 3.0);
		double num7 = Math.Pow(num3, 4.0);
		double num8 = Math.Pow(num3, 5.0);
		// num9 to num17 are the meridian-arc series coefficients. ajo repeats the same
		// expressions, so the two methods must change together.
		double num9 = num4 * 45.0 * 0.015625 + (num5 + 1.0) + num6 * 175.0 * 0.00390625 + num7 * 11025.0 * 6.103515625E-05 + num8 * 43659.0 * 1.52587890625E-05;
		double num10 = num4 * 15.0;
		double num11 = num7 * 2205.0;
		double num12 = num10 * 0.0625 + num5 + num6 * 525.0 * 0.001953125 + num11 * 0.00048828125 + num8 * 72765.0 * 1.52587890625E-05;
		double num13 = num6 * 105.0 * 0.00390625 + num10 * 0.015625 + num11 * 0.000244140625 + num8 * 10395.0 * 6.103515625E-05;
		double num14 = num7 * 315.0;
		double num15 = num6 * 35.0 * 0.001953125 + num14 * 0.00048828125 + num8 * 31185.0 * 7.62939453125E-06;
		double num16 = num8 * 3465.0 * 1.52587890625E-05 + num14 * 6.103515625E-05;
		double num17 = num8 * 693.0 * 7.62939453125E-06;
		// The starting guess divides x by a(1 − e²) times the leading coefficient, which is the
		// latitude the arc would have without the sine terms.
		double num18 = x / ((1.0 - num3) * num * num9);
		double num19 = num18;
		double num20;
		do
		{
			num20 = num19;
			// Each pass evaluates the sine corrections at the previous estimate and solves the arc
			// equation again for its linear term.
			num19 = (Math.Sin(num19 * 2.0) * num12 * 0.5 - Math.Sin(num19 * 4.0) * num13 * 0.25 + Math.Sin(num19 * 6.0) * num15 / 6.0 - Math.Sin(num19 * 8.0) * num16 * 0.125 + Math.Sin(num19 * 10.0) * num17 / 10.0) / num9 + num18;
		}
		while (Math.Abs(num19 - num20) >= 1E-15);
		return num19;
	}

	/// <summary>
	/// Meridian arc length from the equator to the given latitude in radians, using a series in e²
	/// up to the fifth power. Despite the parameter name, the value passed in is a latitude.
	/// </summary>
	internal unsafe static double ajo(GeoGaussProjection* a, double lng)
	{
		double num = *(double*)((nint)a + 24);
		double num2 = Math.Pow(num, 2.0);
		double num3 = (num2 - Math.Pow(*(double*)((nint)a + 32), 2.0)) / num2;
		double num4 = Math.Pow(num3, 2.0);
		double num5 = num3 * 3.0 * 0.25;
		double num6 = Math.Pow(num3, 3.0);
		double num7 = Math.Pow(num3, 4.0);
		double num8 = Math.Pow(num3, 5.0);
		// num9 = 1 − e² scales every term, so each coefficient is multiplied by a(1 − e²). At
		// latitude 0 every term is 0 and the arc length is 0.
		double num9 = 1.0 - num3;
		double num10 = num4 * 15.0;
		double num11 = num7 * 2205.0;
		double num12 = num7 * 315.0;
		return (num4 * 45.0 * 0.015625 + (num5 + 1.0) + num6 * 175.0 * 0.00390625 + num7 * 11025.0 * 6.103515625E-05 + num8 * 43659.0 * 1.52587890625E-05) * num * num9 * lng - Math.Sin(lng * 2.0) * ((num10 * 0.0625 + num5 + num6 * 525.0 * 0.001953125 + num11 * 0.00048828125 + num8 * 72765.0 * 1.52587890625E-05) * num * num9 * 0.5) + Math.Sin(lng * 4.0) * ((num6 * 105.0 * 0.00390625 + num10 * 0.015625 + num11 * 0.000244140625 + num8 * 10395.0 * 6.103515625E-05) * num * num9 * 0.25) - Math.Sin(lng * 6.0) * ((num6 * 35.0 * 0.001953125 + num12 * 0.00048828125 + num8 * 31185.0 * 7.62939453125E-06) * num * num9 / 6.0) + Math.Sin(lng * 8.0) * ((num8 * 3465.0 * 1.52587890625E-05 + num12 * 6.103515625E-05) * num * num9 * 0.125) - Math.Sin(lng * 10.0) * (num8 * 693.0 * 7.62939453125E-06 * num * num9 / 10.0);
	}

	/// <summary>
	/// Geodetic latitude, longitude and height to Earth-centred X, Y, Z. The eccentricity comes
	/// from the flattening at +40 as e² = 2f − f².
	/// </summary>
	internal unsafe static void ajp(GeoGaussProjection* a, double lat, double lng, double geoH, double* x, double* y, double* z)
	{
		double num = *(double*)((nint)a + 40);
		// num2 is the eccentricity e from the flattening. It is squared again below, so only e²
		// enters the results.
		double num2 = Math.Sqrt(num * 2.0 - Math.Pow(num, 2.0));
		double num3 = *(double*)((nint)a + 8);
		// Degrees to radians through the constant at +8.
		double value = num3 * lat / 180.0;
		double num4 = num3 * lng / 180.0;
		double value2 = Math.Sin(value);
		double num5 = Math.Pow(num2, 2.0);
		double num6 = *(double*)((nint)a + 24) / Math.Sqrt(1.0 - Math.Pow(value2, 2.0) * num5);
		// num7 = (N + h) cos B is the distance from the polar axis, which X and Y split by
		// longitude; Z uses (N(1 − e²) + h) sin B.
		double num7 = Math.Cos(value) * (num6 + geoH);
		*(double*)x = Math.Cos(num4) * num7;
		*(double*)y = Math.Sin(num4) * num7;
		*(double*)z = ((1.0 - num5) * num6 + geoH) * value2;
	}

	/// <summary>
	/// Earth-centred X, Y, Z back to geodetic coordinates. Longitude uses Atan(y/x) with 180 added
	/// when the result is negative, so it always falls in 0–180 degrees. Latitude is iterated until
	/// it changes by at most 1E-13 rad, and height is recomputed on every pass.
	/// </summary>
	internal unsafe static void ajq(GeoGaussProjection* a, double x, double y, double z, double* lat, double* lng, double* geoH)
	{
		double num = *(double*)((nint)a + 40);
		double num2 = *(double*)((nint)a + 24);
		double d = Math.Sqrt(num * 2.0 - Math.Pow(num, 2.0));
		// Atan of y/x cannot tell opposite quadrants apart, and x equal to 0 gives an infinite
		// ratio.
		double num3 = Math.Atan(y / x) / *(double*)((nint)a + 8) * 180.0;
		if (num3 < 0.0)
		{
			num3 += 180.0;
		}
		*(double*)lng = num3;
		// p is the distance from the polar axis, and num4 starts the latitude at Atan(z / p), as
		// if the surface were a sphere.
		double value = Math.Sqrt(Math.Pow(x, 2.0) + Math.Pow(y, 2.0));
		double num4 = Math.Atan(z / value);
		double num5 = Math.Sin(num4);
		double num6 = d * d;
		double num7 = num2 / Math.Sqrt(1.0 - Math.Pow(num5, 2.0) * num6);
		double num8 = num4;
		double num9 = num5;
		double num10;
		double num11;
		do
		{
			// Each pass recomputes the latitude from the current N, then N from the new latitude,
			// and the height as p / cos B − N.
			num10 = num8;
			num8 = Math.Atan((num7 * d * d * num9 + z) / value);
			num9 = Math.Sin(num8);
			num7 = num2 / Math.Sqrt(1.0 - Math.Pow(num9, 2.0) * num6);
			num11 = value / Math.Cos(num8) - num7;
		}
		while (Math.Abs(num8 - num10) > 1E-13);
		*(double*)lat = num8 / *(double*)((nint)a + 8) * 180.0;
		*(double*)geoH = num11;
	}

	/// <summary>
	/// Same unit-weight error as agn, with the datum count read from +432 instead of +388.
	/// </summary>
	internal unsafe static void ajt(HelmertFreeNetPlaneAdjust* a)
	{
		*(double*)((nint)a + 96) = Math.Sqrt((*(double*)((nint)a + 152) + *(double*)((nint)a + 144)) / (double)(*(int*)((nint)a + 432) - (*(int*)((nint)a + 200) << 1) - *(int*)((nint)a + 204) + *(int*)((nint)a + 196) + *(int*)((nint)a + 192)));
	}

	/// <summary>
	/// In a different order from agp: ajx runs first, then the buffer at +164 is released and
	/// replaced by azj, built with the count at +424.
	/// </summary>
	internal unsafe static void ajv(HelmertFreeNetPlaneAdjust* a)
	{
		ajx(a);
		void* ptr = *(void**)((nint)a + 164);
		if (ptr != null)
		{
			bdv(ptr);
		}
		*(void**)((nint)a + 164) = azj(*(int*)((nint)a + 200), *(int*)((nint)a + 204), *(int*)((nint)a + 232), *(int*)((nint)a + 424));
	}

	/// <summary>
	/// Same as agt, with the datum count from +432.
	/// </summary>
	internal unsafe static PlaneParameterAccuracy* ajy(HelmertFreeNetPlaneAdjust* a)
	{
		PlaneParameterAccuracy* ptr = axl((ParamPlaneAdjust*)(void*)a);
		*(int*)((nint)ptr + 16) = *(int*)((nint)ptr + 16) + *(int*)((nint)a + 432);
		int num = *(int*)((nint)ptr + 16);
		*(double*)((nint)ptr + 24) = (double)num / (double)(*(int*)((nint)a + 196) + *(int*)((nint)a + 192) + *(int*)((nint)a + 432));
		return ptr;
	}

	/// <summary>
	/// Returns a unchanged.
	/// </summary>
	internal unsafe static LevelAdjustFileIO* aki(LevelAdjustFileIO* a)
	{
		return a;
	}

	/// <summary>
	/// Works on the member at +104: ald runs first, then bee runs on the same address.
	/// </summary>
	internal unsafe static void akk(std.fa* a)
	{
		std.fa* ptr = (std.fa*)((nint)a + 104);
		ald(ptr);
		bee((std.fj*)(void*)ptr);
	}

	/// <summary>
	/// Forwards to alj.
	/// </summary>
	internal unsafe static void akm(std.fb* a)
	{
		alj(a);
	}

	/// <summary>
	/// Asks the locale for its converter. When bdx is true the pointer at +56 is cleared; otherwise
	/// it is stored and bff resets the buffer. akw uses ungetc only when +56 is null.
	/// </summary>
	internal unsafe static void akn(std.fc* a, std.locale* _Loc)
	{
		std.fk* ptr = ama(_Loc);
		if (bdx((std.codecvt_base*)(void*)ptr))
		{
			*(int*)((nint)a + 56) = 0;
		}
		else
		{
			*(std.fk**)((nint)a + 56) = ptr;
			bff((std.fd*)(void*)a);
		}
	}

	/// <summary>
	/// A null buffer with a zero count selects a different setvbuf mode than a real buffer. The
	/// stream is re-registered only when setvbuf succeeds.
	/// </summary>
	internal unsafe static std.fd* akp(std.fc* a, sbyte* _Buffer, long _Count)
	{
		int @switch;
		if (_Buffer == null && _Count == 0)
		{
			@switch = 4;
		}
		else
		{
			@switch = 0;
		}
		// +76 holds the attached C stream. With none attached, the method returns null without
		// touching buffering.
		_iobuf* ptr = *(_iobuf**)((nint)a + 76);
		if (ptr != null && setvbuf(ptr, _Buffer, @switch, (uint)_Count) == 0)
		{
			// After setvbuf succeeds, aln registers the same stream again with the _Allocated
			// flag.
			aln((std.fc*)(void*)a, *(_iobuf**)((nint)a + 76), std.fc._Initfl._Allocated);
			return (std.fd*)(void*)a;
		}
		return null;
	}

	/// <summary>
	/// Puts a character back into the stream. If the get area has room and the previous byte
	/// matches, the pointer just steps back. Otherwise ungetc is tried, and as a last resort the
	/// one-byte buffer at +60 is used.
	/// </summary>
	internal unsafe static int akw(std.fc* a, int _Meta)
	{
		// Two get-area pointers are compared: when bey's position is past bez's, the byte just
		// before bey can be compared with _Meta.
		if (bey((std.fd*)(void*)a) != null && (nuint)bez((std.fd*)(void*)a) < (nuint)bey((std.fd*)(void*)a))
		{
			// End-of-file (−1) also takes this step-back path and is reported as 0, so a
			// successful put-back never returns −1.
			if (-1 == _Meta || (byte)(*(sbyte*)((nint)bey((std.fd*)(void*)a) - 1)) == _Meta)
			{
				bet((std.fd*)(void*)a);
				if (_Meta == -1)
				{
					_Meta = 0;
				}
				return _Meta;
			}
		}
		_iobuf* stream = *(_iobuf**)((nint)a + 76);
		if (stream != null && _Meta != -1)
		{
			// ungetc is tried only when no converter is stored at +56.
			if (*(int*)((nint)a + 56) == 0 && ungetc((byte)_Meta, stream) != -1)
			{
				return _Meta;
			}
			std.fc* ptr = (std.fc*)((nint)a + 60);
			// If the get area is already the one-byte buffer at +60, it cannot take another byte,
			// and −1 is returned.
			if ((nint)bey((std.fd*)(void*)a) != (nint)ptr)
			{
				*(sbyte*)(void*)ptr = (sbyte)_Meta;
				alk(a);
				return _Meta;
			}
		}
		return -1;
	}

	/// <summary>
	/// Unlocks the C stream at +76 when one is attached; it is the partner of akz.
	/// </summary>
	internal unsafe static void aky(std.fc* a)
	{
		_iobuf* ptr = *(_iobuf**)((nint)a + 76);
		if (ptr != null)
		{
			_unlock_file(ptr);
		}
	}

	/// <summary>
	/// Locks the C stream at +76 when one is attached.
	/// </summary>
	internal unsafe static void akz(std.fc* a)
	{
		_iobuf* ptr = *(_iobuf**)((nint)a + 76);
		if (ptr != null)
		{
			_lock_file(ptr);
		}
	}

	/// <summary>
	/// Saves the real get-area pointers before switching to the one-byte put-back buffer, so all
	/// can restore them afterwards.
	/// </summary>
	internal unsafe static void alk(std.fc* a)
	{
		std.fc* ptr = (std.fc*)((nint)a + 60);
		// The real pointers are saved only when the get area is not already the put-back buffer,
		// so a second put-back does not overwrite them with the buffer's own address.
		if ((nint)bez((std.fd*)(void*)a) != (nint)ptr)
		{
			*(sbyte**)((nint)a + 80) = bez((std.fd*)(void*)a);
			*(sbyte**)((nint)a + 84) = bew((std.fd*)(void*)a);
		}
		// The get area becomes the single byte at +60, with its end at +61.
		bfg((std.fd*)(void*)a, (sbyte*)ptr, (sbyte*)ptr, (sbyte*)((nint)a + 61));
	}

	/// <summary>
	/// Undoes alk: if the get area starts at the put-back byte at +60, the pointers saved at +80
	/// and +84 are restored, with the read position at the saved start.
	/// </summary>
	internal unsafe static void all(std.fc* a)
	{
		if ((nint)bez((std.fd*)(void*)a) == (nint)a + 60)
		{
			sbyte* ptr = *(sbyte**)((nint)a + 80);
			bfg((std.fd*)(void*)a, ptr, ptr, *(sbyte**)((nint)a + 84));
		}
	}

	/// <summary>
	/// Returns the character pointer: the inline bytes while the capacity is below 16, otherwise
	/// the heap pointer stored in the first word.
	/// </summary>
	internal unsafe static sbyte* alq(std.ay* a)
	{
		sbyte* ptr = (sbyte*)a;
		if (16u <= (uint)(*(int*)((nint)a + 20)))
		{
			ptr = *(sbyte**)a;
		}
		return ptr;
	}

	/// <summary>
	/// Empty body.
	/// </summary>
	internal unsafe static void alu(std.fb* a, LevelClosedInfo** _First, LevelClosedInfo** _Last)
	{
	}

	/// <summary>
	/// Passes the string's characters and its length from +16 to amd, and returns what amd returns,
	/// so calls can be chained.
	/// </summary>
	internal unsafe static std.fi* alz(std.fi* _Ostr, std.ay* _Str)
	{
		uint size = (uint)(*(int*)((nint)_Str + 16));
		sbyte* ptr = (sbyte*)_Str;
		if (16u <= (uint)(*(int*)((nint)_Str + 20)))
		{
			ptr = *(sbyte**)_Str;
		}
		return amd(_Ostr, ptr, size);
	}

	/// <summary>
	/// Appends a string: anb when the storage is full, amh when it has room.
	/// </summary>
	internal unsafe static void amg(std.ba* a, std.ay* b)
	{
		uint num = (uint)(*(int*)((nint)a + 4));
		if ((int)num == *(int*)((nint)a + 8))
		{
			anb(a, num, b);
		}
		else
		{
			amh(a, b);
		}
	}

	/// <summary>
	/// Copy-constructs at the end position, then moves end forward by one 24-byte string.
	/// </summary>
	internal unsafe static void amh(std.ba* a, std.ay* b)
	{
		// biu copy-constructs at the current end, and end moves only after it returns. If the copy
		// throws, the size is unchanged.
		biu(*(std.ay**)((nint)a + 4), b);
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 24;
	}

	/// <summary>
	/// Forwards to amj.
	/// </summary>
	internal unsafe static void ami(std.be* a, SurveyStationDataInfo** _Val)
	{
		amj(a, _Val);
	}

	/// <summary>
	/// Forwards to aml.
	/// </summary>
	internal unsafe static void bir(std.az* a, Point2D** _Val)
	{
		aml(a, _Val);
	}

	/// <summary>
	/// Runs zz on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void amq(std.fz* a)
	{
		std.bg* ptr = *(std.bg**)a;
		if (ptr != null)
		{
			zz(ptr);
		}
	}

	/// <summary>
	/// Runs zy on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void amr(std.ga* a)
	{
		std.bf* ptr = *(std.bf**)a;
		if (ptr != null)
		{
			zy(ptr);
		}
	}

	/// <summary>
	/// Runs zr on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void ams(std.gb* a)
	{
		std.be* ptr = *(std.be**)a;
		if (ptr != null)
		{
			zr(ptr);
		}
	}

	/// <summary>
	/// Swaps the three string-storage pointers; no string is copied or released.
	/// </summary>
	internal unsafe static void amt(std.bs* a, std.bs* _Right)
	{
		std.ay* ptr = *(std.ay**)a;
		*(std.ay**)a = *(std.ay**)_Right;
		*(std.ay**)_Right = ptr;
		std.ay* ptr2 = *(std.ay**)((nint)a + 4);
		*(std.ay**)((nint)a + 4) = *(std.ay**)((nint)_Right + 4);
		*(std.ay**)((nint)_Right + 4) = ptr2;
		std.ay* ptr3 = *(std.ay**)((nint)a + 8);
		*(std.ay**)((nint)a + 8) = *(std.ay**)((nint)_Right + 8);
		*(std.ay**)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Swaps the three SurveyStationDataInfo pointers.
	/// </summary>
	internal unsafe static void amu(std.bw* a, std.bw* _Right)
	{
		SurveyStationDataInfo** ptr = *(SurveyStationDataInfo***)a;
		*(SurveyStationDataInfo***)a = *(SurveyStationDataInfo***)_Right;
		*(SurveyStationDataInfo***)_Right = ptr;
		SurveyStationDataInfo** ptr2 = *(SurveyStationDataInfo***)((nint)a + 4);
		*(SurveyStationDataInfo***)((nint)a + 4) = *(SurveyStationDataInfo***)((nint)_Right + 4);
		*(SurveyStationDataInfo***)((nint)_Right + 4) = ptr2;
		SurveyStationDataInfo** ptr3 = *(SurveyStationDataInfo***)((nint)a + 8);
		*(SurveyStationDataInfo***)((nint)a + 8) = *(SurveyStationDataInfo***)((nint)_Right + 8);
		*(SurveyStationDataInfo***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Swaps the three SurveyDirectData pointers.
	/// </summary>
	internal unsafe static void amv(std.bx* a, std.bx* _Right)
	{
		SurveyDirectData** ptr = *(SurveyDirectData***)a;
		*(SurveyDirectData***)a = *(SurveyDirectData***)_Right;
		*(SurveyDirectData***)_Right = ptr;
		SurveyDirectData** ptr2 = *(SurveyDirectData***)((nint)a + 4);
		*(SurveyDirectData***)((nint)a + 4) = *(SurveyDirectData***)((nint)_Right + 4);
		*(SurveyDirectData***)((nint)_Right + 4) = ptr2;
		SurveyDirectData** ptr3 = *(SurveyDirectData***)((nint)a + 8);
		*(SurveyDirectData***)((nint)a + 8) = *(SurveyDirectData***)((nint)_Right + 8);
		*(SurveyDirectData***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Allocates SurveyDirectData pointer capacity through amz and sets begin = end.
	/// </summary>
	internal unsafe static void amw(std.bf* a, uint _Newcapacity)
	{
		SurveyDirectData** ptr = amz((std.bu*)(void*)a, _Newcapacity);
		*(SurveyDirectData***)a = ptr;
		*(SurveyDirectData***)((nint)a + 4) = ptr;
		*(SurveyDirectData***)((nint)a + 8) = (SurveyDirectData**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Swaps the three SurveySideData pointers.
	/// </summary>
	internal unsafe static void amx(std.bz* a, std.bz* _Right)
	{
		SurveySideData** ptr = *(SurveySideData***)a;
		*(SurveySideData***)a = *(SurveySideData***)_Right;
		*(SurveySideData***)_Right = ptr;
		SurveySideData** ptr2 = *(SurveySideData***)((nint)a + 4);
		*(SurveySideData***)((nint)a + 4) = *(SurveySideData***)((nint)_Right + 4);
		*(SurveySideData***)((nint)_Right + 4) = ptr2;
		SurveySideData** ptr3 = *(SurveySideData***)((nint)a + 8);
		*(SurveySideData***)((nint)a + 8) = *(SurveySideData***)((nint)_Right + 8);
		*(SurveySideData***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Allocates SurveySideData pointer capacity through ana.
	/// </summary>
	internal unsafe static void amy(std.bg* a, uint _Newcapacity)
	{
		SurveySideData** ptr = ana((std.bv*)(void*)a, _Newcapacity);
		*(SurveySideData***)a = ptr;
		*(SurveySideData***)((nint)a + 4) = ptr;
		*(SurveySideData***)((nint)a + 8) = (SurveySideData**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Shared allocation rule for SurveyDirectData pointer slots.
	/// </summary>
	internal unsafe static SurveyDirectData** amz(std.bu* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (SurveyDirectData**)ptr;
			}
			ptr = @new(num);
		}
		return (SurveyDirectData**)ptr;
	}

	/// <summary>
	/// Shared allocation rule for SurveySideData pointer slots.
	/// </summary>
	internal unsafe static SurveySideData** ana(std.bv* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (SurveySideData**)ptr;
			}
			ptr = @new(num);
		}
		return (SurveySideData**)ptr;
	}

	/// <summary>
	/// Growth rule for SurveyDirectData pointers: capacity plus half, capped at 1073741823, and
	/// never below _Newsize.
	/// </summary>
	internal unsafe static uint ank(std.bf* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Same growth rule for SurveySideData pointers.
	/// </summary>
	internal unsafe static uint ann(std.bg* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Returns the int stored at +4 of the matrix object.
	/// </summary>
	internal unsafe static int aoa(CMatrix* a)
	{
		return *(int*)((nint)a + 4);
	}

	/// <summary>
	/// Returns the int stored at +8.
	/// </summary>
	internal unsafe static int aob(CMatrix* a)
	{
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Returns the element-buffer pointer stored at +12 without copying it.
	/// </summary>
	internal unsafe static double* aoc(CMatrix* a)
	{
		return *(double**)((nint)a + 12);
	}

	/// <summary>
	/// Inequality, defined as the negation of aog.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aoh(CMatrix* a, CMatrix* other)
	{
		return !aog(a, other);
	}

	/// <summary>
	/// Copies the singular values and superdiagonal back into the matrix diagonal bands, then
	/// transposes v in place by swapping across the diagonal.
	/// </summary>
	internal unsafe static void aow(CMatrix* b, double* a, double* e, double* s, double* v, int m, int n)
	{
		// num is min(m, n), the number of singular values written to the diagonal.
		int num = ((m < n) ? m : n);
		int num2 = 1;
		int num3 = num;
		if (1 <= num3 - 1)
		{
			double* ptr = e;
			int num5 = 0;
			// num6 is the byte distance from e to s, so a single pointer walking e also reaches
			// the matching element of s.
			int num6 = (int)((nint)s - (nint)e);
			do
			{
				// Step k writes s[k−1] to diagonal (k−1, k−1) and e[k−1] to (k−1, k), one row of
				// width n at a time.
				double* ptr2 = (double*)((num5 + num2) * 8 + (nint)a);
				*(double*)((nint)ptr2 - 8) = *(double*)(num6 + (nint)ptr);
				*ptr2 = *ptr;
				num2++;
				num5 = n + num5;
				ptr += 8 / sizeof(double);
			}
			while (num2 <= num3 - 1);
		}
		// The last diagonal entry gets s[num−1], and when m < n the entry to its right gets
		// e[num−1] too.
		double* ptr3 = (double*)(((num3 - 1) * n + num3) * 8 + (nint)a);
		*(double*)((nint)ptr3 - 8) = *(double*)((nint)s + num3 * 8 - 8);
		if (m < n)
		{
			*ptr3 = *(double*)((nint)e + num3 * 8 - 8);
		}
		// Transposes v: for each row i, the elements right of the diagonal are swapped with those
		// at the mirrored positions below it.
		if (1 <= n - 1)
		{
			int num7 = 2;
			int num8 = 0;
			do
			{
				if (num7 <= n)
				{
					double* ptr4 = (double*)((num8 + num7) * 8 + (nint)v - 8);
					int num9 = n * 8;
					double* ptr5 = (double*)((num8 + num7 + n) * 8 + (nint)v - 16);
					int num10 = n - num7 + 1;
					do
					{
						double num11 = *ptr4;
						*ptr4 = *ptr5;
						*ptr5 = num11;
						ptr5 = (double*)(num9 + (nint)ptr5);
						ptr4++;
						num10--;
					}
					while (num10 > 0);
				}
				num8 = n + num8;
				num7++;
			}
			while (num7 - 1 <= n - 1);
		}
	}

	/// <summary>
	/// Builds a Givens rotation from the pair in fg and writes the cosine and sine to cs. When both
	/// inputs are zero, it returns the identity rotation (1, 0) instead of dividing by zero.
	/// </summary>
	internal unsafe static void aox(CMatrix* a, double* fg, double* cs)
	{
		// f is read from fg[0] and g from fg[1].
		double num = fg[1];
		double num2 = Math.Abs(num);
		double num3 = *fg;
		double num4 = Math.Abs(num3);
		double num5;
		// When both are zero, r stays 0, so fg[0] becomes 0 along with the identity rotation.
		if (num4 + num2 == 0.0)
		{
			*cs = 1.0;
			double* ptr = (double*)((nint)cs + 8);
			*ptr = 0.0;
			num5 = 0.0;
		}
		else
		{
			// Example: f = 3, g = 4 gives r = 5 (the sign of g), cos 0.6 and sin 0.8. Since |f| ≤
			// |g|, fg becomes (5, 1/0.6 ≈ 1.667).
			num5 = Math.Sqrt(num3 * num3 + num * num);
			// The sign of r follows whichever component is larger in magnitude, which keeps the
			// rotation continuous.
			if (num4 > num2)
			{
				num5 = Math.Abs(num5);
				if (num3 < 0.0)
				{
					num5 = 0.0 - num5;
				}
			}
			if (num2 >= num4)
			{
				num5 = Math.Abs(num5);
				if (num < 0.0)
				{
					num5 = 0.0 - num5;
				}
			}
			*cs = *fg / num5;
			*(double*)((nint)cs + 8) = fg[1] / num5;
		}
		double num7;
		// fg[1] is overwritten with a compact code for the rotation: the sine when |f| > |g|,
		// otherwise 1/cos, or 1 when cos is 0.
		if (Math.Abs(*fg) <= Math.Abs(fg[1]))
		{
			double num6 = *cs;
			if (num6 != 0.0)
			{
				num7 = 1.0 / num6;
			}
			else
			{
				num7 = 1.0;
			}
		}
		else
		{
			num7 = *(double*)((nint)cs + 8);
		}
		*fg = num5;
		*(double*)((nint)fg + 8) = num7;
	}

	/// <summary>
	/// Inverts a packed upper-triangular symmetric matrix in three passes: an LDLᵀ-style
	/// factorization, inversion of the triangular factor, and multiplication back together. Zero
	/// elements are skipped throughout.
	/// </summary>
	internal unsafe static double* apf(CMatrix* a, double* matrxA, int number)
	{
		// Pass 1 walks packed rows of the upper triangle. With number = 3, (0,0), (0,1), (0,2),
		// (1,1), (1,2), (2,2) are indices 0 to 5, and num is the row offset that puts (i, j) at
		// num + j.
		int num = 0;
		int num2 = 0;
		if (0 < number)
		{
			do
			{
				int num3 = num2;
				if (num2 < number)
				{
					double* ptr = (double*)((num2 + num) * 8 + (nint)matrxA);
					double* ptr2 = ptr;
					do
					{
						double num4 = *ptr2;
						int num5 = 0;
						int num6 = 0;
						if (0 < num2)
						{
							do
							{
								double num7 = *(double*)((num2 + num5) * 8 + (nint)matrxA);
								if (num7 != 0.0)
								{
									double num8 = *(double*)((num3 + num5) * 8 + (nint)matrxA);
									if (num8 != 0.0)
									{
										num4 -= num8 * num7 / *(double*)((num6 + num5) * 8 + (nint)matrxA);
									}
								}
								num5 = number - num6 + num5 - 1;
								num6++;
							}
							while (num6 < num2);
						}
						// The diagonal keeps 1/d for its row, and the rest of the row is
						// multiplied by it. Dividing by that stored reciprocal in later rows
						// brings the d factor back into the sums.
						if (num3 == num2)
						{
							*ptr2 = 1.0 / num4;
						}
						else
						{
							*ptr2 = *ptr * num4;
						}
						num3++;
						ptr2 += 8 / sizeof(double);
					}
					while (num3 < number);
				}
				num = number - num2 + num - 1;
				num2++;
			}
			while (num2 < number);
		}
		// Pass 2 replaces the strictly upper part with the inverse of the unit triangular factor.
		// Each element is negated and reduced by products with results already computed to its
		// left.
		int num9 = 0;
		if (0 < number - 1)
		{
			int num10 = 1;
			do
			{
				int num11 = num10;
				if (num10 < number)
				{
					double* ptr3 = (double*)((num10 + num9) * 8 + (nint)matrxA);
					double* ptr4 = ptr3;
					do
					{
						double num12 = 0.0 - *ptr4;
						int num13 = num10;
						if (num10 < num11)
						{
							for (double* ptr5 = ptr3; num13 < num11; num13 = num13 + 1)
							{
								double num14 = *ptr5;
								if (num14 != 0.0)
								{
									double num15 = *(double*)(((number * 2 - num13 - 1) * num13 / 2 + num11) * 8 + (nint)matrxA);
									if (num15 != 0.0)
									{
										num12 -= num14 * num15;
									}
								}
								ptr5 += 8 / sizeof(double);
							}
						}
						*ptr4 = num12;
						num11++;
						ptr4 += 8 / sizeof(double);
					}
					while (num11 < number);
				}
				num9 = number - num10 + num9;
				num10++;
			}
			while (num10 - 1 < number - 1);
		}
		// Pass 3 forms the inverse top-down and left to right. Each element needs only entries to
		// its right and rows below, which are still unchanged. The last row is skipped because its
		// diagonal already holds the final 1/d.
		int num16 = 0;
		int num17 = 0;
		if (0 < number - 1)
		{
			do
			{
				int num18 = num16;
				int num19 = num17;
				if (num17 < number)
				{
					double* ptr7 = (double*)((num17 + num16) * 8 + (nint)matrxA);
					do
					{
						double num20;
						if (num19 == num17)
						{
							num20 = *ptr7;
						}
						else
						{
							num20 = 0.0;
							double num21 = *ptr7;
							if (num21 != 0.0)
							{
								double num22 = *(double*)((num18 + num19) * 8 + (nint)matrxA);
								if (num22 != 0.0)
								{
									num20 = num22 * num21;
								}
							}
						}
						int num23 = num19 + 1;
						if (num19 + 1 < number)
						{
							double* ptr8 = (double*)((num19 + 1 + num18) * 8 + (nint)matrxA);
							for (double* ptr9 = ptr7 + 8 / sizeof(double); num23 < number; num23 = num23 + 1)
							{
								double num24 = *ptr9;
								if (num24 != 0.0)
								{
									double num25 = *ptr8;
									if (num25 != 0.0)
									{
										double num26 = *(double*)(((number * 2 - num23 - 1) * num23 / 2 + num23) * 8 + (nint)matrxA);
										if (num26 != 0.0)
										{
											num20 = num25 * num24 * num26 + num20;
										}
									}
								}
								ptr9 += 8 / sizeof(double);
								ptr8 += 8 / sizeof(double);
							}
						}
						*ptr7 = num20;
						num18 = number - num19 + num18 - 1;
						num19++;
						ptr7 += 8 / sizeof(double);
					}
					while (num19 < number);
				}
				num16 = number - num17 + num16 - 1;
				num17++;
			}
			while (num17 < number - 1);
		}
		return matrxA;
	}

	/// <summary>
	/// Inverts a full n×n matrix. It factors K into L and U with api, then solves one unit-vector
	/// column at a time by forward and back substitution. A 1×1 input is handled directly, and a
	/// zero pivot or n below 1 returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apg(CMatrix* a, double* K, int n, double* InvK)
	{
		// A 1×1 input is inverted directly with no scratch buffers; only a zero value fails.
		if (1 == n)
		{
			double num = *K;
			if (num == 0.0)
			{
				return false;
			}
			*InvK = 1.0 / num;
		}
		else
		{
			if (n < 1)
			{
				return false;
			}
			int num2 = n * n;
			int num3;
			// An element count above 536870911 asks for uint.MaxValue bytes instead of a wrapped
			// size. The same guard appears before each allocation below.
			if ((uint)num2 <= 536870911u)
			{
				num3 = num2 << 3;
			}
			else
			{
				num3 = -1;
			}
			double* ptr = (double*)bds((uint)num3);
			int num4;
			if ((uint)num2 <= 536870911u)
			{
				num4 = num2 << 3;
			}
			else
			{
				num4 = -1;
			}
			// The buffer named L is passed in api's U position, so the back substitution below
			// divides by the upper factor's diagonal.
			double* L = (double*)bds((uint)num4);
			// If the factorization fails, both buffers are freed before returning false, so no
			// memory is lost on a singular input.
			if (!api(a, K, n, ptr, L))
			{
				bdv(ptr);
				bdv(L);
				return false;
			}
			int num5;
			if ((uint)n <= 536870911u)
			{
				num5 = n << 3;
			}
			else
			{
				num5 = -1;
			}
			double* ptr2 = (double*)bds((uint)num5);
			int num6;
			if ((uint)n <= 536870911u)
			{
				num6 = n << 3;
			}
			else
			{
				num6 = -1;
			}
			double* ptr3 = (double*)bds((uint)num6);
			int num7;
			if ((uint)n <= 536870911u)
			{
				num7 = n << 3;
			}
			else
			{
				num7 = -1;
			}
			double* ptr4 = (double*)bds((uint)num7);
			// ptr2 holds the forward-substitution result and ptr3 the back-substitution result;
			// both start at zero. ptr4 is rebuilt as the current unit column on every pass.
			if (0 < n)
			{
				double* ptr5 = ptr3;
				int num8 = (int)((nint)ptr2 - (nint)ptr3);
				int num9 = n;
				do
				{
					*(double*)((nint)ptr5 + num8) = 0.0;
					*ptr5 = 0.0;
					ptr5 += 8 / sizeof(double);
					num9--;
				}
				while (num9 > 0);
				int num10 = (int)((nint)ptr4 - (nint)ptr2);
				int num11 = n - 1;
				double* K2 = InvK;
				int num12 = (int)((nint)ptr4 - (nint)InvK);
				int num13 = n;
				do
				{
					int num14 = 0;
					do
					{
						*(double*)(num14 * 8 + (nint)ptr4) = 0.0;
						num14++;
					}
					while (num14 < n);
					*(double*)((nint)K2 + num12) = 1.0;
					int num15 = 0;
					int num16 = 0;
					double* ptr6 = ptr2;
					double* ptr7 = ptr;
					do
					{
						double num17 = 0.0;
						int num18 = 0;
						if (0 < num15)
						{
							double* ptr8 = ptr7;
							do
							{
								num17 = *(double*)(num18 * 8 + (nint)ptr2) * *ptr8 + num17;
								num18++;
								ptr8 += 8 / sizeof(double);
							}
							while (num18 < num15);
						}
						// Forward step: the unit-column entry minus the products with the earlier
						// results, divided by the lower factor's diagonal.
						double num19 = *(double*)((nint)ptr6 + num10) - num17;
						*ptr6 = num19;
						*ptr6 = num19 / *(double*)((num16 + num15) * 8 + (nint)ptr);
						num15++;
						ptr6 += 8 / sizeof(double);
						num16 = n + num16;
						ptr7 = (double*)(n * 8 + (nint)ptr7);
					}
					while (num15 < n);
					int num20 = num16 - n;
					int num21 = num11;
					if (num21 > -1)
					{
						double* ptr9 = (double*)(num21 * 8 + (nint)ptr3);
						do
						{
							double num22 = 0.0;
							int num23 = num21 + 1;
							if (num23 < n)
							{
								double* ptr10 = (double*)((num20 + num21) * 8 + (nint)L + 8);
								do
								{
									num22 = *(double*)(num23 * 8 + (nint)ptr3) * *ptr10 + num22;
									num23++;
									ptr10 += 8 / sizeof(double);
								}
								while (num23 < n);
							}
							// Backward step from the last row up: the forward result minus the
							// later x values times the upper factor row, divided by its diagonal.
							double num24 = *(double*)((nint)ptr9 + num8) - num22;
							*ptr9 = num24;
							*ptr9 = num24 / *(double*)((num20 + num21) * 8 + (nint)L);
							num21--;
							ptr9 -= 8 / sizeof(double);
							num20 -= n;
						}
						while (num21 > -1);
					}
					// The solved column is written into column num of InvK, moving down n doubles
					// per row.
					int num25 = 0;
					double* ptr11 = K2;
					do
					{
						*ptr11 = *(double*)(num25 * 8 + (nint)ptr3);
						ptr11 = (double*)(n * 8 + (nint)ptr11);
						num25++;
					}
					while (num25 < n);
					K2 += 8 / sizeof(double);
					num13--;
				}
				while ((uint)num13 > 0u);
			}
			// All five scratch buffers are released on the success path; the result exists only in
			// InvK.
			bdv(ptr2);
			bdv(ptr3);
			bdv(ptr4);
			bdv(ptr);
			bdv(L);
		}
		return true;
	}

	/// <summary>
	/// Builds L and U from K by rows. Both are zeroed, U's first row is copied from K, L's first
	/// column is K divided by U[0][0], and L's diagonal is set to 1. Later entries come from dot
	/// products, and the method has no failure path.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aph(CMatrix* a, double* K, int n, double* L, double* U)
	{
		if (0 < n)
		{
			int num = (int)((nint)L - (nint)U);
			int num2 = n * 8;
			double* ptr = U;
			int num3 = n;
			do
			{
				double* ptr2 = ptr;
				int num4 = n;
				do
				{
					*(double*)((nint)ptr2 + num) = 0.0;
					*ptr2 = 0.0;
					ptr2 += 8 / sizeof(double);
					num4--;
				}
				while (num4 > 0);
				ptr = (double*)(num2 + (nint)ptr);
				num3--;
			}
			while ((uint)num3 > 0u);
		}
		int num5 = 0;
		if (0 < n)
		{
			int num6 = n * 8 + 8;
			double* ptr3 = L;
			double* ptr4 = U;
			double* ptr5 = L;
			int num7 = (int)((nint)K - (nint)L);
			int num8 = (int)((nint)K - (nint)U);
			do
			{
				*ptr4 = *(double*)((nint)ptr4 + num8);
				if (num5 != 0)
				{
					*ptr5 = *(double*)((nint)ptr5 + num7) / *U;
				}
				*ptr3 = 1.0;
				num5++;
				ptr4 += 8 / sizeof(double);
				ptr5 = (double*)(n * 8 + (nint)ptr5);
				ptr3 = (double*)(num6 + (nint)ptr3);
			}
			while (num5 < n);
		}
		int i = 1;
		if (1 < n)
		{
			int num9 = n;
			double* ptr6 = (double*)((nint)U + 8);
			int num10 = n * 8;
			int num11 = n * 8;
			double* ptr7 = (double*)(n * 8 + (nint)L);
			double* ptr8 = (double*)(n * 16 + (nint)L);
			do
			{
				int j = i;
				if (i < n)
				{
					double* ptr9 = ptr6;
					double* ptr10 = (double*)((num9 + i) * 8 + (nint)U);
					double* ptr11 = ptr8;
					double* ptr12 = (double*)(((n + 1) * i + n) * 8 + (nint)L);
					int num13 = (int)((nint)K - (nint)L);
					int num14 = (int)((nint)K - (nint)U);
					do
					{
						double num15 = 0.0;
						if (0 <= i - 1)
						{
							double* ptr13 = ptr7;
							double* ptr14 = ptr9;
							int num17 = i - 1;
							do
							{
								num15 = *ptr13 * *ptr14 + num15;
								ptr13 = (double*)((nint)ptr13 + 8);
								ptr14 = (double*)(n * 8 + (nint)ptr14);
								num17--;
							}
							while (num17 >= 0);
						}
						*ptr10 = *(double*)((nint)ptr10 + num14) - num15;
						// L entries go to (j + 1, i); the j ≠ n − 1 test stops the walk before it
						// reaches a row beyond the matrix.
						if (j != n - 1 && i != n - 1)
						{
							num15 = 0.0;
							if (0 <= i - 1)
							{
								double* ptr15 = ptr11;
								double* ptr16 = ptr6;
								int num19 = i - 1;
								do
								{
									num15 = *ptr15 * *ptr16 + num15;
									ptr15 = (double*)((nint)ptr15 + 8);
									ptr16 = (double*)(n * 8 + (nint)ptr16);
									num19--;
								}
								while (num19 >= 0);
							}
							*ptr12 = (*(double*)((nint)ptr12 + num13) - num15) / *(double*)((n * 8 + 8) * i + (nint)U);
						}
						j++;
						ptr11 = (double*)(num10 + (nint)ptr11);
						ptr12 = (double*)(num10 + (nint)ptr12);
						ptr9 += 8 / sizeof(double);
						ptr10 = (double*)((nint)ptr10 + 8);
					}
					while (j < n);
				}
				i++;
				num9 = n + num9;
				ptr7 = (double*)(num11 + (nint)ptr7);
				ptr8 = (double*)(num2Of(n) + (nint)ptr8);
				ptr6 = (double*)((nint)ptr6 + 8);
			}
			while (i < n);
		}
		return true;
	}

	/// <summary>
	/// Byte length of one row of n doubles; n = 4 gives 32.
	/// </summary>
	private static int num2Of(int n)
	{
		return n * 8;
	}

	/// <summary>
	/// LU factorization in place without pivoting, followed by separate L (unit diagonal) and U
	/// copies. It returns false as soon as a diagonal pivot is exactly zero, since that would
	/// divide by zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool api(CMatrix* a, double* K, int n, double* L, double* U)
	{
		int num = 0;
		if (0 <= n - 2)
		{
			int num2 = n * 8 + 8;
			double* ptr = K;
			int num3 = 0;
			int num4 = 1;
			int num5 = n;
			do
			{
				// Each pivot is read after earlier elimination steps have updated it, so a zero
				// produced along the way is caught before the division.
				if (*ptr == 0.0)
				{
					return false;
				}
				if (num4 <= n - 1)
				{
					// Divides the column below the pivot by it, turning that column into the lower
					// factor's multipliers.
					double* ptr2 = (double*)((num5 + num4) * 8 + (nint)K - 8);
					int num6 = n - 1 - num4 + 1;
					do
					{
						*ptr2 = *ptr2 / *ptr;
						ptr2 = (double*)(n * 8 + (nint)ptr2);
						num6--;
					}
					while (num6 > 0);
				}
				// Subtracts multiplier × pivot row from every row below, for the columns to the
				// right of the pivot.
				if (num4 <= n - 1)
				{
					int num7 = num5;
					int num8 = n - 1 - num4 + 1;
					int num9 = num8;
					double* ptr3 = (double*)((num5 + num4) * 8 + (nint)K - 8);
					do
					{
						double* ptr4 = (double*)((num4 + num7) * 8 + (nint)K);
						double* ptr5 = (double*)((num4 + num3) * 8 + (nint)K);
						int num10 = num8;
						do
						{
							*ptr4 = *ptr4 - *ptr5 * *ptr3;
							ptr5 += 8 / sizeof(double);
							ptr4++;
							num10--;
						}
						while (num10 > 0);
						num7 = n + num7;
						ptr3 = (double*)(n * 8 + (nint)ptr3);
						num9--;
					}
					while (num9 > 0);
				}
				ptr = (double*)(num2 + (nint)ptr);
				num4++;
				num5 = n + num5;
				num3 = n + num3;
			}
			while (num4 - 1 <= n - 2);
		}
		// Splits the combined result: the strict lower part goes to L with zeros in U, the unit
		// diagonal goes to L, and the diagonal and upper part go to U with zeros in L.
		int num11 = 0;
		if (0 <= n - 1)
		{
			int num12 = n * 8 + 8;
			double* ptr6 = K;
			double* ptr7 = L;
			int num13 = (int)((nint)L - (nint)K);
			int num14 = (int)((nint)U - (nint)K);
			do
			{
				if (0 < num11)
				{
					double* ptr8 = ptr7;
					int num15 = (int)((nint)K - (nint)L);
					int num16 = (int)((nint)U - (nint)L);
					int num17 = num11;
					do
					{
						*ptr8 = *(double*)(num15 + (nint)ptr8);
						*(double*)(num16 + (nint)ptr8) = 0.0;
						ptr8 += 8 / sizeof(double);
						num17--;
					}
					while (num17 > 0);
				}
				*(double*)((nint)ptr6 + num13) = 1.0;
				*(double*)((nint)ptr6 + num14) = *ptr6;
				if (num11 + 1 <= n - 1)
				{
					double* ptr9 = (double*)((num + (num11 + 1)) * 8 + (nint)K);
					int num18 = n - 1 - (num11 + 1) + 1;
					do
					{
						*(double*)((nint)ptr9 + num13) = 0.0;
						*(double*)((nint)ptr9 + num14) = *ptr9;
						ptr9 += 8 / sizeof(double);
						num18--;
					}
					while (num18 > 0);
				}
				num11++;
				ptr6 = (double*)(num12 + (nint)ptr6);
				num = n + num;
				ptr7 = (double*)(n * 8 + (nint)ptr7);
			}
			while (num11 <= n - 1);
		}
		return true;
	}

	/// <summary>
	/// Inverts a symmetric matrix stored in packed lower-triangular form, in place, with one sweep
	/// per row. A pivot whose addition to 1 leaves 1 unchanged is replaced with 1E-11, so a
	/// near-singular input still produces a finite result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apj(double* a, int n)
	{
		int num;
		if ((uint)n <= 536870911u)
		{
			num = n << 3;
		}
		else
		{
			num = -1;
		}
		double* ptr2 = (double*)bds((uint)num);
		if (0 < n)
		{
			int num2 = n - 1;
			// ptr3 points at the last packed element, index n(n+1)/2 − 1 (5 when n = 3), and each
			// sweep writes 1/pivot there.
			double* ptr3 = (double*)((n + 1) * n / 2 * 8 + (nint)a - 8);
			int num3 = n;
			do
			{
				// Each sweep reads its pivot from element 0; the shifting below brings the next
				// row's data to the front.
				double num4 = *a;
				if (num4 + 1.0 == 1.0)
				{
					num4 = 1E-11;
					*a = 1E-11;
				}
				int i = 1;
				if (1 < n)
				{
					do
					{
						double* ptr4 = (double*)((i + 1) * i / 2 * 8 + (nint)a);
						double num5 = *ptr4;
						// Rows up to num2 get −a/pivot and later rows +a/pivot. num2 drops by one
						// per sweep.
						if (i <= num2)
						{
							ptr2[i] = (0.0 - num5) / num4;
						}
						else
						{
							ptr2[i] = num5 / num4;
						}
						int j = 1;
						if (1 <= i)
						{
							double* ptr5 = (double*)((nint)ptr4 + 8);
							double* ptr6 = (double*)((i + 1 - 2) * i / 2 * 8 + (nint)a);
							do
							{
								*ptr6 = ptr2[j] * num5 + *ptr5;
								j++;
								ptr5 += 8 / sizeof(double);
								ptr6 += 8 / sizeof(double);
							}
							while (j <= i);
						}
						i++;
					}
					while (i < n);
				}
				int k = 1;
				if (1 < n)
				{
					double* ptr7 = (double*)((n - 1) * n / 2 * 8 + (nint)a);
					do
					{
						*ptr7 = ptr2[k];
						k++;
						ptr7 += 8 / sizeof(double);
					}
					while (k < n);
				}
				*ptr3 = 1.0 / num4;
				num2--;
				num3--;
			}
			while (num3 > 0);
		}
		bdv(ptr2);
		return true;
	}

	/// <summary>
	/// Index into packed lower-triangular storage, symmetric in row and column. Example: (2,1) or
	/// (1,2) both give 3·2/2 + 1 = 4.
	/// </summary>
	internal static int apm(int row, int col)
	{
		int result;
		if (row >= col)
		{
			result = (row + 1) * row / 2 + col;
		}
		else
		{
			result = (col + 1) * col / 2 + row;
		}
		return result;
	}

	/// <summary>
	/// Inverts a packed symmetric matrix by bordering. Each step extends the known inverse by one
	/// row and column. The first element is inverted directly, so it must not be zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apn(CMatrix* a, double* matrixA, int size)
	{
		*matrixA = 1.0 / *matrixA;
		if (size == 1)
		{
			return true;
		}
		if (2 <= size)
		{
			// num is the byte size of the border vectors, 8 per existing row, and it grows by 8
			// each step.
			uint num = 8u;
			int num2 = 1;
			int num3 = size;
			do
			{
				int num4 = num2;
				uint num5 = (uint)num4;
				int num6 = ((num5 <= 536870911u) ? ((int)num) : (-1));
				double* ptr = (double*)bds((uint)num6);
				int num7 = ((num5 <= 536870911u) ? ((int)num) : (-1));
				double* ptr2 = (double*)bds((uint)num7);
				int i = 0;
				if (0 < num2)
				{
					int num8 = 0;
					int num9 = size - 1;
					do
					{
						*(double*)(i * 8 + (nint)ptr) = *(double*)((num8 - (i - 1) * i / 2 + num2) * 8 + (nint)matrixA);
						i++;
						num8 = num9 + num8;
					}
					while (i < num2);
				}
				// Storage is by rows of the upper triangle, as in apf: (k, k) sits at k·size − (k
				// − 1)k/2, so with size 3, (2, 2) is element 5.
				double* ptr3 = (double*)((num3 - (num2 - 1) * num2 / 2) * 8 + (nint)matrixA);
				double num10 = *ptr3;
				int num11 = 0;
				if (0 < num2)
				{
					double* ptr4 = ptr;
					int num12 = (int)((nint)ptr2 - (nint)ptr);
					do
					{
						double num13 = 0.0;
						int num14 = 0;
						int num15 = 0;
						int num16 = (size - 1) * num11 - (num11 - 1) * num11 / 2;
						do
						{
							int num17 = num16 + num14;
							if (num11 > num14)
							{
								num17 = num15 - (num14 - 1) * num14 / 2 + num11;
							}
							double num18 = *(double*)((nint)matrixA + (nint)num17 * 8);
							// Terms below these thresholds are skipped as zero, which also skips
							// multiplying values that are already negligible.
							if (Math.Abs(num18) > 1E-11)
							{
								double num19 = *(double*)(num14 * 8 + (nint)ptr);
								if (Math.Abs(num19) > 1E-10)
								{
									num13 = num19 * num18 + num13;
								}
							}
							num14++;
							num15 = size - 1 + num15;
						}
						while (num14 < num2);
						double num20 = 0.0 - num13;
						*(double*)((nint)ptr4 + num12) = num20;
						// num10 accumulates the Schur complement d − bᵀA⁻¹b from the border b and
						// the product −A⁻¹b being stored.
						num10 = *ptr4 * num20 + num10;
						num11++;
						ptr4 += 8 / sizeof(double);
					}
					while (num11 < num2);
				}
				int num21 = 0;
				if (0 < num2)
				{
					int num22 = 0;
					int num23 = 0;
					int num24 = size - 1;
					double* ptr5 = ptr2;
					do
					{
						int num25 = num21;
						if (num21 < num2)
						{
							double* ptr6 = (double*)((num23 - (num21 - 1) * num21 / 2) * 8 + (nint)matrixA);
							do
							{
								*ptr6 = *(double*)((nint)ptr2 + (nint)num25 * 8) * *ptr5 / num10 + *ptr6;
								num25++;
								ptr6 += 8 / sizeof(double);
							}
							while (num25 < num2);
						}
						*(double*)((num22 - (num21 - 1) * num21 / 2 + num2) * 8 + (nint)matrixA) = *ptr5 / num10;
						num21++;
						num23 = size + num23;
						ptr5 += 8 / sizeof(double);
						num22 = num24 + num22;
					}
					while (num21 < num2);
				}
				*ptr3 = 1.0 / num10;
				// The new diagonal is 1 / (d − bᵀA⁻¹b). The loop above added (A⁻¹b)(A⁻¹b)ᵀ divided
				// by it to the old block and wrote −A⁻¹b divided by it into the new column. The
				// border buffers are freed every step.
				bdv(ptr);
				bdv(ptr2);
				num3 = size + num3;
				num += 8u;
				num2++;
			}
			while (num2 + 1 <= size);
		}
		return true;
	}

	/// <summary>
	/// Replaces the contents with the single character _Ch followed by a terminator. This relies on
	/// the buffer always having room for 2 bytes, which the 16-byte inline storage provides.
	/// </summary>
	internal unsafe static std.ay* zd(std.ay* a, sbyte _Ch)
	{
		*(int*)((nint)a + 16) = 1;
		sbyte* ptr = (sbyte*)a;
		if (16u <= (uint)(*(int*)((nint)a + 20)))
		{
			ptr = *(sbyte**)a;
		}
		*ptr = _Ch;
		*(sbyte*)((nint)ptr + 1) = 0;
		return a;
	}

	/// <summary>
	/// Forwards to apz.
	/// </summary>
	internal unsafe static void aps(std.ff* a)
	{
		apz(a);
	}

	/// <summary>
	/// Forwards to apu.
	/// </summary>
	internal unsafe static void apt(std.da* a, KnownHeightPoint** _Val)
	{
		apu(a, _Val);
	}

	/// <summary>
	/// Forwards to aqa.
	/// </summary>
	internal unsafe static void apv(std.fh* a)
	{
		aqa(a);
	}

	/// <summary>
	/// Runs ahg on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void apx(std.ge* a)
	{
		std.dk* ptr = *(std.dk**)a;
		if (ptr != null)
		{
			ahg(ptr);
		}
	}

	/// <summary>
	/// Allocates OppositeElevationDifference pointer capacity through aqb and sets begin = end.
	/// </summary>
	internal unsafe static void apy(std.dk* a, uint _Newcapacity)
	{
		OppositeElevationDifference** ptr = aqb((std.dl*)(void*)a, _Newcapacity);
		*(OppositeElevationDifference***)a = ptr;
		*(OppositeElevationDifference***)((nint)a + 4) = ptr;
		*(OppositeElevationDifference***)((nint)a + 8) = (OppositeElevationDifference**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Shared allocation rule for OppositeElevationDifference pointer slots.
	/// </summary>
	internal unsafe static OppositeElevationDifference** aqb(std.dl* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (OppositeElevationDifference**)ptr;
			}
			ptr = @new(num);
		}
		return (OppositeElevationDifference**)ptr;
	}

	/// <summary>
	/// Empty body, as is the next declaration.
	/// </summary>
	internal unsafe static void aqc(std.ff* a, LevelPointAccuracy** _First, LevelPointAccuracy** _Last)
	{
	}

	internal unsafe static void aqe(std.fh* a, LevelDiffAccuracy** _First, LevelDiffAccuracy** _Last)
	{
	}

	/// <summary>
	/// Forwards to aqk.
	/// </summary>
	internal unsafe static void aqj(std.dk* a, OppositeElevationDifference** _Val)
	{
		aqk(a, _Val);
	}

	/// <summary>
	/// Move for OppositeElevationDifference pointer storage: it takes over _Right's pointers and
	/// zeroes them.
	/// </summary>
	internal unsafe static std.dk* bjd(std.dk* a, std.dk* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Forwards to aqm.
	/// </summary>
	internal unsafe static void aql(std.fb* a, LevelClosedInfo** _Val)
	{
		aqm(a, _Val);
	}

	/// <summary>
	/// Same move for LevelClosedInfo pointer storage.
	/// </summary>
	internal unsafe static std.fb* bje(std.fb* a, std.fb* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Runs alj on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void aqo(std.gh* a)
	{
		std.fb* ptr = *(std.fb**)a;
		if (ptr != null)
		{
			alj(ptr);
		}
	}

	/// <summary>
	/// Allocates LevelClosedInfo pointer capacity through aqq.
	/// </summary>
	internal unsafe static void aqp(std.fb* a, uint _Newcapacity)
	{
		LevelClosedInfo** ptr = aqq((std.fl*)(void*)a, _Newcapacity);
		*(LevelClosedInfo***)a = ptr;
		*(LevelClosedInfo***)((nint)a + 4) = ptr;
		*(LevelClosedInfo***)((nint)a + 8) = (LevelClosedInfo**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Shared allocation rule for LevelClosedInfo pointer slots.
	/// </summary>
	internal unsafe static LevelClosedInfo** aqq(std.fl* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (LevelClosedInfo**)ptr;
			}
			ptr = @new(num);
		}
		return (LevelClosedInfo**)ptr;
	}

	/// <summary>
	/// Growth rule for OppositeElevationDifference pointers: capacity plus half, capped, and never
	/// below _Newsize.
	/// </summary>
	internal unsafe static uint aqv(std.dk* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Same growth rule for LevelClosedInfo pointers.
	/// </summary>
	internal unsafe static uint aqy(std.fb* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Runs aqa on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void arf(std.gi* a)
	{
		std.fh* ptr = *(std.fh**)a;
		if (ptr != null)
		{
			aqa(ptr);
		}
	}

	/// <summary>
	/// Runs apz on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void arg(std.gj* a)
	{
		std.ff* ptr = *(std.ff**)a;
		if (ptr != null)
		{
			apz(ptr);
		}
	}

	/// <summary>
	/// Swaps the three LevelPointAccuracy pointers.
	/// </summary>
	internal unsafe static void arh(std.fv* a, std.fv* _Right)
	{
		LevelPointAccuracy** ptr = *(LevelPointAccuracy***)a;
		*(LevelPointAccuracy***)a = *(LevelPointAccuracy***)_Right;
		*(LevelPointAccuracy***)_Right = ptr;
		LevelPointAccuracy** ptr2 = *(LevelPointAccuracy***)((nint)a + 4);
		*(LevelPointAccuracy***)((nint)a + 4) = *(LevelPointAccuracy***)((nint)_Right + 4);
		*(LevelPointAccuracy***)((nint)_Right + 4) = ptr2;
		LevelPointAccuracy** ptr3 = *(LevelPointAccuracy***)((nint)a + 8);
		*(LevelPointAccuracy***)((nint)a + 8) = *(LevelPointAccuracy***)((nint)_Right + 8);
		*(LevelPointAccuracy***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Allocates LevelPointAccuracy pointer capacity through arl.
	/// </summary>
	internal unsafe static void ari(std.ff* a, uint _Newcapacity)
	{
		LevelPointAccuracy** ptr = arl((std.gf*)(void*)a, _Newcapacity);
		*(LevelPointAccuracy***)a = ptr;
		*(LevelPointAccuracy***)((nint)a + 4) = ptr;
		*(LevelPointAccuracy***)((nint)a + 8) = (LevelPointAccuracy**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Swaps the three LevelDiffAccuracy pointers.
	/// </summary>
	internal unsafe static void arj(std.fy* a, std.fy* _Right)
	{
		LevelDiffAccuracy** ptr = *(LevelDiffAccuracy***)a;
		*(LevelDiffAccuracy***)a = *(LevelDiffAccuracy***)_Right;
		*(LevelDiffAccuracy***)_Right = ptr;
		LevelDiffAccuracy** ptr2 = *(LevelDiffAccuracy***)((nint)a + 4);
		*(LevelDiffAccuracy***)((nint)a + 4) = *(LevelDiffAccuracy***)((nint)_Right + 4);
		*(LevelDiffAccuracy***)((nint)_Right + 4) = ptr2;
		LevelDiffAccuracy** ptr3 = *(LevelDiffAccuracy***)((nint)a + 8);
		*(LevelDiffAccuracy***)((nint)a + 8) = *(LevelDiffAccuracy***)((nint)_Right + 8);
		*(LevelDiffAccuracy***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Allocates LevelDiffAccuracy pointer capacity through arm.
	/// </summary>
	internal unsafe static void ark(std.fh* a, uint _Newcapacity)
	{
		LevelDiffAccuracy** ptr = arm((std.gg*)(void*)a, _Newcapacity);
		*(LevelDiffAccuracy***)a = ptr;
		*(LevelDiffAccuracy***)((nint)a + 4) = ptr;
		*(LevelDiffAccuracy***)((nint)a + 8) = (LevelDiffAccuracy**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Shared allocation rule for LevelPointAccuracy pointer slots.
	/// </summary>
	internal unsafe static LevelPointAccuracy** arl(std.gf* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (LevelPointAccuracy**)ptr;
			}
			ptr = @new(num);
		}
		return (LevelPointAccuracy**)ptr;
	}

	/// <summary>
	/// Shared allocation rule for LevelDiffAccuracy pointer slots.
	/// </summary>
	internal unsafe static LevelDiffAccuracy** arm(std.gg* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (LevelDiffAccuracy**)ptr;
			}
			ptr = @new(num);
		}
		return (LevelDiffAccuracy**)ptr;
	}

	/// <summary>
	/// Growth rule for LevelPointAccuracy pointers.
	/// </summary>
	internal unsafe static uint arr(std.ff* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Growth rule for LevelDiffAccuracy pointers.
	/// </summary>
	internal unsafe static uint aru(std.fh* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Passes the LevelClosedInfo to zp as string storage starting at offset 0.
	/// </summary>
	internal unsafe static void arv(LevelClosedInfo* a)
	{
		zp((std.ba*)(void*)a);
	}

	/// <summary>
	/// Move for SurveyStationDataInfo pointer storage: it takes over _Right's pointers and zeroes
	/// them.
	/// </summary>
	internal unsafe static std.be* bjc(std.be* a, std.be* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Address of slot _Pos, 4 bytes per slot, with no bounds check; _Pos must stay below ase's
	/// count.
	/// </summary>
	internal unsafe static RelativeAccuracy** asd(std.gk* a, uint _Pos)
	{
		return (RelativeAccuracy**)((int)(_Pos * 4u) + *(int*)a);
	}

	/// <summary>
	/// Element count: the byte distance from begin to end, shifted right by 2.
	/// </summary>
	internal unsafe static uint ase(std.gk* a)
	{
		return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
	}

	/// <summary>
	/// Forwards to asl.
	/// </summary>
	internal unsafe static void asf(std.gk* a)
	{
		asl(a);
	}

	/// <summary>
	/// Address of PointAccuracy slot _Pos, unchecked like asd.
	/// </summary>
	internal unsafe static PointAccuracy** asg(std.gl* a, uint _Pos)
	{
		return (PointAccuracy**)((int)(_Pos * 4u) + *(int*)a);
	}

	/// <summary>
	/// PointAccuracy element count from the begin and end pointers.
	/// </summary>
	internal unsafe static uint ash(std.gl* a)
	{
		return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
	}

	internal unsafe static void asi(std.gl* a)
	{
		asm(a);
	}

	internal unsafe static void asj(std.gm* a)
	{
		asn(a);
	}

	internal unsafe static void ask(std.gn* a)
	{
		aso(a);
	}

	/// <summary>
	/// Empty body; the three declarations after it are empty as well.
	/// </summary>
	internal unsafe static void asp(std.gk* a, RelativeAccuracy** _First, RelativeAccuracy** _Last)
	{
	}

	internal unsafe static void asr(std.gl* a, PointAccuracy** _First, PointAccuracy** _Last)
	{
	}

	internal unsafe static void ast(std.gm* a, SideAccuracy** _First, SideAccuracy** _Last)
	{
	}

	internal unsafe static void asv(std.gn* a, DirectAccuaracy** _First, DirectAccuaracy** _Last)
	{
	}

	/// <summary>
	/// Runs aso on the object at the first field, if one is set. The three methods after it do the
	/// same with asn, asm and asl.
	/// </summary>
	internal unsafe static void ath(std.gw* a)
	{
		std.gn* ptr = *(std.gn**)a;
		if (ptr != null)
		{
			aso(ptr);
		}
	}

	internal unsafe static void ati(std.gx* a)
	{
		std.gm* ptr = *(std.gm**)a;
		if (ptr != null)
		{
			asn(ptr);
		}
	}

	internal unsafe static void atj(std.gy* a)
	{
		std.gl* ptr = *(std.gl**)a;
		if (ptr != null)
		{
			asm(ptr);
		}
	}

	internal unsafe static void atk(std.gz* a)
	{
		std.gk* ptr = *(std.gk**)a;
		if (ptr != null)
		{
			asl(ptr);
		}
	}

	/// <summary>
	/// Swaps the three RelativeAccuracy pointers; the next three methods do the same for
	/// PointAccuracy, SideAccuracy and DirectAccuaracy.
	/// </summary>
	internal unsafe static void atl(std.gs* a, std.gs* _Right)
	{
		RelativeAccuracy** ptr = *(RelativeAccuracy***)a;
		*(RelativeAccuracy***)a = *(RelativeAccuracy***)_Right;
		*(RelativeAccuracy***)_Right = ptr;
		RelativeAccuracy** ptr2 = *(RelativeAccuracy***)((nint)a + 4);
		*(RelativeAccuracy***)((nint)a + 4) = *(RelativeAccuracy***)((nint)_Right + 4);
		*(RelativeAccuracy***)((nint)_Right + 4) = ptr2;
		RelativeAccuracy** ptr3 = *(RelativeAccuracy***)((nint)a + 8);
		*(RelativeAccuracy***)((nint)a + 8) = *(RelativeAccuracy***)((nint)_Right + 8);
		*(RelativeAccuracy***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// Allocates RelativeAccuracy pointer capacity through att and sets begin = end.
	/// </summary>
	internal unsafe static void atm(std.gk* a, uint _Newcapacity)
	{
		RelativeAccuracy** ptr = att((std.go*)(void*)a, _Newcapacity);
		*(RelativeAccuracy***)a = ptr;
		*(RelativeAccuracy***)((nint)a + 4) = ptr;
		*(RelativeAccuracy***)((nint)a + 8) = (RelativeAccuracy**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	internal unsafe static void atn(std.gt* a, std.gt* _Right)
	{
		PointAccuracy** ptr = *(PointAccuracy***)a;
		*(PointAccuracy***)a = *(PointAccuracy***)_Right;
		*(PointAccuracy***)_Right = ptr;
		PointAccuracy** ptr2 = *(PointAccuracy***)((nint)a + 4);
		*(PointAccuracy***)((nint)a + 4) = *(PointAccuracy***)((nint)_Right + 4);
		*(PointAccuracy***)((nint)_Right + 4) = ptr2;
		PointAccuracy** ptr3 = *(PointAccuracy***)((nint)a + 8);
		*(PointAccuracy***)((nint)a + 8) = *(PointAccuracy***)((nint)_Right + 8);
		*(PointAccuracy***)((nint)_Right + 8) = ptr3;
	}

	internal unsafe static void ato(std.gl* a, uint _Newcapacity)
	{
		PointAccuracy** ptr = atu((std.gp*)(void*)a, _Newcapacity);
		*(PointAccuracy***)a = ptr;
		*(PointAccuracy***)((nint)a + 4) = ptr;
		*(PointAccuracy***)((nint)a + 8) = (PointAccuracy**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	internal unsafe static void atp(std.gu* a, std.gu* _Right)
	{
		SideAccuracy** ptr = *(SideAccuracy***)a;
		*(SideAccuracy***)a = *(SideAccuracy***)_Right;
		*(SideAccuracy***)_Right = ptr;
		SideAccuracy** ptr2 = *(SideAccuracy***)((nint)a + 4);
		*(SideAccuracy***)((nint)a + 4) = *(SideAccuracy***)((nint)_Right + 4);
		*(SideAccuracy***)((nint)_Right + 4) = ptr2;
		SideAccuracy** ptr3 = *(SideAccuracy***)((nint)a + 8);
		*(SideAccuracy***)((nint)a + 8) = *(SideAccuracy***)((nint)_Right + 8);
		*(SideAccuracy***)((nint)_Right + 8) = ptr3;
	}

	internal unsafe static void atq(std.gm* a, uint _Newcapacity)
	{
		SideAccuracy** ptr = atv((std.gq*)(void*)a, _Newcapacity);
		*(SideAccuracy***)a = ptr;
		*(SideAccuracy***)((nint)a + 4) = ptr;
		*(SideAccuracy***)((nint)a + 8) = (SideAccuracy**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	internal unsafe static void atr(std.gv* a, std.gv* _Right)
	{
		DirectAccuaracy** ptr = *(DirectAccuaracy***)a;
		*(DirectAccuaracy***)a = *(DirectAccuaracy***)_Right;
		*(DirectAccuaracy***)_Right = ptr;
		DirectAccuaracy** ptr2 = *(DirectAccuaracy***)((nint)a + 4);
		*(DirectAccuaracy***)((nint)a + 4) = *(DirectAccuaracy***)((nint)_Right + 4);
		*(DirectAccuaracy***)((nint)_Right + 4) = ptr2;
		DirectAccuaracy** ptr3 = *(DirectAccuaracy***)((nint)a + 8);
		*(DirectAccuaracy***)((nint)a + 8) = *(DirectAccuaracy***)((nint)_Right + 8);
		*(DirectAccuaracy***)((nint)_Right + 8) = ptr3;
	}

	internal unsafe static void ats(std.gn* a, uint _Newcapacity)
	{
		DirectAccuaracy** ptr = atw((std.gr*)(void*)a, _Newcapacity);
		*(DirectAccuaracy***)a = ptr;
		*(DirectAccuaracy***)((nint)a + 4) = ptr;
		*(DirectAccuaracy***)((nint)a + 8) = (DirectAccuaracy**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	/// <summary>
	/// Shared allocation rule for RelativeAccuracy slots; atu, atv and atw below repeat it for the
	/// other accuracy types.
	/// </summary>
	internal unsafe static RelativeAccuracy** att(std.go* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (RelativeAccuracy**)ptr;
			}
			ptr = @new(num);
		}
		return (RelativeAccuracy**)ptr;
	}

	internal unsafe static PointAccuracy** atu(std.gp* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (PointAccuracy**)ptr;
			}
			ptr = @new(num);
		}
		return (PointAccuracy**)ptr;
	}

	internal unsafe static SideAccuracy** atv(std.gq* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (SideAccuracy**)ptr;
			}
			ptr = @new(num);
		}
		return (SideAccuracy**)ptr;
	}

	internal unsafe static DirectAccuaracy** atw(std.gr* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (DirectAccuaracy**)ptr;
			}
			ptr = @new(num);
		}
		return (DirectAccuaracy**)ptr;
	}

	/// <summary>
	/// Growth rule for RelativeAccuracy pointers; aug, auj and aum below apply it to the other
	/// accuracy storages.
	/// </summary>
	internal unsafe static uint aud(std.gk* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal unsafe static uint aug(std.gl* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal unsafe static uint auj(std.gm* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal unsafe static uint aum(std.gn* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// The same standard-error formula without the +1. A redundancy below 1 gives 0 rather than a
	/// division by zero.
	/// </summary>
	internal unsafe static void avm(ParamLevelAdjust* a)
	{
		// Example: 12 and 5 give r = 7, so the error is sqrt(sum / 7), where afs would use 8.
		int num = *(int*)((nint)a + 100) - *(int*)((nint)a + 96);
		if (num >= 1)
		{
			*(double*)((nint)a + 112) = Math.Sqrt(*(double*)((nint)a + 88) / (double)num);
		}
		else
		{
			*(double*)((nint)a + 112) = 0.0;
		}
	}

	/// <summary>
	/// Packed-index rule of apm: (row, col) and (col, row) map to the same element.
	/// </summary>
	internal unsafe static int avt(ParamLevelAdjust* a, int row, int col)
	{
		int result;
		if (row >= col)
		{
			result = (row + 1) * row / 2 + col;
		}
		else
		{
			result = (col + 1) * col / 2 + row;
		}
		return result;
	}

	/// <summary>
	/// Swaps the three OppositeElevationDifference pointers.
	/// </summary>
	internal unsafe static void awg(std.dm* a, std.dm* _Right)
	{
		OppositeElevationDifference** ptr = *(OppositeElevationDifference***)a;
		*(OppositeElevationDifference***)a = *(OppositeElevationDifference***)_Right;
		*(OppositeElevationDifference***)_Right = ptr;
		OppositeElevationDifference** ptr2 = *(OppositeElevationDifference***)((nint)a + 4);
		*(OppositeElevationDifference***)((nint)a + 4) = *(OppositeElevationDifference***)((nint)_Right + 4);
		*(OppositeElevationDifference***)((nint)_Right + 4) = ptr2;
		OppositeElevationDifference** ptr3 = *(OppositeElevationDifference***)((nint)a + 8);
		*(OppositeElevationDifference***)((nint)a + 8) = *(OppositeElevationDifference***)((nint)_Right + 8);
		*(OppositeElevationDifference***)((nint)_Right + 8) = ptr3;
	}

	/// <summary>
	/// The mode at +264 picks the standard error: mode 0 copies the prior value at +88, mode 1
	/// computes it from the residual sums, and any other mode leaves it unchanged.
	/// </summary>
	internal unsafe static void awo(ParamPlaneAdjust* a)
	{
		int num = *(int*)((nint)a + 264);
		if (num != 0)
		{
			// The redundancy here is the two observation counts, minus twice the count at +200,
			// minus the count at +204. agn and ajt add a datum count to the same expression.
			if (num == 1)
			{
				*(double*)((nint)a + 96) = Math.Sqrt((*(double*)((nint)a + 152) + *(double*)((nint)a + 144)) / (double)(*(int*)((nint)a + 196) - (*(int*)((nint)a + 200) << 1) - *(int*)((nint)a + 204) + *(int*)((nint)a + 192)));
			}
		}
		else
		{
			*(double*)((nint)a + 96) = *(double*)((nint)a + 88);
		}
	}

	/// <summary>
	/// Packed-index rule of apm, repeated for this class.
	/// </summary>
	internal unsafe static int axm(ParamPlaneAdjust* a, int row, int col)
	{
		int result;
		if (row >= col)
		{
			result = (row + 1) * row / 2 + col;
		}
		else
		{
			result = (col + 1) * col / 2 + row;
		}
		return result;
	}

	/// <summary>
	/// The observation weight is mu² over the variance of a distance, built from a fixed error plus
	/// a scale error per kilometre of length s. Reciprocal (two-way) sides get half the variance.
	/// Two unit conventions are chosen by the value at +8; for other values the result stays NaN.
	/// </summary>
	internal unsafe static double axo(ParamPlaneAdjust* a, double mu, double fixError, double scaleError, double s, [MarshalAs(UnmanagedType.U1)] bool IsReciprocalSid)
	{
		// NaN stays the result for any mode value at +8 other than 0 or 1.
		double result = double.NaN;
		int num = *(int*)((nint)a + 8);
		if (num != 0)
		{
			if (num == 1)
			{
				if (IsReciprocalSid)
				{
					// Mode 1 squares each part separately: the variance is (b² s² 1E-06 + a²) ×
					// 0.01, halved for a two-way side. With a = 2, b = 2 and s = 1000 this is
					// 0.08, a weight of 12.5 when mu = 1.
					result = mu * mu / ((scaleError * scaleError * s * s * 1E-06 + fixError * fixError) * 0.01 * 0.5);
				}
				else
				{
					result = mu * mu / ((scaleError * scaleError * s * s * 1E-06 + fixError * fixError) * 0.01);
				}
			}
		}
		else if (IsReciprocalSid)
		{
			// Mode 0 adds the parts before squaring: (b·s·0.001 + a) × 0.1. The same a = 2, b = 2,
			// s = 1000 gives 0.4, squared 0.16, a weight of 6.25; a two-way side divides by √2
			// first.
			result = mu * mu / Math.Pow((scaleError * s * 0.001 + fixError) * 0.1 / Math.Sqrt(2.0), 2.0);
		}
		else
		{
			result = mu * mu / Math.Pow((scaleError * s * 0.001 + fixError) * 0.1, 2.0);
		}
		return result;
	}

	internal unsafe static void axz(ParamPlaneAdjust* a, sbyte** dest, sbyte* source)
	{
		// Unlike afi, *dest is not set to null after release; the new buffer overwrites it just
		// after.
		if (*dest != null)
		{
			bdv(*dest);
		}
		sbyte* ptr = source;
		if (*source != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		// num counts the terminator and is used both for the request and as strcpy_s's destination
		// size.
		int num = (int)((nint)ptr - (nint)source + 1);
		*dest = (sbyte*)bds((uint)num);
		strcpy_s(*dest, (uint)num, source);
	}

	/// <summary>
	/// Forwards to ayl.
	/// </summary>
	internal unsafe static void ayb(std.hc* a)
	{
		ayl(a);
	}

	/// <summary>
	/// Move for SPEPName pointer storage: it takes over _Right's pointers and zeroes them.
	/// </summary>
	internal unsafe static std.hc* bjg(std.hc* a, std.hc* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Runs ayl on the object at the first field, if one is set.
	/// </summary>
	internal unsafe static void ayk(std.hd* a)
	{
		std.hc* ptr = *(std.hc**)a;
		if (ptr != null)
		{
			ayl(ptr);
		}
	}

	/// <summary>
	/// Allocates SPEPName pointer capacity through ayo.
	/// </summary>
	internal unsafe static void aym(std.hc* a, uint _Newcapacity)
	{
		SPEPName** ptr = ayo((std.he*)(void*)a, _Newcapacity);
		*(SPEPName***)a = ptr;
		*(SPEPName***)((nint)a + 4) = ptr;
		*(SPEPName***)((nint)a + 8) = (SPEPName**)((int)_Newcapacity * 4 + (nint)ptr);
	}

	internal unsafe static void ayn(std.hc* a, SPEPName** _First, SPEPName** _Last)
	{
	}

	/// <summary>
	/// Shared allocation rule for SPEPName pointer slots.
	/// </summary>
	internal unsafe static SPEPName** ayo(std.he* a, uint _Count)
	{
		if (_Count > 1073741823)
		{
			xm();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num >= 4096)
		{
			ptr = ace(num);
		}
		else
		{
			if (num == 0)
			{
				ptr = null;
				return (SPEPName**)ptr;
			}
			ptr = @new(num);
		}
		return (SPEPName**)ptr;
	}

	/// <summary>
	/// Growth rule for SPEPName pointers.
	/// </summary>
	internal unsafe static uint aza(std.hc* a, uint _Newsize)
	{
		int num = *(int*)((nint)a + 8) - *(int*)(void*)a >> 2;
		uint num2 = (uint)num;
		uint num3 = checked((uint)num2 >> 1);
		if (num2 > 1073741823 - num3)
		{
			return _Newsize;
		}
		uint num4 = (uint)unchecked(checked((uint)num3) + checked((uint)num2));
		uint result;
		if (num4 >= _Newsize)
		{
			result = (uint)num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Returns a unchanged, and the next method has an empty body.
	/// </summary>
	internal unsafe static PlaneAdjustFileIO* azb(PlaneAdjustFileIO* a)
	{
		return a;
	}

	internal unsafe static void azc(PlaneAdjustFileIO* a)
	{
	}

	/// <summary>
	/// Move for PointAccuracy pointer storage: it takes over _Right's pointers and zeroes them.
	/// </summary>
	internal unsafe static std.gl* bjf(std.gl* a, std.gl* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		*(int*)(void*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return a;
	}

	/// <summary>
	/// Returns a unchanged.
	/// </summary>
	internal unsafe static QusiStablePlaneBaseAdjust* azh(QusiStablePlaneBaseAdjust* a)
	{
		return a;
	}

	/// <summary>
	/// Static form of the packed index of apm.
	/// </summary>
	internal static int azi(int row, int col)
	{
		int result;
		if (row >= col)
		{
			result = (row + 1) * row / 2 + col;
		}
		else
		{
			result = (col + 1) * col / 2 + row;
		}
		return result;
	}

	/// <summary>
	/// Returns a unchanged, and azn below is empty.
	/// </summary>
	internal unsafe static SurveyBaseAlogorithm* azm(SurveyBaseAlogorithm* a)
	{
		return a;
	}

	internal unsafe static void azn(SurveyBaseAlogorithm* a)
	{
	}

	/// <summary>
	/// Plane distance between two points. A null point gives 0 rather than an error.
	/// </summary>
	internal unsafe static double azo(Point2D* startPoint, Point2D* endPoint)
	{
		if (startPoint == null || endPoint == null)
		{
			return 0.0;
		}
		// x and y are read from +24 and +32; squaring makes the order of subtraction irrelevant.
		return Math.Sqrt(Math.Pow(*(double*)((nint)endPoint + 32) - *(double*)((nint)startPoint + 32), 2.0) + Math.Pow(*(double*)((nint)endPoint + 24) - *(double*)((nint)startPoint + 24), 2.0));
	}

	/// <summary>
	/// Straight-line distance between the coordinate pairs: (0, 0) to (3, 4) gives 5.
	/// </summary>
	internal static double azo(double startX, double startY, double endX, double endY)
	{
		return Math.Sqrt(Math.Pow(startX - endX, 2.0) + Math.Pow(startY - endY, 2.0));
	}

	/// <summary>
	/// Grid azimuth from the start point to the end point, in radians in the range 0 to 2π.
	/// Coordinates are read from +24 and +32. Example: dx = −1, dy = 1 gives Atan(−1) + π = 3π/4.
	/// </summary>
	internal unsafe static double azp(Point2D* startPoint, Point2D* endPoint)
	{
		double num = *(double*)((nint)endPoint + 24) - *(double*)((nint)startPoint + 24);
		double num2 = *(double*)((nint)endPoint + 32) - *(double*)((nint)startPoint + 32);
		double num3;
		// When dx is almost zero the tangent is undefined, so the result is π/2 or 3π/2 depending
		// on the sign of dy. When dy is also 0, this gives 3π/2.
		if (Math.Abs(num) < 1E-10)
		{
			if (num2 > 0.0)
			{
				num3 = Math.PI / 2.0;
			}
			else
			{
				num3 = Math.PI * 3.0 / 2.0;
			}
		}
		else
		{
			num3 = Math.Atan(num2 / num);
		}
		// Atan returns values from −π/2 to π/2, so a negative dx adds π to reach the left half.
		if (num < 0.0)
		{
			num3 += Math.PI;
		}
		// dx > 0 with dy < 0 gives a negative Atan, and adding 2π moves it into the 3π/2 to 2π
		// range.
		if (num > 0.0 && num2 < 0.0)
		{
			num3 += Math.PI * 2.0;
		}
		return num3;
	}

	/// <summary>
	/// Same rule as the Point2D form, applied to differences that are already taken.
	/// </summary>
	internal static double azp(double deltaX, double deltaY)
	{
		double num;
		if (Math.Abs(deltaX) < 1E-10)
		{
			if (deltaY > 0.0)
			{
				num = Math.PI / 2.0;
			}
			else
			{
				num = Math.PI * 3.0 / 2.0;
			}
		}
		else
		{
			num = Math.Atan(deltaY / deltaX);
		}
		if (deltaX < 0.0)
		{
			num += Math.PI;
		}
		if (deltaX > 0.0 && deltaY < 0.0)
		{
			num += Math.PI * 2.0;
		}
		return num;
	}

	/// <summary>
	/// Takes end minus start and uses the difference form. (0, 0) to (1, −1) gives Atan(−1) + 2π =
	/// 7π/4.
	/// </summary>
	internal static double azp(double startX, double startY, double endX, double endY)
	{
		double num = endX - startX;
		return azp(num, endY - startY);
	}

	/// <summary>
	/// Index of the largest value. Ties keep the first index, and size must be at least 1 because
	/// data[0] is read without a check.
	/// </summary>
	internal unsafe static int azq(double* data, int size)
	{
		double num = *data;
		int num2 = 0;
		int num3 = 1;
		if (1 < size)
		{
			do
			{
				double num4 = *(double*)(num3 * 8 + (nint)data);
				// A strict > keeps the first of equal maxima; a NaN after the first position never
				// replaces the current maximum.
				if (num4 > num)
				{
					num = num4;
					num2 = num3;
				}
				num3++;
			}
			while (num3 < size);
		}
		return num2;
	}

	/// <summary>
	/// Third side of a triangle by the law of cosines. The horizontal angle is hz2 − hz1 in packed
	/// DMS, wrapped into 0 to 2π.
	/// </summary>
	internal static double TriangleThirdSide(double s1, double s2, double hz1, double hz2)
	{
		double num = DmsToRadian(hz2) - DmsToRadian(hz1);
		double num2;
		if (num < 0.0)
		{
			num2 = num + Math.PI * 2.0;
		}
		else
		{
			num2 = num;
		}
		// Example: s1 = 3, s2 = 4 and a 90° angle (hz2 − hz1 = 90.0000) give sqrt(9 + 16 − 0) = 5.
		return Math.Sqrt(s1 * s1 + s2 * s2 - Math.Cos(num2) * (s1 * 2.0 * s2));
	}

	/// <summary>
	/// The z part of the cross product (B − A) × (C − B). Its sign tells which way the path A→B→C
	/// turns, and 0 means the three points are on one line.
	/// </summary>
	internal unsafe static double azs(Point2D* pointA, Point2D* pointB, Point2D* pointC)
	{
		double result = *(double*)((nint)pointB + 24);
		double result2 = *(double*)((nint)pointB + 32);
		// Example: A(0, 0), B(1, 0), C(1, 1), with x at +24 and y at +32, give 1 × 1 − 0 × 0 = 1.
		return (result - *(double*)((nint)pointA + 24)) * (*(double*)((nint)pointC + 32) - result2) - (result2 - *(double*)((nint)pointA + 32)) * (*(double*)((nint)pointC + 24) - result);
	}

	/// <summary>
	/// Clockwise angle from dir1 to dir2, wrapped into 0 to 2π.
	/// </summary>
	internal static double azu(double dir1, double dir2)
	{
		// Example: from 350° to 10°, in radians, the difference is negative, and adding 2π gives
		// 20°.
		double num = dir2 - dir1;
		if (num < 0.0)
		{
			num += Math.PI * 2.0;
		}
		return num;
	}

	/// <summary>
	/// Smallest angle between the two directions, always in 0 to π.
	/// </summary>
	internal static double azv(double dir1, double dir2)
	{
		double num = dir2 - dir1;
		if (num < 0.0)
		{
			num += Math.PI * 2.0;
		}
		// Example: a difference of 300° becomes 60°.
		if (num > Math.PI)
		{
			num = Math.PI * 2.0 - num;
		}
		return num;
	}

	/// <summary>
	/// Copy-assignment partner of aeb: both strings go through zd, which skips self-assignment, and
	/// the nineteen doubles are copied directly.
	/// </summary>
	internal unsafe static TrackLinearDataInfo* bix(TrackLinearDataInfo* a, TrackLinearDataInfo* A_0)
	{
		zd((std.ay*)(void*)a, (std.ay*)(void*)A_0);
		*(double*)((nint)a + 24) = *(double*)((nint)A_0 + 24);
		*(double*)((nint)a + 32) = *(double*)((nint)A_0 + 32);
		*(double*)((nint)a + 40) = *(double*)((nint)A_0 + 40);
		*(double*)((nint)a + 48) = *(double*)((nint)A_0 + 48);
		*(double*)((nint)a + 56) = *(double*)((nint)A_0 + 56);
		*(double*)((nint)a + 64) = *(double*)((nint)A_0 + 64);
		*(double*)((nint)a + 72) = *(double*)((nint)A_0 + 72);
		*(double*)((nint)a + 80) = *(double*)((nint)A_0 + 80);
		*(double*)((nint)a + 88) = *(double*)((nint)A_0 + 88);
		*(double*)((nint)a + 96) = *(double*)((nint)A_0 + 96);
		*(double*)((nint)a + 104) = *(double*)((nint)A_0 + 104);
		*(double*)((nint)a + 112) = *(double*)((nint)A_0 + 112);
		*(double*)((nint)a + 120) = *(double*)((nint)A_0 + 120);
		*(double*)((nint)a + 128) = *(double*)((nint)A_0 + 128);
		*(double*)((nint)a + 136) = *(double*)((nint)A_0 + 136);
		*(double*)((nint)a + 144) = *(double*)((nint)A_0 + 144);
		*(double*)((nint)a + 152) = *(double*)((nint)A_0 + 152);
		*(double*)((nint)a + 160) = *(double*)((nint)A_0 + 160);
		*(double*)((nint)a + 168) = *(double*)((nint)A_0 + 168);
		zd((std.ay*)((nint)a + 176), (std.ay*)((nint)A_0 + 176));
		return a;
	}

	/// <summary>
	/// Overrides the lateral limit at +496, which bap sets to 50.
	/// </summary>
	internal unsafe static void bab(TrackLinearJointAlgorithm* a, double lateralOfsLimit)
	{
		*(double*)((nint)a + 496) = lateralOfsLimit;
	}

	/// <summary>
	/// Overrides the vertical limit at +504, which bap sets to 70.
	/// </summary>
	internal unsafe static void bac(TrackLinearJointAlgorithm* a, double verticalOfsLimit)
	{
		*(double*)((nint)a + 504) = verticalOfsLimit;
	}

	/// <summary>
	/// Overrides the gauge limit at +512, which bap sets to 5.
	/// </summary>
	internal unsafe static void bad(TrackLinearJointAlgorithm* a, double gaugeOfsLimit)
	{
		*(double*)((nint)a + 512) = gaugeOfsLimit;
	}

	/// <summary>
	/// Overrides the superelevation limit at +520, which bap sets to 7.
	/// </summary>
	internal unsafe static void bae(TrackLinearJointAlgorithm* a, double superElevationOfsLimit)
	{
		*(double*)((nint)a + 520) = superElevationOfsLimit;
	}

	/// <summary>
	/// Overrides the iteration tolerance at +528, which bap sets to 1E-05.
	/// </summary>
	internal unsafe static void baf(TrackLinearJointAlgorithm* a, double iteratorLimit)
	{
		*(double*)((nint)a + 528) = iteratorLimit;
	}

	/// <summary>
	/// Stores laterP at +32; bap leaves this field unset.
	/// </summary>
	internal unsafe static void bag(TrackLinearJointAlgorithm* a, double laterP)
	{
		*(double*)((nint)a + 32) = laterP;
	}

	/// <summary>
	/// Stores verticalP at +24.
	/// </summary>
	internal unsafe static void bah(TrackLinearJointAlgorithm* a, double verticalP)
	{
		*(double*)((nint)a + 24) = verticalP;
	}

	/// <summary>
	/// Stores gaugeP at +48.
	/// </summary>
	internal unsafe static void bai(TrackLinearJointAlgorithm* a, double gaugeP)
	{
		*(double*)((nint)a + 48) = gaugeP;
	}

	/// <summary>
	/// Stores superEleP at +40.
	/// </summary>
	internal unsafe static void baj(TrackLinearJointAlgorithm* a, double superEleP)
	{
		*(double*)((nint)a + 40) = superEleP;
	}

	/// <summary>
	/// Returns the pointer stored at +536 as it is, without copying.
	/// </summary>
	internal unsafe static sbyte* bak(TrackLinearJointAlgorithm* a)
	{
		return *(sbyte**)((nint)a + 536);
	}

	/// <summary>
	/// A status of 0 needs no joining and counts as success. Otherwise baq must succeed before bar
	/// decides the result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bal(TrackLinearJointAlgorithm* a)
	{
		// bao refreshes the status at +60 before it is read here.
		bao(a);
		if (*(int*)((nint)a + 60) == 0)
		{
			return true;
		}
		if (!baq(a))
		{
			return false;
		}
		int num;
		// bar's result is returned unchanged; num only carries it through as an int.
		if (bar(a))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Sets the status from the two values at +224 and +424: 3 when both are positive, 2 or 1 when
	/// only one is, 0 when neither is.
	/// </summary>
	internal unsafe static JPStatus bao(TrackLinearJointAlgorithm* a)
	{
		if (*(double*)((nint)a + 224) > 0.0 && *(double*)((nint)a + 424) > 0.0)
		{
			*(int*)((nint)a + 60) = 3;
		}
		else if (*(double*)((nint)a + 424) > 0.0)
		{
			*(int*)((nint)a + 60) = 2;
		}
		else if (*(double*)((nint)a + 224) > 0.0)
		{
			*(int*)((nint)a + 60) = 1;
		}
		else
		{
			*(int*)((nint)a + 60) = 0;
		}
		return (JPStatus)(*(int*)((nint)a + 60));
	}

	/// <summary>
	/// Default limits: lateral 50, vertical 70, gauge 5, superelevation 7, and an iteration
	/// tolerance of 1E-05. The indices at +8 and +12 start at −1.
	/// </summary>
	internal unsafe static void bap(TrackLinearJointAlgorithm* a)
	{
		*(int*)((nint)a + 64) = 1;
		*(sbyte*)((nint)a + 56) = 0;
		*(double*)((nint)a + 496) = 50.0;
		*(double*)((nint)a + 504) = 70.0;
		*(double*)((nint)a + 512) = 5.0;
		*(double*)((nint)a + 520) = 7.0;
		*(double*)((nint)a + 528) = 1E-05;
		*(double*)((nint)a + 488) = 50.0;
		*(int*)((nint)a + 8) = -1;
		*(int*)((nint)a + 12) = -1;
	}

	/// <summary>
	/// Inclusive range test. The ends are swapped first, so the order of start and end does not
	/// matter.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bbf(TrackLinearJointAlgorithm* a, int start, int end, int compare)
	{
		if (start > end)
		{
			int num = start;
			start = end;
			end = num;
		}
		bool result;
		// Example: start 10, end 4 and compare 4 give the range [4, 10], which returns true.
		if (compare >= start && compare <= end)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Assigns [_First, _Last) through bbk with a default forward-iterator tag.
	/// </summary>
	internal unsafe static void bbi(std.cu* a, TrackLinearDataInfo* _First, TrackLinearDataInfo* _Last)
	{
		std.forward_iterator_tag _Val = default(std.forward_iterator_tag);
		bbk(a, _First, _Last, _Val);
	}

	/// <summary>
	/// Always throws, wrapping both the first failure and the one raised during cleanup; it never
	/// returns.
	/// </summary>
	internal static void bbm(Exception innerException, Exception nestedException)
	{
		throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Always throws ModuleLoadException with the given text. The overload below adds an inner
	/// exception.
	/// </summary>
	internal static void bbn(string errorMessage)
	{
		throw new d.ModuleLoadException(errorMessage);
	}

	internal static void bbn(string errorMessage, Exception innerException)
	{
		throw new d.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the module uninitializer's list; bck registers bcp through it.
	/// </summary>
	internal static void bbo(EventHandler handler)
	{
		d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Builds a managed Guid from the native layout: a 4-byte field at 0, 2-byte fields at +4 and
	/// +6, then eight single bytes from +8 to +15.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid bbp(_GUID* guid)
	{
		Guid result = new Guid(*(uint*)(void*)guid, *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
		return result;
	}

	/// <summary>
	/// True only when __scrt_native_dllmain_reason is greater than 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		int num;
		if (__scrt_native_dllmain_reason <= 1)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num != 0;
	}

	/// <summary>
	/// Does nothing beyond GC.KeepAlive on a boxed constant and returns 0; cookie is not read.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int bbs(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when bbt holds and vx is false, or when bbu holds, we is false and the native startup
	/// state is still uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[SecuritySafeCritical]
	internal static bool bbv()
	{
		int num;
		if (bbt() && !vx)
		{
			num = 1;
		}
		else if (bbu() && !we && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Returns the flag vv unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bbw()
	{
		return vv;
	}

	/// <summary>
	/// Each of the reset methods from here to bce puts one static back to 0 or false.
	/// </summary>
	internal static void bby()
	{
		vz = 0;
	}

	internal static void bbz()
	{
		vt = 0;
	}

	internal static void bca()
	{
		wc = false;
	}

	internal static void bcb()
	{
		wd = (d.Progress)0;
	}

	internal static void bcc()
	{
		wa = (d.Progress)0;
	}

	internal static void bcd()
	{
		vr = (d.Progress)0;
	}

	internal static void bce()
	{
		vu = (d.Progress)0;
	}

	/// <summary>
	/// Stores this message through bcv before bbx runs; bcu always returns the text stored most
	/// recently.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void bcg(d.LanguageSupport* a)
	{
		bcv((iq*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bbx();
	}

	/// <summary>
	/// Stores the unload-registration message, then registers bcp through bbo.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void bck(d.LanguageSupport* a)
	{
		bcv((iq*)a, "The C++ module failed to load during registration for the unload events.\n");
		bbo(bcp);
	}

	/// <summary>
	/// Runs _app_exit_callback; bcp and bcq call it between the counter decrement and the final
	/// cleanup.
	/// </summary>
	[SecurityCritical]
	internal static void bcm()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears vx. When wb is set, it calls _cexit and resets both the
	/// native startup state and wb. we is cleared in every case, and cookie is not read.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int bcn(void* cookie)
	{
		_exit_callback();
		vx = false;
		if (wb)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			wb = false;
		}
		we = false;
		return 0;
	}

	/// <summary>
	/// Interlocked.Exchange lets only the first caller run the exit callbacks. The shared counter
	/// is decremented, and only when it reaches zero is final cleanup run.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void bcp(object A_0, EventArgs A_1)
	{
		// vz must be nonzero. Exchange returns the old value of vt, so only the first caller sees
		// 0.
		if (vz != 0 && Interlocked.Exchange(ref vt, 1) == 0)
		{
			// The decrement happens before bcm; flag records whether this was the last count, and
			// only then does bco run afterwards.
			bool flag = Interlocked.Decrement(ref vy) == 0;
			bcm();
			if (flag)
			{
				bco();
			}
		}
	}

	/// <summary>
	/// Undoes bct's increment after a load failure by running the same exit steps as bcp. Any
	/// exception raised here goes to bbm together with the original one, and bbm throws.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void bcq(d.LanguageSupport* a, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref vy) == 0;
			bcm();
			if (flag)
			{
				bco();
			}
		}
		catch (Exception nestedException)
		{
			bbm(innerException, nestedException);
		}
	}

	/// <summary>
	/// Allocates the GCHandle slot through bcx and returns a.
	/// </summary>
	[SecurityCritical]
	internal unsafe static d.LanguageSupport* bcr(d.LanguageSupport* a)
	{
		bcx((iq*)a);
		return a;
	}

	/// <summary>
	/// Frees the GCHandle slot through bcw.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void bcs(d.LanguageSupport* a)
	{
		bcw((iq*)a);
	}

	/// <summary>
	/// The counter is incremented inside a finally block within a constrained region, so it is
	/// never skipped by an asynchronous abort. The flag records whether it has to be undone if
	/// loading fails.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void bct(d.LanguageSupport* a)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The default message is set before anything else can fail, so bcu has text to report
			// in the catch.
			bcv((iq*)a, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref vy);
				flag = true;
			}
			// bcl runs only after the counter has been raised.
			bcl(a);
		}
		catch (Exception innerException)
		{
			// Example: if bcv throws, flag is still false and bcq is skipped, so the count is not
			// lowered.
			if (flag)
			{
				bcq(a, innerException);
			}
			// bbn always throws, so every failure here ends as a ModuleLoadException carrying the
			// stored message.
			bbn(bcu((iq*)a), innerException);
		}
	}

	/// <summary>
	/// The int at a is the GCHandle value created by bcx; its Target is the last string given to
	/// bcv.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string bcu(iq* a)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)(void*)a);
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the handle's target with t and returns a, so calls can be chained.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static iq* bcv(iq* a, string t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)(void*)a);
		gCHandle.Target = t;
		return a;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so the freed handle value is not kept.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void bcw(iq* a)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)(void*)a);
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its value at a as a 32-bit int.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static iq* bcx(iq* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Only exceptions carrying the one code checked here are recorded as current before terminate
	/// is called; all others return 0 and keep searching.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	internal unsafe static int bcy(_EXCEPTION_POINTERS* pExPtrs)
	{
		// The first field of the exception pointers is the exception record, and its first int is
		// the code compared here.
		EHExceptionRecord* ptr = *(EHExceptionRecord**)pExPtrs;
		if (*(int*)(void*)ptr != -529697949)
		{
			return 0;
		}
		*__current_exception() = ptr;
		*__current_exception_context() = *(void**)((nint)pExPtrs + 4);
		// terminate is called after the record and the context have been made current; the return
		// 0 after it is reached only if terminate returns.
		terminate();
		return 0;
	}

	/// <summary>
	/// Registers bda with _atexit_m, passing it as a function pointer.
	/// </summary>
	internal unsafe static void bcz()
	{
		_atexit_m((delegate*<void>)(&bda));
	}

	/// <summary>
	/// Pushes the facet onto the front of the list held in wq. If allocation fails, the flag logic
	/// frees the node before the exception leaves.
	/// </summary>
	internal unsafe static void bdb(std._Facet_base* _This)
	{
		// The 8 bytes hold two 4-byte fields: the next node at +0 and the facet at +4.
		std._Fac_node* ptr = (std._Fac_node*)@new(8u);
		bool flag = false;
		std._Fac_node* value;
		try
		{
			if (ptr != null)
			{
				*(std._Fac_node**)ptr = wq;
				*(std._Facet_base**)((nint)ptr + 4) = _This;
				value = ptr;
				flag = true;
			}
			else
			{
				value = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 8u);
			}
		}
		// The new node becomes the head, and the previous head is reached through its +0 field.
		wq = value;
	}

	/// <summary>
	/// Returns the GCHandle stored in wt, boxed, or null when wt is null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType bdc()
	{
		if (wt != null)
		{
			nint value = (IntPtr)wt;
			return GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Clears wt before bde stores the new lock object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void bdd(object value)
	{
		wt = null;
		bde(value);
	}

	/// <summary>
	/// True when bdf returns a lock object, false when it returns null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bdh()
	{
		int num;
		if (bdf() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// The lock object is created on first use, and the counter tracks nesting so that only the
	/// last matching release (bdj) disposes of it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void bdi()
	{
		if (!bdh())
		{
			bdd(new object());
			// The count is reset along with the new lock object, so nesting starts again from
			// zero.
			wu = 0;
		}
		wu++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void bdj()
	{
		// Each bdj balances one bdi; when the count reaches 0, bdg runs.
		wu--;
		if (wu == 0)
		{
			bdg();
		}
	}

	/// <summary>
	/// Enters the monitor of the lock object from bdf; bdl below exits it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void bdk()
	{
		Monitor.Enter(bdf());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void bdl()
	{
		Monitor.Exit(bdf());
	}

	/// <summary>
	/// Enters the lock only if a lock object exists, and reports whether it did. _atexit_helper
	/// proceeds only when this is true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bdm()
	{
		bool result = false;
		if (bdh())
		{
			bdk();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits the lock only if a lock object exists, and reports whether it did.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bdn()
	{
		bool result = false;
		if (bdh())
		{
			bdl();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a reference through bdi, then reports whether a lock object now exists.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bdo()
	{
		bdi();
		return bdh();
	}

	/// <summary>
	/// Releases one reference through bdj.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void bdp()
	{
		bdj();
	}

	/// <summary>
	/// Appends func to the encoded exit list under the lock. When the list is full it grows by its
	/// own size, capped at 512 entries; if that runs out of memory, it retries with only 4 extra
	/// slots. It returns 0 on success and −1 for a null function, a failed lock or a failed
	/// allocation.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		// flag is compared with bdm's result, so the body runs only after the lock has been
		// entered.
		bool flag = true;
		delegate*<void> result = null;
		if (func == null)
		{
			return -1;
		}
		if (bdm() == flag)
		{
			try
			{
				try
				{
					// Both list pointers are stored encoded and are decoded here before any
					// arithmetic.
					delegate*<void>* ptr = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* ptr2 = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					int num = (int)((nint)ptr2 - (nint)ptr);
					// Entries are 4 bytes, so (end − begin) >> 2 is the number in use, and the
					// list is full once that exceeds size − 1. With size 32 and 128 bytes used, 32
					// > 31, so it grows.
					if (*__pexit_list_size - 1 < (uint)num >> 2)
					{
						try
						{
							// num2 is the current size in bytes and num3 caps the extra bytes at
							// 2048, which is 512 entries. Size 32 grows to 256 bytes, or 64
							// entries.
							uint num2 = *__pexit_list_size * 4;
							uint num3 = ((num2 < 2048) ? num2 : 2048u);
							// The list pointers are decoded before resizing and re-encoded after,
							// so the stored values always remain in encoded form.
							IntPtr intPtr = Marshal.ReAllocHGlobal(new IntPtr((void*)ptr), new IntPtr((int)(num2 + num3)));
							// end is rebuilt from its byte offset num because ReAllocHGlobal can
							// move the block.
							ptr2 = (delegate*<void>*)((nint)intPtr.ToPointer() + num);
							ptr = (delegate*<void>*)intPtr.ToPointer();
							uint num5 = *__pexit_list_size;
							uint num6 = ((512 < num5) ? 512u : num5);
							*__pexit_list_size = num5 + num6;
						}
						catch (OutOfMemoryException)
						{
							// The fallback asks for 16 more bytes than the current size, which is
							// room for 4 entries.
							IntPtr intPtr2 = Marshal.ReAllocHGlobal(new IntPtr((void*)ptr), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
							ptr2 = (delegate*<void>*)((nint)intPtr2.ToPointer() - (nint)ptr + (nint)ptr2);
							ptr = (delegate*<void>*)intPtr2.ToPointer();
							*__pexit_list_size += 4u;
						}
					}
					*ptr2 = func;
					// After func is stored, end moves forward by one 4-byte entry.
					ptr2 = (delegate*<void>*)((nint)ptr2 + 4);
					result = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(ptr);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(ptr2);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// bdn releases the lock in finally, even when an OutOfMemoryException was caught
				// and result stayed null.
				bdn();
			}
			if (result != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Starts the exit list with 128 bytes, which is 32 four-byte entries, to match the stored
	/// size.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (bdo() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			// Begin and end start as the same encoded pointer, which is an empty list; ws records
			// 32 slots.
			wr = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			wv = wr;
			ws = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the app-domain list, except that it returns 1 even when bdo reports no lock
	/// and the list is left unset.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (bdo() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Returns the ModuleHandle of the module that defines d.ThisModule; bdr resolves tokens
	/// against it.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle bdq()
	{
		return typeof(d.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata token, resolves it in this module and returns the
	/// function pointer of the resolved method.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> bdr(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = bdq();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

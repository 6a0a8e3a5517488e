/*
 * Supplies the low-level support for a module that mixes managed and native code. It has memory
 * helpers that send small and large requests down different paths, and pointer-level accessors for
 * character, wide-character and permission storage and their iterators. GCHandle wrappers keep a
 * resolve handler, a GartevoVrmConnector and a load-error string reachable from native memory. It
 * also keeps the module's start-up and shutdown bookkeeping. Many helpers treat the first 8 bytes
 * of a struct as its whole state, holding either a raw pointer or a GCHandle stored as a long.
 * Initialize counts a domain into InitializedDomainCount and DomainUnload or Cleanup counts it
 * back out, and only the domain that brings the count to zero calls aih; the _initatexit methods
 * take a reference on a shared lock object and set up encoded exit-callback lists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

internal partial class Module1
{
		/// <summary>
		/// Set to 1 by the first DomainUnload that gets past its Interlocked.Exchange guard, so the
		/// unload work runs at most once; ResetUninitialized puts it back to 0.
		/// FixedAddressValueType keeps this static at one fixed address.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static int ModuleUninitialized;

		/// <summary>
		/// Each Progress field here has a matching Reset method further down that puts it back to
		/// NotStarted.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static CrtImplementationDetails.Progress VtablesProgress;

		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static CrtImplementationDetails.Progress NativeProgress;

		/// <summary>
		/// DomainUnload does nothing while this is 0; ResetInitialized sets it back to 0.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static int ModuleInitialized;

		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static bool IsDefaultDomain;

		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static CrtImplementationDetails.Progress PerProcessProgress;

		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static CrtImplementationDetails.Progress PerAppDomainProgress;

		/// <summary>
		/// End of the per-domain exit list, stored in the same encoded form as the begin pointer.
		/// _initatexit_app_domain makes begin and end equal, which marks the list empty.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static unsafe delegate*<void>* __onexitend_app_domain = null;

		/// <summary>
		/// Raw form of a GCHandle to the shared lock object. GetLockHandle rebuilds a handle from
		/// it only when it is non-null, and SetLockObject clears it before storing a new object.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static unsafe void* LockHandle;

		/// <summary>
		/// Number of outstanding InitializeLock calls. AddLockReference resets it to 0 whenever it
		/// creates a fresh lock object, and RemoveLockReference calls DestroyLock when it drops to
		/// 0.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static int LockRefCount;

		/// <summary>
		/// Capacity, in entries, of the per-domain exit list. It is 32 after
		/// _initatexit_app_domain, which matches its 256-byte block of 8-byte slots.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static ulong __exit_list_size_app_domain;

		/// <summary>
		/// Start of the per-domain exit list. _initatexit_app_domain sets it only in EncodePointer
		/// form, and it stays null until that method runs.
		/// </summary>
		[System.Runtime.CompilerServices.FixedAddressValueType]
		internal static unsafe delegate*<void>* __onexitbegin_app_domain = null;

		[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
		[System.Security.SecurityCritical]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
		public static extern unsafe void* DecodePointer(void* _Ptr);

		/// <summary>
		/// Both _initatexit methods pass their freshly allocated exit-list block through this call
		/// before storing it as the begin pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
		[System.Security.SecurityCritical]
		[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		public static extern unsafe void* EncodePointer(void* _Ptr);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void _invalid_parameter_noinfo_noreturn();

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void delete(void* p0, ulong p1);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ThrowLengthError(sbyte* p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* @new(ulong p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DeleteArray(void* p0, ulong p1);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int __CxxQueryExceptionSize();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* NewArray(ulong p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int __CxxDetectRethrow(void* p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DeleteArray(void* p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void** __current_exception_context();

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void terminate();

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void** __current_exception();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* _getFiberPtrId();

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void _cexit();

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void Sleep(uint p0);

		[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void abort();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void __security_init_cookie();

		// Methods

		internal static unsafe void* @new(ulong __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002)
		{
			// Placement form: the size is ignored and the caller's storage comes back unchanged,
			// so construction happens in memory the caller already owns. The third parameter is
			// unused and serves only to pick this overload.
			return _Where;
		}

		/// <summary>
		/// Same placement behaviour without the tag parameter: _Size is ignored and _Where is
		/// returned as given.
		/// </summary>
		internal static unsafe void* @new(ulong _Size, void* _Where)
		{
			return _Where;
		}

		internal static long MaxLongValue()
		{
			return long.MaxValue;
		}

		internal static unsafe void DestroyExceptionPtr(std.exception_ptr* s)
		{
			__ExceptionPtrDestroy(s);
		}

		[SpecialName]
		internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* s, std.exception_ptr* _Rhs)
		{
			// The copy goes through __ExceptionPtrCopy into s. Returning s lets assignments chain
			// like an assignment operator.
			__ExceptionPtrCopy(s, _Rhs);
			return s;
		}

		internal static unsafe void* AllocateBytes(ulong _Bytes)
		{
			// Unlike Allocate, this sends every size to @new, including 0 and sizes of 4096 and
			// up.
			return @new(_Bytes);
		}

		internal static unsafe void ContainerOrphanAll(std._Container_base0* s)
		{
		}

		internal static unsafe void ContainerAllocProxy(std._Container_base0* s, std._Fake_allocator* A_0)
		{
		}

		/// <summary>
		/// Only the first 8-byte word of _Right is copied into s; that word is all the state this
		/// assignment carries over.
		/// </summary>
		internal static unsafe std._Iterator_base12* AssignIterator(std._Iterator_base12* s, std._Iterator_base12* _Right)
		{
			*(long*)s = *(long*)_Right;
			return s;
		}

		internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* s, std._Fake_allocator* A_0, std._Container_base0* A_1)
		{
			return s;
		}

		internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* s)
		{
		}

		internal static unsafe void DestroyStringVal(std.bi* s)
		{
		}

		internal static unsafe void DestroyStringData(std.bm* s)
		{
		}

		/// <summary>
		/// Returns the same address reinterpreted at offset 0; nothing is copied.
		/// GetStringAllocatorConst, GetValAllocator and the permission variants below work the same
		/// way.
		/// </summary>
		internal static unsafe std.bo* GetStringAllocator(std.bb* s)
		{
			return (std.bo*)s;
		}

		internal static unsafe std.bo* GetStringAllocatorConst(std.bb* s)
		{
			return (std.bo*)s;
		}

		internal static unsafe void DestroyStringBuffer(std.bm._Bxty* s)
		{
		}

		internal static unsafe std.bo* CopyAllocator(std.bo* s, std.bo* _Al)
		{
			return s;
		}

		[SpecialName]
		internal static unsafe std.bo* AssignAllocator(std.bo* s, std.bo* A_0)
		{
			return s;
		}

		/// <summary>
		/// Returns a pointer to the larger value, not the value itself. On a tie the test is true
		/// and _Left wins: with 5 and 5 the result is _Left, with 3 and 7 it is _Right.
		/// </summary>
		internal static unsafe ulong* MaxOf(ulong* _Left, ulong* _Right)
		{
			ulong* result;
			if (*_Left >= *_Right)
			{
				result = _Left;
			}
			else
			{
				result = _Right;
			}
			return result;
		}

		internal static unsafe std.bo* GetValAllocator(std.bi* s)
		{
			return (std.bo*)s;
		}

		internal static unsafe std.bo* GetValAllocatorConst(std.bi* s)
		{
			return (std.bo*)s;
		}

		internal static unsafe void ConstructStringData(std.bm* s)
		{
		}

		internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
		{
			*_Left = *_Right;
		}

		internal static unsafe void DestroyPointer(sbyte** _Obj)
		{
		}

		internal static unsafe sbyte* UnfancyPointer(sbyte* _Ptr)
		{
			return _Ptr;
		}

		[SpecialName]
		internal static unsafe std.bn* AssignStringState(std.bn* s, std.bn* A_0)
		{
			return s;
		}

		internal static unsafe ulong StringMaxSize(std.bb* s)
		{
			// Returns long.MaxValue for any s, while AllocatorMaxSize below reports
			// ulong.MaxValue.
			return long.MaxValue;
		}

		internal static unsafe void DeallocateChars(sbyte* _Ptr, ulong _Size)
		{
		}

		internal static unsafe sbyte* AllocateChars(std.bo* s, ulong _Count)
		{
			void* memory;
			// Requests of 4096 bytes or more go through AllocateLargeBlock, and smaller nonzero ones
			// through @new. A count of 0 returns null without allocating.
			if (_Count >= 4096ul)
			{
				memory = AllocateLargeBlock(_Count);
			}
			else if (_Count != 0ul)
			{
				memory = @new(_Count);
			}
			else
			{
				memory = null;
			}
			return (sbyte*)memory;
		}

		internal static unsafe std.bo* ConstructAllocator(std.bo* s)
		{
			return s;
		}

		internal static unsafe ulong AllocatorMaxSize(std.bo* A_0)
		{
			return ulong.MaxValue;
		}

		internal static unsafe std.bo* ForwardAllocator(std.bo* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Direction matters: the 8-byte word at s (the second argument) is copied into _Obj (the
		/// first). ConstructPointerMove copies the same way.
		/// </summary>
		internal static unsafe void ConstructPointer(sbyte** _Obj, sbyte** s)
		{
			*(long*)_Obj = *(long*)s;
		}

		internal static unsafe sbyte** ForwardPointerRef(sbyte** _Val)
		{
			return _Val;
		}

		internal static unsafe void* VoidifyPointer(sbyte** _It)
		{
			return _It;
		}

		/// <summary>
		/// Also picks _Left on a tie, because the test is *_Right &gt;= *_Left. With 5 and 5 it
		/// returns _Left, with 3 and 7 _Left, and with 9 and 7 _Right.
		/// </summary>
		internal static unsafe ulong* MinOf(ulong* _Left, ulong* _Right)
		{
			ulong* result;
			if (*_Right >= *_Left)
			{
				result = _Left;
			}
			else
			{
				result = _Right;
			}
			return result;
		}

		internal static unsafe void* Allocate(ulong _Bytes)
		{
			// This uses the same split as AllocateChars: 4096 bytes and up go to AllocateLargeBlock,
			// 1 to 4095 go to @new, and 0 returns null.
			if (_Bytes >= 4096ul)
			{
				return AllocateLargeBlock(_Bytes);
			}
			if (_Bytes != 0ul)
			{
				return @new(_Bytes);
			}
			return null;
		}

		internal static ulong GetSizeOfN(ulong _Count)
		{
			// Returns _Count unchanged, with no multiplication, unlike PermissionBytes, which
			// multiplies by 72.
			return _Count;
		}

		internal static unsafe sbyte** MovePointer(sbyte** _Arg)
		{
			return _Arg;
		}

		internal static unsafe void* @new(ulong __unnamed000, void* _Where, i.__clr_placement_new_t __unnamed002)
		{
			return _Where;
		}

		internal static unsafe void SwapContainerProxy(std._Container_base0* s, std._Container_base0* A_0)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool GetCredentialsFlag(Credentials* s)
		{
			// Reads only the first byte of the Credentials struct; any nonzero byte gives true, so
			// 0x02 is true as well as 0x01.
			return *(byte*)s != 0;
		}

		internal static unsafe std.bb* AssignString(std.bb* s, std.bb* _Right)
		{
			// Self-assignment returns at once. Otherwise ReleaseString would run on the object before
			// CopyString reads from that same object as its source.
			if (s == _Right)
			{
				return s;
			}
			ReleaseString(s);
			CopyString(s, _Right);
			return s;
		}

		internal static unsafe void CopyAllocatorFrom(std.bb* s, std.bb* _Right)
		{
		}

		internal static unsafe std.bb* ForwardString(std.bb* _Val)
		{
			return _Val;
		}

		internal static unsafe void PropagateAllocator(std.bo* _Left, std.bo* _Right)
		{
		}

		internal static unsafe std.bo* ForwardAllocatorRef(std.bo* _Arg)
		{
			return _Arg;
		}

		internal static ulong ForwardLength(ulong _Len)
		{
			return _Len;
		}

		internal static unsafe void ConstructPointerMove(sbyte** _Obj, sbyte** s)
		{
			*(long*)_Obj = *(long*)s;
		}

		internal static unsafe std.bm* ForwardStringData(std.bm* _Val)
		{
			return _Val;
		}

		internal static unsafe std.bm* ForwardStringDataConst(std.bm* _Val)
		{
			return _Val;
		}

		internal static unsafe sbyte** ForwardPointerArg(sbyte** _Arg)
		{
			return _Arg;
		}

		internal static void RunFirstInitializer()
		{
			abi();
		}

		internal static void RunSecondInitializer()
		{
			abj();
		}

		// Set while the default load path is tried: a missing assembly raises the event again
		// there, and that call returns null instead of loading the same name once more.
		[ThreadStatic]
		internal static bool ResolvingFromDefaultPath;

		internal static Assembly OnCurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
		{
			// The probe path is the directory of the executing assembly plus the simple name with
			// .dll added. For args.Name "Foo, Culture=neutral", AssemblyName.Name gives "Foo", so
			// the method looks for Foo.dll beside this module.
			string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), string.Concat(new AssemblyName(args.Name).Name, ".dll"));
			Assembly assembly = null;
			if (File.Exists(path))
			{
				// A file found beside this module is loaded by path and wins; the default load
				// path is consulted only when no such file exists.
				assembly = Assembly.LoadFrom(path);
			}
			else if (!ResolvingFromDefaultPath)
			{
				ResolvingFromDefaultPath = true;
				try
				{
					// Only FileNotFoundException is swallowed below. A bad image or any other load
					// failure propagates to whatever code triggered the resolve.
					assembly = Assembly.Load(args.Name);
				}
				catch (FileNotFoundException)
				{
					// Not on the default load path either: null lets the load fail as usual.
				}
				finally
				{
					// Clearing the flag in finally means later resolves on this thread try the
					// default path again, even after a failed load.
					ResolvingFromDefaultPath = false;
				}
			}
			return assembly;
		}

		[SecuritySafeCritical]
		internal static unsafe ResolveEventHandler GetResolveHandler(msclr.cz* s)
		{
			// The first 8 bytes of s hold a GCHandle stored as a long. It must be called after
			// CreateResolveHandlerRoot and before FreeResolveHandler, because it has no allocated
			// handle to convert outside that window.
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			return (ResolveEventHandler)handle.Target;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe msclr.cz* SetResolveHandler(msclr.cz* s, ResolveEventHandler t)
		{
			// Retargets the existing handle in place instead of allocating a new one, so the value
			// stored in s does not change.
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			handle.Target = t;
			return s;
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static unsafe void FreeResolveHandler(msclr.cz* s)
		{
			// The stored value is zeroed after Free so s no longer refers to the released handle.
			// Neither Get nor Set may follow this call.
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			handle.Free();
			*(long*)s = 0L;
		}

		internal static unsafe msclr.cz* CreateResolveHandlerRoot(msclr.cz* s, ResolveEventHandler t)
		{
			// GCHandle.Alloc with no type makes a normal handle, which keeps t alive while it is
			// referenced only from native memory, until FreeResolveHandler runs.
			IntPtr handle = (IntPtr)GCHandle.Alloc(t);
			*(long*)s = (long)handle.ToPointer();
			return s;
		}

		internal static unsafe void* @new(ulong __unnamed000, void* _Where, d.__clr_placement_new_t __unnamed002)
		{
			return _Where;
		}

		internal static unsafe ulong GetWideCharCount(sbyte* _str, ulong _count)
		{
			// The length goes to an int parameter, so counts above int.MaxValue are rejected
			// before the cast at the call could wrap.
			if (_count > int.MaxValue)
			{
				throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
			}
			// A null output buffer of size 0 makes the call report only how many wide characters
			// are needed; nothing is written.
			ulong length = (ulong)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
			// Zero counts as a failure only for nonempty input; an empty input legitimately
			// converts to zero characters.
			if (length == 0ul && _count != 0ul)
			{
				throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
			}
			// One slot is added for a terminating null. Five input bytes that convert to five
			// characters give 6, and an empty input gives 1.
			return length + 1ul;
		}

		internal static unsafe void DeletePermissionProvider(PermissionProvider* s)
		{
			// Null is ignored. Otherwise DestroyPermissionProvider runs before the 80-byte block
			// goes back, the same size CreatePermissionProvider allocates.
			if (s != null)
			{
				DestroyPermissionProvider(s);
				delete(s, 80ul);
			}
		}

		internal static unsafe void* ScalarDeletePermissionProvider(PermissionProvider* s, uint A_0)
		{
			DestroyPermissionProvider(s);
			// Bit 0 of the flag decides whether the 80-byte block is freed after
			// DestroyPermissionProvider. With the bit clear only DestroyPermissionProvider runs, and
			// the caller still owns the memory.
			if ((A_0 & 1u) != 0u)
			{
				delete(s, 80ul);
			}
			return s;
		}

		internal static unsafe sbyte* ReleaseCharBuffer(msclr.interop.details.dj* s)
		{
			// Hands the buffer to the caller. The holder's word is zeroed, so the holder no longer
			// refers to the memory and the caller now owns it.
			long buffer = *(long*)s;
			*(long*)s = 0L;
			return (sbyte*)buffer;
		}

		internal static unsafe sbyte* GetCharBuffer(msclr.interop.details.dj* s)
		{
			return (sbyte*)*(long*)s;
		}

		internal static unsafe void FreeCharBuffer(msclr.interop.details.dj* s)
		{
			// Frees with DeleteArray to match the NewArray in AllocateCharBuffer. The stored
			// pointer is left as it is here.
			DeleteArray((void*)*(long*)s);
		}

		internal static unsafe msclr.interop.details.dj* AllocateCharBuffer(msclr.interop.details.dj* s, ulong _size)
		{
			*(long*)s = (long)NewArray(_size);
			return s;
		}

		internal static unsafe char* GetWideBuffer(msclr.interop.details.dk* s)
		{
			return (char*)*(long*)s;
		}

		internal static unsafe void FreeWideBuffer(msclr.interop.details.dk* s)
		{
			DeleteArray((void*)*(long*)s);
		}

		internal static unsafe msclr.interop.details.dk* AllocateWideBuffer(msclr.interop.details.dk* s, ulong _size)
		{
			ulong bytes;
			// _size counts 2-byte wide characters, and up to long.MaxValue the doubling cannot
			// wrap: 10 characters become 20 bytes. Larger sizes request ulong.MaxValue instead of
			// a wrapped, too-small product.
			if (_size <= long.MaxValue)
			{
				bytes = _size * 2ul;
			}
			else
			{
				bytes = ulong.MaxValue;
			}
			*(long*)s = (long)NewArray(bytes);
			return s;
		}

		internal static unsafe GartevoVrmConnector GetConnector(msclr.dl* s)
		{
			// The connector uses the same layout as the resolve handler: the first 8 bytes of s
			// hold a GCHandle, and this reads its target.
			return GetConnectorTarget((dn*)s);
		}

		internal static unsafe msclr.dl* ResetConnector(msclr.dl* s, GartevoVrmConnector _right)
		{
			// Goes through ReplaceConnector, so the old connector may be disposed; AssignConnector
			// behaves the same way.
			ReplaceConnector(s, _right);
			return s;
		}

		internal static unsafe msclr.dl* CreateConnectorRoot(msclr.dl* s, GartevoVrmConnector _ptr)
		{
			// Allocates a normal GCHandle to _ptr, which stays rooted until FreeConnectorRoot
			// frees the handle.
			IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
			*(long*)s = (long)handle.ToPointer();
			return s;
		}

		internal static unsafe void PushBackCameraPermission(std.dm* s, CameraPermission* _Val)
		{
			EmplaceBackPermission(s, _Val);
		}

		internal static unsafe void DestroyCameraPermissions(std.dm* s)
		{
			DestroyPermissionVector(s);
		}

		[SecuritySafeCritical]
		internal static unsafe GartevoVrmConnector GetConnectorTarget(dn* s)
		{
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			return (GartevoVrmConnector)handle.Target;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe void FreeConnectorRoot(dn* s)
		{
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			handle.Free();
			*(long*)s = 0L;
		}

		internal static unsafe dn* AllocConnectorRoot(dn* s, GartevoVrmConnector t)
		{
			IntPtr handle = (IntPtr)GCHandle.Alloc(t);
			*(long*)s = (long)handle.ToPointer();
			return s;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool HasConnector(msclr.dl* s)
		{
			// True when the handle's target is non-null; the handle itself must already be
			// allocated.
			return GetConnectorTarget((dn*)s) != null;
		}

		internal static unsafe msclr.dl* AssignConnector(msclr.dl* s, GartevoVrmConnector _right)
		{
			ReplaceConnector(s, _right);
			return s;
		}

		internal static unsafe std.dp* GetPermissionAllocator(std.dm* s)
		{
			return (std.dp*)s;
		}

		internal static unsafe void ReplaceConnector(msclr.dl* s, GartevoVrmConnector _new_ptr)
		{
			// Passing the object already held does nothing, so the object being kept is not
			// disposed. Otherwise the old target is disposed if it implements IDisposable, and
			// then the handle points at _new_ptr. Passing null disposes the old connector and
			// leaves the handle empty.
			if (GetConnectorTarget((dn*)s) != _new_ptr)
			{
				if (GetConnectorTarget((dn*)s) != null)
				{
					IDisposable disposable = GetConnectorTarget((dn*)s) as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				SetConnectorTarget((dn*)s, _new_ptr);
			}
		}

		internal static unsafe std.dp* GetPermissionAllocatorFromVal(std.dq* s)
		{
			return (std.dp*)s;
		}

		internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
		{
			// memmove copes with overlapping ranges, so characters can be shifted within one
			// buffer. The destination pointer is returned.
			memmove(_First1, _First2, _Count);
			return _First1;
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static unsafe dn* SetConnectorTarget(dn* s, GartevoVrmConnector t)
		{
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			handle.Target = t;
			return s;
		}

		internal static unsafe CameraPermission* ForwardPermissionArg(CameraPermission* _Arg)
		{
			return _Arg;
		}

		internal static unsafe std.bb* MoveString(std.bb* _Val)
		{
			return _Val;
		}

		internal static unsafe void SwapAllocators(std.bo* _Left, std.bo* _Right)
		{
		}

		[SpecialName]
		internal static unsafe std.dp* AssignPermissionAllocator(std.dp* s, std.dp* A_0)
		{
			return s;
		}

		internal static unsafe std.dp* ConstructPermissionAllocator(std.dp* s)
		{
			return s;
		}

		internal static unsafe sbyte* DereferencePointer(sbyte** _It)
		{
			return *_It;
		}

		internal static unsafe CameraPermission* MovePermissionArg(CameraPermission* _Arg)
		{
			return _Arg;
		}

		internal static unsafe CameraPermission* UnfancyPermission(CameraPermission* _Ptr)
		{
			return _Ptr;
		}

		internal static unsafe void OrphanPermissionRange(std.dm* s, CameraPermission* A_0, CameraPermission* A_1)
		{
		}

		internal static unsafe ulong PermissionMaxSize(std.dm* s)
		{
			// This is the same limit that AllocatePermissions, PermissionBytes and
			// ReservePermissions enforce, and PermissionAllocatorMaxSize reports it too.
			return 256204778801521550ul;
		}

		internal static unsafe CameraPermission* AllocatePermissions(std.dp* s, ulong _Count)
		{
			// Larger counts call ThrowBadArrayNewLength before the multiplication can wrap. Examples:
			// 3 permissions take 216 bytes through @new; 57 take 4104 bytes and go through
			// AllocateLargeBlock; 0 returns null.
			if (_Count > 256204778801521550ul)
			{
				ThrowBadArrayNewLength();
			}
			ulong bytes = _Count * 72ul;
			void* memory;
			if (bytes >= 4096ul)
			{
				memory = AllocateLargeBlock(bytes);
			}
			else if (bytes != 0ul)
			{
				memory = @new(bytes);
			}
			else
			{
				memory = null;
			}
			return (CameraPermission*)memory;
		}

		internal static unsafe std.dp* GetPermissionAllocatorConst(std.dm* s)
		{
			return (std.dp*)s;
		}

		internal static unsafe ulong PermissionAllocatorMaxSize(std.dp* A_0)
		{
			return 256204778801521550ul;
		}

		internal static unsafe std.dp* GetPermissionAllocatorFromValConst(std.dq* s)
		{
			return (std.dp*)s;
		}

		internal static unsafe void VerifyPointerRange(sbyte** _First, sbyte** _Last)
		{
		}

		/// <summary>
		/// Forwards both range ends unchanged to DestroyPermissionRange.
		/// DestroyPermissionsWithAllocator does the same and ignores its allocator argument.
		/// </summary>
		internal static unsafe void DestroyPermissions(CameraPermission* _Obj, CameraPermission* s)
		{
			DestroyPermissionRange(_Obj, s);
		}

		internal static unsafe void DestroyPermissionsWithAllocator(std.dp* __unnamed000, CameraPermission* _Ptr, CameraPermission* s)
		{
			DestroyPermissionRange(_Ptr, s);
		}

		internal static unsafe CameraPermission* DereferencePermissionPtr(CameraPermission** _It)
		{
			return *_It;
		}

		internal static ulong PermissionBytes(ulong _Count)
		{
			// Same guard as AllocatePermissions but allocates nothing: 10 permissions give 720
			// bytes, and counts above the limit call ThrowBadArrayNewLength before multiplying.
			if (_Count > 256204778801521550ul)
			{
				ThrowBadArrayNewLength();
			}
			return _Count * 72ul;
		}

		internal static unsafe std.bo* MoveAllocator(std.bo* _Arg)
		{
			return _Arg;
		}

		internal static unsafe CameraPermission* AddressOfPermission(CameraPermission* _Val)
		{
			return _Val;
		}

		internal static unsafe void* VoidifyPermission(CameraPermission* _It)
		{
			return _It;
		}

		internal static unsafe void* @new(ulong __unnamed000, void* _Where, n.__clr_placement_new_t __unnamed002)
		{
			return _Where;
		}

		internal static unsafe IPermissionProvider* CreatePermissionProvider()
		{
			// Raw 80-byte block, the same size DeletePermissionProvider and
			// ScalarDeletePermissionProvider release; the object is built in place afterwards.
			PermissionProvider* memory = (PermissionProvider*)@new(80ul);
			bool constructed = false;
			PermissionProvider* provider;
			try
			{
				// If @new returns null, no constructor runs and null is returned. constructed is
				// still set to true, so the finally does not try to free a null block.
				if (memory != null)
				{
					provider = ConstructPermissionProvider(memory);
				}
				else
				{
					provider = null;
				}
				constructed = true;
			}
			finally
			{
				// If ConstructPermissionProvider throws, constructed stays false and the raw block is
				// freed here, so a failed construction leaks nothing. The exception still propagates.
				if (!constructed)
				{
					delete(memory, 80ul);
				}
			}
			// The PermissionProvider pointer is cast to IPermissionProvider* without any change to
			// the address.
			return (IPermissionProvider*)provider;
		}

		internal static unsafe void* @new(ulong __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002)
		{
			return _Where;
		}

		internal static unsafe void AdoptIterator(std._Iterator_base0* s, void* A_0)
		{
		}

		internal static unsafe vrm.usermanagement.AuthStatus GetAuthStatus(UserPermission* s)
		{
			// The first byte is cast straight to the enum, so a byte of 2 yields (AuthStatus)2
			// whether or not a member has that value.
			return (vrm.usermanagement.AuthStatus)(*(byte*)s);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IteratorsDiffer(std.en* s, std.en* _Right)
		{
			// Iterators are compared by the element pointer in their first word; IteratorsEqual is
			// the exact opposite.
			return *(long*)s != *(long*)_Right;
		}

		internal static unsafe CameraPermission* DereferenceIterator(std.en* s)
		{
			return (CameraPermission*)*(long*)s;
		}

		internal static unsafe std.en* BeginIterator(std.dm* s, std.en* t)
		{
			*(long*)t = *(long*)s;
			return t;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IteratorsEqual(std.en* s, std.en* _Right)
		{
			return *(long*)s == *(long*)_Right;
		}

		internal static unsafe std.en* ConstructIterator(std.en* s, CameraPermission* _Parg, std._Container_base0* _Pvector)
		{
			*(long*)s = (long)_Parg;
			return s;
		}

		internal static unsafe std.dp* CopyPermissionAllocator(std.dp* s, std.dp* _Al)
		{
			return s;
		}

		internal static unsafe void CompatibleIterators(std.en* s, std.en* _Right)
		{
		}

		internal static unsafe CameraPermission* UnwrapIterator(std.en* _It)
		{
			return (CameraPermission*)*(long*)_It;
		}

		internal static unsafe CameraPermission* UnwrapIteratorConst(std.en* _It)
		{
			return (CameraPermission*)*(long*)_It;
		}

		internal static unsafe std.dr* ForwardPermissionVector(std.dr* _Val)
		{
			return _Val;
		}

		internal static unsafe void ReleaseVectorGuard(std.eo* s)
		{
			// The guard's first word holds the pointer to destroy. Zero means there is nothing to
			// do, so a guard that has been cleared releases nothing.
			ulong vector = (ulong)(*(long*)s);
			if (vector != 0ul)
			{
				DestroyPermissionVector((std.dm*)vector);
			}
		}

		internal static unsafe CameraPermission* IteratorPointer(std.en* s)
		{
			return (CameraPermission*)*(long*)s;
		}

		internal static unsafe void ReservePermissions(std.dm* s, ulong _Newcapacity)
		{
			// Capacities above the 72-byte cap call ThrowVectorTooLong before ReallocatePermissions is reached.
			if (_Newcapacity > 256204778801521550ul)
			{
				ThrowVectorTooLong();
			}
			ReallocatePermissions(s, _Newcapacity);
		}

		internal static unsafe void VerifyIteratorRange(std.en* _First, std.en* _Last)
		{
		}

		internal static unsafe void SeekIterator(std.en* _It, CameraPermission** _UIt)
		{
			*(long*)_It = *(long*)_UIt;
		}

		internal static unsafe std.dp* ForwardPermissionAllocator(std.dp* _Arg)
		{
			return _Arg;
		}

		internal static unsafe CameraPermission** ForwardPermissionPtrRef(CameraPermission** _Arg)
		{
			return _Arg;
		}

		internal static unsafe CameraPermission* UnwrapPermissionIterator(CameraPermission** _It)
		{
			return *_It;
		}

		internal static unsafe void SeekIteratorTo(std.en* s, CameraPermission* _It)
		{
			*(long*)s = (long)_It;
		}

		internal static unsafe CameraPermission** MovePermissionPtrRef(CameraPermission** _Arg)
		{
			return _Arg;
		}

		internal static unsafe CameraPermission** ForwardPermissionPtrArg(CameraPermission** _Arg)
		{
			return _Arg;
		}

		internal static unsafe CameraPermission* UnfancyPermissionPtr(CameraPermission* _Ptr)
		{
			return _Ptr;
		}

		internal static unsafe CameraPermission* ForwardPermission(CameraPermission* _Arg)
		{
			return _Arg;
		}

		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		[SecurityCritical]
		internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
		{
			// Widens count to ulong and forwards to the overload that takes a ulong count, so
			// count must not be negative: -1 would become ulong.MaxValue.
			__ehvec_dtor(ptr, size, (ulong)count, destructor);
		}

		internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
		{
			// Keeps both the original load failure and the one raised while cleaning up; Cleanup
			// uses this to report the pair.
			throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
		}

		internal static void ThrowLoadException(string errorMessage)
		{
			throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
		}

		internal static void ThrowLoadException(string errorMessage, Exception innerException)
		{
			throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
		}

		internal static void RegisterModuleUninitializer(EventHandler handler)
		{
			// InitializeUninitializer uses this to hook DomainUnload into the unload events.
			CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool __scrt_is_safe_for_managed_code()
		{
			// Returns false only when the recorded reason is 0 or 1, and true for every other
			// value.
			uint reason = __scrt_native_dllmain_reason;
			switch (reason)
			{
				case 0:
				case 1:
					return false;
			}
			return true;
		}

		[SecuritySafeCritical]
		internal static unsafe int DefaultDomainCallback(void* cookie)
		{
			// The cookie is unused and the result is always 0.
			GC.KeepAlive(int.MaxValue);
			return 0;
		}

		[SecuritySafeCritical]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool NeedsNativeInitialization()
		{
			// True when ahm() holds and ub is clear, or when ahn() holds, uh is clear and the
			// native startup state is 0. UninitializeDefaultDomain clears both ub and uh.
			return (ahm() && !ub) || (ahn() && !uh && (int)__scrt_current_native_startup_state == 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool GetInitializationFlag()
		{
			return tz;
		}

		/// <summary>
		/// These Reset methods each put a single field back to its starting value: 0, false or
		/// NotStarted.
		/// </summary>
		internal static void ResetInitialized()
		{
			ModuleInitialized = 0;
		}

		internal static void ResetUninitialized()
		{
			ModuleUninitialized = 0;
		}

		internal static void ResetIsDefaultDomain()
		{
			IsDefaultDomain = false;
		}

		internal static void ResetPerProcessProgress()
		{
			PerProcessProgress = CrtImplementationDetails.Progress.NotStarted;
		}

		internal static void ResetVtablesProgress()
		{
			VtablesProgress = CrtImplementationDetails.Progress.NotStarted;
		}

		internal static void ResetPerAppDomainProgress()
		{
			PerAppDomainProgress = CrtImplementationDetails.Progress.NotStarted;
		}

		internal static void ResetNativeProgress()
		{
			NativeProgress = CrtImplementationDetails.Progress.NotStarted;
		}

		[SecuritySafeCritical]
		internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* s)
		{
			// The message is stored before the step runs, so anything that reads GetErrorMessage
			// after a failure sees this stage's text.
			SetErrorMessage((ew*)s, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
			ahq();
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* s)
		{
			// Stores the stage message first, then registers DomainUnload so it runs when the
			// module is uninitialized.
			SetErrorMessage((ew*)s, "The C++ module failed to load during registration for the unload events.\n");
			RegisterModuleUninitializer(new EventHandler(DomainUnload));
		}

		[SecurityCritical]
		internal static void RunAppExitCallback()
		{
			_app_exit_callback();
		}

		[SecurityCritical]
		internal static unsafe int UninitializeDefaultDomain(void* cookie)
		{
			// _exit_callback runs first, then ub is cleared. _cexit and the return of the native
			// startup state to uninitialized happen only when ue is set, and ue is cleared with
			// them, so a second call skips _cexit. uh is cleared in every case.
			_exit_callback();
			ub = false;
			if (ue)
			{
				_cexit();
				__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
				ue = false;
			}
			uh = false;
			return 0;
		}

		[SecurityCritical]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		[PrePrepareMethod]
		internal static void DomainUnload(object A_0, EventArgs A_1)
		{
			// ModuleInitialized != 0 skips domains that never finished initializing. Of any number
			// of unload events, only the first caller sees 0 from Interlocked.Exchange and does
			// the work.
			if (ModuleInitialized != 0 && Interlocked.Exchange(ref ModuleUninitialized, 1) == 0)
			{
				// Initialize raised InitializedDomainCount once for this domain. Only the domain that
				// brings it back to zero runs aih, and it does so after the exit callbacks.
				bool lastDomain = Interlocked.Decrement(ref InitializedDomainCount) == 0;
				RunAppExitCallback();
				if (lastDomain)
				{
					aih();
				}
			}
		}

		[DebuggerStepThrough]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		[SecurityCritical]
		internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* s, Exception innerException)
		{
			// Undoes the domain count the same way DomainUnload does. Anything thrown while doing
			// so is wrapped together with innerException in ModuleLoadExceptionHandlerException,
			// so the original cause is not lost.
			try
			{
				bool lastDomain = Interlocked.Decrement(ref InitializedDomainCount) == 0;
				RunAppExitCallback();
				if (lastDomain)
				{
					aih();
				}
			}
			catch (Exception nestedException)
			{
				ThrowNestedLoadException(innerException, nestedException);
			}
			catch
			{
				ThrowNestedLoadException(innerException, null);
			}
		}

		[SecurityCritical]
		internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* s)
		{
			// Allocates the error-message handle that every SetErrorMessage and GetErrorMessage on
			// s relies on; DestroyLanguageSupport frees it again.
			CreateErrorMessageRoot((ew*)s);
			return s;
		}

		[SecurityCritical]
		internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* s)
		{
			FreeErrorMessage((ew*)s);
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* s)
		{
			bool counted = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				// Storing the generic message first means any later failure reports at least this
				// text.
				SetErrorMessage((ew*)s, "The C++ module failed to load.\n");
				RuntimeHelpers.PrepareConstrainedRegions();
				try
				{
				}
				finally
				{
					// The increment sits in a finally block inside a constrained region, so a
					// thread abort cannot land between it and counted = true and leave the two out
					// of step.
					Interlocked.Increment(ref InitializedDomainCount);
					counted = true;
				}
				aie(s);
			}
			catch (Exception exception)
			{
				// Cleanup runs only when the count was raised. Otherwise the decrement would leave
				// InitializedDomainCount lower than the number of domains that counted themselves.
				if (counted)
				{
					Cleanup(s, exception);
				}
				// ThrowLoadException always throws, so after a failure Initialize never returns
				// normally; the message text comes from the handle in s.
				ThrowLoadException(GetErrorMessage((ew*)s), exception);
			}
			catch
			{
				if (counted)
				{
					Cleanup(s, null);
				}
				ThrowLoadException(GetErrorMessage((ew*)s), null);
			}
		}

		[SecuritySafeCritical]
		internal static unsafe string GetErrorMessage(ew* s)
		{
			// Reads the string target of the handle in the first word of s. CreateErrorMessageRoot
			// must have run and FreeErrorMessage must not have.
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			return (string)handle.Target;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe ew* SetErrorMessage(ew* s, string t)
		{
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			// Retargets the handle in place. The stored value in s is unchanged, so anything
			// holding the same handle value sees the new text.
			handle.Target = t;
			return s;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe void FreeErrorMessage(ew* s)
		{
			GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
			// Zeroing the word after Free leaves s marked as having no handle.
			handle.Free();
			*(long*)s = 0L;
		}

		[DebuggerStepThrough]
		[SecuritySafeCritical]
		internal static unsafe ew* CreateErrorMessageRoot(ew* s)
		{
			// The handle starts with a null target, so GetErrorMessage returns null until
			// SetErrorMessage stores a message.
			IntPtr handle = (IntPtr)GCHandle.Alloc(null);
			*(long*)s = (long)handle.ToPointer();
			return s;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe ValueType GetLockHandle()
		{
			// Returns the GCHandle boxed as a ValueType, or null when no handle pointer is stored.
			if (LockHandle != null)
			{
				return GCHandle.FromIntPtr(new IntPtr(LockHandle));
			}
			return null;
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static unsafe void SetLockObject(object value)
		{
			// LockHandle is cleared before StoreLockObject receives the new object.
			LockHandle = null;
			StoreLockObject(value);
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool IsLockCreated()
		{
			return GetLockObject() != null;
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static void AddLockReference()
		{
			// A freshly created lock object restarts the count at 0, so the first reference makes
			// it 1 and any leftover count is discarded; later calls only add one.
			if (!IsLockCreated())
			{
				SetLockObject(new object());
				LockRefCount = 0;
			}
			LockRefCount = LockRefCount + 1;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static void RemoveLockReference()
		{
			// When the count reaches zero, DestroyLock is called. Each InitializeLock is matched by
			// one ReleaseLock.
			LockRefCount = LockRefCount - 1;
			if (LockRefCount == 0)
			{
				DestroyLock();
			}
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static void EnterLock()
		{
			// Use TryEnterLock when the lock may not exist yet, since Monitor.Enter rejects a null
			// object.
			Monitor.Enter(GetLockObject());
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static void ExitLock()
		{
			// Monitor.Exit requires that this thread holds the lock, so each call must follow a
			// successful EnterLock on the same thread.
			Monitor.Exit(GetLockObject());
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool TryEnterLock()
		{
			bool entered = false;
			// Enters only when a lock object exists and reports whether it did, so the caller
			// knows whether a matching exit is owed.
			if (IsLockCreated())
			{
				EnterLock();
				entered = true;
			}
			return entered;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool TryExitLock()
		{
			bool exited = false;
			// Mirrors TryEnterLock: it exits only when a lock object exists and reports whether it
			// did.
			if (IsLockCreated())
			{
				ExitLock();
				exited = true;
			}
			return exited;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool InitializeLock()
		{
			// The reference is taken whatever the outcome, and the result reports whether a lock
			// object now exists; each call needs one matching ReleaseLock.
			AddLockReference();
			return IsLockCreated();
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static void ReleaseLock()
		{
			RemoveLockReference();
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe int _initatexit_m()
		{
			// Returns 0 and leaves the list untouched when InitializeLock reports no lock object;
			// it returns 1 once the list is set up.
			int result = 0;
			if (InitializeLock())
			{
				// The 256 bytes hold 32 entries of 8 bytes each, which is the size recorded in
				// __exit_list_size.
				// The start is stored only in EncodePointer form, so it must pass through
				// DecodePointer before use. Begin equal to end marks an empty list.
				IntPtr memory = Marshal.AllocHGlobal(256);
				__onexitbegin_m = (delegate*<void>*)EncodePointer(memory.ToPointer());
				__onexitend_m = __onexitbegin_m;
				__exit_list_size = 32ul;
				result = 1;
			}
			return result;
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static unsafe int _initatexit_app_domain()
		{
			// Sets up the per-domain list the same way, except the result is 1 even when
			// InitializeLock returns false, in which case the begin and end pointers keep their
			// previous values.
			if (InitializeLock())
			{
				IntPtr memory = Marshal.AllocHGlobal(256);
				__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
				__onexitend_app_domain = __onexitbegin_app_domain;
				__exit_list_size_app_domain = 32ul;
			}
			return 1;
		}

		[DebuggerStepThrough]
		internal static ModuleHandle GetModuleHandle()
		{
			// The handle belongs to the module that defines ThisModule, which is the module
			// ResolveMethodPointer looks tokens up in.
			return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
		{
			ModuleHandle module = GetModuleHandle();
			// The incoming value is not an address: it is cast to int, which keeps only its low 32
			// bits, and that value is resolved as a method token in this module.
			// GetFunctionPointer then supplies the real callable address.
			RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
			IntPtr pointer = method.GetFunctionPointer();
			return (delegate*<void*>)pointer.ToPointer();
		}
}

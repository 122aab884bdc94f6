internal static partial class Module1
{
 internal unsafe static void FreeMemory(void * p)
{
  Module1.delete(p);
}

 internal unsafe static void * AllocateMemory(ulong nSize)
{
  return Module1.@new(nSize);
}

 /// <summary>
 /// This placement form gets no storage. It returns the caller's _Where unchanged, so the object is
 /// built in memory the caller already holds, and size and tag play no part.
 /// </summary>
 internal unsafe static void * @new(ulong size, void * _Where, i.__clr_placement_new_t tag)
{
  return _Where;
}

 /// <summary>
 /// Turns a Win32 error code into an HRESULT-style int. A code that is zero or negative when read
 /// as int passes through unchanged, so 0 stays 0 and a value that is already a failure HRESULT is
 /// not wrapped twice.
 /// </summary>
 internal static int HRESULT_FROM_WIN32(uint x)
{
  uint result;
  if ((int)x <= 0)
{
result = x;
}
else
{
// Keeps the low 16 bits and ORs in 0x80070000, which sets the sign bit. For x = 5 the result is
// 0x80070005, which is negative when returned as int.
result = (x & 65535u) | 2147942400u;
}
   return (int)result;
}

 internal unsafe static void * @new(ulong _Size, void * _Where)
{
  return _Where;
}

 /// <summary>
 /// Raises the exception with an argument count of 0 and a null argument array.
 /// </summary>
 internal unsafe static void RaiseSimpleException(uint dwExceptionCode, uint dwExceptionFlags)
{
Module1.RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
}

 /// <summary>
 /// One specific HRESULT value goes to AfxThrowMemoryException, and any other value goes to
 /// AfxThrowOleException carrying hr.
 /// </summary>
 internal static void AtlThrow(int hr)
{
  // This check has to come first, because AfxThrowOleException is called unconditionally on the
  // following line.
  if (hr == -2147024882)
{
Module1.AfxThrowMemoryException();
}
 Module1.AfxThrowOleException(hr);
}

 internal unsafe static void ConstructCriticalSection(ATL.CComCriticalSection * h)
{
}

 /// <summary>
 /// Returns 0 when gwm reports success and an HRESULT built from GetLastError otherwise.
 /// </summary>
 internal unsafe static int InitCriticalSection(ATL.CComCriticalSection * h)
{
int hr = 0;
  // gwm is called with the section reinterpreted as _RTL_CRITICAL_SECTION and two zero arguments.
  // A zero return is treated as failure.
  if (Module1.gwm((_RTL_CRITICAL_SECTION *)h, 0u, 0u) == 0)
{
 // The last error is read immediately after the failing call, before any other call can overwrite
 // the thread's last-error value.
 uint error = Module1.GetLastError();
 uint code;
  // Uses the same mapping as HRESULT_FROM_WIN32: error 8 becomes 0x80070008, while a value that is
  // zero or negative as an int is kept.
  if ((int)error <= 0)
{
code = error;
}
else
{
code = (error & 65535u) | 2147942400u;
}
   hr = (int)code;
}
   return hr;
}

 /// <summary>
 /// Deletes the section and returns 0 in every case, so a caller can never see a failure from this
 /// step.
 /// </summary>
 internal unsafe static int TermCriticalSection(ATL.CComCriticalSection * h)
{
 Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION *)h);
  return 0;
}

 /// <summary>
 /// Returns a newly allocated BSTR copy of the one stored at the start of h, or null when h holds
 /// none.
 /// </summary>
 internal unsafe static char * CopyBstr(ATL.CComBSTR * h)
{
 ulong bstr = *(ulong *)h;
  if (bstr == 0ul)
{
  return null;
}
// The copy is sized by byte length rather than by scanning for a terminator, so embedded zero
// characters and odd byte counts are carried over intact.
uint length = Module1.SysStringByteLen(bstr);
  return Module1.SysAllocStringByteLen(*(long *)h, length);
}

 /// <summary>
 /// Only a null BSTR pointer counts as empty. An allocated string of length zero makes this return
 /// false.
 /// </summary>
 internal unsafe static bool IsBstrEmpty(ATL.CComBSTR * h)
{
  return *(long *)h == 0L;
}

 /// <summary>
 /// Treats h as the VARIANT stored at its start and returns VariantCopy's HRESULT unchanged.
 /// </summary>
 internal unsafe static int CopyVariant(ATL.CComVariant * h, tagVARIANT * pSrc)
{
  return Module1.VariantCopy((tagVARIANT *)h, pSrc);
}

 /// <summary>
 /// Writes pMgr into the first pointer-sized slot of h.
 /// </summary>
 internal unsafe static void SetNilStringManager(ATL.CNilStringData * h, ATL.IAtlStringMgr * pMgr)
{
*(ATL.IAtlStringMgr **)h = pMgr;
}

 /// <summary>
 /// Copies the single 64-bit value from span into h and returns h, so assignments can be chained.
 /// </summary>
 internal unsafe static ATL.CFileTimeSpan * AssignFileTimeSpan(ATL.CFileTimeSpan * h, ATL.CFileTimeSpan * span)
{
*(long *)h = *(long *)span;
  return h;
}

 internal static int _AfxInitManaged()
{
  return 0;
}

 internal unsafe static CDumpContext * AssignDumpContext(CDumpContext * h, CDumpContext * dcSrc)
{
  return h;
}

 /// <summary>
 /// Moves the handle from h to n, leaving h empty.
 /// </summary>
 internal unsafe static ATL.CHandle * MoveHandle(ATL.CHandle * n, ATL.CHandle * h)
{
 // The source is read and cleared before the target is written. When n == h, the slot is first
 // nulled and then refilled with the saved value, so a self-move keeps the handle.
 void * handle = *(void **)h;
*(void **)h = null;
*(void **)n = handle;
  return n;
}

 /// <summary>
 /// Overwrites n's slot with h, so any handle n held before must already have been detached or
 /// released by the caller.
 /// </summary>
 internal unsafe static void AttachHandle(ATL.CHandle * n, void * h)
{
*(void **)n = h;
}

 /// <summary>
 /// Returns the held handle and nulls the slot, so the object no longer refers to it and the caller
 /// becomes responsible for it.
 /// </summary>
 internal unsafe static void * DetachHandle(ATL.CHandle * h)
{
 void * handle = *(void **)h;
*(void **)h = null;
  return handle;
}

 internal unsafe static ATL.CAtlReleaseManagedClassFactories * ConstructReleaseManagedClassFactories(ATL.CAtlReleaseManagedClassFactories * h)
{
  return h;
}

 /// <summary>
 /// Passes the address of eqz to _atexit_m, which registers it for exit time instead of running it
 /// now.
 /// </summary>
 internal unsafe static void RegisterReleaseManagedClassFactories()
{
Module1._atexit_m(&Module1.eqz);
}

 internal unsafe static ATL.IAtlStringMgr * AsStringManager(ATL.CAtlStringMgr * h)
{
  return (ATL.IAtlStringMgr *)h;
}

 /// <summary>
 /// Runs erh on each construction and returns h. InitializeStringManager runs the same erh.
 /// </summary>
 internal unsafe static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer * ConstructStringMgrStaticInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer * h)
{
Module1.erh();
return h;
}

 internal unsafe static void * StringMgrStaticInitializerAddress(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer * h)
{
  return (void *)h;
}

 internal unsafe static void InitializeStringManager()
{
Module1.erh();
}

 internal static long MaxInt64()
{
  return long.MaxValue;
}

 /// <summary>
 /// Ends the exception pointer's lifetime through __ExceptionPtrDestroy on the storage at h.
 /// </summary>
 internal unsafe static void DestroyExceptionPtr(std.exception_ptr * h)
{
Module1.__ExceptionPtrDestroy((void *)h);
}

 /// <summary>
 /// Copies _Rhs into h through __ExceptionPtrCopy and returns h, so assignments can be chained.
 /// </summary>
 internal unsafe static std.exception_ptr * AssignExceptionPtr(std.exception_ptr * h, std.exception_ptr * _Rhs)
{
Module1.__ExceptionPtrCopy((void *)h, (void *)_Rhs);
  return h;
}

 internal unsafe static void * AllocateBytes(ulong _Bytes)
{
  return Module1.@new(_Bytes);
}

 internal unsafe static void ConstructContainerBase(std._Container_base0 * h)
{
}

 internal unsafe static void ConstructContainerBase(std._Container_base0 * h, std._Container_base0 * other)
{
}

 internal unsafe static void ConstructContainerBase(std._Container_base0 * h, std._Fake_allocator * allocator)
{
}

 /// <summary>
 /// Copies only the first 64-bit word of _Right into h.
 /// </summary>
 internal unsafe static std._Iterator_base12 * AssignIteratorBase(std._Iterator_base12 * h, std._Iterator_base12 * _Right)
{
*(long *)h = *(long *)_Right;
  return h;
}

 internal unsafe static std._Fake_proxy_ptr_impl * ConstructFakeProxy(std._Fake_proxy_ptr_impl * h, std._Fake_allocator * allocator, std._Container_base0 * container)
{
  return h;
}

 internal unsafe static void DestroyFakeProxy(std._Fake_proxy_ptr_impl * h)
{
}

 internal unsafe static std.gx * AssignEmptyObject(std.gx * h, std.gx * other)
{
  return h;
}

 /// <summary>
 /// The copy starts its count at zero rather than taking other's count, so a copied object begins
 /// with no references of its own.
 /// </summary>
 internal unsafe static ReferenceCount * ConstructReferenceCount(ReferenceCount * h, ReferenceCount * other)
{
*(int *)h = 0;
  return h;
}

 /// <summary>
 /// A newly built object starts with a count of zero.
 /// </summary>
 internal unsafe static ReferenceCount * ConstructReferenceCount(ReferenceCount * h)
{
*(int *)h = 0;
  return h;
}

 /// <summary>
 /// Behaves like the plain copy: the count is reset to zero and other is never read.
 /// </summary>
 internal unsafe static ThreadSafeReferenceCount * ConstructThreadSafeReferenceCount(ThreadSafeReferenceCount * h, ThreadSafeReferenceCount * other)
{
*(int *)h = 0;
  return h;
}

 internal unsafe static void DestroyFieldLocation(FieldLocation * h)
{
}

 internal unsafe static bool IsFieldLocationValid(FieldLocation * h)
{
  return true;
}

 /// <summary>
 /// The holder starts with no ReferenceableClass pointer.
 /// </summary>
 internal unsafe static ReferenceableClass.ProxyHolder * ConstructProxyHolder(ReferenceableClass.ProxyHolder * h)
{
*(ReferenceableClass **)h = null;
  return h;
}

 /// <summary>
 /// Stores ptr in the first slot. The tag argument only picks this overload and is never read.
 /// </summary>
 internal unsafe static void ConstructProxyObject(ProxyObject * h, bi tag, ReferenceableClass * ptr)
{
*(ReferenceableClass **)h = ptr;
}

 internal unsafe static hl * AssignTrivialObject(hl * h, hl * other)
{
  return h;
}

 internal unsafe static ulong GetLargeAlignment(hj * h)
{
  return 16ul;
}

 internal unsafe static ulong GetSmallAlignment(hj * h)
{
  return 8ul;
}

 internal unsafe static void DestroyWideStringPair(std.lj * h)
{
}

 internal unsafe static void DestroyNarrowStringPair(std.lk * h)
{
}

 internal unsafe static void DestroyWideStringVal(std.ln * h)
{
}

 internal unsafe static void DestroyNarrowStringVal(std.lo * h)
{
}

 internal unsafe static std.ly * GetWideAllocator(std.ha * h)
{
  return (std.ly *)h;
}

 internal unsafe static void DestroyWideStringBuffer(std.ln._Bxty * h)
{
}

 internal unsafe static std.lz * GetNarrowAllocator(std.gz * h)
{
  return (std.lz *)h;
}

 internal unsafe static std.lz * GetConstNarrowAllocator(std.gz * h)
{
  return (std.lz *)h;
}

 internal unsafe static void DestroyNarrowStringBuffer(std.lo._Bxty * h)
{
}

 internal unsafe static std.lz * CopyNarrowAllocator(std.lz * h, std.lz * _Al)
{
  return h;
}

 /// <summary>
 /// Returns a pointer to the larger value rather than a copy of it. On a tie _Left is returned, so
 /// if both hold 7 the result is _Left.
 /// </summary>
 internal unsafe static ulong * MaxOf(ulong * _Left, ulong * _Right)
{
 ulong * result;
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

 internal unsafe static std.ly * GetPairWideAllocator(std.lj * h)
{
  return (std.ly *)h;
}

 internal unsafe static std.ly * GetConstWideAllocator(std.ha * h)
{
  return (std.ly *)h;
}

 internal unsafe static void ConstructWideStringBase(std.ha * h, std.ha * _Right)
{
}

 internal unsafe static std.ly * CopyWideAllocator(std.ly * h, std.ly * _Al)
{
  return h;
}

 internal unsafe static std.lz * GetPairNarrowAllocator(std.lk * h)
{
  return (std.lz *)h;
}

 internal unsafe static std.lz * GetConstPairNarrowAllocator(std.lk * h)
{
  return (std.lz *)h;
}

 internal unsafe static void ConstructNarrowStringBase(std.gz * h, std.gz * _Right)
{
}

 internal unsafe static ulong GetNarrowMaxSize(std.gz * h)
{
  return 9223372036854775807ul;
}

 internal unsafe static sbyte * AllocateNarrowChars(std.lz * h, ulong _Count)
{
 void * memory;
  if (_Count >= 4096ul)
{
memory = Module1.eyt(_Count);
}
else if (_Count != 0ul)
{
memory = Module1.@new(_Count);
}
else
{
memory = null;
}
  return (sbyte *)memory;
}

 internal unsafe static void AssignNarrowChar(sbyte * _Left, sbyte * _Right)
{
*_Left = *_Right;
}

 internal unsafe static void AssignWideChar(char * _Left, char * _Right)
{
*_Left = *_Right;
}

 internal unsafe static std.ly * GetConstPairWideAllocator(std.lj * h)
{
  return (std.ly *)h;
}

 internal unsafe static ulong GetWideMaxSize(std.ha * h)
{
  return 9223372036854775806ul;
}

 /// <summary>
 /// Converts the character count to bytes at two bytes per character, then uses the same size
 /// thresholds as AllocateNarrowChars.
 /// </summary>
 internal unsafe static char * AllocateWideChars(std.ly * h, ulong _Count)
{
  // A count above long.MaxValue cannot be doubled within ulong, so such a count goes to esl before
  // the multiplication.
  if (_Count > 9223372036854775807ul)
{
Module1.esl();
}
 // For example, 2048 characters make 4096 bytes and take the eyt path, while 100 characters make
 // 200 bytes and take @new.
 ulong _Bytes = _Count * 2ul;
 void * memory;
  if (_Bytes >= 4096ul)
{
memory = Module1.eyt(_Bytes);
}
else if (_Bytes != 0ul)
{
memory = Module1.@new(_Bytes);
}
else
{
memory = null;
}
  return (char *)memory;
}

 internal unsafe static ulong GetNarrowAllocatorMaxSize(std.lz * allocator)
{
  return ulong.MaxValue;
}

 internal unsafe static ulong GetWideAllocatorMaxSize(std.ly * allocator)
{
  return 9223372036854775807ul;
}

 internal unsafe static void ReleaseAtlData(ATL.ky * h)
{
Module1.evc(h);
}

 /// <summary>
 /// Rounds n up to a multiple of nAlign with a mask, which is exact when nAlign is a power of two.
 /// With n = 13 and nAlign = 8, (13 + 7) &amp; ~7 gives 16, and n = 16 stays 16.
 /// </summary>
 internal static int AlignUp(int n, uint nAlign)
{
  return n + (int)nAlign - 1 & ~((int)nAlign - 1);
}

 /// <summary>
 /// Returns a pointer to the smaller value. On a tie _Left is returned, because the test is *_Right
 /// &gt;= *_Left.
 /// </summary>
 internal unsafe static ulong * MinOf(ulong * _Left, ulong * _Right)
{
 ulong * result;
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

 internal unsafe static std.ly * ForwardWideAllocator(std.ly * _Arg)
{
  return _Arg;
}

 internal unsafe static std.lz * ForwardNarrowAllocator(std.lz * _Arg)
{
  return _Arg;
}

 internal unsafe static void DestroyWidePointer(char ** _Obj)
{
}

 internal unsafe static void ConstructWidePointer(char ** _Obj, char ** _Arg)
{
*_Obj = *_Arg;
}

 internal unsafe static char * UnfancyWide(char * _Ptr)
{
  return _Ptr;
}

 internal unsafe static void DestroyNarrowPointer(sbyte ** _Obj)
{
}

 internal unsafe static void ConstructNarrowPointer(sbyte ** _Obj, sbyte ** _Arg)
{
*_Obj = *_Arg;
}

 internal unsafe static sbyte * UnfancyNarrow(sbyte * _Ptr)
{
  return _Ptr;
}

 internal unsafe static void ConstructNarrowPointerMoved(sbyte ** _Obj, sbyte ** _Arg)
{
*_Obj = *_Arg;
}

 internal unsafe static std.ln * ForwardWideStringVal(std.ln * _Val)
{
  return _Val;
}

 internal unsafe static void ConstructWidePointerMoved(char ** _Obj, char ** _Arg)
{
*_Obj = *_Arg;
}

 internal unsafe static std.ln * MoveWideStringVal(std.ln * _Val)
{
  return _Val;
}

 internal unsafe static std.lo * ForwardNarrowStringVal(std.lo * _Val)
{
  return _Val;
}

 internal unsafe static std.lo * MoveNarrowStringVal(std.lo * _Val)
{
  return _Val;
}

 internal static ulong GetNarrowByteCount(ulong _Count)
{
  return _Count;
}

 internal unsafe static void * AllocateStorage(ulong _Bytes)
{
  if (_Bytes >= 4096ul)
{
  return Module1.eyt(_Bytes);
}
  if (_Bytes != 0ul)
{
  return Module1.@new(_Bytes);
}
  return null;
}

 /// <summary>
 /// Doubles a character count into a byte count, so 10 gives 20. A count above long.MaxValue is
 /// passed to esl before the multiplication.
 /// </summary>
 internal static ulong GetWideByteCount(ulong _Count)
{
  if (_Count > 9223372036854775807ul)
{
Module1.esl();
}
  return _Count * 2ul;
}

 /// <summary>
 /// Clears the first pointer-sized slot, so the buffer starts out holding no pointer.
 /// </summary>
 internal unsafe static std.ln._Bxty * ConstructWideStringBuffer(std.ln._Bxty * h)
{
*(void **)h = null;
  return h;
}

 internal unsafe static std.lo._Bxty * ConstructNarrowStringBuffer(std.lo._Bxty * h)
{
*(void **)h = null;
  return h;
}

 internal unsafe static std.ly * PassWideAllocator(std.ly * _Arg)
{
  return _Arg;
}

 internal unsafe static std.lz * PassNarrowAllocator(std.lz * _Arg)
{
  return _Arg;
}

 internal unsafe static char ** AddressOfWidePointer(char ** _Val)
{
  return _Val;
}

 internal unsafe static void * VoidifyWideIterator(char ** _It)
{
  return (void *)_It;
}

 internal unsafe static char ** ForwardWidePointer(char ** _Arg)
{
  return _Arg;
}

 internal unsafe static sbyte ** AddressOfNarrowPointer(sbyte ** _Val)
{
  return _Val;
}

 internal unsafe static void * VoidifyNarrowIterator(sbyte ** _It)
{
  return (void *)_It;
}

 internal unsafe static sbyte ** ForwardNarrowPointer(sbyte ** _Arg)
{
  return _Arg;
}

 internal unsafe static sbyte ** MoveNarrowPointer(sbyte ** _Arg)
{
  return _Arg;
}

 internal unsafe static char ** MoveWidePointer(char ** _Arg)
{
  return _Arg;
}

 /// <summary>
 /// Builds a managed string from the char pointer that hgw returns for nativeObj. The string
 /// constructor reads up to the first zero character.
 /// </summary>
 internal unsafe static void StringToManaged(AString * nativeObj, ref string managedObj)
{
managedObj = new string(Module1.hgw(nativeObj));
}

 /// <summary>
 /// Wraps the raw address as an nint and does not read the memory it points to.
 /// </summary>
 internal unsafe static void PointerToManaged(void * nativeObj, ref nint managedObj, _api_proxytype_tag_implicit tag)
{
managedObj = new System.IntPtr(nativeObj);
}

 /// <summary>
 /// Dereferences nativeObj and passes the ElementId value itself to the proxy, so nativeObj must
 /// not be null.
 /// </summary>
 internal unsafe static void ElementIdToManaged(ElementId * nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
{
managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
}

 /// <summary>
 /// The whole conversion is done by eyz, which receives managedObj by reference and sets it.
 /// </summary>
 internal unsafe static void FabricationPartSizeMapToManaged(FabricationPartSizeMap * nativeObj, ref Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartSizeMapProxy managedObj)
{
Module1.eyz(nativeObj, ref managedObj);
}

 /// <summary>
 /// Wraps pNativeObj in a new proxy, passing the owned flag through unchanged.
 /// </summary>
 internal unsafe static object FabricationPartBrowserChangedEventArgsProxy_FabricationPartBrowserChangedEventArgs_Creator(FabricationPartBrowserChangedEventArgs * pNativeObj, bool owned)
{
  return new Autodesk.Revit.Proxy.UI.Events.FabricationPartBrowserChangedEventArgsProxy(pNativeObj, owned);
}

 /// <summary>
 /// Cleanup is done by fhl, with h reinterpreted as ajx.
 /// </summary>
 internal unsafe static void DestroyUnmanagedBox(APIUnmanagedBoxes.acz * h)
{
Module1.fhl((ajx *)h);
}

 /// <summary>
 /// fhm receives both boxes reinterpreted as ajx, and h is returned so assignments can be chained.
 /// </summary>
 internal unsafe static APIUnmanagedBoxes.acz * AssignUnmanagedBox(APIUnmanagedBoxes.acz * h, APIUnmanagedBoxes.acz * other)
{
Module1.fhm((ajx *)h, (ajx *)other);
  return h;
}

 internal unsafe static EoaType * ConstructEoaType(EoaType * h, int type)
{
*(int *)h = type;
  return h;
}

 internal unsafe static adr * ConstructMeshHolder(adr * h)
{
*(PolyTriMesh **)h = null;
  return h;
}

 internal unsafe static long GetInt64Value(Int64Wrapper * h)
{
  return *(long *)h;
}

 /// <summary>
 /// Produces the native view pointer that a proxy wraps. A null proxy has three outcomes: with no
 /// convParam nothing is written and *nativeObj keeps its old value; with Option set to Return0 a
 /// null pointer is written; any other option throws.
 /// </summary>
 internal unsafe static void ViewToNative(Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj is null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 // The thrown exception carries an identifier for this converter, the argument name and
 // convParam's text.
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 76, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsDBView();
}

 /// <summary>
 /// Saves cs inside h before entering, so LeaveCriticalBlock leaves exactly the section this block
 /// entered. Enter and Leave must be paired on the same thread.
 /// </summary>
 internal unsafe static DiscardedObjectsHospice.CriticalBlock * EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock * h, _RTL_CRITICAL_SECTION * cs)
{
*(_RTL_CRITICAL_SECTION **)h = cs;
Module1.EnterCriticalSection(cs);
  return h;
}

 internal unsafe static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock * h)
{
// Reads back the section pointer that EnterCriticalBlock stored in h.
Module1.LeaveCriticalSection(*(_RTL_CRITICAL_SECTION **)h);
}

 internal unsafe static void IgnoreArgument(void * argument)
{
}

 /// <summary>
 /// Deleting destructor. gyr runs the cleanup first, then bit 0 of flags decides whether the
 /// 32-byte block is also freed. Flags of 0 clean up without freeing, and h is returned in both
 /// cases.
 /// </summary>
 internal unsafe static void * DeleteFamilyInstancePlacingArgs(FamilyInstancePlacingArgs * h, uint flags)
{
Module1.gyr(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 32ul);
}
  return (void *)h;
}

 /// <summary>
 /// Follows the same deleting pattern, with gys as the cleanup and a 16-byte block.
 /// </summary>
 internal unsafe static void * DeleteFedRampSupportService(FedRampSupportService * h, uint flags)
{
Module1.gys(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 16ul);
}
  return (void *)h;
}

 /// <summary>
 /// Handles a null proxy in the same three ways as ViewToNative. A non-null proxy yields its
 /// ADocument pointer.
 /// </summary>
 internal unsafe static void DocumentToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj is null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 76, "APIADocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsADocument();
}

 /// <summary>
 /// Uses the same null handling for ExternalResourceLoadData proxies. A non-null proxy yields its
 /// wrapped pointer.
 /// </summary>
 internal unsafe static void ExternalResourceLoadDataToNative(Autodesk.Revit.Proxy.DB.ExternalResourceLoadDataProxy managedObj, ExternalResourceLoadData ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj is null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIExternalResourceLoadDataProxyTypeConverter.h", 72, "APIExternalResourceLoadDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsExternalResourceLoadData();
}

 internal unsafe static void DestroyStdContainer(std.ael * h)
{
Module1.fju((std.agd *)h);
}

 internal static void CreateExternalResourceUIServerBridge()
{
// Calls the creator's static create and discards any value it returns.
Autodesk.Revit.Proxy.UI.IExternalResourceUIServerBridgeCreator.create();
}

 /// <summary>
 /// Makes the same create call as CreateExternalResourceUIServerBridge, so each construction calls
 /// it again. h is returned without being written.
 /// </summary>
 internal unsafe static d.IExternalResourceUIServerBridgeCreatorConstructor * ConstructExternalResourceUIServerBridgeCreator(d.IExternalResourceUIServerBridgeCreatorConstructor * h)
{
Autodesk.Revit.Proxy.UI.IExternalResourceUIServerBridgeCreator.create();
  return h;
}

 internal unsafe static aeo * ConstructServiceUIDataHolder(aeo * h)
{
*(IFCExternalServiceUIData **)h = null;
  return h;
}

 /// <summary>
 /// Follows the deleting pattern, with gza as the cleanup and a 72-byte block.
 /// </summary>
 internal unsafe static void * DeleteIFCExternalServiceUIData(IFCExternalServiceUIData * h, uint flags)
{
Module1.gza(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 72ul);
}
  return (void *)h;
}

 /// <summary>
 /// A null native pointer maps to a null proxy. Otherwise the new proxy receives false for the flag
 /// that the _Creator methods name owned.
 /// </summary>
 internal unsafe static void IFCExternalServiceUIDataToManaged(IFCExternalServiceUIData * nativeObj, ref Autodesk.Revit.Proxy.UI.IFCExternalServiceUIDataProxy managedObj)
{
  if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.UI.IFCExternalServiceUIDataProxy(nativeObj, false);
}
}

 /// <summary>
 /// Same null handling as the other ToNative converters, but the test uses ==, so any == operator
 /// defined on the proxy type takes part.
 /// </summary>
 internal unsafe static void IFCExternalServiceUIDataToNative(Autodesk.Revit.Proxy.UI.IFCExternalServiceUIDataProxy managedObj, IFCExternalServiceUIData ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitUIAPI\\inc\\APIIFCExternalServiceUIDataProxyTypeConverter.h", 72, "APIIFCExternalServiceUIDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsIFCExternalServiceUIData();
}

 internal static void CreateIFCEntityTreeUIServerBridge()
{
Autodesk.Revit.Proxy.UI.IIFCEntityTreeUIServerBridgeCreator.create();
}

 /// <summary>
 /// Runs the same create call as CreateIFCEntityTreeUIServerBridge and returns h unchanged.
 /// </summary>
 internal unsafe static d.IIFCEntityTreeUIServerBridgeCreatorConstructor * ConstructIFCEntityTreeUIServerBridgeCreator(d.IIFCEntityTreeUIServerBridgeCreatorConstructor * h)
{
Autodesk.Revit.Proxy.UI.IIFCEntityTreeUIServerBridgeCreator.create();
  return h;
}

 /// <summary>
 /// A null native pointer gives a null proxy. Otherwise the proxy is built with false for the owned
 /// flag.
 /// </summary>
 internal unsafe static void RevisionsOnSheetUIServiceDataToManaged(RevisionsOnSheetUIServiceData * nativeObj, ref Autodesk.Revit.Proxy.UI.RevisionsOnSheetUIServiceDataProxy managedObj)
{
  if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.UI.RevisionsOnSheetUIServiceDataProxy(nativeObj, false);
}
}

 /// <summary>
 /// A null proxy is handled by the three convParam outcomes. A non-null proxy yields its wrapped
 /// native pointer.
 /// </summary>
 internal unsafe static void RevisionsOnSheetUIServiceDataToNative(Autodesk.Revit.Proxy.UI.RevisionsOnSheetUIServiceDataProxy managedObj, RevisionsOnSheetUIServiceData ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitUIAPI\\inc\\APIRevisionsOnSheetUIServiceDataProxyTypeConverter.h", 72, "APIRevisionsOnSheetUIServiceDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsRevisionsOnSheetUIServiceData();
}

 internal static void CreateRevisionsOnSheetUIServerBridge()
{
Autodesk.Revit.Proxy.UI.IRevisionsOnSheetUIServerBridgeCreator.create();
}

 /// <summary>
 /// Every construction calls create again, and h is left unchanged.
 /// </summary>
 internal unsafe static d.IRevisionsOnSheetUIServerBridgeCreatorConstructor * ConstructRevisionsOnSheetUIServerBridgeCreator(d.IRevisionsOnSheetUIServerBridgeCreatorConstructor * h)
{
Autodesk.Revit.Proxy.UI.IRevisionsOnSheetUIServerBridgeCreator.create();
  return h;
}

 /// <summary>
 /// Maps null to null. Otherwise it builds a proxy with the owned flag set to false.
 /// </summary>
 internal unsafe static void SiteLinkerUIDataToManaged(SiteLinkerUIData * nativeObj, ref Autodesk.Revit.Proxy.UI.SiteLinkerUIDataProxy managedObj)
{
  if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.UI.SiteLinkerUIDataProxy(nativeObj, false);
}
}

 /// <summary>
 /// A missing convParam leaves *nativeObj untouched, Return0 writes null, and any other option
 /// throws.
 /// </summary>
 internal unsafe static void SiteLinkerUIDataToNative(Autodesk.Revit.Proxy.UI.SiteLinkerUIDataProxy managedObj, SiteLinkerUIData ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitUIAPI\\inc\\APISiteLinkerUIDataProxyTypeConverter.h", 72, "APISiteLinkerUIDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsSiteLinkerUIData();
}

 internal static void CreateSiteLinkerUIServerBridge()
{
Autodesk.Revit.Proxy.UI.ISiteLinkerUIServerBridgeCreator.create();
}

 /// <summary>
 /// Calls create on each construction and returns h unchanged.
 /// </summary>
 internal unsafe static d.ISiteLinkerUIServerBridgeCreatorConstructor * ConstructSiteLinkerUIServerBridgeCreator(d.ISiteLinkerUIServerBridgeCreatorConstructor * h)
{
Autodesk.Revit.Proxy.UI.ISiteLinkerUIServerBridgeCreator.create();
  return h;
}

 /// <summary>
 /// Copies only the first int of rhs into h.
 /// </summary>
 internal unsafe static ElementIterationOptions * AssignElementIterationOptions(ElementIterationOptions * h, ElementIterationOptions * rhs)
{
*(int *)h = *(int *)rhs;
  return h;
}

 /// <summary>
 /// Maps null to a null proxy. Otherwise it builds one with the owned flag set to false.
 /// </summary>
 internal unsafe static void ViewSheetSetUIDataToManaged(ViewSheetSetUIData * nativeObj, ref Autodesk.Revit.Proxy.UI.ViewSheetSetUIDataProxy managedObj)
{
  if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.UI.ViewSheetSetUIDataProxy(nativeObj, false);
}
}

 /// <summary>
 /// Handles a null proxy like the other ToNative converters. A non-null proxy yields its
 /// ViewSheetSetUIData pointer.
 /// </summary>
 internal unsafe static void ViewSheetSetUIDataToNative(Autodesk.Revit.Proxy.UI.ViewSheetSetUIDataProxy managedObj, ViewSheetSetUIData ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitUIAPI\\inc\\APIViewSheetSetUIDataProxyTypeConverter.h", 72, "APIViewSheetSetUIDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsViewSheetSetUIData();
}

 internal static void CreateViewSheetSetUIServerBridge()
{
Autodesk.Revit.Proxy.UI.IViewSheetSetUIServerBridgeCreator.create();
}

 /// <summary>
 /// Repeats the create call made by CreateViewSheetSetUIServerBridge and returns h.
 /// </summary>
 internal unsafe static d.IViewSheetSetUIServerBridgeCreatorConstructor * ConstructViewSheetSetUIServerBridgeCreator(d.IViewSheetSetUIServerBridgeCreatorConstructor * h)
{
Autodesk.Revit.Proxy.UI.IViewSheetSetUIServerBridgeCreator.create();
  return h;
}

 /// <summary>
 /// Same null handling as the other ToNative converters. A non-null proxy yields its Pick pointer.
 /// </summary>
 internal unsafe static void ReferenceToNative(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj is null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 91, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsPick();
}

 internal unsafe static void DestroyStdObject(std.aer * h)
{
}

 /// <summary>
 /// Follows the deleting pattern, with hdn as the cleanup and a 112-byte block freed only when bit
 /// 0 of flags is set.
 /// </summary>
 internal unsafe static void * DeleteModScope(ModScope * h, uint flags)
{
Module1.hdn(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 112ul);
}
  return (void *)h;
}

 /// <summary>
 /// The holder starts with no ProxyLink pointer.
 /// </summary>
 internal unsafe static aet * ConstructProxyLinkHolder(aet * h)
{
*(ProxyLink **)h = null;
  return h;
}

 /// <summary>
 /// Follows the deleting pattern, with gzh as the cleanup and a 64-byte block.
 /// </summary>
 internal unsafe static void * DeleteRevisionsOnSheetUIServiceData(RevisionsOnSheetUIServiceData * h, uint flags)
{
Module1.gzh(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 64ul);
}
  return (void *)h;
}

 /// <summary>
 /// Wraps the native arguments in a new proxy and passes owned through unchanged.
 /// </summary>
 internal unsafe static object SelectionChangedEventArgsProxy_SelectionChangedEventArgs_Creator(SelectionChangedEventArgs * pNativeObj, bool owned)
{
  return new Autodesk.Revit.Proxy.UI.Events.SelectionChangedEventArgsProxy(pNativeObj, owned);
}

 /// <summary>
 /// Same null handling as ViewToNative. A non-null proxy yields its Element pointer.
 /// </summary>
 internal unsafe static void ElementToNative(Autodesk.Revit.Proxy.DB.ElementProxy managedObj, Element ** nativeObj, ManagedProxyToNativeParameter convParam)
{
  if (managedObj is null)
{
  if (convParam is null)
{
  return;
}
  if (convParam.Option == ManagedProxyToNativeOption.Return0)
{
*nativeObj = null;
  return;
}
 throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementProxyTypeConverter.h", 76, "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsElement();
}

 /// <summary>
 /// Follows the deleting pattern, with gzi as the cleanup and a 32-byte block.
 /// </summary>
 internal unsafe static void * DeleteSelectionUIOptions(SelectionUIOptions * h, uint flags)
{
Module1.gzi(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 32ul);
}
  return (void *)h;
}

 /// <summary>
 /// Passes owned through to the new proxy unchanged.
 /// </summary>
 internal unsafe static object SelectionUIOptionsProxy_SelectionUIOptions_Creator(SelectionUIOptions * pNativeObj, bool owned)
{
  return new Autodesk.Revit.Proxy.UI.SelectionUIOptionsProxy(pNativeObj, owned);
}

 /// <summary>
 /// Follows the deleting pattern, with gzj as the cleanup and a 48-byte block.
 /// </summary>
 internal unsafe static void * DeleteSiteLinkerUIData(SiteLinkerUIData * h, uint flags)
{
Module1.gzj(h);
  if ((flags & 1u) != 0u)
{
Module1.delete((void *)h, 48ul);
}
  return (void *)h;
}

 /// <summary>
 /// The release is done by hgs, with h reinterpreted as ProxyLink.
 /// </summary>
 internal unsafe static void ReleaseProxyLink(aew * h)
{
Module1.hgs((ProxyLink *)h);
}
}

/*
 * Helpers that manage native memory held behind typed pointer slots for a managed proxy layer.
 * Most of them work on a holder whose first eight bytes are a pointer. Init methods zero that
 * slot, Get methods read it, and Release methods read and then zero it so the caller takes
 * ownership. Reset, Tidy and Delete methods tear down the object the slot points to and then clear
 * the slot. Delete methods take a flags word whose bit 0 decides whether the storage itself is
 * freed after teardown. The GCHandle helpers keep managed objects reachable from native slots, and
 * the Get/Set pairs reach linked objects through ProxyLink calls to Module1.hap and Module1.hba.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.UI;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Permissions;

internal partial class Module1
{
	/// <summary>
	/// Tears down the link by reinterpreting the holder as a ProxyLink and passing it to
	/// Module1.hgs, the same call every Destroy...Link and Delete...Link method here uses.
	/// </summary>
	internal unsafe static void DestroyAexLink(aex* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	/// <summary>
	/// Assigns A_0 into h through Module1.fgc on the aew view of both pointers, then returns h so
	/// calls can be chained. AssignAexOperator below makes the identical call, so the two must stay
	/// in step.
	/// </summary>
	internal unsafe static aex* AssignAex(aex* h, aex* A_0)
	{
		Module1.fgc((aew*)h, (aew*)A_0);
		return h;
	}

	/// <summary>
	/// Writes a native TableView pointer for a managed proxy. A non-null proxy supplies its pointer
	/// through getNativeObjectAsTableView. A null proxy is accepted only when convParam asks for
	/// null propagation; otherwise an exception that carries the argument name is thrown.
	/// </summary>
	internal unsafe static void TableViewManagedToNative(TableViewProxy managedObj, TableView** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		bool flag = managedObj == null;
		if (flag)
		{
			bool flag2 = convParam != null;
			if (flag2)
			{
				// With PropagateNull a null proxy becomes a zero native pointer, so native callers
				// see "no table view" instead of an exception.
				bool flag3 = convParam.Option == ManagedProxyToNativeOption.PropagateNull;
				if (flag3)
				{
					*(long*)nativeObj = 0L;
				}
				else
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("E:\\Ship24.2.1\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APITableViewProxyTypeConverter.h", 76, "APITableViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsTableView();
		}
	}

	/// <summary>
	/// Runs Module1.gzk on the object, then frees its storage only when bit 0 of A_0 is set. With
	/// the bit clear the object is torn down in place and its memory stays with the caller. The
	/// pointer is returned in both cases.
	/// </summary>
	internal unsafe static void* DeleteThinLinesOptions(ThinLinesOptions* h, uint A_0)
	{
		Module1.gzk(h);
		// Bit 0 selects freeing. For example A_0 = 1 frees the block, while A_0 = 0 or 4 only runs
		// the teardown.
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)24uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Wraps an existing native pointer in a new proxy. The owned flag is passed straight through
	/// and is marshalled as one byte because of the U1 attribute.
	/// </summary>
	internal unsafe static object ThinLinesOptionsProxy_ThinLinesOptions_Creator(ThinLinesOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ThinLinesOptionsProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same teardown-then-optional-free pattern as DeleteThinLinesOptions, with Module1.gzo as the
	/// teardown call.
	/// </summary>
	internal unsafe static void* DeleteUIView(UIView* h, uint A_0)
	{
		Module1.gzo(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)24uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Same pattern again, with Module1.gzp and a different block size. The size given to delete
	/// has to match the size of the block that was allocated.
	/// </summary>
	internal unsafe static void* DeleteViewSheetSetUIData(ViewSheetSetUIData* h, uint A_0)
	{
		Module1.gzp(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)40uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Zeroes the holder's pointer slot so it starts empty, then returns h. The other Init methods
	/// below do the same for their holder types.
	/// </summary>
	internal unsafe static aed* InitAed(aed* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static void* DeleteViewSheetSetUI(ViewSheetSetUI* h, uint A_0)
	{
		Module1.gzq(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)16uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Hands ownership to the caller. The pointer is read first and the slot is then zeroed, so the
	/// holder no longer refers to the object and a later reset of it has nothing to free.
	/// </summary>
	internal unsafe static ScreenRectangle* ReleaseScreenRectangle(afa* h)
	{
		long num = *(long*)h;
		*(long*)h = 0L;
		return (ScreenRectangle*)num;
	}

	/// <summary>
	/// Frees the held block through delete and then zeroes the slot, so the holder is left empty.
	/// </summary>
	internal unsafe static void ResetScreenRectangle(afa* h)
	{
		delete((void*)(*(long*)h), (UIntPtr)16uL);
		*(long*)h = 0L;
	}

	internal unsafe static void DestroyAfg(std.afg* h)
	{
		Module1.fji(h);
	}

	internal unsafe static aes* InitAes(aes* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static afm* InitAfm(afm* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Has an empty body, so calling it performs no teardown at all. The other empty Destroy
	/// methods in this file behave the same way.
	/// </summary>
	internal unsafe static void DestroyAfn(crs.afn* h)
	{
	}

	internal unsafe static aen* InitAen(aen* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static agc* InitAgc(agc* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// The slot holds the IntPtr form of a GCHandle. It is turned back into a handle with
	/// GCHandle.FromIntPtr, and the managed object that handle keeps reachable is returned.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static object GetHandleTarget(aem* h)
	{
		GCHandle gchandle = GCHandle.FromIntPtr(new IntPtr(*(long*)h));
		return gchandle.Target;
	}

	/// <summary>
	/// Frees the GCHandle stored in the slot and then zeroes the slot. Clearing it means the slot
	/// no longer holds the value of a handle that has been freed.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(aem* h)
	{
		GCHandle gchandle = GCHandle.FromIntPtr(new IntPtr(*(long*)h));
		gchandle.Free();
		*(long*)h = 0L;
	}

	/// <summary>
	/// Copies by allocating a fresh GCHandle to r's target rather than copying r's handle value. As
	/// a result h and r each own their own handle, and freeing one with FreeHandle leaves the other
	/// valid.
	/// </summary>
	[SpecialName]
	internal unsafe static aem* AssignHandle(aem* h, aem* r)
	{
		GCHandle gchandle = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(void**)h = intPtr.ToPointer();
		return h;
	}

	/// <summary>
	/// Allocates a normal GCHandle for t and stores its raw pointer in the slot. The handle keeps t
	/// reachable until FreeHandle is called on this slot.
	/// </summary>
	internal unsafe static aem* AssignHandle(aem* h, object t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(void**)h = intPtr.ToPointer();
		return h;
	}

	internal unsafe static void DestroyAgd(std.agd* h)
	{
		Module1.fju(h);
	}

	/// <summary>
	/// Returns the held pointer and zeroes the slot, which moves ownership to the caller. Compare
	/// GetExternalResourceLoadData below, which leaves the slot as it is.
	/// </summary>
	internal unsafe static ExternalResourceLoadData* ReleaseExternalResourceLoadData(aek* h)
	{
		long num = *(long*)h;
		*(long*)h = 0L;
		return (ExternalResourceLoadData*)num;
	}

	/// <summary>
	/// Only reads the slot. The holder keeps ownership, so the caller must not free the returned
	/// object.
	/// </summary>
	internal unsafe static ExternalResourceLoadData* GetExternalResourceLoadData(aek* h)
	{
		return *(ExternalResourceLoadData**)h;
	}

	internal unsafe static Pick* ReleasePick(aeq* h)
	{
		long num = *(long*)h;
		*(long*)h = 0L;
		return (Pick*)num;
	}

	internal unsafe static Pick* GetPick(aeq* h)
	{
		return *(Pick**)h;
	}

	/// <summary>
	/// When the slot is non-null, runs Module1.gzv and then frees the object with Module1.gya. This
	/// is the same pair DeletePick uses when bit 4 is clear. The slot is zeroed either way, so a
	/// second reset does nothing.
	/// </summary>
	internal unsafe static void ResetPick(aeq* h)
	{
		Pick* ptr = *(Pick**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.gzv(ptr);
			Module1.gya((void*)ptr);
		}
		*(long*)h = 0L;
	}

	/// <summary>
	/// Same null-checked teardown as ResetPick, using Module1.hat and Module1.gyj. These calls have
	/// to match what DeleteSpecialParameterValue does when bit 4 is clear.
	/// </summary>
	internal unsafe static void ResetSpecialParameterValue(agv* h)
	{
		SpecialParameterValue* ptr = *(SpecialParameterValue**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.hat(ptr);
			Module1.gyj((void*)ptr);
		}
		*(long*)h = 0L;
	}

	internal unsafe static void ResetDoubleParameterValue(agw* h)
	{
		DoubleParameterValue* ptr = *(DoubleParameterValue**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.has(ptr);
			Module1.gyf((void*)ptr);
		}
		*(long*)h = 0L;
	}

	/// <summary>
	/// Null-checked teardown through Module1.har followed by a sized delete. The size matches
	/// DeleteFailureMessage, and the two have to agree for the same object type.
	/// </summary>
	internal unsafe static void ResetFailureMessage(aec* h)
	{
		FailureMessage* ptr = *(FailureMessage**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.har(ptr);
			delete((void*)ptr, (UIntPtr)184uL);
		}
		*(long*)h = 0L;
	}

	/// <summary>
	/// Moves the pointer from o to h. Because o is read before it is zeroed and h is written last,
	/// a self-move (h == o) keeps the pointer: ptr is read, the slot is cleared, and then ptr is
	/// stored back.
	/// </summary>
	internal unsafe static aec* MoveFailureMessage(aec* h, aec* o)
	{
		FailureMessage* ptr = *(FailureMessage**)o;
		*(long*)o = 0L;
		*(FailureMessage**)h = ptr;
		return h;
	}

	internal unsafe static void DestroyAhn(std.ahn* h)
	{
		Module1.fka(h);
	}

	/// <summary>
	/// The slot is zeroed before Module1.fke runs, so h starts out empty rather than holding
	/// whatever bytes were in memory, and then fke copies from other.
	/// </summary>
	internal unsafe static adz* CopyAdz(adz* h, adz* other)
	{
		*(long*)h = 0L;
		Module1.fke(h, other);
		return h;
	}

	internal unsafe static void DestroyAhp(crs.ahp* h)
	{
	}

	internal unsafe static void DestroyAdy(crs.ady* h)
	{
	}

	/// <summary>
	/// Same pattern as CopyAdz: clear the slot, then let Module1.fkj fill it from other.
	/// </summary>
	internal unsafe static aed* CopyAed(aed* h, aed* other)
	{
		*(long*)h = 0L;
		Module1.fkj(h, other);
		return h;
	}

	/// <summary>
	/// Same as FreeHandle but for the ajx holder: the handle is freed and the slot zeroed.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeTypeHandle(ajx* h)
	{
		GCHandle gchandle = GCHandle.FromIntPtr(new IntPtr(*(long*)h));
		gchandle.Free();
		*(long*)h = 0L;
	}

	/// <summary>
	/// Gives h a new GCHandle to r's target, so h and r own separate handles that can be freed
	/// independently.
	/// </summary>
	[SpecialName]
	internal unsafe static ajx* AssignTypeHandle(ajx* h, ajx* r)
	{
		GCHandle gchandle = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(void**)h = intPtr.ToPointer();
		return h;
	}

	/// <summary>
	/// Stores a new GCHandle for the Type object in the box's slot. The handle keeps the Type
	/// reachable until it is freed.
	/// </summary>
	internal unsafe static APIUnmanagedBoxes.acz* AllocTypeBox(APIUnmanagedBoxes.acz* h, Type pObject)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(pObject);
		*(void**)h = intPtr.ToPointer();
		return h;
	}

	/// <summary>
	/// Release: the caller takes the pointer and the holder is left empty.
	/// </summary>
	internal unsafe static FabricationPartSizeMap* ReleaseFabricationPartSizeMap(acq* h)
	{
		long num = *(long*)h;
		*(long*)h = 0L;
		return (FabricationPartSizeMap*)num;
	}

	/// <summary>
	/// Null-checked teardown through Module1.haq followed by a sized delete. The size matches
	/// DeleteFabricationPartSizeMap. The slot is cleared so that repeated resets are harmless.
	/// </summary>
	internal unsafe static void ResetFabricationPartSizeMap(acq* h)
	{
		FabricationPartSizeMap* ptr = *(FabricationPartSizeMap**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.haq(ptr);
			delete((void*)ptr, (UIntPtr)80uL);
		}
		*(long*)h = 0L;
	}

	/// <summary>
	/// Adopts p as-is without tearing down any earlier value. The holder is expected to start out
	/// empty.
	/// </summary>
	internal unsafe static acq* InitFabricationPartSizeMap(acq* h, FabricationPartSizeMap* p)
	{
		*(FabricationPartSizeMap**)h = p;
		return h;
	}

	/// <summary>
	/// Makes exactly the same Module1.fgc call as AssignAex.
	/// </summary>
	[SpecialName]
	internal unsafe static aex* AssignAexOperator(aex* h, aex* A_0)
	{
		Module1.fgc((aew*)h, (aew*)A_0);
		return h;
	}

	/// <summary>
	/// Runs Module1.gzv, then frees only if bit 0 is set. Bit 4 then chooses how: when clear,
	/// Module1.gya frees the block (the path ResetPick also uses), and when set, a sized delete is
	/// used. For example A_0 = 1 goes through gya, A_0 = 5 goes through delete, and A_0 = 4 frees
	/// nothing.
	/// </summary>
	internal unsafe static void* DeletePick(Pick* h, uint A_0)
	{
		Module1.gzv(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			bool flag2 = (A_0 & 4U) == 0U;
			if (flag2)
			{
				Module1.gya((void*)h);
			}
			else
			{
				delete((void*)h, (UIntPtr)48uL);
			}
		}
		return (void*)h;
	}

	/// <summary>
	/// Same two-bit scheme as DeletePick. Bit 0 decides whether to free, and bit 4 chooses between
	/// Module1.gyj and a sized delete.
	/// </summary>
	internal unsafe static void* DeleteSpecialParameterValue(SpecialParameterValue* h, uint A_0)
	{
		Module1.hat(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			bool flag2 = (A_0 & 4U) == 0U;
			if (flag2)
			{
				Module1.gyj((void*)h);
			}
			else
			{
				delete((void*)h, (UIntPtr)32uL);
			}
		}
		return (void*)h;
	}

	/// <summary>
	/// Same two-bit scheme, with Module1.has as the teardown and Module1.gyf as the free call when
	/// bit 4 is clear.
	/// </summary>
	internal unsafe static void* DeleteDoubleParameterValue(DoubleParameterValue* h, uint A_0)
	{
		Module1.has(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			bool flag2 = (A_0 & 4U) == 0U;
			if (flag2)
			{
				Module1.gyf((void*)h);
			}
			else
			{
				delete((void*)h, (UIntPtr)32uL);
			}
		}
		return (void*)h;
	}

	/// <summary>
	/// Teardown through Module1.har, then a sized delete when bit 0 is set. The size matches
	/// ResetFailureMessage.
	/// </summary>
	internal unsafe static void* DeleteFailureMessage(FailureMessage* h, uint A_0)
	{
		Module1.har(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)184uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Teardown through Module1.haq, then a sized delete when bit 0 is set. The size matches
	/// ResetFabricationPartSizeMap.
	/// </summary>
	internal unsafe static void* DeleteFabricationPartSizeMap(FabricationPartSizeMap* h, uint A_0)
	{
		Module1.haq(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)80uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Copies count eight-byte elements with memmove, so overlapping source and destination ranges
	/// are handled. For example count = 5 moves 40 bytes, and count = 0 moves nothing.
	/// MoveElementsB, C and D are identical.
	/// </summary>
	internal unsafe static void MoveElementsA(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
	{
		memmove(toObj, fromObj, count * 8uL);
	}

	internal unsafe static void MoveElementsB(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
	{
		memmove(toObj, fromObj, count * 8uL);
	}

	/// <summary>
	/// Reads the object behind the link through Module1.hap and casts it to the service type. The
	/// other Get methods for link holders follow the same pattern.
	/// </summary>
	internal unsafe static FedRampSupportService* GetFedRampSupportService(aaf* h)
	{
		return (FedRampSupportService*)Module1.hap((ProxyLink*)h);
	}

	/// <summary>
	/// Stores ptr in the link through Module1.hba. A non-null ptr is first viewed as a
	/// ReferenceableClass and passed through Module1.haz, and the result is what gets stored. Each
	/// Set method below repeats this pattern for its own type.
	/// </summary>
	internal unsafe static aaf* SetFedRampSupportService(aaf* h, FedRampSupportService* ptr)
	{
		// A null ptr skips Module1.haz and passes null straight to hba.
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	internal unsafe static IFCExternalServiceUIData* GetIFCExternalServiceUIData(aaq* h)
	{
		return (IFCExternalServiceUIData*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static aaq* SetIFCExternalServiceUIData(aaq* h, IFCExternalServiceUIData* ptr)
	{
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	internal unsafe static RevisionsOnSheetUIServiceData* GetRevisionsOnSheetUIServiceData(aax* h)
	{
		return (RevisionsOnSheetUIServiceData*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static aax* SetRevisionsOnSheetUIServiceData(aax* h, RevisionsOnSheetUIServiceData* ptr)
	{
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	internal unsafe static SiteLinkerUIData* GetSiteLinkerUIData(aaz* h)
	{
		return (SiteLinkerUIData*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static aaz* SetSiteLinkerUIData(aaz* h, SiteLinkerUIData* ptr)
	{
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	internal unsafe static ViewSheetSetUIData* GetViewSheetSetUIData(abg* h)
	{
		return (ViewSheetSetUIData*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static abg* SetViewSheetSetUIData(abg* h, ViewSheetSetUIData* ptr)
	{
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	internal unsafe static UIView* GetUIView(abp* h)
	{
		return (UIView*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static abp* SetUIView(abp* h, UIView* ptr)
	{
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	internal unsafe static ViewSheetSetUI* GetViewSheetSetUI(abq* h)
	{
		return (ViewSheetSetUI*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static abq* SetViewSheetSetUI(abq* h, ViewSheetSetUI* ptr)
	{
		bool flag = ptr != null;
		ReferenceableClass* ptr2;
		if (flag)
		{
			ptr2 = Module1.haz((ReferenceableClass*)ptr);
		}
		else
		{
			ptr2 = null;
		}
		Module1.hba((ProxyLink*)h, ptr2);
		return h;
	}

	/// <summary>
	/// Returns the address of the n-th eight-byte holder in the array whose base pointer sits in
	/// h's slot. For example n = 3 gives base + 24. There is no bounds check, so n must be kept
	/// inside the array by the caller.
	/// </summary>
	internal unsafe static aeq* PickAt(afm* h, int n)
	{
		return (aeq*)(n * 8L + *(long*)h);
	}

	internal unsafe static void DestroyAlg(crs.alg* h)
	{
	}

	/// <summary>
	/// Same indexing as PickAt: base read from the slot, plus n * 8.
	/// </summary>
	internal unsafe static aek* ExternalResourceLoadDataAt(agc* h, int n)
	{
		return (aek*)(n * 8L + *(long*)h);
	}

	/// <summary>
	/// Release: the slot is zeroed and the caller becomes responsible for freeing the
	/// FailureMessage.
	/// </summary>
	internal unsafe static FailureMessage* ReleaseFailureMessage(aec* h)
	{
		long num = *(long*)h;
		*(long*)h = 0L;
		return (FailureMessage*)num;
	}

	internal unsafe static void DestroyAlm(crs.alm* h)
	{
	}

	internal unsafe static void DestroyAht(crs.aht* h)
	{
	}

	/// <summary>
	/// Allocates a fresh GCHandle for t and stores its pointer in the slot. The handle keeps t
	/// reachable until FreeTypeHandle is called.
	/// </summary>
	internal unsafe static ajx* AssignTypeHandle(ajx* h, Type t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(void**)h = intPtr.ToPointer();
		return h;
	}

	/// <summary>
	/// Returns the pointer stored in the holder's first slot. GetAlfConst below makes the same
	/// read.
	/// </summary>
	internal unsafe static std.alf* GetAlf(crs.ajz* h)
	{
		return *(std.alf**)h;
	}

	internal unsafe static std.alf* GetAlfConst(crs.ajz* h)
	{
		return *(std.alf**)h;
	}

	/// <summary>
	/// True exactly when the first eight bytes of the holder are non-zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlf(crs.ajz* h)
	{
		int num;
		if (*(long*)h != 0L)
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
	/// Teardown through Module1.gzw, then a sized delete when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* DeleteGRepHolder(GRepHolder* h, uint A_0)
	{
		Module1.gzw(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)48uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Frees a holder together with what it holds. The held object is torn down first, and only
	/// after that is the holder's own eight-byte block freed when bit 0 is set. The order matters
	/// because the pointer being freed is read from the holder's storage.
	/// </summary>
	internal unsafe static void* DeleteExternalResourceLoadDataHolder(aek* h, uint A_0)
	{
		ExternalResourceLoadData* ptr = *(ExternalResourceLoadData**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.han(ptr);
			delete((void*)ptr, (UIntPtr)40uL);
		}
		*(long*)h = 0L;
		// A_0 = 0 empties the holder but keeps it allocated; A_0 = 1 also frees the holder.
		bool flag2 = (A_0 & 1U) != 0U;
		if (flag2)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Same order as the ExternalResourceLoadData version: free the Pick through gzv and gya, clear
	/// the slot, then optionally free the eight-byte holder.
	/// </summary>
	internal unsafe static void* DeletePickHolder(aeq* h, uint A_0)
	{
		Pick* ptr = *(Pick**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.gzv(ptr);
			Module1.gya((void*)ptr);
		}
		*(long*)h = 0L;
		bool flag2 = (A_0 & 1U) != 0U;
		if (flag2)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Unlinks through Module1.hgs, then frees the eight-byte link block if bit 0 is set. The
	/// Delete...Link methods that follow all do the same.
	/// </summary>
	internal unsafe static void* DeleteViewSheetSetUILink(abq* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteUIViewLink(abp* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteAboLink(abo* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteAbnLink(abn* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteAbmLink(abm* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteViewSheetSetUIDataLink(abg* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteSiteLinkerUIDataLink(aaz* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteRevisionsOnSheetUIServiceDataLink(aax* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteIFCExternalServiceUIDataLink(aaq* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	internal unsafe static void* DeleteFedRampSupportServiceLink(aaf* h, uint A_0)
	{
		Module1.hgs((ProxyLink*)h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)8uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Unlink only. The link's own storage is never freed here, unlike the Delete...Link variants.
	/// </summary>
	internal unsafe static void DestroyViewSheetSetUILink(abq* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyUIViewLink(abp* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyAboLink(abo* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyAbnLink(abn* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyAbmLink(abm* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyViewSheetSetUIDataLink(abg* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroySiteLinkerUIDataLink(aaz* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyRevisionsOnSheetUIServiceDataLink(aax* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyIFCExternalServiceUIDataLink(aaq* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	internal unsafe static void DestroyFedRampSupportServiceLink(aaf* h)
	{
		Module1.hgs((ProxyLink*)h);
	}

	/// <summary>
	/// Returns the array's base pointer, which is the same address PickAt(h, 0) computes.
	/// </summary>
	internal unsafe static aeq* FirstPick(afm* h)
	{
		return *(aeq**)h;
	}

	/// <summary>
	/// Returns the array's base pointer, equal to ExternalResourceLoadDataAt(h, 0).
	/// </summary>
	internal unsafe static aek* FirstExternalResourceLoadData(agc* h)
	{
		return *(aek**)h;
	}

	/// <summary>
	/// Null-checked teardown through Module1.han followed by a sized delete. This matches
	/// DeleteExternalResourceLoadData and the holder-delete path. The slot is zeroed either way.
	/// </summary>
	internal unsafe static void ResetExternalResourceLoadData(aek* h)
	{
		ExternalResourceLoadData* ptr = *(ExternalResourceLoadData**)h;
		bool flag = ptr != null;
		if (flag)
		{
			Module1.han(ptr);
			delete((void*)ptr, (UIntPtr)40uL);
		}
		*(long*)h = 0L;
	}

	/// <summary>
	/// Stores the node pointer in the iterator's first slot and returns the iterator.
	/// </summary>
	internal unsafe static std.abu* InitListIterator(std.abu* h, std.amo* _Pnode, std.amp* _Plist)
	{
		*(std.amo**)h = _Pnode;
		return h;
	}

	internal unsafe static void DestroyAmr(crs.amr* h)
	{
	}

	/// <summary>
	/// When the first slot is non-zero, Module1.gbs is called with its value and the block is freed
	/// through Module1.hfy. The slot is then zeroed, so a second tidy finds zero and does nothing.
	/// The other Tidy methods use the same shape with their own call in place of gbs.
	/// </summary>
	internal unsafe static void TidyAlp(crs.alp* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			// The slot value is passed as a number. In the other Tidy methods it is passed twice
			// to a two-argument call.
			long num3 = (long)num;
			Module1.gbs(num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAms(crs.ams* h)
	{
	}

	internal unsafe static void TidyAlq(crs.alq* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gmf(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAmt(crs.amt* h)
	{
	}

	internal unsafe static void TidyAlr(crs.alr* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gmg(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAmu(crs.amu* h)
	{
	}

	internal unsafe static void TidyAls(crs.als* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gmh(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAmv(crs.amv* h)
	{
	}

	internal unsafe static void TidyAlt(crs.alt* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gmi(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAmw(crs.amw* h)
	{
	}

	internal unsafe static void TidyAlu(crs.alu* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gmj(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAmx(crs.amx* h)
	{
	}

	internal unsafe static void TidyAlv(crs.alv* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gmk(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	internal unsafe static void DestroyAmy(crs.amy* h)
	{
	}

	/// <summary>
	/// Returns h itself viewed as a pointer to the first-element pointer, so writing through the
	/// result changes the holder's slot directly.
	/// </summary>
	internal unsafe static std.alf** GetAlfFirst(crs.ajz* h)
	{
		return (std.alf**)h;
	}

	internal unsafe static std.alf** GetAlfFirstConst(crs.ajz* h)
	{
		return (std.alf**)h;
	}

	/// <summary>
	/// Same guarded cleanup as the other Tidy methods, with Module1.gml; the zeroed slot makes
	/// repeated calls harmless.
	/// </summary>
	internal unsafe static void TidyAjz(crs.ajz* h)
	{
		ulong num = (ulong)(*(long*)h);
		int num2;
		if (num != 0UL)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		bool flag = (byte)num2 != 0;
		if (flag)
		{
			long num3 = (long)num;
			Module1.gml(num3, num3);
			Module1.hfy((void*)(*(long*)h));
			*(long*)h = 0L;
		}
	}

	/// <summary>
	/// Has an empty body, so nothing is detached from the list.
	/// </summary>
	internal unsafe static void OrphanListNode(std.amp* h, std.amo* _Ptr)
	{
	}

	/// <summary>
	/// The list value and its allocator (GetListAllocator) are both taken at the same address as
	/// the holder, so the returned pointers alias h.
	/// </summary>
	internal unsafe static std.amp* GetListValue(std.acl* h)
	{
		return (std.amp*)h;
	}

	internal unsafe static amz* GetListAllocator(std.acl* h)
	{
		return (amz*)h;
	}

	/// <summary>
	/// Runs Module1.han, then a sized delete when bit 0 is set. The size matches the Reset and
	/// holder-delete paths for this type.
	/// </summary>
	internal unsafe static void* DeleteExternalResourceLoadData(ExternalResourceLoadData* h, uint A_0)
	{
		Module1.han(h);
		bool flag = (A_0 & 1U) != 0U;
		if (flag)
		{
			delete((void*)h, (UIntPtr)40uL);
		}
		return (void*)h;
	}

	/// <summary>
	/// Passes the block to Module1.hfy, the same call the Tidy methods use to free storage. The
	/// Deallocate methods below do the same.
	/// </summary>
	internal unsafe static void DeallocateAlf(crs.ani* _Al, std.alf* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAnl(crs.ank* _Al, std.anl* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAno(crs.ann* _Al, std.ano* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAnr(crs.anq* _Al, std.anr* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAnu(crs.ant* _Al, std.anu* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAnx(crs.anw* _Al, std.anx* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAoa(crs.anz* _Al, std.aoa* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	internal unsafe static void DeallocateAod(crs.aoc* _Al, std.aod* _Ptr, ulong _Count)
	{
		Module1.hfy((void*)_Ptr);
	}

	/// <summary>
	/// Identical to MoveElementsA: a memmove of count * 8 bytes.
	/// </summary>
	internal unsafe static void MoveElementsC(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
	{
		memmove(toObj, fromObj, count * 8uL);
	}

	internal unsafe static void MoveElementsD(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
	{
		memmove(toObj, fromObj, count * 8uL);
	}

	/// <summary>
	/// The allocator view and the first-element view (GetAlpFirst) both share h's address. The
	/// matching Get...Allocator and Get...First methods below follow the same layout.
	/// </summary>
	internal unsafe static crs.aoc* GetAlpAllocator(crs.alp* h)
	{
		return (crs.aoc*)h;
	}

	internal unsafe static std.aod** GetAlpFirst(crs.alp* h)
	{
		return (std.aod**)h;
	}

	/// <summary>
	/// True when the first slot is non-zero, which is the same test TidyAlp uses before freeing.
	/// The other Has methods below use the same test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlp(crs.alp* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAoc(crs.aoc* h)
	{
	}

	internal unsafe static crs.anz* GetAlqAllocator(crs.alq* h)
	{
		return (crs.anz*)h;
	}

	internal unsafe static std.aoa** GetAlqFirst(crs.alq* h)
	{
		return (std.aoa**)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlq(crs.alq* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAnz(crs.anz* h)
	{
	}

	internal unsafe static crs.anw* GetAlrAllocator(crs.alr* h)
	{
		return (crs.anw*)h;
	}

	internal unsafe static std.anx** GetAlrFirst(crs.alr* h)
	{
		return (std.anx**)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlr(crs.alr* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAnw(crs.anw* h)
	{
	}

	internal unsafe static crs.ant* GetAlsAllocator(crs.als* h)
	{
		return (crs.ant*)h;
	}

	internal unsafe static std.anu** GetAlsFirst(crs.als* h)
	{
		return (std.anu**)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAls(crs.als* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAnt(crs.ant* h)
	{
	}

	internal unsafe static crs.anq* GetAltAllocator(crs.alt* h)
	{
		return (crs.anq*)h;
	}

	internal unsafe static std.anr** GetAltFirst(crs.alt* h)
	{
		return (std.anr**)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlt(crs.alt* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAnq(crs.anq* h)
	{
	}

	internal unsafe static crs.ann* GetAluAllocator(crs.alu* h)
	{
		return (crs.ann*)h;
	}

	internal unsafe static std.ano** GetAluFirst(crs.alu* h)
	{
		return (std.ano**)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlu(crs.alu* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAnn(crs.ann* h)
	{
	}

	internal unsafe static crs.ank* GetAlvAllocator(crs.alv* h)
	{
		return (crs.ank*)h;
	}

	internal unsafe static std.anl** GetAlvFirst(crs.alv* h)
	{
		return (std.anl**)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAlv(crs.alv* h)
	{
		int num;
		if (*(long*)h != 0L)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static void DestroyAnk(crs.ank* h)
	{
	}

	internal unsafe static crs.ani* GetAjzAllocator(crs.ajz* h)
	{
		return (crs.ani*)h;
	}

	internal unsafe static void DestroyAni(crs.ani* h)
	{
	}

	internal unsafe static amz* GetAolAllocator(std.aol* h)
	{
		return (amz*)h;
	}

	/// <summary>
	/// Reads the linked object through Module1.hap, as the Get methods for link holders above do.
	/// </summary>
	internal unsafe static akg* GetAkg(acp* h)
	{
		return (akg*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static akh* GetAkh(aco* h)
	{
		return (akh*)Module1.hap((ProxyLink*)h);
	}

	internal unsafe static std.aod** GetAlpFirstConst(crs.alp* h)
	{
		return (std.aod**)h;
	}

	/// <summary>
	/// Frees p through Module1.hfy; the allocator and size arguments do not affect the call. The
	/// Free...Block methods below behave the same way.
	/// </summary>
	internal unsafe static void FreeAocBlock(crs.aoc* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static std.aoa** GetAlqFirstConst(crs.alq* h)
	{
		return (std.aoa**)h;
	}

	internal unsafe static void FreeAnzBlock(crs.anz* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static std.anx** GetAlrFirstConst(crs.alr* h)
	{
		return (std.anx**)h;
	}

	internal unsafe static void FreeAnwBlock(crs.anw* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static std.anu** GetAlsFirstConst(crs.als* h)
	{
		return (std.anu**)h;
	}

	internal unsafe static void FreeAntBlock(crs.ant* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static std.anr** GetAltFirstConst(crs.alt* h)
	{
		return (std.anr**)h;
	}

	internal unsafe static void FreeAnqBlock(crs.anq* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static std.ano** GetAluFirstConst(crs.alu* h)
	{
		return (std.ano**)h;
	}

	internal unsafe static void FreeAnnBlock(crs.ann* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static std.anl** GetAlvFirstConst(crs.alv* h)
	{
		return (std.anl**)h;
	}

	internal unsafe static void FreeAnkBlock(crs.ank* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	internal unsafe static void FreeAniBlock(crs.ani* h, void* p, ulong __unnamed001)
	{
		Module1.hfy(p);
	}

	/// <summary>
	/// Forwards the string, the target AString and the conversion options to Module1.eyv.
	/// </summary>
	internal unsafe static void StringManagedToNative(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.eyv(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Any non-zero byte becomes true. For example 0 gives false, while 1, 2 or 0x80 (read as -128)
	/// give true.
	/// </summary>
	internal unsafe static void BoolNativeToManaged(bool* nativeObj, ref bool managedObj)
	{
		managedObj = (sbyte)(*(byte*)nativeObj) != 0;
	}
}

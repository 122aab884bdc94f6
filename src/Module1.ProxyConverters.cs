/*
 * Converts values in both directions between native Revit API objects and their managed proxy
 * counterparts, and supplies small pointer helpers for holders, allocation and cleanup.
 * Native-to-managed converters take a native pointer and fill a ref managed argument.
 * Managed-to-native ones take the managed value, a destination pointer and a
 * ManagedProxyToNativeParameter. Enums and primitives are copied by direct reads and writes, while
 * sets, maps, lists, documents, views and GUIDs go to other Module1 members, sometimes with an
 * empty tag value whose type picks the overload. Many converters appear twice, once plain and once
 * with a trailing tag parameter, and their bodies match.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Fabrication;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.Proxy.UI.Events;
using crs;
using crs_impl;
using std;
using XYZUtils;

internal partial class Module1
{
	/// <summary>
	/// Reads the native enum as a 32-bit int and casts it to the proxy enum with no range check. A
	/// native value of 3 becomes the proxy value whose underlying number is 3. A value with no
	/// named proxy member still passes through as an unnamed enum value, as C# enum casts allow.
	/// </summary>
	internal static unsafe void fpr(FabricationPartBrowserOperation.Enum* nativeObj, ref FabricationPartBrowserOperationProxy managedObj)
	{
		managedObj = (FabricationPartBrowserOperationProxy)(*(int*)nativeObj);
	}

	/// <summary>
	/// A plain copy of the pointed-to int into the managed argument.
	/// </summary>
	internal static unsafe void fps(int* nativeObj, ref int managedObj)
	{
		managedObj = *nativeObj;
	}

	internal static unsafe void fpt(acr* nativeObj, ref ISet<ElementIdProxy> managedObj)
	{
		// The tag local carries no data. Its type, a set tag, makes the compiler pick the set
		// overload of fvj over overloads with other tag types.
		_api_proxytype_tag_set h;
		fvj(nativeObj, ref managedObj, h);
	}

	internal static unsafe void fpu(acs* nativeObj, ref IDictionary<ElementIdProxy, int> managedObj)
	{
		// The map tag picks the map overload of fvk, which fills an id-to-int dictionary from the
		// native acs.
		_api_proxytype_tag_map h;
		fvk(nativeObj, ref managedObj, h);
	}

	internal static unsafe void fpv(act* nativeObj, ref ISet<int> managedObj)
	{
		_api_proxytype_tag_set h;
		fvl(nativeObj, ref managedObj, h);
	}

	internal static unsafe void fpw(acu* nativeObj, ref IDictionary<ElementIdProxy, ISet<ElementIdProxy>> managedObj)
	{
		// The target is a map whose values are themselves sets, so the fvm overload chosen here
		// has to produce both the outer dictionary and each inner set.
		_api_proxytype_tag_map h;
		fvm(nativeObj, ref managedObj, h);
	}

	internal static unsafe void fpx(acv* nativeObj, ref IDictionary<ElementIdProxy, ElementIdProxy> managedObj)
	{
		_api_proxytype_tag_map h;
		fvn(nativeObj, ref managedObj, h);
	}

	/// <summary>
	/// Keys and values here are size-map proxies, not ids, so a different map overload, fvo, is
	/// reached with the same map tag.
	/// </summary>
	internal static unsafe void fpy(acw* nativeObj, ref IDictionary<FabricationPartSizeMapProxy, ISet<FabricationPartSizeMapProxy>> managedObj)
	{
		_api_proxytype_tag_map h;
		fvo(nativeObj, ref managedObj, h);
	}

	/// <summary>
	/// Uses the same unchecked int cast as fpr, here for connector domain types.
	/// </summary>
	internal static unsafe void fpz(ConnectorDomainType.Enum* nativeObj, ref ConnectorDomainTypeProxy managedObj)
	{
		managedObj = (ConnectorDomainTypeProxy)(*(int*)nativeObj);
	}

	internal static unsafe void fqa(acx* nativeObj, ref ISet<ConnectorProfileTypeProxy> managedObj)
	{
		_api_proxytype_tag_set h;
		fvq(nativeObj, ref managedObj, h);
	}

	internal static unsafe void fqb(acy* nativeObj, ref ISet<FabricationPartSizeMapProxy> managedObj)
	{
		_api_proxytype_tag_set h;
		fvr(nativeObj, ref managedObj, h);
	}

	/// <summary>
	/// Moves a DoubleParameterValue pointer from holder o into h. It reads the pointer, zeroes o,
	/// then writes the pointer as the first 8 bytes of h and returns h. Because o is cleared before
	/// h is filled, only h refers to the value after the call.
	/// </summary>
	internal static unsafe aee* fqd(aee* h, agw* o, void* __unnamed001)
	{
		DoubleParameterValue* n = *(DoubleParameterValue**)o;
		*(long*)o = 0L;
		*(long*)h = (long)n;
		return h;
	}

	/// <summary>
	/// Makes the same pointer move as fqd, for SpecialParameterValue holders.
	/// </summary>
	internal static unsafe aee* fqf(aee* h, agv* o, void* __unnamed001)
	{
		SpecialParameterValue* n = *(SpecialParameterValue**)o;
		*(long*)o = 0L;
		*(long*)h = (long)n;
		return h;
	}

	/// <summary>
	/// Native views go to the managed side through fax. The reverse direction, fqj, uses fay.
	/// </summary>
	internal static unsafe void fqi(DBView* nativeObj, ref ViewProxy managedObj)
	{
		fax(nativeObj, ref managedObj);
	}

	internal static unsafe void fqj(ref ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fay(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Copies the managed bool straight into the native slot.
	/// </summary>
	internal static unsafe void fqk(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void fql(AString* nativeObj, ref string managedObj)
	{
		// new string over the pointer from hgw copies the characters up to the terminating null.
		// Later changes to the native AString therefore don't reach the managed string.
		managedObj = new string(hgw(nativeObj));
	}

	/// <summary>
	/// The U1 attribute makes the result cross to native code as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fqo(aek* x, void* __unnamed001)
	{
		// Tests whether the first 8 bytes at x are nonzero, that is, whether the holder currently
		// stores a pointer. A holder whose slot was zeroed reads false.
		return (byte)((*(long*)x != 0L) ? 1 : 0) != 0;
	}

	internal static unsafe void fqp(ref Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fbl(ref managedObj, nativeObj, convParam);
	}

	internal static unsafe void fqq(ADocument* nativeObj, ref DocumentProxy managedObj)
	{
		fbg(nativeObj, ref managedObj);
	}

	internal static unsafe void fqr(aen* nativeObj, ref IList<ExternalResourceLoadDataProxy> managedObj)
	{
		// The ownerarr tag selects the list overload of fvx for ExternalResourceLoadData lists.
		// The write direction, fqx, uses the ownerarrref tag instead.
		_api_proxytype_tag_ownerarr h;
		fvx(nativeObj, ref managedObj, h);
	}

	internal static unsafe void fqs(ExternalResourceUIBrowseResultType.Enum* nativeObj, ref ExternalResourceUIBrowseResultTypeProxy managedObj)
	{
		managedObj = (ExternalResourceUIBrowseResultTypeProxy)(*(int*)nativeObj);
	}

	internal static unsafe void fqt(AString* nativeObj, ref string managedObj)
	{
		managedObj = new string(hgw(nativeObj));
	}

	internal static unsafe void fqu(ref ExternalServiceIdProxy managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fbm(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fqv(GUIDvalue* nativeObj, ref Guid managedObj)
	{
		fbk(nativeObj, ref managedObj);
	}

	internal static unsafe void fqw(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fbh(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fqx(ref IList<ExternalResourceLoadDataProxy> managedObj, aeo* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		_api_proxytype_tag_ownerarrref h;
		fwc(ref managedObj, nativeObj, convParam, h);
	}

	/// <summary>
	/// Writes the enum's int value into the first 4 bytes of the native slot, the mirror of fqs.
	/// </summary>
	internal static unsafe void fqy(ref ExternalResourceUIBrowseResultTypeProxy managedObj, ExternalResourceUIBrowseResultType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*(int*)nativeObj = (int)managedObj;
	}

	internal static unsafe void fra(ElementId* nativeObj, ref ElementIdProxy managedObj)
	{
		// Wraps the native ElementId pointer in a new ElementIdProxy. Unlike the UI-data
		// converters below, this one does no null check, so a null pointer goes straight to the
		// constructor.
		managedObj = new ElementIdProxy(nativeObj);
	}

	internal static unsafe void frb(void* nativeObj, ref IntPtr managedObj)
	{
		// Only the address crosses into managed code. Nothing at the pointer is read or copied.
		IntPtr h = new IntPtr(nativeObj);
		managedObj = h;
	}

	internal static unsafe void frc(aed* nativeObj, ref IList<ElementIdProxy> managedObj)
	{
		_api_proxytype_tag_arr h;
		// This calls a three-argument fra overload chosen by the arr tag, not the two-argument fra
		// above, which converts a single ElementId.
		fra(nativeObj, ref managedObj, h);
	}

	internal static unsafe void frd(IFCExternalServiceUIData* nativeObj, ref IFCExternalServiceUIDataProxy managedObj)
	{
		// A null native pointer yields a null proxy instead of a proxy wrapping null. Otherwise
		// the proxy is built around the pointer, with false passed to its constructor.
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new IFCExternalServiceUIDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void fre(ref IFCExternalServiceUIDataProxy managedObj, IFCExternalServiceUIData** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fcj(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Uses the same null-to-null rule as frd, for revisions-on-sheet UI data.
	/// </summary>
	internal static unsafe void frf(RevisionsOnSheetUIServiceData* nativeObj, ref RevisionsOnSheetUIServiceDataProxy managedObj)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new RevisionsOnSheetUIServiceDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void frg(ref RevisionsOnSheetUIServiceDataProxy managedObj, RevisionsOnSheetUIServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fcy(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Uses the same null-to-null rule, for site linker UI data.
	/// </summary>
	internal static unsafe void frh(SiteLinkerUIData* nativeObj, ref SiteLinkerUIDataProxy managedObj)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new SiteLinkerUIDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void fri(ref SiteLinkerUIDataProxy managedObj, SiteLinkerUIData** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fdn(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Uses the same null-to-null rule, for view sheet set UI data.
	/// </summary>
	internal static unsafe void frj(ViewSheetSetUIData* nativeObj, ref ViewSheetSetUIDataProxy managedObj)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new ViewSheetSetUIDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void frk(ref ViewSheetSetUIDataProxy managedObj, ViewSheetSetUIData** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		fee(managedObj, nativeObj, convParam);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool frl(aeq* x, void* __unnamed001)
	{
		// Uses the same nonzero-slot test as fqo, applied to an aeq holder.
		return (byte)((*(long*)x != 0L) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes a managed id collection into the native acr set. fpt and fro read the same acr type
	/// back through fvj.
	/// </summary>
	internal static unsafe void frn(ref ICollection<ElementIdProxy> managedObj, acr* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		_api_proxytype_tag_set h;
		fwj(ref managedObj, nativeObj, convParam, h);
	}

	/// <summary>
	/// This reads the same native set as fpt through the same fvj call, but exposes the result as
	/// an ICollection instead of an ISet.
	/// </summary>
	internal static unsafe void fro(acr* nativeObj, ref ICollection<ElementIdProxy> managedObj)
	{
		_api_proxytype_tag_set h;
		fvj(nativeObj, ref managedObj, h);
	}

	internal static unsafe void frp(aes* nativeObj, ref IList<ReferenceProxy> managedObj)
	{
		_api_proxytype_tag_ownerarr h;
		fwk(nativeObj, ref managedObj, h);
	}

	/// <summary>
	/// Reference lists use the ownerarrref tag when writing to native code, and frp uses the
	/// ownerarr tag when reading.
	/// </summary>
	internal static unsafe void frq(ref IList<ReferenceProxy> managedObj, aet* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		_api_proxytype_tag_ownerarrref h;
		fwl(ref managedObj, nativeObj, convParam, h);
	}

	internal static unsafe void fru(SelectionUIOptions* nativeObj, ref SelectionUIOptionsProxy managedObj)
	{
		ffe(nativeObj, ref managedObj);
	}

	internal static unsafe void frv(ref ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		ffd(managedObj, nativeObj, convParam);
	}

	internal static unsafe void frx(ref ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		eyy(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fry(ref TableViewProxy managedObj, TableView** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		ffm(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Writes the section type's int value into the native enum slot, with no range check.
	/// </summary>
	internal static unsafe void frz(ref SectionTypeProxy managedObj, SectionType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*(int*)nativeObj = (int)managedObj;
	}

	internal static unsafe void fsa(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void fse(ScreenRectangle* nativeObj, ref RectangleProxy managedObj)
	{
		ffr(nativeObj, ref managedObj);
	}

	internal static unsafe void fsf(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void fsg(ref XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		ffu(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fsh(jd* nativeObj, ref IList<XYZProxy> managedObj)
	{
		_api_proxytype_tag_arr h;
		// The arr tag picks the fwr overload that builds a list of XYZ proxies from the native jd.
		fwr(nativeObj, ref managedObj, h);
	}

	/// <summary>
	/// Stores the managed address as a 64-bit value into the slot nativeObj points to. frb does the
	/// reverse.
	/// </summary>
	internal static unsafe void fsj(ref IntPtr managedObj, void** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*(long*)nativeObj = (long)managedObj.ToPointer();
	}

	internal static unsafe void fsk(ref IList<ElementIdProxy> managedObj, aed* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		_api_proxytype_tag_arr h;
		// This calls a four-argument frx overload chosen by the arr tag, not the three-argument
		// frx that writes a single ElementId.
		frx(ref managedObj, nativeObj, convParam, h);
	}

	/// <summary>
	/// Returns its argument unchanged. ftb, fuo, fvs, fvt, fww, fwx, fwy, fxj and fxn do the same
	/// for their own pointer types.
	/// </summary>
	internal static unsafe ael* fsm(ael* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void fst(aoc* _Al, aod* _Ptr)
	{
		// Only _Ptr reaches the cleanup, reinterpreted as ary* for gbs.
		gbs((ary*)_Ptr);
	}

	internal static unsafe void fsu(anz* _Al, aoa* _Ptr)
	{
		// gmf gets one address under two pointer types, ate* and atf*, so both of its parameters
		// point at the same object. The helpers down to fta follow this pattern with their own
		// type pairs.
		gmf((ate*)_Ptr, (atf*)_Ptr);
	}

	internal static unsafe void fsv(anw* _Al, anx* _Ptr)
	{
		gmg((atg*)_Ptr, (ath*)_Ptr);
	}

	internal static unsafe void fsw(ant* _Al, anu* _Ptr)
	{
		gmh((ati*)_Ptr, (atj*)_Ptr);
	}

	internal static unsafe void fsx(anq* _Al, anr* _Ptr)
	{
		gmi((atk*)_Ptr, (atl*)_Ptr);
	}

	internal static unsafe void fsy(ann* _Al, ano* _Ptr)
	{
		gmj((atm*)_Ptr, (atn*)_Ptr);
	}

	internal static unsafe void fsz(ank* _Al, anl* _Ptr)
	{
		gmk((ato*)_Ptr, (atp*)_Ptr);
	}

	internal static unsafe void fta(ani* _Al, alf* _Ptr)
	{
		gml((amp*)_Ptr, (amz*)_Ptr);
	}

	internal static unsafe amp* ftb(amp* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Writes A_0's address into the first 8 bytes of h and returns h for chaining.
	/// </summary>
	internal static unsafe abs* fte(abs* h, amo* A_0, amp* A_1)
	{
		*(long*)h = (long)A_0;
		return h;
	}

	internal static unsafe alf* fue(ani* _Al, ulong _Count)
	{
		// Passes the count and 16 to hfz with a null hint. The same 16 is the byte size given to
		// delete in fyb through fyf. A count of 4 passes (4, 16, null).
		return (alf*)hfz(_Count, 16uL, null);
	}

	/// <summary>
	/// Hands back the stored pointer and zeroes the holder, so the caller takes the pointer over. A
	/// second call on the same holder returns null.
	/// </summary>
	internal static unsafe SpecialParameterValue* fuf(agv* h)
	{
		SpecialParameterValue* result = *(SpecialParameterValue**)h;
		*(long*)h = 0L;
		return result;
	}

	/// <summary>
	/// Overwrites the holder's slot with p and returns the holder. fuf later reads that slot.
	/// </summary>
	internal static unsafe agv* fug(agv* h, SpecialParameterValue* p)
	{
		*(long*)h = (long)p;
		return h;
	}

	/// <summary>
	/// Performs the same release as fuf, for DoubleParameterValue holders.
	/// </summary>
	internal static unsafe DoubleParameterValue* fuh(agw* h)
	{
		DoubleParameterValue* result = *(DoubleParameterValue**)h;
		*(long*)h = 0L;
		return result;
	}

	internal static unsafe agw* fui(agw* h, DoubleParameterValue* p)
	{
		*(long*)h = (long)p;
		return h;
	}

	/// <summary>
	/// The result comes only from hga applied to the two ids.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fum(aov* h, ElementId* _Left, ElementId* _Right)
	{
		return hga(_Left, _Right);
	}

	/// <summary>
	/// Reinterprets the acl pointer as amp* without touching memory. fun and fvf do the same for
	/// aov*.
	/// </summary>
	internal static unsafe amp* kkm(acl* h)
	{
		return (amp*)h;
	}

	internal static unsafe aov* fun(acl* h)
	{
		return (aov*)h;
	}

	internal static unsafe ElementId* fuo(ElementId* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads the apw pointer stored at the start of h. fvg instead returns the address of that
	/// slot, so a caller can write it.
	/// </summary>
	internal static unsafe apw* fvc(apv* h)
	{
		return *(apw**)h;
	}

	internal static unsafe alf* fve(ani* h, ulong nObjects, void* hint)
	{
		// Like fue, but forwards the caller's hint to hfz instead of null.
		return (alf*)hfz(nObjects, 16uL, hint);
	}

	internal static unsafe aov* fvf(aqb* h)
	{
		return (aov*)h;
	}

	internal static unsafe apw** fvg(apv* h)
	{
		return (apw**)h;
	}

	/// <summary>
	/// The string tag marks this as the AString write overload. The conversion itself happens in
	/// eyv.
	/// </summary>
	internal static unsafe void fvh(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring __unnamed003)
	{
		eyv(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fpq(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit __unnamed002)
	{
		// Reads the native bool as a raw byte, so any nonzero byte, for example 0x02, becomes
		// true, and only 0 becomes false.
		managedObj = *(byte*)nativeObj != 0;
	}

	/// <summary>
	/// Converts exactly like fpr, reached through the enum tag.
	/// </summary>
	internal static unsafe void fvi(FabricationPartBrowserOperation.Enum* nativeObj, ref FabricationPartBrowserOperationProxy managedObj, _api_proxytype_tag_enum __unnamed002)
	{
		managedObj = (FabricationPartBrowserOperationProxy)(*(int*)nativeObj);
	}

	/// <summary>
	/// Overload of fps that differs only by the implicit tag. The copy is identical.
	/// </summary>
	internal static unsafe void fps(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit __unnamed002)
	{
		managedObj = *nativeObj;
	}

	internal static unsafe void fvp(ConnectorDomainType.Enum* nativeObj, ref ConnectorDomainTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
	{
		managedObj = (ConnectorDomainTypeProxy)(*(int*)nativeObj);
	}

	internal static unsafe double* fvs(double* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Err* fvt(Err* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Overload of fqi selected by the refclass tag, with the same fax call.
	/// </summary>
	internal static unsafe void fqi(DBView* nativeObj, ref ViewProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		fax(nativeObj, ref managedObj);
	}

	internal static unsafe void fvu(ref ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		fay(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fqk(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
	{
		*nativeObj = managedObj;
	}

	/// <summary>
	/// Copies the string the same way as fql and fqt.
	/// </summary>
	internal static unsafe void fvv(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring __unnamed002)
	{
		managedObj = new string(hgw(nativeObj));
	}

	internal static unsafe void fvw(ref Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_guidvalue __unnamed003)
	{
		fbl(ref managedObj, nativeObj, convParam);
	}

	internal static unsafe void fqq(ADocument* nativeObj, ref DocumentProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		fbg(nativeObj, ref managedObj);
	}

	internal static unsafe void fvy(ExternalResourceUIBrowseResultType.Enum* nativeObj, ref ExternalResourceUIBrowseResultTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
	{
		managedObj = (ExternalResourceUIBrowseResultTypeProxy)(*(int*)nativeObj);
	}

	internal static unsafe void fvz(ref ExternalServiceIdProxy managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_guid __unnamed003)
	{
		fbm(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fwa(GUIDvalue* nativeObj, ref Guid managedObj, _api_proxytype_tag_guidvalue __unnamed002)
	{
		fbk(nativeObj, ref managedObj);
	}

	internal static unsafe void fwb(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		fbh(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fwd(ref ExternalResourceUIBrowseResultTypeProxy managedObj, ExternalResourceUIBrowseResultType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
	{
		*(int*)nativeObj = (int)managedObj;
	}

	/// <summary>
	/// Wraps the ElementId the same way as fra, with no null check, reached through the elementid
	/// tag.
	/// </summary>
	internal static unsafe void fwe(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid __unnamed002)
	{
		managedObj = new ElementIdProxy(nativeObj);
	}

	/// <summary>
	/// Overload of frd with the refclass tag. It keeps the same null handling.
	/// </summary>
	internal static unsafe void frd(IFCExternalServiceUIData* nativeObj, ref IFCExternalServiceUIDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new IFCExternalServiceUIDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void fwf(ref IFCExternalServiceUIDataProxy managedObj, IFCExternalServiceUIData** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		fcj(managedObj, nativeObj, convParam);
	}

	internal static unsafe void frf(RevisionsOnSheetUIServiceData* nativeObj, ref RevisionsOnSheetUIServiceDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new RevisionsOnSheetUIServiceDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void fwg(ref RevisionsOnSheetUIServiceDataProxy managedObj, RevisionsOnSheetUIServiceData** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		fcy(managedObj, nativeObj, convParam);
	}

	internal static unsafe void frh(SiteLinkerUIData* nativeObj, ref SiteLinkerUIDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new SiteLinkerUIDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void fwh(ref SiteLinkerUIDataProxy managedObj, SiteLinkerUIData** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		fdn(managedObj, nativeObj, convParam);
	}

	internal static unsafe void frj(ViewSheetSetUIData* nativeObj, ref ViewSheetSetUIDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new ViewSheetSetUIDataProxy(nativeObj, false);
		}
	}

	internal static unsafe void fwi(ref ViewSheetSetUIDataProxy managedObj, ViewSheetSetUIData** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		fee(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fru(SelectionUIOptions* nativeObj, ref SelectionUIOptionsProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		ffe(nativeObj, ref managedObj);
	}

	internal static unsafe void fwm(ref ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		ffd(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Unlike frx, this takes the ElementIdProxy by value, but it still forwards to eyy.
	/// </summary>
	internal static unsafe void fwn(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid __unnamed003)
	{
		eyy(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fwo(ref TableViewProxy managedObj, TableView** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		ffm(managedObj, nativeObj, convParam);
	}

	internal static unsafe void fwp(ref SectionTypeProxy managedObj, SectionType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
	{
		*(int*)nativeObj = (int)managedObj;
	}

	internal static unsafe void fsa(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void fse(ScreenRectangle* nativeObj, ref RectangleProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		ffr(nativeObj, ref managedObj);
	}

	internal static unsafe void fsf(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
	{
		*nativeObj = managedObj;
	}

	/// <summary>
	/// Takes the XYZProxy by value, where fsg takes it by ref. Both call ffu.
	/// </summary>
	internal static unsafe void fwq(XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz __unnamed003)
	{
		ffu(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Stores the address exactly as fsj does.
	/// </summary>
	internal static unsafe void fws(ref IntPtr managedObj, void** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
	{
		*(long*)nativeObj = (long)managedObj.ToPointer();
	}

	internal static unsafe afn* fww(afn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* fwx(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe alf* fwy(alf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges a stored pointer. It returns the old *_Val, then copies *_New_val into *_Val as 64
	/// bits, leaving *_New_val unchanged. With *_Val = A and *_New_val = B, it returns A and leaves
	/// both slots holding B.
	/// </summary>
	internal static unsafe amo* fxa(amo** _Val, amo** _New_val)
	{
		amo* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Behaves the same as fst, with the parameters named h and p. fxc through fxi likewise mirror
	/// fsu through fta.
	/// </summary>
	internal static unsafe void fxb(aoc* h, aod* p)
	{
		gbs((ary*)p);
	}

	internal static unsafe void fxc(anz* h, aoa* p)
	{
		gmf((ate*)p, (atf*)p);
	}

	internal static unsafe void fxd(anw* h, anx* p)
	{
		gmg((atg*)p, (ath*)p);
	}

	internal static unsafe void fxe(ant* h, anu* p)
	{
		gmh((ati*)p, (atj*)p);
	}

	internal static unsafe void fxf(anq* h, anr* p)
	{
		gmi((atk*)p, (atl*)p);
	}

	internal static unsafe void fxg(ann* h, ano* p)
	{
		gmj((atm*)p, (atn*)p);
	}

	internal static unsafe void fxh(ank* h, anl* p)
	{
		gmk((ato*)p, (atp*)p);
	}

	internal static unsafe void fxi(ani* h, alf* p)
	{
		gml((amp*)p, (amz*)p);
	}

	internal static unsafe ElementId* fxj(ElementId* _Val)
	{
		return _Val;
	}

	internal static unsafe void fxk(amz* _Al, ElementId* _Ptr)
	{
	}

	internal static unsafe amp* fxn(amp* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs gbs cleanup on h, then frees 16 bytes at h only when bit 0 of A_0 is set. A_0 of 1 or 3
	/// cleans and frees, and 0 or 2 only cleans. h is returned either way, so after a freeing call
	/// the returned pointer must not be dereferenced.
	/// </summary>
	internal static unsafe void* fyb(aod* h, uint A_0)
	{
		gbs((ary*)h);
		if ((A_0 & 1u) != 0)
		{
			delete(h, 16uL);
		}
		return h;
	}

	/// <summary>
	/// Follows the same clean-then-optionally-free pattern as fyb, with gmf as the cleanup step.
	/// </summary>
	internal static unsafe void* fyc(aoa* h, uint A_0)
	{
		gmf((ate*)h, (atf*)h);
		if ((A_0 & 1u) != 0)
		{
			delete(h, 16uL);
		}
		return h;
	}

	/// <summary>
	/// Follows the same pattern, with gmg receiving h under two pointer types.
	/// </summary>
	internal static unsafe void* fyd(anx* h, uint A_0)
	{
		gmg((atg*)h, (ath*)h);
		if ((A_0 & 1u) != 0)
		{
			delete(h, 16uL);
		}
		return h;
	}

	/// <summary>
	/// Follows the same pattern, with gmh as the cleanup step.
	/// </summary>
	internal static unsafe void* fye(anu* h, uint A_0)
	{
		gmh((ati*)h, (atj*)h);
		if ((A_0 & 1u) != 0)
		{
			delete(h, 16uL);
		}
		return h;
	}

	/// <summary>
	/// Follows the same pattern, with gmi as the cleanup step, and frees 16 bytes only when bit 0
	/// of A_0 is set.
	/// </summary>
	internal static unsafe void* fyf(anr* h, uint A_0)
	{
		gmi((atk*)h, (atl*)h);
		if ((A_0 & 1u) != 0)
		{
			delete(h, 16uL);
		}
		return h;
	}
}

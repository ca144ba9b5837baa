/*
 * Declares two COM interfaces for hosted controls. One exchanges a settings string and the other
 * takes an IPowerDataStorage object. Neither sets InterfaceType, so both default to dual
 * interfaces, reachable through the vtable or through IDispatch with DispId 1.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PowerCommon
{
	[ComImport]
	[Guid("DC175C94-B5A2-4A64-BD4F-A0A4DC85BCC1")]
	public interface IPowerStorageActiveX
	{
		/// <summary>
		/// The getter and setter share DispId 1, and the string crosses as a BSTR in both
		/// directions.
		/// </summary>
		[DispId(1)]
		string Settings { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.BStr)]get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][param: In, MarshalAs(UnmanagedType.BStr)]set; }
	}

	[ComImport]
	[Guid("B9B065B6-A905-4DB2-B593-32977A8DD7A3")]
	public interface IStorageActiveX
	{
		[DispId(1)]
		IPowerDataStorage Storage { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
	}
}

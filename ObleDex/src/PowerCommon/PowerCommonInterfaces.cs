using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PowerCommon
{
	/// <summary>
	/// The device record of the storage (Devices.ByID). The same object also answers
	/// IPowerDataObject and IPowerObject.
	/// </summary>
	[ComImport]
	[Guid("F2812AF0-2C5D-451D-A853-2DA3165DE9FB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDevice
	{
		[DispId(1)]
		string CLSID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(2)]
		string Data { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(3)]
		string DeviceType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(42)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(42)][return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// One action a device driver offers (IDeviceActions.ByIndex); ConfigActiveX is the CLSID of
	/// its settings control.
	/// </summary>
	[ComImport]
	[Guid("E56FAFAE-4CC5-41DD-BA11-B2BCE1BC41D3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeviceAction
	{
		[DispId(1)]
		int ID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)] get; }

		[DispId(2)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(3)]
		string ConfigActiveX { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)][return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// Reached by casting the device driver object; a null listener detaches the current one.
	/// </summary>
	[ComImport]
	[Guid("1207E4D7-AA35-4C19-9F16-3DD64275D1EF")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IActionDetails
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetListener([In, MarshalAs(UnmanagedType.Interface)] IActionDetailsListener aListener);
	}

	[ComImport]
	[Guid("8916FEC8-D8F1-4253-BBB4-2996106034C8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IActionDetailsListener
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Operation([In] TDetailedOperationMode AMode, [In, MarshalAs(UnmanagedType.BStr)] string AStr, [In] int ARepeatNum);
	}

	/// <summary>
	/// Dual, like IPowerStorageActiveX: the settings text of a driver's settings control.
	/// </summary>
	[ComImport]
	[Guid("7EE2C774-1E92-4A3C-8A62-AAD66E69F20C")]
	public interface IConfigActiveX
	{
		[DispId(1)]
		string Settings { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Optional on a settings control. aObject is the device (IDevice or IPowerDataObject), so it
	/// crosses as IUnknown.
	/// </summary>
	[ComImport]
	[Guid("96CE923D-5420-48FC-8CAC-405AF090230A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IActiveXEnhancedIntf
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetStorageIntf([In, MarshalAs(UnmanagedType.Interface)] IPowerDataStorage aStorage, [In, MarshalAs(UnmanagedType.IUnknown)] object aObject);
	}

	/// <summary>MeasuresEnumerator implements it; nothing calls through it, so it declares no members.</summary>
	[ComImport]
	[Guid("C5E780E2-B031-44AD-B29A-1364FB3C4F0D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICreateMeasuresEnumerator
	{
	}
}

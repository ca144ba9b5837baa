/*
 * Declares the managed view of a COM object model. A data storage exposes device and job
 * collections, jobs hold actions that name a device ID and an action ID, and device objects
 * execute actions and report results through the enums below. Most interfaces are
 * InterfaceIsIUnknown, so calls bind through vtable slots in declaration order and DispId values
 * play no part in them. IDeviceConfigActiveX alone omits InterfaceType and defaults to dual. The
 * InternalCall accessors have no managed body; the runtime forwards each call to the COM object
 * and throws when it returns a failing HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PowerCommon
{
	/// <summary>
	/// Count takes the first vtable slot after the IUnknown methods and ByIndex takes the second,
	/// so their order must stay as declared.
	/// </summary>
	[ComImport]
	[Guid("FCF7BC03-E056-45D3-ACC5-8EC1A21CA91A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeviceActions
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDeviceAction ByIndex([In] int aIndex);
	}

	/// <summary>
	/// No InterfaceType is given, so the runtime treats this as a dual interface and Init can be
	/// reached through IDispatch with DispId 1 or through the vtable.
	/// </summary>
	[ComImport]
	[Guid("F93A3534-5DB0-424B-B8F1-137437908F41")]
	public interface IDeviceConfigActiveX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Init([In, MarshalAs(UnmanagedType.Interface)] IPowerDataObject aData);
	}

	/// <summary>
	/// Each accessor takes its own vtable slot, getter before setter, in declaration order.
	/// MaxExecuteTime carries DispId 1 but sits after Actions, and that still works because this
	/// IUnknown interface ignores DispId when binding.
	/// </summary>
	[ComImport]
	[Guid("A8E71205-9D1B-43B3-9889-085947845893")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IJob
	{
		[DispId(3)]
		bool IsEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			set;
		}

		[DispId(4)]
		TJobStartMode StartMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: In]
			set;
		}

		/// <summary>
		/// DateTime properties on a COM interface are marshaled by default as OLE Automation DATE
		/// values.
		/// </summary>
		[DispId(5)]
		DateTime StartTime
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: In]
			set;
		}

		[DispId(6)]
		DateTime OffsetTime
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In]
			set;
		}

		[DispId(7)]
		IJobActions Actions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(7)]
			get;
		}

		[DispId(1)]
		DateTime MaxExecuteTime
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			set;
		}

		[DispId(42)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(42)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(42)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Update, Refresh and Drop return bool, which COM interface marshaling sends by default as
		/// VARIANT_BOOL, with true as -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		bool Update();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		bool Refresh();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		bool Drop();
	}

	[ComImport]
	[Guid("FB004D65-7E5D-46B9-846C-BD1E661D7C71")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IJobs
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		IJob ByIndex([In] int aIndex);

		/// <summary>
		/// The runtime reads a method named _VtblGap1_1 as one reserved vtable slot, so CreateJob
		/// binds one slot past ByIndex. Removing or moving this line would shift CreateJob onto the
		/// wrong entry.
		/// </summary>
		[SpecialName]
		void _VtblGap1_1();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
    IJob CreateJob();
  }

  /// <summary>
  /// Options is not on IJob. To reach it from an IJob reference, a caller casts to IJobEx, which
  /// makes the runtime call QueryInterface, and the cast throws InvalidCastException when the
  /// object lacks this interface.
  /// </summary>
  [ComImport]
  [Guid("8E19DE1A-8D0A-47BA-91DD-2DF45DD61EF4")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IJobEx
  {
    [DispId(101)]
    string Options
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(101)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(101)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// Name and DataStorage have only getters, so each adds one vtable slot, while each settable
  /// property adds two.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("E4C1B197-A8F7-4904-9400-FC674F59B5F5")]
  public interface IJobAction
  {
    [DispId(1)]
    int DeviceID
    {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(2)]
    int ActionID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      get;
      [DispId(2)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }

    [DispId(3)]
    bool IsEnabled
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      get;
      [DispId(3)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }

    [DispId(4)]
    string ActionData
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// Order is settable and has its own slots, so changing it goes through the COM object like the
    /// other properties.
    /// </summary>
    [DispId(5)]
    int Order
    {
      [DispId(5)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(5)]
      set;
    }

    [DispId(42)]
    string Name
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(42)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(6)]
    IPowerDataStorage DataStorage
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(41)]
    bool Update();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(44)]
    bool Drop();
  }

  /// <summary>
  /// Same layout as IJobs: Count, ByIndex, one reserved slot, then CreateAction.
  /// </summary>
  [ComImport]
  [Guid("9BDC7E55-A8F5-445B-ACD0-D71950F75107")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IJobActions
  {
    [DispId(1)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      get;
    }

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    IJobAction ByIndex([In] int aIndex);

    /// <summary>
    /// Reserves one slot so that CreateAction lands after the gap, as CreateJob does in IJobs.
    /// </summary>
    [SpecialName]
    void _VtblGap1_1();

    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IJobAction CreateAction();
  }

  /// <summary>
  /// Slots follow declaration order: Update first, then the Name getter and setter, the ID getter
  /// and Drop. ID has no setter, so it adds a single slot.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("E5DB6DBA-6996-4929-8612-6364A553B2E5")]
  public interface IPowerDataObject
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(41)]
    bool Update();

    [DispId(42)]
    string Name
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(42)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(42)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(43)]
    int ID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(43)]
      get;
    }

    [DispId(44)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Drop();
  }

  /// <summary>
  /// The Devices getter takes the first slot. Jobs has DispId 2 but is declared last, so it takes
  /// the final slot.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("AA3FF8C1-7A1E-4322-91E3-9E6C5E6943D7")]
  public interface IPowerDataStorage
  {
    [DispId(1)]
    IDevices Devices
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1)]
      get;
    }

    /// <summary>
    /// The name _VtblGap1_2 reserves two slots between the Devices getter and LogOFF, so deleting
    /// it would misalign every member after it.
    /// </summary>
    [SpecialName]
    void _VtblGap1_2();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    bool LogOFF();

    [DispId(5)]
    string ConfigActiveX
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      get;
    }

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Refresh();

    [DispId(2)]
    IJobs Jobs
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(2)]
      get;
    }
  }

  /// <summary>
  /// Refresh takes the first slot and the DataStorage getter the second; DispIds 40 and 1 do not
  /// change that order.
  /// </summary>
  [ComImport]
  [Guid("137187E5-424D-4CB5-948A-3DC15111540A")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IPowerObject
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(40)]
    bool Refresh();

    [DispId(1)]
    IPowerDataStorage DataStorage
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }

  /// <summary>
  /// Devices can be found by ID through ByID or by position through ByIndex. Count, CreateDevice,
  /// ByID and ByIndex fill four slots in that order.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("42132A24-EFF0-4C33-BB66-AE4F44CD983E")]
  public interface IDevices
  {
    [DispId(4)]
    int Count
    {
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IDevice CreateDevice();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDevice ByID([In] int aID);

    [DispId(7)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IDevice ByIndex([In] int aIndex);
  }

  /// <summary>
  /// Only getters are declared for ConfigActiveX and Actions, so with the one-slot gap after them,
  /// ExecuteAction takes the fourth slot past IUnknown.
  /// </summary>
  [ComImport]
  [Guid("B5C69DD5-577D-45A9-8CBE-60B75E3E3D73")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IDeviceObject
  {
    [DispId(1)]
    string ConfigActiveX
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(2)]
    IDeviceActions Actions
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [SpecialName]
    void _VtblGap1_1();

    /// <summary>
    /// The action ID and a BSTR data string go in, and the result comes back as an int: 0 for drOK,
    /// 1 for drStop, 2 for drFail.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    TDeviceActionResult ExecuteAction([In] int aActionID, [MarshalAs(UnmanagedType.BStr), In] string aActionData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool StopAction();

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Init([MarshalAs(UnmanagedType.Interface), In] IDevice aDevice);

    [DispId(7)]
    int ActionProgress
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Install();
  }

  /// <summary>
  /// Values are implicit and start at 0. Reordering or inserting members changes the numbers
  /// exchanged with COM.
  /// </summary>
  [Guid("DDBFC548-E638-4DE4-8022-B152D8DA819A")]
  public enum TDeviceActionResult
  {
    drOK,
    drStop,
    drFail,
  }

  [Guid("03A41469-C61E-4862-BC66-9395E637AEB0")]
  public enum TJobStartMode
  {
    smImmediate,
    smTime,
    smPeriod,
    smWeekly,
    smMonthly,
  }

  /// <summary>
  /// Implicit values run from dm_Start = 0 to dm_DonePartialOK = 4, so these names must keep their
  /// order.
  /// </summary>
  [Guid("6DDF0D5F-88BF-4F3E-BFB3-8D35CA5FC20E")]
  public enum TDetailedOperationMode
  {
    dm_Start,
    dm_Repeat,
    dm_DoneOK,
    dm_DoneError,
    dm_DonePartialOK,
  }

  /// <summary>
  /// ptNone is 5, not 0, so a zero value here reads as ptAbstract.
  /// </summary>
  [Guid("D2F55999-47B2-4D19-A512-B7AA3B3805F5")]
  public enum TParamType
  {
    ptAbstract,
    ptCurrent,
    ptIntegral,
    ptDifferential,
    ptAverage,
    ptNone,
  }

  /// <summary>
  /// Values are explicit here, so vtNone stays 0 even if members are reordered.
  /// </summary>
  [Guid("61D6E30E-45FC-493B-B114-C9D92F94D8CA")]
  public enum TValueType
  {
    vtNone = 0,
    vtInteger = 1,
    vtFloat = 2,
    vtBitMask = 3,
    vtDate = 4,
  }

  /// <summary>
  /// upAdministrator is 0, upManager 1 and upUser 2, following declaration order.
  /// </summary>
  [Guid("6025D44E-6361-4BAC-A328-30275C4F7EE0")]
  public enum TUserPermission
  {
    upAdministrator,
    upManager,
    upUser,
  }
}

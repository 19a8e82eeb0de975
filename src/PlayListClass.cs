/*
 * Exposes a native playlist object to .NET. Because the class is marked ComImport, constructing it
 * activates the COM object registered under its Guid. Each method is an extern call that the
 * runtime forwards to that object by its DispId. The class has no fields, so any list or selection
 * state lives in the native object. Selection changes come back through the OnSelectionChanged
 * event, which is fed by the _DPlayListEvents source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PLAYLISTLib {
/// <summary>
/// FCanCreate lets clients create instances, and FControl marks the class as a control.
/// ComSourceInterfaces names _DPlayListEvents as the outgoing interface, and its string is a
/// null-separated list, so keep the trailing separators if another source interface is added.
/// </summary>
[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PLAYLISTLib._DPlayListEvents\0\0"), Guid("21181707-9DD8-11D3-B0C4-0050043A2F5B"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
public class PlayListClass : _DPlayList, PlayList, _DPlayListEvents_Event
{
    /// <summary>
    /// These DispIds must match those in _DPlayList and the native type library, since calls are
    /// dispatched by number rather than by name or declaration order.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
    public virtual extern short SearchForSongs([MarshalAs(UnmanagedType.BStr), In] string fileExtension, [MarshalAs(UnmanagedType.BStr), In] string startingDir);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
    public virtual extern void UseExternalWindow([MarshalAs(UnmanagedType.BStr), In] string title, [In] short width);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetCurrentSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
    public virtual extern int SelectNextSong();
    /// <summary>
    /// Colors are passed as three separate shorts rather than as one packed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
    public virtual extern void SetBkColor([In] short red, [In] short green, [In] short blue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
    public virtual extern void SetTextColor([In] short red, [In] short green, [In] short blue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
    public virtual extern void SetTextBkColor([In] short red, [In] short green, [In] short blue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
    public virtual extern void ClearList();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetCurrentSongTitle();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
    public virtual extern void SelectFirstSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
    public virtual extern int SelectPreviousSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
    public virtual extern void SelectRandomSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
    public virtual extern void CloseExternalWindow();
    /// <summary>
    /// The count and the index both come back as a 16-bit short, so from .NET they cannot exceed
    /// 32767.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
    public virtual extern short GetNumberOfSongs();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
    public virtual extern bool Save([MarshalAs(UnmanagedType.BStr), In] string path);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
    public virtual extern bool Load([MarshalAs(UnmanagedType.BStr), In] string path);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
    public virtual extern short GetCurrentSongIndex();
    /// <summary>
    /// The event is extern as well, so the runtime handles adding and removing handlers; no field
    /// in this class does it.
    /// </summary>
    public virtual extern event _DPlayListEvents_OnSelectionChangedEventHandler OnSelectionChanged;
}
}

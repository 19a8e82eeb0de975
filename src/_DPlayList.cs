/*
 * Declares the dispatch interface through which .NET code reaches the native playlist object, and
 * PlayListClass implements the same seventeen members with the same DispIds. The interface is
 * IDispatch-only, so every call is late-bound by DispId. The numbers, the parameter types and the
 * BSTR string marshaling here must therefore agree with the native type library, or calls fail at
 * run time.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PLAYLISTLib {
/// <summary>
/// FHidden keeps this interface out of object browsers, which leaves PlayListClass as the visible
/// entry point. The Guid must equal the interface ID that the native object reports.
/// </summary>
[Guid("21181705-9DD8-11D3-B0C4-0050043A2F5B"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _DPlayList
{
    /// <summary>
    /// Both strings are passed in as BSTRs and only in, and the native side defines what the
    /// returned short means.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
    short SearchForSongs([MarshalAs(UnmanagedType.BStr), In] string fileExtension, [MarshalAs(UnmanagedType.BStr), In] string startingDir);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
    void UseExternalWindow([MarshalAs(UnmanagedType.BStr), In] string title, [In] short width);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetCurrentSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
    int SelectNextSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
    void SetBkColor([In] short red, [In] short green, [In] short blue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
    void SetTextColor([In] short red, [In] short green, [In] short blue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
    void SetTextBkColor([In] short red, [In] short green, [In] short blue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
    void ClearList();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetCurrentSongTitle();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
    void SelectFirstSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
    int SelectPreviousSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
    void SelectRandomSong();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
    void CloseExternalWindow();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
    short GetNumberOfSongs();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
    bool Save([MarshalAs(UnmanagedType.BStr), In] string path);
    /// <summary>
    /// Load takes a BSTR path in the same form as Save, and the returned bool is the only success
    /// signal the declaration gives.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
    bool Load([MarshalAs(UnmanagedType.BStr), In] string path);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
    short GetCurrentSongIndex();
}
}

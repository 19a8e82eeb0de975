/*
 * Defines the outgoing dispatch interface that the native playlist calls on its listeners. Its
 * single member, with DispId 1, reports a selection change and carries no data.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PLAYLISTLib {
[Guid("21181706-9DD8-11D3-B0C4-0050043A2F5B"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _DPlayListEvents
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
    void OnSelectionChanged();
}
}

using System.Runtime.InteropServices;
namespace PLAYLISTLib {
/// <summary>
/// The .NET side of _DPlayListEvents: a handler added here hears OnSelectionChanged.
/// </summary>
[ComEventInterface(typeof(_DPlayListEvents), typeof(_DPlayListEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
public interface _DPlayListEvents_Event
{
    event _DPlayListEvents_OnSelectionChangedEventHandler OnSelectionChanged;
}
}

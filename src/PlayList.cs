using System.Runtime.InteropServices;
namespace PLAYLISTLib {
/// <summary>
/// The coclass interface: <c>new PlayList()</c> creates a PlayListClass.
/// </summary>
[Guid("21181705-9DD8-11D3-B0C4-0050043A2F5B"), ComImport, CoClass(typeof(PlayListClass))]
public interface PlayList : _DPlayList, _DPlayListEvents_Event
{
}
}

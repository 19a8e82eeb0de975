/*
 * Declares the parameterless delegate type for OnSelectionChanged, and ComVisible(false) keeps it
 * hidden from COM.
 */
using System.Runtime.InteropServices;
namespace PLAYLISTLib {
[ComVisible(false)]
public delegate void _DPlayListEvents_OnSelectionChangedEventHandler();
}

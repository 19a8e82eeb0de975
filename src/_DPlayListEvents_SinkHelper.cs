/*
 * Receives OnSelectionChanged calls from the native object and forwards each one to the stored
 * delegate, doing nothing when no delegate is set.
 */
using System.Runtime.InteropServices;
namespace PLAYLISTLib {
[ClassInterface(ClassInterfaceType.None)]
public sealed class _DPlayListEvents_SinkHelper : _DPlayListEvents
{
    public void OnSelectionChanged()
    {
        if (m_OnSelectionChangedDelegate != null)
        {
            m_OnSelectionChangedDelegate();
        }
    }

    internal _DPlayListEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_OnSelectionChangedDelegate = null;
    }

    public _DPlayListEvents_OnSelectionChangedEventHandler m_OnSelectionChangedDelegate;

    /// <summary>
    /// The constructor sets this to 0, and nothing in this class reads or changes it afterward.
    /// </summary>
    public int m_dwCookie;
}
}

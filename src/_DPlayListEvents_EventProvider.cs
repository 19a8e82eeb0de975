/*
 * Connects .NET handlers of OnSelectionChanged to the control's COM connection point. The first
 * add looks up and caches the point for _DPlayListEvents. Each add then wraps the handler in its
 * own sink, advises it and keeps the cookie. A remove unadvises the first sink holding an equal
 * delegate. Both accessors lock the provider, so the list and the cached point change one caller
 * at a time.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace PLAYLISTLib {
/// <summary>
/// Gives each added handler its own sink, advised on the control's connection point for
/// _DPlayListEvents, and unadvises that sink when the handler is removed.
/// </summary>
internal sealed class _DPlayListEvents_EventProvider : _DPlayListEvents_Event
{
    public event _DPlayListEvents_OnSelectionChangedEventHandler OnSelectionChanged
    {
        add
        {
            lock (this)
            {
                // The lookup waits for the first handler, so a provider that never gets one never
                // queries the control.
                if (m_ConnectionPoint == null)
                {
                    Guid iid = typeof(_DPlayListEvents).GUID;
                    m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
                }
                _DPlayListEvents_SinkHelper sink = new _DPlayListEvents_SinkHelper();
                sink.m_OnSelectionChangedDelegate = value;
                m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                m_aEventSinkHelpers.Add(sink);
            }
        }
        remove
        {
            lock (this)
            {
                foreach (_DPlayListEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    // A handler added twice has two sinks, and each remove drops one of them; a
                    // handler that was never added is ignored.
                    if (sink.m_OnSelectionChangedDelegate.Equals(value))
                    {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        // The break right after Remove stops the foreach before it can step over
                        // the changed list.
                        m_aEventSinkHelpers.Remove(sink);
                        break;
                    }
                }
            }
        }
    }

    internal _DPlayListEvents_EventProvider(object source)
    {
        m_ConnectionPointContainer = (IConnectionPointContainer)source;
    }

    private IConnectionPointContainer m_ConnectionPointContainer;

    private IConnectionPoint m_ConnectionPoint;

    private ArrayList m_aEventSinkHelpers = new ArrayList();
}
}

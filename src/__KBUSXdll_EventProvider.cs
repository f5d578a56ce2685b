/*
 * Bridges a COM component's connection-point events to .NET event subscriptions. Each add_ method
 * makes a fresh sink holding the handler, registers it with the component's connection point
 * through Advise, and lists it with its cookie. Each remove_ method finds the first listed sink
 * whose field for that event equals the handler and unadvises it by that cookie; once no sink is
 * left, it releases the connection point. The connection point is looked up lazily from the
 * container given to the constructor, and Dispose or the finalizer tears down whatever is still
 * subscribed. The sink list and the connection point are shared by every accessor and the
 * finalizer, and each of them touches both only while holding the monitor on the provider
 * instance.
 */
#pragma warning disable 1591

namespace PrKBUSXnet
{
    internal sealed partial class __KBUSXdll_EventProvider : __KBUSXdll_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never changed or released in this class. Init asks it
        /// for the connection point each time a subscription period begins, so it must stay usable
        /// for as long as handlers may be added, including after Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one __KBUSXdll_SinkHelper per successful add across all events, in the order the
        /// adds happened, and a sink is listed only after Advise gave it a cookie. It is null
        /// outside a subscription period, and the remove methods read null here as nothing to
        /// remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds the component's connection point for the events interface from Init until the last
        /// sink is removed or the finalizer body runs. It is non-null exactly when the sink list is
        /// non-null, since Init sets both and every teardown nulls both; add tests this field and
        /// remove tests the list, relying on that pairing.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point lazily. It runs only under the lock, from an add, when no
        /// connection point is held: before the first subscription and again after the last one was
        /// removed or Dispose ran. It needs m_ConnectionPointContainer from the constructor.
        /// </summary>
        private void Init()
        {
            // Identifies which outgoing interface of the component the sinks are connected to.
            System.Guid iid = typeof(__KBUSXdll).GUID;
            // FindConnectionPoint is the standard IConnectionPointContainer lookup by interface
            // ID. A failing HRESULT comes back as an exception, which leaves the calling add
            // through its finally with nothing advised. On success the field is written directly,
            // so the caller's null test passes from then on.
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // Creates a new, empty list for this subscription period; any earlier list was dropped
            // when the connection point was released, so no old sinks carry over. The list is
            // created after the lookup, so a lookup that throws leaves the list as it was.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates and advises its own sink, even for a delegate that is already
        /// subscribed. Adding the same handler twice gives two sinks with two cookies, and it then
        /// takes two calls to remove_TCPClose to detach it completely.
        /// </summary>
        public void add_TCPClose(__KBUSXdll_TCPCloseEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means no subscription is live, either at the start or
                // after the last removal or Dispose released it.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // One sink per subscription, rather than one shared sink, is what lets a single
                // handler be detached by its own cookie without touching the others.
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                // Advise runs before the sink is listed. If it throws, no entry is added to the
                // list and the lock is released by the finally block. The cookie is the only handle
                // Unadvise accepts, so it is stored with the sink for the matching removal.
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                // Only this event's field is set on the new sink, and this code never sets its
                // other event fields. The remove methods match a sink by the field of their own
                // event, so a sink made here is found by remove_TCPClose.
                oSink.m_TCPCloseDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Worked case: the list holds [A: TCPClose h1, B: OnTrack h2, C: TCPClose h1]. Calling
        /// this with h1 gives iCount 3; index 0 matches, A is removed and unadvised, and since 3
        /// &gt; 1 the loop breaks, leaving [B, C]. A second call removes C the same way. Then
        /// remove_OnTrack(h2) sees iCount 1, removes B, and releases the connection point.
        /// </summary>
        public void remove_TCPClose(__KBUSXdll_TCPCloseEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last removal or Dispose. Removing
                // in that state is a no-op instead of an error.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                // iCount is read once before the loop. That stays correct because the loop never
                // reads the list again after a removal: it either breaks, or with a single entry
                // it nulls the list and lets i reach iCount.
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_TCPCloseDelegate != null) && oSink.m_TCPCloseDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // iCount counts the sinks of every event, not just this one, so the
                        // connection point stays held while any other subscription remains. Only
                        // removing the last sink of all releases it. Example: with one TCPClose
                        // sink and one OnFncKey sink, removing the TCPClose handler takes this
                        // break.
                        if ((iCount > 1))
                        {
                            break;
                        }
                        // Reached only when the removed sink was the sole entry. Releasing the
                        // runtime wrapper and nulling both fields returns the provider to its
                        // initial state, so the next add of any event calls Init again for a fresh
                        // lookup.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_TCPClose but fills the AnsTestCtrLink field of the sink. A handler of
        /// this type is therefore detached only by remove_AnsTestCtrLink, Dispose or finalization.
        /// </summary>
        public void add_AnsTestCtrLink(__KBUSXdll_AnsTestCtrLinkEventHandler value)
        {
            // The monitor is on the provider itself, the same one taken by every other accessor
            // and the finalizer. Init, Advise and the list change of one call therefore cannot
            // interleave with another thread's add or remove. Monitor is reentrant, so a nested
            // call on the same thread does not block.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsTestCtrLinkDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The search starts at index 0, so when the same handler was added more than once the
        /// earliest sink goes first. Only one sink is removed per call.
        /// </summary>
        public void remove_AnsTestCtrLink(__KBUSXdll_AnsTestCtrLinkEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsTestCtrLinkDelegate != null) && oSink.m_AnsTestCtrLinkDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // With iCount 2 and a match, the break leaves one sink listed and the
                        // connection point held. With iCount 1, the release below runs instead.
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like the other adds, it needs no setup beyond the constructor. The first add of any
        /// event performs the lookup, and later adds reuse the held connection point, whatever
        /// event they are for.
        /// </summary>
        public void add_AnsTestNodeLink(__KBUSXdll_AnsTestNodeLinkEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Worked sequence: add, add, remove, remove, add calls Init twice, at the first
                // add and again at the fifth. The second add skips Init, the first remove breaks
                // with iCount 2, and the second remove, with iCount 1, releases the connection
                // point.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsTestNodeLinkDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler that is not listed, or one added to a different event, matches nothing. The
        /// loop then runs to the end and the call returns without error or change.
        /// </summary>
        public void remove_AnsTestNodeLink(__KBUSXdll_AnsTestNodeLinkEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    // The null test comes first so that sinks made by other events' adds, whose
                    // field for this event was never set, are skipped without calling Equals on a
                    // null field.
                    if (((oSink.m_AnsTestNodeLinkDelegate != null) && oSink.m_AnsTestNodeLinkDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lock is held across the COM call to Advise, so a slow Advise delays every other
        /// subscription change on this provider until it returns.
        /// </summary>
        public void add_AnsHotReset(__KBUSXdll_AnsHotResetEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If an earlier add ran Init but its Advise threw, the connection point is already
                // held with an empty list. This test then skips Init and reuses both.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                // The out argument writes the cookie into the sink itself, so each listed sink
                // carries what is needed to unadvise it later without a separate map.
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsHotResetDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matching uses Delegate.Equals, which compares target and method, and for a multicast
        /// delegate the whole invocation list. A newly created delegate for the same method on the
        /// same object therefore detaches a handler added earlier.
        /// </summary>
        public void remove_AnsHotReset(__KBUSXdll_AnsHotResetEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsHotResetDelegate != null) && oSink.m_AnsHotResetDelegate.Equals(value)))
                    {
                        // RemoveAt shifts the later entries down by one. That does no harm, since
                        // the loop never goes on past a removal while entries remain.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A null handler is not rejected: it is advised and listed like any other, with its event
        /// field left null.
        /// </summary>
        public void add_AnsGetFirmwareVersion(__KBUSXdll_AnsGetFirmwareVersionEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsGetFirmwareVersionDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Passing null matches no sink, since a sink's field must be non-null and Delegate.Equals
        /// with a null argument is false. A sink added with a null handler therefore stays until
        /// Dispose or finalization.
        /// </summary>
        public void remove_AnsGetFirmwareVersion(__KBUSXdll_AnsGetFirmwareVersionEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsGetFirmwareVersionDelegate != null) && oSink.m_AnsGetFirmwareVersionDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Apart from the delegate type and the sink field it fills, this is the same sequence as
        /// every other add: lock, lazy Init, new sink, Advise, store the handler, list the sink,
        /// unlock.
        /// </summary>
        public void add_AnsGetCFG(__KBUSXdll_AnsGetCFGEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsGetCFGDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A second call for a handler that was added once does nothing. It either finds the list
        /// null and returns, or scans without a match.
        /// </summary>
        public void remove_AnsGetCFG(__KBUSXdll_AnsGetCFGEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsGetCFGDelegate != null) && oSink.m_AnsGetCFGDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds do not check whether a handler of this event is already listed. The list may hold
        /// any mix of events, and several sinks for this one.
        /// </summary>
        public void add_AnsEraseCodeOFL(__KBUSXdll_AnsEraseCodeOFLEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsEraseCodeOFLDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Releasing the connection point leaves the container field untouched, so the provider can
        /// still start a new subscription period afterwards.
        /// </summary>
        public void remove_AnsEraseCodeOFL(__KBUSXdll_AnsEraseCodeOFLEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsEraseCodeOFLDelegate != null) && oSink.m_AnsEraseCodeOFLDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// m_aEventSinkHelpers is never null at the Add below: either Init just created it, or the
        /// held connection point means it exists.
        /// </summary>
        public void add_AnsWriteCodeOFL(__KBUSXdll_AnsWriteCodeOFLEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsWriteCodeOFLDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Worked case with duplicates: after adding h twice the list is [S1, S2]. The first call
        /// removes S1 (iCount 2, break), and the second removes S2 with iCount 1 and releases the
        /// connection point.
        /// </summary>
        public void remove_AnsWriteCodeOFL(__KBUSXdll_AnsWriteCodeOFLEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsWriteCodeOFLDelegate != null) && oSink.m_AnsWriteCodeOFLDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lock is released in finally, so an exception from Init or Advise still frees it. The
        /// exception itself reaches the code that added the handler.
        /// </summary>
        public void add_AnsReadCodeOFL(__KBUSXdll_AnsReadCodeOFLEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsReadCodeOFLDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise gets the cookie saved at add time, after the sink has been taken out of the
        /// list.
        /// </summary>
        public void remove_AnsReadCodeOFL(__KBUSXdll_AnsReadCodeOFLEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsReadCodeOFLDelegate != null) && oSink.m_AnsReadCodeOFLDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribing through the __KBUSXdll_Event interface arrives here through the explicit
        /// event accessor at the end of the class, so both ways of adding share one list.
        /// </summary>
        public void add_OnDisplaySave(__KBUSXdll_OnDisplaySaveEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_OnDisplaySaveDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal need not follow add order: any listed sink can be taken out, and the connection
        /// point goes only with the very last one.
        /// </summary>
        public void remove_OnDisplaySave(__KBUSXdll_OnDisplaySaveEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_OnDisplaySaveDelegate != null) && oSink.m_OnDisplaySaveDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Every add, whatever its event, advises on the same connection point found in Init. All
        /// sinks are therefore registered against the one outgoing interface identified there.
        /// </summary>
        public void add_OnFncKey(__KBUSXdll_OnFncKeyEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_OnFncKeyDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cost grows linearly with the number of sinks of all events, since the scan walks the
        /// shared list and skips non-matching entries one by one.
        /// </summary>
        public void remove_OnFncKey(__KBUSXdll_OnFncKeyEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_OnFncKeyDelegate != null) && oSink.m_OnFncKeyDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// This code sets no field of the new sink other than the cookie and this event's delegate.
        /// </summary>
        public void add_OnDigitalInput(__KBUSXdll_OnDigitalInputEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_OnDigitalInputDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast back to __KBUSXdll_SinkHelper holds because only the add methods put entries in
        /// the list, and they add nothing else.
        /// </summary>
        public void remove_OnDigitalInput(__KBUSXdll_OnDigitalInputEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_OnDigitalInputDelegate != null) && oSink.m_OnDigitalInputDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cookie field of the sink is the out target of Advise, so it is filled before the
        /// handler field is set and before the sink is listed.
        /// </summary>
        public void add_OnTrack(__KBUSXdll_OnTrackEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_OnTrackDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When the match is the only entry, the loop does not exit at once. The list is set to
        /// null and i then equals iCount, so the loop condition ends the loop before the list is
        /// read again.
        /// </summary>
        public void remove_OnTrack(__KBUSXdll_OnTrackEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_OnTrackDelegate != null) && oSink.m_OnTrackDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Nothing here limits how many handlers may be added. Each add grows the shared list by
        /// one and adds one advise on the connection point.
        /// </summary>
        public void add_AnsOutputPort(__KBUSXdll_AnsOutputPortEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsOutputPortDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After a removal that leaves other sinks, the connection point is kept. The next add of
        /// any event then skips Init and advises straight away.
        /// </summary>
        public void remove_AnsOutputPort(__KBUSXdll_AnsOutputPortEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsOutputPortDelegate != null) && oSink.m_AnsOutputPortDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Init is called inside the lock, so two threads adding their first handlers at the same
        /// time cannot both perform the lookup and overwrite each other's connection point.
        /// </summary>
        public void add_AnsGetPortAnswer(__KBUSXdll_AnsGetPortAnswerEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsGetPortAnswerDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cookie passed to Unadvise comes from the removed sink, not from its index, so
        /// shifting list entries does not affect which advise is cancelled.
        /// </summary>
        public void remove_AnsGetPortAnswer(__KBUSXdll_AnsGetPortAnswerEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsGetPortAnswerDelegate != null) && oSink.m_AnsGetPortAnswerDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler is stored on the sink after Advise returns and before the sink is listed.
        /// </summary>
        public void add_AnsOutputFP(__KBUSXdll_AnsOutputFPEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsOutputFPDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A remove that arrives after Dispose finds the list null and returns, so a late
        /// unsubscription passes without error.
        /// </summary>
        public void remove_AnsOutputFP(__KBUSXdll_AnsOutputFPEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsOutputFPDelegate != null) && oSink.m_AnsOutputFPDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After Dispose, an add finds the connection point null and runs Init again on the
        /// container that is still held, starting a new subscription period.
        /// </summary>
        public void add_AnsInputFP(__KBUSXdll_AnsInputFPEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsInputFPDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Equals is called on the stored delegate with the passed one as its argument, so a null
        /// argument is simply unequal rather than an error.
        /// </summary>
        public void remove_AnsInputFP(__KBUSXdll_AnsInputFPEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsInputFPDelegate != null) && oSink.m_AnsInputFPDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A sink made here sits in the same list as the sinks of all other events and counts
        /// toward the iCount test in every remove.
        /// </summary>
        public void add_AnsAutonomousIdentify(__KBUSXdll_AnsAutonomousIdentifyEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsAutonomousIdentifyDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// On the last removal the container is kept and only the connection point is released, so
        /// Init can obtain a new one from the container.
        /// </summary>
        public void remove_AnsAutonomousIdentify(__KBUSXdll_AnsAutonomousIdentifyEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsAutonomousIdentifyDelegate != null) && oSink.m_AnsAutonomousIdentifyDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If Advise throws for this call, earlier sinks in the list stay advised and listed; only
        /// this subscription fails.
        /// </summary>
        public void add_AnsOpticBarrier(__KBUSXdll_AnsOpticBarrierEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsOpticBarrierDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Worked case: the list is [X: AnsOpticBarrier h] alone. This call with h has iCount 1, so
        /// it removes X, unadvises it, releases the connection point and leaves both fields null. A
        /// later remove then returns at the null test.
        /// </summary>
        public void remove_AnsOpticBarrier(__KBUSXdll_AnsOpticBarrierEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsOpticBarrierDelegate != null) && oSink.m_AnsOpticBarrierDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The add methods differ only in delegate type and sink field. A change to the
        /// subscription sequence therefore has to be made in each of them alike, and in each remove
        /// counterpart.
        /// </summary>
        public void add_OnRxGeneric(__KBUSXdll_OnRxGenericEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_OnRxGenericDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like every remove, this one holds the lock across Unadvise and, on the last sink, across
        /// ReleaseComObject. Teardown therefore cannot overlap with an add that would reuse the
        /// connection point.
        /// </summary>
        public void remove_OnRxGeneric(__KBUSXdll_OnRxGenericEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_OnRxGenericDelegate != null) && oSink.m_OnRxGenericDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Because the lookup is lazy, building the provider makes no COM call; the first add to
        /// reach Init does.
        /// </summary>
        public void add_AnsFactoryCFG(__KBUSXdll_AnsFactoryCFGEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsFactoryCFGDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The list is never rebuilt. Removing one entry by RemoveAt is the only change, unless the
        /// list becomes empty, in which case the whole list is dropped.
        /// </summary>
        public void remove_AnsFactoryCFG(__KBUSXdll_AnsFactoryCFGEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsFactoryCFGDelegate != null) && oSink.m_AnsFactoryCFGDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Handlers added before a Dispose are unadvised by it. Those added afterwards belong to a
        /// new period and stay until they are removed or Dispose runs again.
        /// </summary>
        public void add_CtrTimeOut(__KBUSXdll_CtrTimeOutEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_CtrTimeOutDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lock taken here is the same one the finalizer body takes, so a remove and a Dispose
        /// on different threads run one after the other. Whichever comes second sees the state the
        /// first left.
        /// </summary>
        public void remove_CtrTimeOut(__KBUSXdll_CtrTimeOutEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_CtrTimeOutDelegate != null) && oSink.m_CtrTimeOutDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Every add keeps the same order: make sure the connection point exists, advise, then
        /// list. Listing first would leave an entry with no valid cookie if Advise threw.
        /// </summary>
        public void add_NodeTimeOut(__KBUSXdll_NodeTimeOutEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_NodeTimeOutDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Sinks are compared one at a time from the front. A delegate stored on a sink is never
        /// replaced, so the match always reflects the handler as it was added.
        /// </summary>
        public void remove_NodeTimeOut(__KBUSXdll_NodeTimeOutEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_NodeTimeOutDelegate != null) && oSink.m_NodeTimeOutDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Besides remove_AnsLock, Dispose and finalization also unadvise a sink added here, since
        /// they walk the whole list.
        /// </summary>
        public void add_AnsLock(__KBUSXdll_AnsLockEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsLockDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If nothing matches and the list is non-null, both fields stay held even when the list is
        /// empty. An empty list occurs only after an add whose Advise threw.
        /// </summary>
        public void remove_AnsLock(__KBUSXdll_AnsLockEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsLockDelegate != null) && oSink.m_AnsLockDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The add returns nothing that identifies the subscription, so the delegate passed here is
        /// the only key for removing it later.
        /// </summary>
        public void add_AnsGetAnalog(__KBUSXdll_AnsGetAnalogEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsGetAnalogDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If Unadvise throws, the sink is already out of the list and the connection point is not
        /// released. The exception leaves through finally with the lock freed.
        /// </summary>
        public void remove_AnsGetAnalog(__KBUSXdll_AnsGetAnalogEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsGetAnalogDelegate != null) && oSink.m_AnsGetAnalogDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The value passed in is stored as it is, with no wrapping delegate, which is why remove
        /// can compare it directly by Equals.
        /// </summary>
        public void add_AnsCloseRelay2(__KBUSXdll_AnsCloseRelay2EventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsCloseRelay2Delegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing the only sink in the whole list, for any event, is what frees the connection
        /// point. Here that happens when iCount is 1 at a match.
        /// </summary>
        public void remove_AnsCloseRelay2(__KBUSXdll_AnsCloseRelay2EventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsCloseRelay2Delegate != null) && oSink.m_AnsCloseRelay2Delegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like every add, it may be called before or after any remove of other events. Its only
        /// precondition is a container that supports the events interface.
        /// </summary>
        public void add_AnsGetStatusRelay(__KBUSXdll_AnsGetStatusRelayEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __KBUSXdll_SinkHelper oSink = new __KBUSXdll_SinkHelper();
                m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                oSink.m_AnsGetStatusRelayDelegate = value;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// As in every remove, the method returns normally whether or not anything matched, so the
        /// caller cannot tell from here whether a handler was detached.
        /// </summary>
        public void remove_AnsGetStatusRelay(__KBUSXdll_AnsGetStatusRelayEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int iCount = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < iCount); i = (i + 1))
                {
                    __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_AnsGetStatusRelayDelegate != null) && oSink.m_AnsGetStatusRelayDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((iCount > 1))
                        {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. No COM call happens until the first add, so a container
        /// without the events interface is not detected here.
        /// </summary>
        public __KBUSXdll_EventProvider(object container)
        {
            // On a COM object the cast performs a QueryInterface for IConnectionPointContainer and
            // throws InvalidCastException if the object does not support it. A null container
            // passes the cast and fails only when Init calls it.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Releases every subscription at once by running the finalizer body on the calling thread,
        /// then stops the garbage collector from running it again. A second Dispose finds the
        /// connection point null and does nothing.
        /// </summary>
        public void Dispose()
        {
            // Reflection finds the protected Object.Finalize. Because a C# finalizer is compiled
            // as an override of Finalize, invoking it dispatches virtually to this class's
            // finalizer, which runs the teardown below.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Once the teardown has run, finalization is suppressed so the garbage collector does
            // not repeat it. A subscription made after Dispose is therefore released only by
            // removal or another Dispose.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalization logic, run by Dispose or by the garbage collector for an abandoned
        /// provider: every sink still listed is unadvised by its cookie and the connection point is
        /// released, as the last removal does, leaving both fields null. When nothing is held, it does
        /// nothing.
        /// </summary>
        ~__KBUSXdll_EventProvider()
        {
            // When entered through Dispose, this lock makes the teardown wait for any add or
            // remove running on another thread, and keeps new ones out until it ends.
            System.Threading.Monitor.Enter(this);
            try
            {
                // There is nothing to release when no subscription period is active, as after a
                // second Dispose or when the provider never had an add.
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                // On the garbage collector's thread an exception that escapes ends the process, so
                // none leaves here, and the fields are nulled all the same.
                try
                {
                    // The list is non-null here because it is paired with the connection point
                    // checked above. It may be empty after an add whose Advise threw, and then
                    // only the release below runs.
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iCount); i = (i + 1))
                    {
                        __KBUSXdll_SinkHelper oSink = ((__KBUSXdll_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Each sink is unadvised by its stored cookie, whatever event it serves,
                        // and the list itself is not changed during the walk.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    // The release comes after every Unadvise, since each Unadvise is a call on
                    // this connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (System.Exception)
                {
                }
                // These are set after the try, so both fields are nulled even when an Unadvise or
                // the release threw. The provider is then back in the state the constructor left,
                // and a later add calls Init again.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // __KBUSXdll_Event, implemented explicitly since add_X and remove_X are taken: each accessor
        // hands on to the method of that name above.
        event __KBUSXdll_TCPCloseEventHandler __KBUSXdll_Event.TCPClose { add { add_TCPClose(value); } remove { remove_TCPClose(value); } }
        /// <summary>
        /// A handler added through the interface and one added through add_AnsTestCtrLink go into
        /// the same list, so either path can remove what the other added.
        /// </summary>
        event __KBUSXdll_AnsTestCtrLinkEventHandler __KBUSXdll_Event.AnsTestCtrLink { add { add_AnsTestCtrLink(value); } remove { remove_AnsTestCtrLink(value); } }
        event __KBUSXdll_AnsTestNodeLinkEventHandler __KBUSXdll_Event.AnsTestNodeLink { add { add_AnsTestNodeLink(value); } remove { remove_AnsTestNodeLink(value); } }
        event __KBUSXdll_AnsHotResetEventHandler __KBUSXdll_Event.AnsHotReset { add { add_AnsHotReset(value); } remove { remove_AnsHotReset(value); } }
        event __KBUSXdll_AnsGetFirmwareVersionEventHandler __KBUSXdll_Event.AnsGetFirmwareVersion { add { add_AnsGetFirmwareVersion(value); } remove { remove_AnsGetFirmwareVersion(value); } }
        event __KBUSXdll_AnsGetCFGEventHandler __KBUSXdll_Event.AnsGetCFG { add { add_AnsGetCFG(value); } remove { remove_AnsGetCFG(value); } }
        event __KBUSXdll_AnsEraseCodeOFLEventHandler __KBUSXdll_Event.AnsEraseCodeOFL { add { add_AnsEraseCodeOFL(value); } remove { remove_AnsEraseCodeOFL(value); } }
        event __KBUSXdll_AnsWriteCodeOFLEventHandler __KBUSXdll_Event.AnsWriteCodeOFL { add { add_AnsWriteCodeOFL(value); } remove { remove_AnsWriteCodeOFL(value); } }
        event __KBUSXdll_AnsReadCodeOFLEventHandler __KBUSXdll_Event.AnsReadCodeOFL { add { add_AnsReadCodeOFL(value); } remove { remove_AnsReadCodeOFL(value); } }
        event __KBUSXdll_OnDisplaySaveEventHandler __KBUSXdll_Event.OnDisplaySave { add { add_OnDisplaySave(value); } remove { remove_OnDisplaySave(value); } }
        event __KBUSXdll_OnFncKeyEventHandler __KBUSXdll_Event.OnFncKey { add { add_OnFncKey(value); } remove { remove_OnFncKey(value); } }
        event __KBUSXdll_OnDigitalInputEventHandler __KBUSXdll_Event.OnDigitalInput { add { add_OnDigitalInput(value); } remove { remove_OnDigitalInput(value); } }
        event __KBUSXdll_OnTrackEventHandler __KBUSXdll_Event.OnTrack { add { add_OnTrack(value); } remove { remove_OnTrack(value); } }
        event __KBUSXdll_AnsOutputPortEventHandler __KBUSXdll_Event.AnsOutputPort { add { add_AnsOutputPort(value); } remove { remove_AnsOutputPort(value); } }
        event __KBUSXdll_AnsGetPortAnswerEventHandler __KBUSXdll_Event.AnsGetPortAnswer { add { add_AnsGetPortAnswer(value); } remove { remove_AnsGetPortAnswer(value); } }
        event __KBUSXdll_AnsOutputFPEventHandler __KBUSXdll_Event.AnsOutputFP { add { add_AnsOutputFP(value); } remove { remove_AnsOutputFP(value); } }
        event __KBUSXdll_AnsInputFPEventHandler __KBUSXdll_Event.AnsInputFP { add { add_AnsInputFP(value); } remove { remove_AnsInputFP(value); } }
        event __KBUSXdll_AnsAutonomousIdentifyEventHandler __KBUSXdll_Event.AnsAutonomousIdentify { add { add_AnsAutonomousIdentify(value); } remove { remove_AnsAutonomousIdentify(value); } }
        event __KBUSXdll_AnsOpticBarrierEventHandler __KBUSXdll_Event.AnsOpticBarrier { add { add_AnsOpticBarrier(value); } remove { remove_AnsOpticBarrier(value); } }
        event __KBUSXdll_OnRxGenericEventHandler __KBUSXdll_Event.OnRxGeneric { add { add_OnRxGeneric(value); } remove { remove_OnRxGeneric(value); } }
        event __KBUSXdll_AnsFactoryCFGEventHandler __KBUSXdll_Event.AnsFactoryCFG { add { add_AnsFactoryCFG(value); } remove { remove_AnsFactoryCFG(value); } }
        event __KBUSXdll_CtrTimeOutEventHandler __KBUSXdll_Event.CtrTimeOut { add { add_CtrTimeOut(value); } remove { remove_CtrTimeOut(value); } }
        event __KBUSXdll_NodeTimeOutEventHandler __KBUSXdll_Event.NodeTimeOut { add { add_NodeTimeOut(value); } remove { remove_NodeTimeOut(value); } }
        event __KBUSXdll_AnsLockEventHandler __KBUSXdll_Event.AnsLock { add { add_AnsLock(value); } remove { remove_AnsLock(value); } }
        event __KBUSXdll_AnsGetAnalogEventHandler __KBUSXdll_Event.AnsGetAnalog { add { add_AnsGetAnalog(value); } remove { remove_AnsGetAnalog(value); } }
        event __KBUSXdll_AnsCloseRelay2EventHandler __KBUSXdll_Event.AnsCloseRelay2 { add { add_AnsCloseRelay2(value); } remove { remove_AnsCloseRelay2(value); } }
        /// <summary>
        /// Removing through this accessor behaves exactly like remove_AnsGetStatusRelay, including
        /// the release of the connection point when the removed sink was the last one listed.
        /// </summary>
        event __KBUSXdll_AnsGetStatusRelayEventHandler __KBUSXdll_Event.AnsGetStatusRelay { add { add_AnsGetStatusRelay(value); } remove { remove_AnsGetStatusRelay(value); } }
    }
}
#pragma warning restore 1591

/*
 * Exposes COM video-capture, display-control and codec objects to .NET, and turns their
 * connection-point callbacks into ordinary .NET events. Codec and frame-image calls go straight to
 * the COM object through the extern members of the ComImport classes, and the CoClass interfaces
 * let callers create those classes with new. For events, the runtime creates the provider named in
 * ComEventInterface and hands it the COM object. Each added handler is wrapped in its own sink
 * helper, advised on the source interface's connection point, and kept in a locked list with its
 * cookie so it can be detached later. The COM object then calls the sink through IDispatch by
 * DispId, and the sink forwards the call to the one delegate it holds. Warning 1591, for missing
 * XML documentation, is switched off for the whole file.
 */
#pragma warning disable 1591

namespace CynoRex
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Receives _IVideoCaptureEvents callbacks and passes each one to its stored delegate. The
    /// provider sets only one of the three delegates per helper, so a helper made for FrameReceived
    /// ignores StateChanged and Error calls; those reach subscribers through their own helpers.
    /// ClassInterfaceType.None means COM sees only the event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVideoCaptureEvents_SinkHelper : _IVideoCaptureEvents
    {
        /// <summary>
        /// Set only by the provider's FrameReceived add accessor, and compared against by its
        /// remove accessor to find this helper.
        /// </summary>
        public _IVideoCaptureEvents_FrameReceivedEventHandler m_FrameReceivedDelegate;
        
        public _IVideoCaptureEvents_StateChangedEventHandler m_StateChangedDelegate;
        
        public _IVideoCaptureEvents_ErrorEventHandler m_ErrorDelegate;
        
        /// <summary>
        /// Connection-point cookie that IConnectionPoint.Advise writes through an out argument.
        /// Unadvise and Dispose pass it back to detach this helper; it stays 0 until the helper is
        /// advised.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Invoked by the COM source with DispId 1. A null delegate means this helper was made for
        /// another event, and the call is dropped.
        /// </summary>
        public void FrameReceived(VideoCapture sender, FrameImage frame)
        {
            if (this.m_FrameReceivedDelegate != null)
            {
                this.m_FrameReceivedDelegate(sender, frame);
            }
        }
        
        public void StateChanged(VideoCapture sender, VideoCaptureStateEnum state)
        {
            if (this.m_StateChangedDelegate != null)
            {
                this.m_StateChangedDelegate(sender, state);
            }
        }
        
        /// <summary>
        /// errorCode is forwarded as the raw integer the COM object sent; no mapping happens here.
        /// </summary>
        public void Error(VideoCapture sender, int errorCode)
        {
            if (this.m_ErrorDelegate != null)
            {
                this.m_ErrorDelegate(sender, errorCode);
            }
        }
        
        /// <summary>
        /// These assignments equal the field defaults. Afterwards the provider fills one delegate
        /// through an object initializer, and Advise replaces the cookie.
        /// </summary>
        internal _IVideoCaptureEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FrameReceivedDelegate = null;
            this.m_StateChangedDelegate = null;
            this.m_ErrorDelegate = null;
        }
    }
    
    /// <summary>
    /// Same forwarding pattern as the capture sink, applied to the display control's six mouse
    /// callbacks. Each instance carries one non-null delegate, set by the matching add accessor of
    /// the display provider.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVideoDisplayControlEvents_SinkHelper : _IVideoDisplayControlEvents
    {
        public _IVideoDisplayControlEvents_VideoMouseDownEventHandler m_VideoMouseDownDelegate;
        
        public _IVideoDisplayControlEvents_VideoMouseUpEventHandler m_VideoMouseUpDelegate;
        
        public _IVideoDisplayControlEvents_VideoMouseMoveEventHandler m_VideoMouseMoveDelegate;
        
        public _IVideoDisplayControlEvents_VideoRMouseDownEventHandler m_VideoRMouseDownDelegate;
        
        public _IVideoDisplayControlEvents_VideoRMouseUpEventHandler m_VideoRMouseUpDelegate;
        
        public _IVideoDisplayControlEvents_VideoMouseDblClickEventHandler m_VideoMouseDblClickDelegate;
        
        /// <summary>
        /// Cookie from Advise, used the same way as in the capture sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// x and y are passed on exactly as the COM object sent them, with no coordinate conversion
        /// here.
        /// </summary>
        public void VideoMouseDown(VideoDisplayControl sender, int x, int y)
        {
            if (this.m_VideoMouseDownDelegate != null)
            {
                this.m_VideoMouseDownDelegate(sender, x, y);
            }
        }
        
        public void VideoMouseUp(VideoDisplayControl sender, int x, int y)
        {
            if (this.m_VideoMouseUpDelegate != null)
            {
                this.m_VideoMouseUpDelegate(sender, x, y);
            }
        }
        
        /// <summary>
        /// This is the only display callback with a fourth argument, and buttons is forwarded
        /// unchanged.
        /// </summary>
        public void VideoMouseMove(VideoDisplayControl sender, int x, int y, int buttons)
        {
            if (this.m_VideoMouseMoveDelegate != null)
            {
                this.m_VideoMouseMoveDelegate(sender, x, y, buttons);
            }
        }
        
        public void VideoRMouseDown(VideoDisplayControl sender, int x, int y)
        {
            if (this.m_VideoRMouseDownDelegate != null)
            {
                this.m_VideoRMouseDownDelegate(sender, x, y);
            }
        }
        
        public void VideoRMouseUp(VideoDisplayControl sender, int x, int y)
        {
            if (this.m_VideoRMouseUpDelegate != null)
            {
                this.m_VideoRMouseUpDelegate(sender, x, y);
            }
        }
        
        public void VideoMouseDblClick(VideoDisplayControl sender, int x, int y)
        {
            if (this.m_VideoMouseDblClickDelegate != null)
            {
                this.m_VideoMouseDblClickDelegate(sender, x, y);
            }
        }
        
        internal _IVideoDisplayControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_VideoMouseDownDelegate = null;
            this.m_VideoMouseUpDelegate = null;
            this.m_VideoMouseMoveDelegate = null;
            this.m_VideoRMouseDownDelegate = null;
            this.m_VideoRMouseUpDelegate = null;
            this.m_VideoMouseDblClickDelegate = null;
        }
    }
    
    /// <summary>
    /// With ComImport, creating this class asks COM for the object registered under this GUID. The
    /// extern InternalCall members have no managed bodies; calls on them are routed to the COM
    /// object.
    /// </summary>
    [ComImport()]
    [Guid("1043C529-D1FE-44B4-994B-414DF80C46C5")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodecFFV1Class : ICodecFFV1, CodecFFV1
    {
        /// <summary>
        /// The codec settings come back as a BSTR, which is marshalled into a managed string. A
        /// failure HRESULT from COM surfaces as an exception instead of a return code.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        /// <summary>
        /// [In] means the XML string is marshalled only toward COM, as a BSTR.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }
    
    /// <summary>
    /// Default interface of the MPEG-2 codec. Its GUID reappears on CodecMPEG2, which derives from
    /// it and names CodecMPEG2Class as its coclass.
    /// </summary>
    [ComImport()]
    [Guid("9EAB5018-D435-468A-8A93-165BEDE9AC54")]
    [TypeLibType(((short)(4288)))]
    public interface ICodecMPEG2
    {
        /// <summary>
        /// Late-bound callers address members by these DispIds, so they must keep matching those on
        /// CodecMPEG2Class.
        /// </summary>
        [DispId(1)]
        void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }

    /// <summary>
    /// Same pattern as CodecFFV1Class. Settings travel in and out only as XML strings.
    /// </summary>
    [ComImport()]
    [Guid("C8503D41-39A5-4803-AE0F-544AACC9FEC4")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodecMPEG2Class : ICodecMPEG2, CodecMPEG2
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }
    
    /// <summary>
    /// Default interface of the FFV1 codec. CodecFFV1 carries the same GUID.
    /// </summary>
    [ComImport()]
    [Guid("15DDD9EB-2A3A-49DF-BA64-90BB2D74BCD7")]
    [TypeLibType(((short)(4288)))]
    public interface ICodecFFV1
    {
        [DispId(1)]
        void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }
    
    /// <summary>
    /// Class behind the FrameImage interface, which FrameReceived hands to handlers. Only
    /// GetHBitmap is declared on it here.
    /// </summary>
    [ComImport()]
    [Guid("FB28E77B-5F04-4B5A-81A7-AC1266D9A2E0")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(ClassInterfaceType.None)]
    public class FrameImageClass : IFrameImage, FrameImage
    {
        /// <summary>
        /// The bitmap handle arrives as a 64-bit long. It has to be converted, for example with new
        /// IntPtr(hBitmap), before it can be used where a handle type is expected.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHBitmap(out long hBitmap);
    }

    /// <summary>
    /// Same XML get/set pattern as the other codec classes, with DispIds 1 and 2.
    /// </summary>
    [ComImport()]
    [Guid("3C61F9EA-88E0-483C-8B3D-A8C1D2AE18C2")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodecMPEG4Class : ICodecMPEG4, CodecMPEG4
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }

    /// <summary>
    /// Because of CoClass, C# code can write new CodecFFV1(); that creates a CodecFFV1Class and
    /// returns it typed as this interface. It adds no members of its own.
    /// </summary>
    [ComImport()]
    [Guid("15DDD9EB-2A3A-49DF-BA64-90BB2D74BCD7")]
    [TypeLibType(((short)(2)))]
    [CoClass(typeof(CodecFFV1Class))]
    public interface CodecFFV1 : ICodecFFV1
    {
    }

    /// <summary>
    /// Coclass interface for CodecMPEG2Class, following the same new-expression pattern as
    /// CodecFFV1.
    /// </summary>
    [ComImport()]
    [Guid("9EAB5018-D435-468A-8A93-165BEDE9AC54")]
    [TypeLibType(((short)(2)))]
    [CoClass(typeof(CodecMPEG2Class))]
    public interface CodecMPEG2 : ICodecMPEG2
    {
    }

    /// <summary>
    /// Coclass interface for CodecMPEG4Class, following the same new-expression pattern.
    /// </summary>
    [ComImport()]
    [Guid("1E855C99-D73C-4EA1-82B1-CC2812B65DD2")]
    [TypeLibType(((short)(2)))]
    [CoClass(typeof(CodecMPEG4Class))]
    public interface CodecMPEG4 : ICodecMPEG4
    {
    }

    /// <summary>
    /// Coclass interface for FrameImageClass, and the parameter type FrameReceived uses for each
    /// frame.
    /// </summary>
    [ComImport()]
    [Guid("BDB5CFCC-22A5-4296-9D02-85485BEB39E0")]
    [TypeLibType(((short)(2)))]
    [CoClass(typeof(FrameImageClass))]
    public interface FrameImage : IFrameImage
    {
    }

    /// <summary>
    /// Source interface that the capture object calls. Because it is dispatch-only, calls arrive
    /// through IDispatch.Invoke and are matched to sink methods by these DispIds, so a changed
    /// DispId stops delivery of that event. The provider also uses its GUID to find the connection
    /// point.
    /// </summary>
    [ComImport()]
    [Guid("426A841D-896B-4D9B-8B43-1C1DB3E8F47D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVideoCaptureEvents
    {
        [DispId(1)]
        void FrameReceived([MarshalAs(UnmanagedType.Interface)] VideoCapture sender, [MarshalAs(UnmanagedType.Interface)] FrameImage frame);

        [DispId(2)]
        void StateChanged([MarshalAs(UnmanagedType.Interface)] VideoCapture sender, VideoCaptureStateEnum state);

        [DispId(3)]
        void Error([MarshalAs(UnmanagedType.Interface)] VideoCapture sender, int errorCode);
    }

    /// <summary>
    /// The handler signatures mirror the source methods one to one, so sink helpers can forward
    /// arguments unchanged.
    /// </summary>
    public delegate void _IVideoCaptureEvents_FrameReceivedEventHandler(VideoCapture sender, FrameImage frame);

    public delegate void _IVideoCaptureEvents_StateChangedEventHandler(VideoCapture sender, VideoCaptureStateEnum state);

    public delegate void _IVideoCaptureEvents_ErrorEventHandler(VideoCapture sender, int errorCode);

    /// <summary>
    /// ComEventInterface tells the runtime which provider to create when a caller hooks these
    /// events on the COM object. ComVisible(false) keeps this .NET-only interface out of COM.
    /// </summary>
    [ComEventInterface(typeof(_IVideoCaptureEvents), typeof(_IVideoCaptureEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IVideoCaptureEvents_Event
    {
        event _IVideoCaptureEvents_FrameReceivedEventHandler FrameReceived;

        event _IVideoCaptureEvents_StateChangedEventHandler StateChanged;

        event _IVideoCaptureEvents_ErrorEventHandler Error;
    }

    /// <summary>
    /// Adapts .NET event subscription to the COM connection-point protocol for one capture object.
    /// Every add creates and advises a new sink, so N handlers mean N COM connections. All list and
    /// connection-point work runs under a lock on the sink list.
    /// </summary>
    internal sealed class _IVideoCaptureEvents_EventProvider : _IVideoCaptureEvents_Event, IDisposable
    {
        private readonly IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds only helpers whose Advise succeeded, in subscription order. The list also serves
        /// as the lock object.
        /// </summary>
        private readonly List<_IVideoCaptureEvents_SinkHelper> m_aEventSinkHelpers = new List<_IVideoCaptureEvents_SinkHelper>();

        /// <summary>
        /// Null until the first subscription. Once found it is kept, even after Dispose, so later
        /// subscriptions reuse it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast throws InvalidCastException if the object is not an IConnectionPointContainer,
        /// so a wrong object fails here rather than on the first subscription.
        /// </summary>
        public _IVideoCaptureEvents_EventProvider(object pointContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }

        public event _IVideoCaptureEvents_FrameReceivedEventHandler FrameReceived
        {
            // Adding the same handler twice creates two sinks and two connections, so that handler
            // then runs twice per event.
            add { this.Advise(new _IVideoCaptureEvents_SinkHelper() { m_FrameReceivedDelegate = value }); }
            // Removes only the first sink whose FrameReceived delegate equals value. Sinks made
            // for other events hold null in this field and never match, and removing a handler
            // that was never added does nothing.
            remove { this.Unadvise(s => value.Equals(s.m_FrameReceivedDelegate)); }
        }

        public event _IVideoCaptureEvents_StateChangedEventHandler StateChanged
        {
            add { this.Advise(new _IVideoCaptureEvents_SinkHelper() { m_StateChangedDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_StateChangedDelegate)); }
        }

        public event _IVideoCaptureEvents_ErrorEventHandler Error
        {
            add { this.Advise(new _IVideoCaptureEvents_SinkHelper() { m_ErrorDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_ErrorDelegate)); }
        }

        /// <summary>
        /// Runs Advise before Add, so a helper whose Advise throws never enters the list, and
        /// Dispose never tries to detach it.
        /// </summary>
        private void Advise(_IVideoCaptureEvents_SinkHelper helper)
        {
            lock (this.m_aEventSinkHelpers)
            {
                if (this.m_ConnectionPoint == null)
                {
                    // The GUID of the source interface tells the container which connection point
                    // to return.
                    Guid riid = typeof(_IVideoCaptureEvents).GUID;
                    this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
                }
                // The cookie goes straight into the helper, so Unadvise can later read it from the
                // list entry.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// When a match exists, m_ConnectionPoint is non-null, because a helper is listed only
        /// after it was advised on that point. For example, with handlers A, B, A added in that
        /// order, removing A detaches the first A and leaves B, A, so A still runs once per event.
        /// </summary>
        private void Unadvise(Predicate<_IVideoCaptureEvents_SinkHelper> holdsHandler)
        {
            lock (this.m_aEventSinkHelpers)
            {
                int index = this.m_aEventSinkHelpers.FindIndex(holdsHandler);
                if (index >= 0)
                {
                    this.m_ConnectionPoint.Unadvise(this.m_aEventSinkHelpers[index].m_dwCookie);
                    this.m_aEventSinkHelpers.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Detaches every listed sink in subscription order, then empties the list. With no
        /// subscriptions the loop body never runs, so a null connection point is not touched. If
        /// one Unadvise throws, the loop ends and the list is not cleared.
        /// </summary>
        public void Dispose()
        {
            lock (this.m_aEventSinkHelpers)
            {
                foreach (_IVideoCaptureEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                this.m_aEventSinkHelpers.Clear();
            }
        }
    }

    /// <summary>
    /// Source interface of the display control. It is dispatch-only like the capture events, with
    /// DispIds 1 to 6 matched to the sink methods.
    /// </summary>
    [ComImport()]
    [Guid("749B7A09-618C-41E6-BCDA-98D3B5C78211")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVideoDisplayControlEvents
    {
        [DispId(1)]
        void VideoMouseDown([MarshalAs(UnmanagedType.Interface)] VideoDisplayControl sender, int x, int y);

        [DispId(2)]
        void VideoMouseUp([MarshalAs(UnmanagedType.Interface)] VideoDisplayControl sender, int x, int y);

        /// <summary>
        /// buttons is passed as a raw integer, and nothing here interprets its bits.
        /// </summary>
        [DispId(3)]
        void VideoMouseMove([MarshalAs(UnmanagedType.Interface)] VideoDisplayControl sender, int x, int y, int buttons);

        [DispId(4)]
        void VideoRMouseDown([MarshalAs(UnmanagedType.Interface)] VideoDisplayControl sender, int x, int y);

        [DispId(5)]
        void VideoRMouseUp([MarshalAs(UnmanagedType.Interface)] VideoDisplayControl sender, int x, int y);

        [DispId(6)]
        void VideoMouseDblClick([MarshalAs(UnmanagedType.Interface)] VideoDisplayControl sender, int x, int y);
    }

    /// <summary>
    /// Like the capture delegates, these mirror the source methods so sinks forward arguments
    /// unchanged.
    /// </summary>
    public delegate void _IVideoDisplayControlEvents_VideoMouseDownEventHandler(VideoDisplayControl sender, int x, int y);

    public delegate void _IVideoDisplayControlEvents_VideoMouseUpEventHandler(VideoDisplayControl sender, int x, int y);

    public delegate void _IVideoDisplayControlEvents_VideoMouseMoveEventHandler(VideoDisplayControl sender, int x, int y, int buttons);

    public delegate void _IVideoDisplayControlEvents_VideoRMouseDownEventHandler(VideoDisplayControl sender, int x, int y);

    public delegate void _IVideoDisplayControlEvents_VideoRMouseUpEventHandler(VideoDisplayControl sender, int x, int y);

    public delegate void _IVideoDisplayControlEvents_VideoMouseDblClickEventHandler(VideoDisplayControl sender, int x, int y);

    /// <summary>
    /// Links the display event interface to its provider in the same way as the capture events.
    /// </summary>
    [ComEventInterface(typeof(_IVideoDisplayControlEvents), typeof(_IVideoDisplayControlEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IVideoDisplayControlEvents_Event
    {
        event _IVideoDisplayControlEvents_VideoMouseDownEventHandler VideoMouseDown;

        event _IVideoDisplayControlEvents_VideoMouseUpEventHandler VideoMouseUp;

        event _IVideoDisplayControlEvents_VideoMouseMoveEventHandler VideoMouseMove;

        event _IVideoDisplayControlEvents_VideoRMouseDownEventHandler VideoRMouseDown;

        event _IVideoDisplayControlEvents_VideoRMouseUpEventHandler VideoRMouseUp;

        event _IVideoDisplayControlEvents_VideoMouseDblClickEventHandler VideoMouseDblClick;
    }

    /// <summary>
    /// Same connection-point scheme as the capture provider, applied to the six mouse events. It
    /// keeps its own list, lock and connection point, separate from any capture provider.
    /// </summary>
    internal sealed class _IVideoDisplayControlEvents_EventProvider : _IVideoDisplayControlEvents_Event, IDisposable
    {
        private readonly IConnectionPointContainer m_ConnectionPointContainer;

        private readonly List<_IVideoDisplayControlEvents_SinkHelper> m_aEventSinkHelpers = new List<_IVideoDisplayControlEvents_SinkHelper>();

        private IConnectionPoint m_ConnectionPoint;

        public _IVideoDisplayControlEvents_EventProvider(object pointContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }

        public event _IVideoDisplayControlEvents_VideoMouseDownEventHandler VideoMouseDown
        {
            // Each add advises a separate sink, so a handler added twice receives every mouse-down
            // twice.
            add { this.Advise(new _IVideoDisplayControlEvents_SinkHelper() { m_VideoMouseDownDelegate = value }); }
            // Only the first sink whose mouse-down delegate equals value is removed; removing a
            // handler that was never added does nothing.
            remove { this.Unadvise(s => value.Equals(s.m_VideoMouseDownDelegate)); }
        }

        public event _IVideoDisplayControlEvents_VideoMouseUpEventHandler VideoMouseUp
        {
            add { this.Advise(new _IVideoDisplayControlEvents_SinkHelper() { m_VideoMouseUpDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_VideoMouseUpDelegate)); }
        }

        public event _IVideoDisplayControlEvents_VideoMouseMoveEventHandler VideoMouseMove
        {
            // Mouse moves can arrive often, and each subscribed move handler adds one more COM
            // connection that the object calls per move.
            add { this.Advise(new _IVideoDisplayControlEvents_SinkHelper() { m_VideoMouseMoveDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_VideoMouseMoveDelegate)); }
        }

        public event _IVideoDisplayControlEvents_VideoRMouseDownEventHandler VideoRMouseDown
        {
            add { this.Advise(new _IVideoDisplayControlEvents_SinkHelper() { m_VideoRMouseDownDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_VideoRMouseDownDelegate)); }
        }

        public event _IVideoDisplayControlEvents_VideoRMouseUpEventHandler VideoRMouseUp
        {
            add { this.Advise(new _IVideoDisplayControlEvents_SinkHelper() { m_VideoRMouseUpDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_VideoRMouseUpDelegate)); }
        }

        public event _IVideoDisplayControlEvents_VideoMouseDblClickEventHandler VideoMouseDblClick
        {
            add { this.Advise(new _IVideoDisplayControlEvents_SinkHelper() { m_VideoMouseDblClickDelegate = value }); }
            remove { this.Unadvise(s => value.Equals(s.m_VideoMouseDblClickDelegate)); }
        }

        /// <summary>
        /// Finds the connection point on first use, and adds the helper to the list only after
        /// Advise returns a cookie.
        /// </summary>
        private void Advise(_IVideoDisplayControlEvents_SinkHelper helper)
        {
            lock (this.m_aEventSinkHelpers)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Guid riid = typeof(_IVideoDisplayControlEvents).GUID;
                    this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
                }
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// The predicate compares only the one delegate field for the event being removed, so sinks
        /// made for other events never match.
        /// </summary>
        private void Unadvise(Predicate<_IVideoDisplayControlEvents_SinkHelper> holdsHandler)
        {
            lock (this.m_aEventSinkHelpers)
            {
                int index = this.m_aEventSinkHelpers.FindIndex(holdsHandler);
                if (index >= 0)
                {
                    this.m_ConnectionPoint.Unadvise(this.m_aEventSinkHelpers[index].m_dwCookie);
                    this.m_aEventSinkHelpers.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Detaches every sink and clears the list, but keeps the connection point for reuse. A
        /// throw from Unadvise leaves the list uncleared.
        /// </summary>
        public void Dispose()
        {
            lock (this.m_aEventSinkHelpers)
            {
                foreach (_IVideoDisplayControlEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                this.m_aEventSinkHelpers.Clear();
            }
        }
    }
}
#pragma warning restore 1591

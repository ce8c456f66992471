#pragma warning disable 1591

namespace CynoRex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVideoCaptureEvents_SinkHelper : _IVideoCaptureEvents
    {
        public _IVideoCaptureEvents_FrameReceivedEventHandler m_FrameReceivedDelegate;
        
        public _IVideoCaptureEvents_StateChangedEventHandler m_StateChangedDelegate;
        
        public _IVideoCaptureEvents_ErrorEventHandler m_ErrorDelegate;
        
        public int m_dwCookie;
        
        public void FrameReceived(VideoCapture a, FrameImage b)
        {
            if ((this.m_FrameReceivedDelegate != null))
            {
                this.m_FrameReceivedDelegate(a, b);
            }
        }
        
        public void StateChanged(VideoCapture a, VideoCaptureStateEnum b)
        {
            if ((this.m_StateChangedDelegate != null))
            {
                this.m_StateChangedDelegate(a, b);
            }
        }
        
        public void Error(VideoCapture a, int b)
        {
            if ((this.m_ErrorDelegate != null))
            {
                this.m_ErrorDelegate(a, b);
            }
        }
        
        internal _IVideoCaptureEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FrameReceivedDelegate = null;
            this.m_StateChangedDelegate = null;
            this.m_ErrorDelegate = null;
        }
    }
    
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
        
        public int m_dwCookie;
        
        public void VideoMouseDown(VideoDisplayControl a, int b, int c)
        {
            if ((this.m_VideoMouseDownDelegate != null))
            {
                this.m_VideoMouseDownDelegate(a, b, c);
            }
        }
        
        public void VideoMouseUp(VideoDisplayControl a, int b, int c)
        {
            if ((this.m_VideoMouseUpDelegate != null))
            {
                this.m_VideoMouseUpDelegate(a, b, c);
            }
        }
        
        public void VideoMouseMove(VideoDisplayControl a, int b, int c, int d)
        {
            if ((this.m_VideoMouseMoveDelegate != null))
            {
                this.m_VideoMouseMoveDelegate(a, b, c, d);
            }
        }
        
        public void VideoRMouseDown(VideoDisplayControl a, int b, int c)
        {
            if ((this.m_VideoRMouseDownDelegate != null))
            {
                this.m_VideoRMouseDownDelegate(a, b, c);
            }
        }
        
        public void VideoRMouseUp(VideoDisplayControl a, int b, int c)
        {
            if ((this.m_VideoRMouseUpDelegate != null))
            {
                this.m_VideoRMouseUpDelegate(a, b, c);
            }
        }
        
        public void VideoMouseDblClick(VideoDisplayControl a, int b, int c)
        {
            if ((this.m_VideoMouseDblClickDelegate != null))
            {
                this.m_VideoMouseDblClickDelegate(a, b, c);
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
    
    [ComImport()]
    [Guid("1043C529-D1FE-44B4-994B-414DF80C46C5")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class CodecFFV1Class : ICodecFFV1, CodecFFV1
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }
    
    [ComImport()]
    [Guid("9EAB5018-D435-468A-8A93-165BEDE9AC54")]
    [TypeLibType(((short)(4288)))]
    public interface ICodecMPEG2
    {
        [DispId(1)]
        void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }

    [ComImport()]
    [Guid("C8503D41-39A5-4803-AE0F-544AACC9FEC4")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class CodecMPEG2Class : ICodecMPEG2, CodecMPEG2
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }
    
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
    
    [ComImport()]
    [Guid("FB28E77B-5F04-4B5A-81A7-AC1266D9A2E0")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class FrameImageClass : IFrameImage, FrameImage
    {
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHBitmap(out long hBitmap);
    }

    [ComImport()]
    [Guid("3C61F9EA-88E0-483C-8B3D-A8C1D2AE18C2")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class CodecMPEG4Class : ICodecMPEG4, CodecMPEG4
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([In()] [MarshalAs(UnmanagedType.BStr)] string configXml);
    }
}
#pragma warning restore 1591

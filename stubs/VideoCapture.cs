// Stand-in for the CynoRex engine, not the engine: its capture delivers synthetic frames on a timer,
// about every 40 ms once started, instead of frames from a device, file or camera.
namespace CynoRex.StandIn
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VideoCapture : Configured, CynoRex.VideoCapture, IConnectionPointContainer
    {
        private const int E_FAIL = unchecked((int)0x80004005);

        private readonly ConnectionPoint events;

        private readonly object frames = new object();

        private Timer timer;

        private FrameImage currentFrame;

        private int frameNumber;

        private long filePosition;

        private string sharedBufferName;

        public VideoCapture()
        {
            this.events = new ConnectionPoint(this, typeof(_IVideoCaptureEvents).GUID);
        }

#pragma warning disable 67 // callers subscribe through the connection point, not through these
        public event _IVideoCaptureEvents_FrameReceivedEventHandler FrameReceived;

        public event _IVideoCaptureEvents_StateChangedEventHandler StateChanged;

        public event _IVideoCaptureEvents_ErrorEventHandler Error;
#pragma warning restore 67

        // With no configuration there is nothing to capture from: Error, and it stays stopped.
        public void StartCapture()
        {
            if (this.configXml == null)
            {
                foreach (_IVideoCaptureEvents sink in this.events.Sinks)
                {
                    sink.Error(this, E_FAIL);
                }
                return;
            }
            lock (this.frames)
            {
                this.ChangeState(VideoCaptureStateEnum.VCS_Starting);
                this.timer = new Timer(this.DeliverFrame, null, 40, 40);
                this.ChangeState(VideoCaptureStateEnum.VCS_Started);
            }
        }

        public void StopCapture()
        {
            lock (this.frames)
            {
                this.ChangeState(VideoCaptureStateEnum.VCS_Stopping);
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
                this.ChangeState(VideoCaptureStateEnum.VCS_Stopped);
            }
        }

        public void UpdateOverlays()
        {
            Engine.Trace("VideoCapture.UpdateOverlays");
        }

        public void GetCurrentFrame(out CynoRex.FrameImage frame)
        {
            lock (this.frames)
            {
                frame = this.currentFrame;
            }
        }

        // The engine shares the image in named memory; here each frame's pixels go to a file of that name in the temp folder.
        public void ShareImageBuffer(string Name)
        {
            lock (this.frames)
            {
                this.sharedBufferName = Name;
            }
        }

        public void SetFilePosition(long position)
        {
            lock (this.frames)
            {
                this.filePosition = position;
            }
        }

        public long GetFilePosition()
        {
            lock (this.frames)
            {
                return this.filePosition;
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = this.events.For(riid);
        }

        private void ChangeState(VideoCaptureStateEnum state)
        {
            Engine.Trace("VideoCapture.StateChanged " + state);
            foreach (_IVideoCaptureEvents sink in this.events.Sinks)
            {
                sink.StateChanged(this, state);
            }
        }

        private void DeliverFrame(object state)
        {
            lock (this.frames)
            {
                if (this.timer == null)
                {
                    return;
                }
                FrameImage frame = new FrameImage(++this.frameNumber);
                this.currentFrame = frame;
                this.filePosition++;
                if (this.sharedBufferName != null)
                {
                    File.WriteAllBytes(Path.Combine(Path.GetTempPath(), this.sharedBufferName), frame.Pixels);
                }
                foreach (_IVideoCaptureEvents sink in this.events.Sinks)
                {
                    sink.FrameReceived(this, frame);
                }
            }
        }
    }

    // A synthetic 320x240 BGRA frame: blue is the frame's number, green its column, red its row.
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FrameImage : CynoRex.FrameImage
    {
        internal const int Width = 320;

        internal const int Height = 240;

        internal readonly byte[] Pixels = new byte[Width * Height * 4];

        private IntPtr bitmap;

        internal FrameImage(int number)
        {
            for (int pixel = 0; pixel < Width * Height; pixel++)
            {
                this.Pixels[4 * pixel] = (byte)number;
                this.Pixels[4 * pixel + 1] = (byte)(pixel % Width);
                this.Pixels[4 * pixel + 2] = (byte)(pixel / Width);
                this.Pixels[4 * pixel + 3] = 255;
            }
        }

        ~FrameImage()
        {
            Marshal.FreeHGlobal(this.bitmap);
        }

        // The engine gives a GDI bitmap handle; here, the address of unmanaged memory that holds the pixels.
        public void GetHBitmap(out long hBitmap)
        {
            lock (this.Pixels)
            {
                if (this.bitmap == IntPtr.Zero)
                {
                    this.bitmap = Marshal.AllocHGlobal(this.Pixels.Length);
                    Marshal.Copy(this.Pixels, 0, this.bitmap, this.Pixels.Length);
                }
                hBitmap = this.bitmap.ToInt64();
            }
        }
    }
}

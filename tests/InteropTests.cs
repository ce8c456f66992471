namespace CynoRex.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Xunit;

    // Each test creates the engine's objects as a caller does, through Interop.CynoRex.dll, against the
    // engine's stand-in in stubs/. The trace file and the display controls made are the engine's own,
    // so the tests run one at a time.
    public class InteropTests
    {
        /// <summary>
        /// GetConfigXml returns its text through an out parameter, which Action and Func cannot
        /// express. This delegate lets RoundTrip take any object's getter as a method group.
        /// </summary>
        private delegate void ConfigGetter(out string configXml);

        /// <summary>
        /// xUnit makes a new instance for each test, so the factory is registered before every
        /// test, not once.
        /// </summary>
        public InteropTests()
        {
            StandIn.Engine.Register();
        }

        [Fact]
        public void ConfigurationRoundTripsAndRefusesTextThatIsNotXml()
        {
            VideoCapture capture = new VideoCapture();
            VideoDevice device = new VideoDevice();
            VideoFile file = new VideoFile();
            IPCamera camera = new IPCamera();
            OutputVideoFile output = new OutputVideoFile();
            MotionZone zone = new MotionZone();
            CodecFFV1 ffv1 = new CodecFFV1();
            CodecMPEG2 mpeg2 = new CodecMPEG2();
            CodecMPEG4 mpeg4 = new CodecMPEG4();
            // Each text carries the name of its target's runtime type, so a getter that read
            // another object's configuration would fail to match.
            RoundTrip(capture.SetConfigXml, capture.GetConfigXml);
            RoundTrip(device.SetConfigXml, device.GetConfigXml);
            RoundTrip(file.SetConfigXml, file.GetConfigXml);
            RoundTrip(camera.SetConfigXml, camera.GetConfigXml);
            RoundTrip(output.SetConfigXml, output.GetConfigXml);
            RoundTrip(zone.SetConfigXml, zone.GetConfigXml);
            RoundTrip(ffv1.SetConfigXml, ffv1.GetConfigXml);
            RoundTrip(mpeg2.SetConfigXml, mpeg2.GetConfigXml);
            RoundTrip(mpeg4.SetConfigXml, mpeg4.GetConfigXml);

            device.SetConfigXml("<device name='camera 1'/>");
            Assert.Throws<ArgumentException>(() => device.SetConfigXml("<device name='camera 2'"));
            string kept;
            device.GetConfigXml(out kept);
            Assert.Equal("<device name='camera 1'/>", kept);
        }

        [Fact]
        public void CaptureRaisesStatesInOrderAndDeliversFramesWithTheirBitmaps()
        {
            VideoCapture capture = ConfiguredCapture();
            _IVideoCaptureEvents_Event events = Events<_IVideoCaptureEvents_Event>(capture);
            List<VideoCaptureStateEnum> states = new List<VideoCaptureStateEnum>();
            List<FrameImage> frames = new List<FrameImage>();
            // No lock is needed here, because states are raised from inside StartCapture and
            // StopCapture on the test's own thread.
            events.StateChanged += (sender, state) => states.Add(state);
            // Frames arrive on the timer's thread while WaitFor reads the count on this thread, so
            // both sides lock the list.
            events.FrameReceived += (sender, frame) => { lock (frames) frames.Add(frame); };

            capture.StartCapture();
            // With one frame every 40 ms, two frames take about 80 ms.
            WaitFor(() => { lock (frames) return frames.Count >= 2; });
            capture.StopCapture();

            // Exactly these four, in this order: Starting and Started come from StartCapture,
            // Stopping and Stopped from StopCapture.
            Assert.Equal(new[] { VideoCaptureStateEnum.VCS_Starting, VideoCaptureStateEnum.VCS_Started, VideoCaptureStateEnum.VCS_Stopping, VideoCaptureStateEnum.VCS_Stopped }, states.ToArray());
            FrameImage current;
            capture.GetCurrentFrame(out current);
            // DeliverFrame returns without a frame once StopCapture has nulled the timer under the
            // same lock, so the frame held after the stop is the last one that was raised.
            Assert.Same(frames.Last(), current);
            byte[] pixels = Bitmap(current);
            // Every frame of this capture reached the handler, and numbering starts at 1, so the
            // count equals the last frame's number. Both sides truncate to a byte, so a 300th
            // frame would give 44 on each side.
            Assert.Equal((byte)frames.Count, pixels[0]);
            // Row 1, column 5 is pixel 320 + 5 = 325, at byte 1300. Its BGRA bytes are the frame
            // number, the column 5, the row 1 and alpha 255.
            Assert.Equal(new byte[] { (byte)frames.Count, 5, 1, 255 }, pixels.Skip(4 * (320 + 5)).Take(4));
        }

        [Fact]
        public void StartWithNoConfigurationRaisesErrorAndStaysStopped()
        {
            VideoCapture capture = new VideoCapture();
            _IVideoCaptureEvents_Event events = Events<_IVideoCaptureEvents_Event>(capture);
            List<int> errors = new List<int>();
            List<VideoCaptureStateEnum> states = new List<VideoCaptureStateEnum>();
            events.Error += (sender, error) => errors.Add(error);
            events.StateChanged += (sender, state) => states.Add(state);

            capture.StartCapture();
            // The Error event is raised inside StartCapture. The wait gives any timer enough time
            // to deliver five frames, if one had been started.
            Thread.Sleep(200);

            Assert.Single(errors);
            // An HRESULT that reports failure has its top bit set, so as an int it is negative.
            // For example, E_FAIL, 0x80004005, is -2147467259.
            Assert.True(errors[0] < 0);
            Assert.Empty(states);
            FrameImage current;
            capture.GetCurrentFrame(out current);
            Assert.Null(current);
        }

        [Fact]
        public void RemovedAndDisposedHandlersGetNoMoreEvents()
        {
            VideoCapture capture = ConfiguredCapture();
            _IVideoCaptureEvents_Event events = Events<_IVideoCaptureEvents_Event>(capture);
            int removedCalls = 0, keptCalls = 0, disposedCalls = 0;
            _IVideoCaptureEvents_FrameReceivedEventHandler removed = (sender, frame) => removedCalls++;
            events.FrameReceived += removed;
            events.FrameReceived += (sender, frame) => keptCalls++;
            // Removing a handler unadvises the sink that its `+=` advised, so only the kept
            // handler stays on this provider.
            events.FrameReceived -= removed;
            // A second provider for the same capture. Disposing it below takes back the advice its
            // handler made.
            _IVideoCaptureEvents_Event disposed = Events<_IVideoCaptureEvents_Event>(capture);
            disposed.FrameReceived += (sender, frame) => disposedCalls++;
            ((IDisposable)disposed).Dispose();

            capture.StartCapture();
            // Once the kept handler has seen two frames, the other two handlers would have seen
            // them too if they were still advised.
            WaitFor(() => keptCalls >= 2);
            capture.StopCapture();

            Assert.Equal(0, removedCalls);
            Assert.Equal(0, disposedCalls);
        }

        [Fact]
        public void FilePositionIsSetAndMovesOnWithEachFrame()
        {
            VideoCapture capture = ConfiguredCapture();
            _IVideoCaptureEvents_Event events = Events<_IVideoCaptureEvents_Event>(capture);
            int frames = 0;
            events.FrameReceived += (sender, frame) => frames++;

            // The position can be set before any capture and is read back unchanged.
            capture.SetFilePosition(1000);
            Assert.Equal(1000, capture.GetFilePosition());
            capture.StartCapture();
            WaitFor(() => frames >= 1);
            capture.StopCapture();

            // Each delivered frame adds one to the position, so three frames would leave 1003. The
            // count is read after the stop, when no more frames arrive.
            Assert.Equal(1000 + frames, capture.GetFilePosition());
        }

        [Fact]
        public void SharedImageBufferHoldsTheLastFramesPixels()
        {
            // A fresh name on every run means a file left over by another run is never read as
            // this one's.
            string name = "CynoRex.Tests." + Guid.NewGuid().ToString("N");
            VideoCapture capture = ConfiguredCapture();
            _IVideoCaptureEvents_Event events = Events<_IVideoCaptureEvents_Event>(capture);
            int frames = 0;
            events.FrameReceived += (sender, frame) => frames++;

            capture.ShareImageBuffer(name);
            capture.StartCapture();
            WaitFor(() => frames >= 2);
            capture.StopCapture();

            FrameImage current;
            capture.GetCurrentFrame(out current);
            string shared = Path.Combine(Path.GetTempPath(), name);
            // The file is rewritten on every frame, under the same lock that sets the current
            // frame. After the stop it therefore holds the current frame's 307200 bytes.
            Assert.Equal(Bitmap(current), File.ReadAllBytes(shared));
            File.Delete(shared);
        }

        [Fact]
        public void OverlaysAreWrittenUpdatedAndCollected()
        {
            ImageOverlay overlay = new ImageOverlay();
            // A 4 x 2 BGRA buffer at 32 bits a pixel is 4 * 2 * 32 / 8 = 32 bytes, the length of
            // the image written below.
            overlay.AllocImageBuffer(4, 2, PixelFormatEnum.PIXFMT_BGRA);
            long buffer;
            overlay.GetImageBuffer(out buffer);
            Assert.NotEqual(0, buffer);
            byte[] image = Enumerable.Range(0, 4 * 2 * 4).Select(i => (byte)i).ToArray();
            // Writing through the returned address and reading the bytes back shows that it points
            // at a writable block of that size.
            Marshal.Copy(image, 0, new IntPtr(buffer), image.Length);
            byte[] readBack = new byte[image.Length];
            Marshal.Copy(new IntPtr(buffer), readBack, 0, readBack.Length);
            Assert.Equal(image, readBack);

            OverlayCollection overlays = new OverlayCollection();
            overlays.Add(overlay);
            overlays.Remove(overlay);
            // Each refusal below comes as an ArgumentException: removing an item that is absent,
            // RemoveAt past the end, and RemoveAt on a cleared collection.
            Assert.Throws<ArgumentException>(() => overlays.Remove(overlay));
            overlays.Add(overlay);
            overlays.RemoveAt(0);
            Assert.Throws<ArgumentException>(() => overlays.RemoveAt(0));
            overlays.Add(overlay);
            overlays.Clear();
            Assert.Throws<ArgumentException>(() => overlays.RemoveAt(0));

            VideoCapture capture = new VideoCapture();
            VideoDisplayControl display = new VideoDisplayControl();
            // The three calls each leave one trace line, in the order they were made.
            Assert.Equal(
                new[] { "ImageOverlay.SetImageBufferUpdated", "VideoCapture.UpdateOverlays", "VideoDisplayControl.UpdateOverlays" },
                Traced(() => { overlay.SetImageBufferUpdated(); capture.UpdateOverlays(); display.UpdateOverlays(); }));
        }

        [Fact]
        public void MotionZonesAreCollected()
        {
            MotionZone zone = new MotionZone();
            MotionZoneCollection zones = new MotionZoneCollection();

            zones.Add(zone);
            zones.Remove(zone);
            Assert.Throws<ArgumentException>(() => zones.Remove(zone));
            zones.Add(zone);
            zones.Add(new MotionZone());
            // With two zones, index 1 is the second one. After it is removed only index 0 remains,
            // so the next RemoveAt(1) is refused.
            zones.RemoveAt(1);
            Assert.Throws<ArgumentException>(() => zones.RemoveAt(1));
            zones.Clear();
            Assert.Throws<ArgumentException>(() => zones.RemoveAt(0));
        }

        [Fact]
        public void DeviceCopyKeepsItsConfigurationAndShowsProperties()
        {
            VideoDevice device = new VideoDevice();
            device.SetConfigXml("<device name='camera 1' width='640'/>");

            VideoDevice copy;
            device.MakeCopy(out copy);
            // The copy took the configuration text held at the time of the copy, so changing the
            // original afterwards leaves the copy as it was.
            device.SetConfigXml("<device name='camera 2'/>");

            string copied;
            copy.GetConfigXml(out copied);
            Assert.Equal("<device name='camera 1' width='640'/>", copied);
            Assert.Equal(new[] { "VideoDevice.ShowProperties" }, Traced(device.ShowProperties));
        }

        [Fact]
        public void DisplayControlRaisesItsSixMouseEventsWithTheirCoordinates()
        {
            VideoDisplayControl display = new VideoDisplayControl();
            StandIn.VideoDisplayControl window = StandIn.VideoDisplayControl.Made.Last();
            _IVideoDisplayControlEvents_Event events = Events<_IVideoDisplayControlEvents_Event>(display);
            List<string> seen = new List<string>();
            events.VideoMouseDown += (sender, x, y) => seen.Add("down " + x + " " + y);
            events.VideoMouseUp += (sender, x, y) => seen.Add("up " + x + " " + y);
            events.VideoMouseMove += (sender, x, y, buttons) => seen.Add("move " + x + " " + y + " " + buttons);
            events.VideoRMouseDown += (sender, x, y) => seen.Add("right down " + x + " " + y);
            events.VideoRMouseUp += (sender, x, y) => seen.Add("right up " + x + " " + y);
            events.VideoMouseDblClick += (sender, x, y) => seen.Add("double click " + x + " " + y);

            // Each input raises exactly one event. Only Move forwards the buttons argument, so the
            // 1 shows up in the move line alone.
            window.Mouse(StandIn.VideoDisplayControl.MouseInput.LeftDown, 10, 20, 0);
            window.Mouse(StandIn.VideoDisplayControl.MouseInput.Move, 11, 21, 1);
            window.Mouse(StandIn.VideoDisplayControl.MouseInput.LeftUp, 12, 22, 0);
            window.Mouse(StandIn.VideoDisplayControl.MouseInput.RightDown, 13, 23, 0);
            window.Mouse(StandIn.VideoDisplayControl.MouseInput.RightUp, 14, 24, 0);
            window.Mouse(StandIn.VideoDisplayControl.MouseInput.DoubleClick, 15, 25, 0);

            Assert.Equal(new[] { "down 10 20", "move 11 21 1", "up 12 22", "right down 13 23", "right up 14 24", "double click 15 25" }, seen);
        }

        [Fact]
        public void TraceFileTakesTheCaptureStatesAndNoLicenceKeyIsAccepted()
        {
            VideoCapture capture = ConfiguredCapture();
            // Starting and stopping at once gives the four state lines and nothing else. Frames,
            // if any come in between, write no trace line.
            Assert.Equal(
                new[] { "VideoCapture.StateChanged VCS_Starting", "VideoCapture.StateChanged VCS_Started", "VideoCapture.StateChanged VCS_Stopping", "VideoCapture.StateChanged VCS_Stopped" },
                Traced(() => { capture.StartCapture(); capture.StopCapture(); }));

            // Any key is refused. The COMException carries CLASS_E_NOTLICENSED back as its
            // HResult.
            COMException refusal = Assert.Throws<COMException>(() => new VideoCaptureUtils().SetDeveloperLicenseKey("CYNOREX-DEVELOPER-KEY"));
            Assert.Equal(unchecked((int)0x80040112), refusal.HResult);
        }

        private static void RoundTrip(Action<string> set, ConfigGetter get)
        {
            // The text names the setter's target type, so each object gets a text of its own.
            string config = "<config of='" + set.Target.GetType().Name + "'/>";
            set(config);
            string readBack;
            get(out readBack);
            Assert.Equal(config, readBack);
        }

        private static VideoCapture ConfiguredCapture()
        {
            VideoCapture capture = new VideoCapture();
            // Any well-formed text will do, because StartCapture only checks that some
            // configuration is set.
            capture.SetConfigXml("<capture/>");
            return capture;
        }

        // The event provider that the _Event interface names, built with the object as the .NET Framework runtime builds it.
        private static T Events<T>(object comObject)
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            // The provider is built from the object alone. Handlers added to it later advise that
            // object's connection point.
            return (T)Activator.CreateInstance(attribute.EventProvider, comObject);
        }

        private static byte[] Bitmap(FrameImage frame)
        {
            long hBitmap;
            frame.GetHBitmap(out hBitmap);
            Assert.NotEqual(0, hBitmap);
            // 320 x 240 pixels of 4 bytes each is 307200 bytes, the whole size of a FrameImage.
            byte[] pixels = new byte[320 * 240 * 4];
            Marshal.Copy(new IntPtr(hBitmap), pixels, 0, pixels.Length);
            return pixels;
        }

        private static string[] Traced(Action calls)
        {
            string traceFile = Path.GetTempFileName();
            VideoCaptureUtils utils = new VideoCaptureUtils();
            utils.SetTraceFile(traceFile);
            calls();
            // The trace file is cleared before the lines are read, so no later call of any test
            // writes into a file that is about to be deleted.
            utils.SetTraceFile(null);
            string[] lines = File.ReadAllLines(traceFile);
            File.Delete(traceFile);
            return lines;
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times, 40 ms apart, which is one frame period, so it waits about 4 s
            // at most. The final assert turns a timeout into a test failure instead of letting the
            // test go on.
            for (int wait = 0; wait < 100 && !condition(); wait++)
            {
                Thread.Sleep(40);
            }
            Assert.True(condition());
        }
    }
}

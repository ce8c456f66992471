// One short caller of Interop.CynoRex.dll: configures a device, an output file, a codec and a capture,
// captures for a moment and prints what came back. It runs against the engine's stand-in in stubs/.
namespace CynoRex.Example
{
    using System;
    using System.Threading;

    public static class Program
    {
        public static void Main()
        {
            // Here the engine's stand-in; on Windows the installed engine is registered instead.
            StandIn.Engine.Register();

            VideoDevice device = new VideoDevice();
            device.SetConfigXml("<device name='camera 1' width='640' height='480'/>");
            OutputVideoFile output = new OutputVideoFile();
            output.SetConfigXml("<output path='capture.mp4'/>");
            CodecMPEG4 codec = new CodecMPEG4();
            codec.SetConfigXml("<codec bitrate='2000000'/>");
            VideoCapture capture = new VideoCapture();
            capture.SetConfigXml("<capture device='camera 1' output='capture.mp4' codec='MPEG-4'/>");

            capture.StartCapture();
            Thread.Sleep(500);
            FrameImage frame;
            capture.GetCurrentFrame(out frame);
            long hBitmap;
            frame.GetHBitmap(out hBitmap);
            long position = capture.GetFilePosition();
            capture.StopCapture();

            string config;
            device.GetConfigXml(out config);
            Console.WriteLine("device:   " + config);
            output.GetConfigXml(out config);
            Console.WriteLine("output:   " + config);
            codec.GetConfigXml(out config);
            Console.WriteLine("codec:    " + config);
            capture.GetConfigXml(out config);
            Console.WriteLine("capture:  " + config);
            Console.WriteLine("frame:    bitmap handle 0x" + hBitmap.ToString("X"));
            Console.WriteLine("position: " + position);
        }
    }
}

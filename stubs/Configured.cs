// Stand-in for the CynoRex engine, not the engine: its configurable objects keep their configuration
// XML and give it back; nothing is captured from a device, file or camera, and nothing is encoded.
namespace CynoRex.StandIn
{
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class Configured
    {
        internal string configXml;

        public void GetConfigXml(out string configXml)
        {
            configXml = this.configXml;
        }

        // Text that is not well-formed XML is refused with E_INVALIDARG.
        public void SetConfigXml(string configXml)
        {
            try
            {
                new XmlDocument().LoadXml(configXml);
            }
            catch (XmlException e)
            {
                throw new ArgumentException(e.Message, "configXml");
            }
            this.configXml = configXml;
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VideoDevice : Configured, CynoRex.VideoDevice
    {
        // No dialog can be shown here.
        public void ShowProperties()
        {
            Engine.Trace("VideoDevice.ShowProperties");
        }

        public void MakeCopy(out CynoRex.VideoDevice copy)
        {
            copy = new VideoDevice() { configXml = this.configXml };
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VideoFile : Configured, CynoRex.VideoFile
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IPCamera : Configured, CynoRex.IPCamera
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class OutputVideoFile : Configured, CynoRex.OutputVideoFile
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MotionZone : Configured, CynoRex.MotionZone
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodecFFV1 : Configured, CynoRex.CodecFFV1
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodecMPEG2 : Configured, CynoRex.CodecMPEG2
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodecMPEG4 : Configured, CynoRex.CodecMPEG4
    {
    }
}

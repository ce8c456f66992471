// Stand-in for the CynoRex engine, not the engine: its display control has no window here. The
// controls it made are kept, and Mouse() takes the part of the window's mouse input.
namespace CynoRex.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VideoDisplayControl : CynoRex.VideoDisplayControl, IConnectionPointContainer
    {
        private static readonly List<VideoDisplayControl> made = new List<VideoDisplayControl>();

        private readonly ConnectionPoint events;

        public VideoDisplayControl()
        {
            this.events = new ConnectionPoint(this, typeof(_IVideoDisplayControlEvents).GUID);
            lock (made)
            {
                made.Add(this);
            }
        }

#pragma warning disable 67 // callers subscribe through the connection point, not through these
        public event _IVideoDisplayControlEvents_VideoMouseDownEventHandler VideoMouseDown;

        public event _IVideoDisplayControlEvents_VideoMouseUpEventHandler VideoMouseUp;

        public event _IVideoDisplayControlEvents_VideoMouseMoveEventHandler VideoMouseMove;

        public event _IVideoDisplayControlEvents_VideoRMouseDownEventHandler VideoRMouseDown;

        public event _IVideoDisplayControlEvents_VideoRMouseUpEventHandler VideoRMouseUp;

        public event _IVideoDisplayControlEvents_VideoMouseDblClickEventHandler VideoMouseDblClick;
#pragma warning restore 67

        public enum MouseInput
        {
            LeftDown,
            LeftUp,
            Move,
            RightDown,
            RightUp,
            DoubleClick,
        }

        // The controls made so far, the newest last.
        public static VideoDisplayControl[] Made
        {
            get
            {
                lock (made)
                {
                    return made.ToArray();
                }
            }
        }

        public void UpdateOverlays()
        {
            Engine.Trace("VideoDisplayControl.UpdateOverlays");
        }

        // Mouse input at (x, y), as the control's window would take it; buttons goes with a move.
        public void Mouse(MouseInput input, int x, int y, int buttons)
        {
            foreach (_IVideoDisplayControlEvents sink in this.events.Sinks)
            {
                switch (input)
                {
                    case MouseInput.LeftDown:
                        sink.VideoMouseDown(this, x, y);
                        break;
                    case MouseInput.LeftUp:
                        sink.VideoMouseUp(this, x, y);
                        break;
                    case MouseInput.Move:
                        sink.VideoMouseMove(this, x, y, buttons);
                        break;
                    case MouseInput.RightDown:
                        sink.VideoRMouseDown(this, x, y);
                        break;
                    case MouseInput.RightUp:
                        sink.VideoRMouseUp(this, x, y);
                        break;
                    case MouseInput.DoubleClick:
                        sink.VideoMouseDblClick(this, x, y);
                        break;
                }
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
    }
}

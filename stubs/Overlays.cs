// Stand-in for the CynoRex engine, not the engine: image overlays keep their image in unmanaged memory
// and collections keep their items, but nothing is drawn over a frame.
namespace CynoRex.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ImageOverlay : CynoRex.ImageOverlay
    {
        private IntPtr buffer;

        ~ImageOverlay()
        {
            Marshal.FreeHGlobal(this.buffer);
        }

        public void SetImageBufferRGBA(Array buffer, int Width, int Height, int Stride)
        {
            byte[] rgba = (byte[])buffer;
            this.AllocImageBuffer(Width, Height, PixelFormatEnum.PIXFMT_RGBA);
            for (int row = 0; row < Height; row++)
            {
                Marshal.Copy(rgba, row * Stride, this.buffer + row * Width * 4, Width * 4);
            }
        }

        // Width x Height pixels of the format's size; a format with no size is refused with E_INVALIDARG.
        public void AllocImageBuffer(int Width, int Height, PixelFormatEnum PixelFormat)
        {
            int bitsPerPixel;
            switch (PixelFormat)
            {
                case PixelFormatEnum.PIXFMT_GRAYSCALE:
                    bitsPerPixel = 8;
                    break;
                case PixelFormatEnum.PIXFMT_YUV420:
                    bitsPerPixel = 12;
                    break;
                case PixelFormatEnum.PIXFMT_YUV422P:
                    bitsPerPixel = 16;
                    break;
                case PixelFormatEnum.PIXFMT_RGB24:
                case PixelFormatEnum.PIXFMT_BGR24:
                    bitsPerPixel = 24;
                    break;
                case PixelFormatEnum.PIXFMT_RGBA:
                case PixelFormatEnum.PIXFMT_BGRA:
                    bitsPerPixel = 32;
                    break;
                default:
                    throw new ArgumentException("A pixel format with no size.", "PixelFormat");
            }
            lock (this)
            {
                Marshal.FreeHGlobal(this.buffer);
                this.buffer = Marshal.AllocHGlobal(Width * Height * bitsPerPixel / 8);
            }
        }

        public void GetImageBuffer(out long buffer)
        {
            lock (this)
            {
                buffer = this.buffer.ToInt64();
            }
        }

        public void SetImageBufferUpdated()
        {
            Engine.Trace("ImageOverlay.SetImageBufferUpdated");
        }
    }

    // The items of an overlay or motion zone collection; what is not there is refused with E_INVALIDARG.
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class ItemCollection
    {
        private readonly List<object> items = new List<object>();

        public void RemoveAt(int index)
        {
            lock (this.items)
            {
                if (index < 0 || index >= this.items.Count)
                {
                    throw new ArgumentException("No item at that index.", "index");
                }
                this.items.RemoveAt(index);
            }
        }

        public void Clear()
        {
            lock (this.items)
            {
                this.items.Clear();
            }
        }

        internal void AddItem(object item)
        {
            lock (this.items)
            {
                this.items.Add(item);
            }
        }

        internal void RemoveItem(object item)
        {
            lock (this.items)
            {
                if (!this.items.Remove(item))
                {
                    throw new ArgumentException("That item is not in the collection.", "item");
                }
            }
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class OverlayCollection : ItemCollection, CynoRex.OverlayCollection
    {
        public void Add(object overlay)
        {
            this.AddItem(overlay);
        }

        public void Remove(object overlay)
        {
            this.RemoveItem(overlay);
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MotionZoneCollection : ItemCollection, CynoRex.MotionZoneCollection
    {
        public void Add(CynoRex.MotionZone zone)
        {
            this.AddItem(zone);
        }

        public void Remove(CynoRex.MotionZone zone)
        {
            this.RemoveItem(zone);
        }
    }
}

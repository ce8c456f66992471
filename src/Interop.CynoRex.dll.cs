/*
 * Declares the managed bindings that let .NET code create and call COM objects for video capture,
 * video devices, IP cameras, video files, image overlays and motion zones. Each I-prefixed
 * interface describes one dual COM interface. For most of them, a same-GUID interface with
 * CoClassAttribute lets `new VideoCapture()` and the like create the matching ...Class, whose
 * extern InternalCall members the runtime forwards to the COM object. Several objects expose their
 * settings only as XML through GetConfigXml/SetConfigXml pairs. The collections take zone or
 * overlay objects, and VideoCapture and VideoDisplayControl raise events through COM connection
 * points.
 */
namespace CynoRex {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// TypeLibType 4288 is the TypeLibTypeFlags sum FDual, FNonExtensible and FDispatchable. No
    /// interface in this file has an InterfaceTypeAttribute, so the runtime treats each one as
    /// dual. Early-bound calls go through vtable slots assigned in declaration order after the
    /// IUnknown and IDispatch slots. Reordering, inserting or deleting a method shifts every later
    /// slot, and calls then land on the wrong native function. No CoClass interface or class is
    /// declared for this one, so a reference has to come from casting an existing COM object.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("1E855C99-D73C-4EA1-82B1-CC2812B65DD2")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICodecMPEG4 {
        
        /// <summary>
        /// DispId 1 is the number that late-bound IDispatch callers, such as code using dynamic,
        /// use to reach this method; early-bound calls ignore it. No PreserveSigAttribute is
        /// present, so a failing HRESULT is thrown as a COMException. The returned BSTR is copied
        /// into a managed string and freed by the marshaller, so the caller owns nothing native.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        /// <summary>
        /// The marshaller makes a BSTR copy of configXml for the call and frees it afterwards; a
        /// null string is passed as a null BSTR. No typed settings are declared on this interface.
        /// Reading with GetConfigXml, editing the XML and writing it back here is therefore the
        /// only way this binding changes the object's settings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
    }

    /// <summary>
    /// Only one method is declared, with DispId 8. Its vtable slot is the first one after the
    /// IDispatch methods, whatever that number is, because slot order comes from declaration order
    /// and not from DispIds.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("BDB5CFCC-22A5-4296-9D02-85485BEB39E0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFrameImage {
        
        /// <summary>
        /// The handle arrives as a 64-bit long even in a 32-bit process. Turning it into an IntPtr
        /// with new IntPtr(hBitmap) before handing it to APIs such as Image.FromHbitmap throws
        /// OverflowException in a 32-bit process if the value is outside the int range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void GetHBitmap([System.Runtime.InteropServices.OutAttribute()] out long hBitmap) ;
    }

    /// <summary>
    /// The GUID matches the IPCamera interface declared below. The DispIds 4 and 5 differ from
    /// ICodecMPEG4's 1 and 2 for the same method names, so late-bound callers must use each
    /// interface's own numbers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("890B4A72-9A2E-4113-9642-50D1383465CC")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IIPCamera {
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
    }

    /// <summary>
    /// Pixels reach this overlay in two ways: a managed array copied in by SetImageBufferRGBA, or a
    /// buffer sized by AllocImageBuffer whose native address GetImageBuffer returns.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("39A5483D-152C-4628-80D6-28DC92F97751")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IImageOverlay {
        
        /// <summary>
        /// Stride is the byte distance between the starts of two rows and may be larger than the
        /// visible row. For 4-byte pixels, a 640 by 480 image with unpadded rows has a stride of
        /// 640 × 4 = 2560. The buffer then needs at least 2560 × 480 = 1,228,800 bytes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetImageBufferRGBA([System.Runtime.InteropServices.InAttribute()] System.Array buffer, int Width, int Height, int Stride) ;
        
        /// <summary>
        /// PixelFormat crosses the boundary as its integer value; for example, PIXFMT_BGRA is sent
        /// as 6.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void AllocImageBuffer(int Width, int Height, CynoRex.PixelFormatEnum PixelFormat) ;
        
        /// <summary>
        /// The address comes back as a long, not an IntPtr. Code writing through it, for example
        /// with Marshal.Copy, first needs new IntPtr(buffer), which throws OverflowException in a
        /// 32-bit process for values beyond the int range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GetImageBuffer([System.Runtime.InteropServices.OutAttribute()] out long buffer) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void SetImageBufferUpdated() ;
    }

    /// <summary>
    /// A MotionZone carries no typed members here, only XML configuration. Instances are added to a
    /// VideoCapture-side set through MotionZoneCollection.Add.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("96DD6AF2-3802-43BF-A159-09BBA412FAFE")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMotionZone {
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
    }

    /// <summary>
    /// Unlike OverlayCollection, Add and Remove here are typed to MotionZone, so only objects
    /// implementing that interface compile as arguments.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("0970CF50-678B-4E7F-A686-25F32D433072")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMotionZoneCollection {
        
        /// <summary>
        /// The zone is passed as a COM interface pointer for the call. A null reference becomes a
        /// null pointer, and how the component treats that is not defined by this binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CynoRex.MotionZone zone) ;
        
        /// <summary>
        /// Remove identifies the entry by object reference, whereas RemoveAt identifies it by
        /// position. To find the item, Remove must receive the same COM object that was added, not
        /// a new zone with equal XML.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CynoRex.MotionZone zone) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void RemoveAt(int index) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Clear() ;
    }

    /// <summary>
    /// Output file settings are exchanged only as XML; DispIds 3 and 4 are this interface's own
    /// numbers for the shared GetConfigXml/SetConfigXml names.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("6804FF4B-913B-4B82-A761-5CCAF6650205")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IOutputVideoFile {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("95817658-0CDA-4B86-AC88-54591E232068")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IOverlayCollection {
        
        /// <summary>
        /// UnmanagedType.IUnknown lets any object compile as an overlay. A COM object such as an
        /// ImageOverlay instance passes its own IUnknown, while a plain managed object gets a COM
        /// callable wrapper, which the component may reject at run time with a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object overlay) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object overlay) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void RemoveAt(int index) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Clear() ;
    }

    /// <summary>
    /// The DispIds below are not contiguous. For late binding they must keep matching the type
    /// library, while early binding depends only on the declaration order of the methods.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("9CA41286-ED2E-456B-9A5C-164717A84DF9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVideoCapture {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void StartCapture() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void StopCapture() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
        
        /// <summary>
        /// VideoDisplayControl declares its own UpdateOverlays under DispId 4. The two are separate
        /// members of separate interfaces, and calling one does not call the other through this
        /// binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void UpdateOverlays() ;
        
        /// <summary>
        /// The FrameImage comes back as a runtime-callable wrapper. It keeps a COM reference until
        /// it is garbage-collected or released with Marshal.ReleaseComObject, which matters when
        /// frames are fetched repeatedly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void GetCurrentFrame([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CynoRex.FrameImage frame) ;
        
        /// <summary>
        /// Name is marshalled as a BSTR copy for the duration of the call; nothing in this
        /// declaration shows what the component does with it afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void ShareImageBuffer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name) ;
        
        /// <summary>
        /// Position is a 64-bit value in both directions, so values beyond the int range survive
        /// the round trip with GetFilePosition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void SetFilePosition(long position) ;
        
        /// <summary>
        /// Without PreserveSig, the native signature is an HRESULT with a trailing out/retval long;
        /// the runtime returns that long here and throws COMException on a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        long GetFilePosition() ;
    }

    /// <summary>
    /// Both methods take a single BSTR and return nothing, so success is known only from the
    /// absence of a COMException.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("CBC37783-5C75-475B-8611-93C9CA7BD3EC")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVideoCaptureUtils {
        
        /// <summary>
        /// The file name crosses as a BSTR; the path is interpreted by the component, not by .NET,
        /// so relative paths resolve against whatever directory the component uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetTraceFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string traceFileName) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetDeveloperLicenseKey([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string licenseKey) ;
    }

    /// <summary>
    /// Besides the XML configuration pair, this interface can show a property UI and produce a
    /// second device object.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("8A40EA7D-692C-40EE-9258-6436D1724739")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVideoDevice {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void ShowProperties() ;
        
        /// <summary>
        /// The copy is returned as a new VideoDevice interface reference through the out parameter.
        /// It is a separate wrapper whose lifetime the caller manages independently of the source
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void MakeCopy([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CynoRex.VideoDevice copy) ;
    }

    /// <summary>
    /// The single method sits in the first vtable slot after IDispatch; its DispId 4 matters only
    /// for late-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("32FBD980-57C3-416B-810C-E8A8FAF3B248")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVideoDisplayControl {
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void UpdateOverlays() ;
    }

    /// <summary>
    /// As with the other XML-configured interfaces, no typed file properties exist, and settings
    /// travel only through the GetConfigXml/SetConfigXml pair.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("70AF59AC-483A-4935-B493-833D39869646")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVideoFile {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string configXml) ;
    }

    /// <summary>
    /// This is the coclass-interface pattern: the GUID equals IIPCamera's, and CoClassAttribute
    /// plus ComImport let C# compile `new IPCamera()` into `new IPCameraClass()`. TypeLibType 2 is
    /// FCanCreate. The interface adds no members, so everything callable comes from IIPCamera.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("890B4A72-9A2E-4113-9642-50D1383465CC")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(IPCameraClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IPCamera : IIPCamera {
    }

    /// <summary>
    /// `new ImageOverlay()` creates an ImageOverlayClass; the result can be passed to
    /// OverlayCollection.Add, whose object parameter accepts it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("39A5483D-152C-4628-80D6-28DC92F97751")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(ImageOverlayClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ImageOverlay : IImageOverlay {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("96DD6AF2-3802-43BF-A159-09BBA412FAFE")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MotionZoneClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface MotionZone : IMotionZone {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("0970CF50-678B-4E7F-A686-25F32D433072")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MotionZoneCollectionClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface MotionZoneCollection : IMotionZoneCollection {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("6804FF4B-913B-4B82-A761-5CCAF6650205")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(OutputVideoFileClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface OutputVideoFile : IOutputVideoFile {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("95817658-0CDA-4B86-AC88-54591E232068")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(OverlayCollectionClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface OverlayCollection : IOverlayCollection {
    }

    /// <summary>
    /// Also inheriting the events interface lets code attach FrameReceived, StateChanged and Error
    /// handlers through a VideoCapture variable, without casting to VideoCaptureClass.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("9CA41286-ED2E-456B-9A5C-164717A84DF9")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VideoCaptureClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface VideoCapture : IVideoCapture, _IVideoCaptureEvents_Event {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("CBC37783-5C75-475B-8611-93C9CA7BD3EC")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VideoCaptureUtilsClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface VideoCaptureUtils : IVideoCaptureUtils {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("8A40EA7D-692C-40EE-9258-6436D1724739")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VideoDeviceClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface VideoDevice : IVideoDevice {
    }

    /// <summary>
    /// TypeLibType 34 is FCanCreate plus FControl, marking this coclass as a control in the type
    /// library, unlike the other coclasses here, which carry only FCanCreate.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [System.Runtime.InteropServices.GuidAttribute("32FBD980-57C3-416B-810C-E8A8FAF3B248")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VideoDisplayControlClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface VideoDisplayControl : IVideoDisplayControl, _IVideoDisplayControlEvents_Event {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("70AF59AC-483A-4935-B493-833D39869646")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VideoFileClass))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface VideoFile : IVideoFile {
    }
    
    /// <summary>
    /// Constructing a ComImport class calls CoCreateInstance with the CLSID in its GuidAttribute,
    /// which differs from the interface GUID. If that class is not registered, construction throws
    /// a COMException. ClassInterfaceType.None means no extra class interface exists, so calls go
    /// through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("9EC20369-0FDC-431C-858B-8EFAA2D889F4")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class IPCameraClass : IIPCamera, IPCamera {
        
        /// <summary>
        /// The extern InternalCall members have no managed body. The runtime routes each call to
        /// the matching member of the COM interface, so calling it on the class or through
        /// IIPCamera or IPCamera reaches the same native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string configXml);
    }
    
    /// <summary>
    /// Creating this class yields one COM object that serves both IImageOverlay and ImageOverlay,
    /// since both share the interface GUID.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("88F1B1E3-CBE5-4FD5-BF16-FEAA4ABB6082")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ImageOverlayClass : IImageOverlay, ImageOverlay {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetImageBufferRGBA([System.Runtime.InteropServices.InAttribute()] System.Array buffer, int Width, int Height, int Stride);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AllocImageBuffer(int Width, int Height, CynoRex.PixelFormatEnum PixelFormat);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetImageBuffer([System.Runtime.InteropServices.OutAttribute()] out long buffer);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetImageBufferUpdated();
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("F1F1FD36-F01B-440E-8149-47DDDFBB614C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class MotionZoneClass : IMotionZone, MotionZone {
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string configXml);
    }
    
    /// <summary>
    /// The collection object itself is created here; zones added to it keep their own COM
    /// references, separate from the caller's wrappers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("23B5181A-9C39-462A-AF40-034A4532A287")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class MotionZoneCollectionClass : IMotionZoneCollection, MotionZoneCollection {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CynoRex.MotionZone zone);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CynoRex.MotionZone zone);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAt(int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("72480A5A-EBA2-41C3-8104-F6D369F4036F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class OutputVideoFileClass : IOutputVideoFile, OutputVideoFile {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string configXml);
    }
    
    /// <summary>
    /// As an object-typed collection, this class accepts any overlay wrapper at compile time; type
    /// checks happen inside the component.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("9479C137-135E-467D-9360-471E37E25D0E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class OverlayCollectionClass : IOverlayCollection, OverlayCollection {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object overlay);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object overlay);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAt(int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// ComSourceInterfacesAttribute takes a null-separated list of event interface names ending in
    /// a double null; here it names one interface. The first handler added to an event makes the
    /// runtime connect a sink to the COM object's connection point for that interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("921C1241-1FA6-4928-B3C0-3DF9232349F9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("CynoRex._IVideoCaptureEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class VideoCaptureClass : IVideoCapture, VideoCapture, _IVideoCaptureEvents_Event {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartCapture();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopCapture();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateOverlays();
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentFrame([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CynoRex.FrameImage frame);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShareImageBuffer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFilePosition(long position);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long GetFilePosition();
        
        /// <summary>
        /// Adding with += registers the delegate with the runtime's event sink, and -= removes it.
        /// Handlers are invoked when the component calls back through _IVideoCaptureEvents.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoCaptureEvents_FrameReceivedEventHandler FrameReceived;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoCaptureEvents_StateChangedEventHandler StateChanged;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoCaptureEvents_ErrorEventHandler Error;
    }
    
    /// <summary>
    /// Both methods set process-wide behaviour as far as their string arguments suggest; this class
    /// holds no other state in the binding.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("0653A7C2-9541-43DD-840B-1C6D7A66A40D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class VideoCaptureUtilsClass : IVideoCaptureUtils, VideoCaptureUtils {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetTraceFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string traceFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDeveloperLicenseKey([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string licenseKey);
    }
    
    /// <summary>
    /// Instances can be created directly or obtained from MakeCopy on an existing device; both give
    /// the same interface surface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("2989DBF3-E379-478E-8E20-7C5EA35163E6")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class VideoDeviceClass : IVideoDevice, VideoDevice {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowProperties();
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MakeCopy([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CynoRex.VideoDevice copy);
    }
    
    /// <summary>
    /// Like VideoCaptureClass, this class names its event source interface in a
    /// double-null-terminated list. The runtime hooks the connection point when the first of its
    /// six mouse event handlers is added.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [System.Runtime.InteropServices.GuidAttribute("36C6D1BE-DF51-4A4D-B1F0-2D8422FAB6A7")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("CynoRex._IVideoDisplayControlEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class VideoDisplayControlClass : IVideoDisplayControl, VideoDisplayControl, _IVideoDisplayControlEvents_Event {
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateOverlays();
        
        /// <summary>
        /// Each of the six mouse events has its own delegate type; their argument lists come from
        /// those delegates, not from this class.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoDisplayControlEvents_VideoMouseDownEventHandler VideoMouseDown;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoDisplayControlEvents_VideoMouseUpEventHandler VideoMouseUp;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoDisplayControlEvents_VideoMouseMoveEventHandler VideoMouseMove;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoDisplayControlEvents_VideoRMouseDownEventHandler VideoRMouseDown;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoDisplayControlEvents_VideoRMouseUpEventHandler VideoRMouseUp;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event CynoRex._IVideoDisplayControlEvents_VideoMouseDblClickEventHandler VideoMouseDblClick;
    }
    
    /// <summary>
    /// A creatable wrapper whose only members are the XML configuration pair inherited from
    /// IVideoFile.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("2163EDF7-77E3-4A3A-9226-ED6B73906233")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class VideoFileClass : IVideoFile, VideoFile {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string configXml);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfigXml([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string configXml);
    }
    
    /// <summary>
    /// Values cross the COM boundary as plain ints. PIXFMT_NONE is 0 and therefore also
    /// default(PixelFormatEnum), so an unset field means no format.
    /// </summary>
    public enum PixelFormatEnum {
        
        PIXFMT_NONE = 0,
        
        PIXFMT_GRAYSCALE = 1,
        
        /// <summary>
        /// Three bytes per pixel: at width 640 with unpadded rows, a row takes 1920 bytes.
        /// </summary>
        PIXFMT_RGB24 = 2,
        
        /// <summary>
        /// Four bytes per pixel, matching the 640 × 4 = 2560 stride example for SetImageBufferRGBA.
        /// </summary>
        PIXFMT_RGBA = 3,
        
        PIXFMT_YUV420 = 4,
        
        PIXFMT_BGR24 = 5,
        
        PIXFMT_BGRA = 6,
        
        PIXFMT_YUV422P = 7,
    }
    
    /// <summary>
    /// No member has the value 0, so default(RateControlModeEnum) and an uninitialised field hold
    /// an unnamed value; Enum.IsDefined returns false for it.
    /// </summary>
    public enum RateControlModeEnum {
        
        RATECTRL_CBR = 1,
        
        RATECTRL_VBR = 2,
    }
    
    /// <summary>
    /// The numeric order does not follow the lifecycle: Starting is 3 and Stopping is 4, both above
    /// Started. Comparisons such as state &gt;= VCS_Started therefore mix transitional and settled
    /// states, and equality checks are the way to test a state.
    /// </summary>
    public enum VideoCaptureStateEnum {
        
        VCS_Stopped = 1,
        
        VCS_Started = 2,
        
        VCS_Starting = 3,
        
        VCS_Stopping = 4,
    }
}

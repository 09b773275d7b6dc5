/*
 * Declares the managed mirror of a native feature structure and the two hpitrn.dll entry points
 * that convert it to and from an encoded string. DriverFeatureValues is laid out sequentially with
 * 52 enum fields, each marshaled as a 4-byte integer, so the native struct must hold the same
 * fields in the same order, 208 bytes in all. TuringService passes a string to
 * DecodeFibonacciManaged and keeps the returned struct, then hands that struct back to
 * EncodeFibonacciManaged to get a string. Both calls pass the struct by value, and operationDone
 * crosses as a 4-byte BOOL.
 */
using ZalroRia.FENRARIXTuringMedias;
using System.Runtime.InteropServices; 
using static ZalroRia.FENRARIXTuringMedias.FENRARIXTuringEnums;

namespace Turing
{
    /// <summary>
    /// Class that wraps turing hpitrn.dll methods to use on a managed environment.
    /// </summary>
    public class TuringWrapper
    {
        /// <summary>
        /// The driver features values structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DriverFeatureValues
        {
            /// <summary>
            /// Offsets follow from field order at 4 bytes each: AlgorithmVersion sits at offset 0,
            /// DriverUI at 4, and the Nth field at (N-1)*4. Inserting, removing or reordering a
            /// field shifts every later offset and breaks agreement with hpitrn.dll.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public EAlgorithmVersion AlgorithmVersion;
            [MarshalAs(UnmanagedType.I4)]
            public EDriverUI DriverUI;
            [MarshalAs(UnmanagedType.I4)]
            public EPrinterType PrinterType;
            [MarshalAs(UnmanagedType.I4)]
            public EAutorotate Autorotate;
            [MarshalAs(UnmanagedType.I4)]
            public ECollate Collate;
            [MarshalAs(UnmanagedType.I4)]
            public EColorManagement ColorManagement;
            [MarshalAs(UnmanagedType.I4)]
            public EOutputColor OutputColor;
            /// <summary>
            /// Because every field is marshaled as I4, each enum type used here must have values
            /// that fit in a 32-bit integer.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff Croplines;
            [MarshalAs(UnmanagedType.I4)]
            public ECmykColorManagement CmykColorManagement;
            [MarshalAs(UnmanagedType.I4)]
            public ERgbColorManagement RgbColorManagement;
            /// <summary>
            /// HorizontalCutter uses ECutter while VerticalCutter further down uses EOnOff, so
            /// their values are not interchangeable.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public ECutter HorizontalCutter;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff Economode;
            [MarshalAs(UnmanagedType.I4)]
            public EFolderStyle FolderStyle;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff HoldForAttendedMode;
            [MarshalAs(UnmanagedType.I4)]
            public EUserMargin UserMargin;
            [MarshalAs(UnmanagedType.I4)]
            public EMarginsLayout MarginsLayout;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff MaxDetail;
            [MarshalAs(UnmanagedType.I4)]
            public EMirror Mirror;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff MorePasses;
            [MarshalAs(UnmanagedType.I4)]
            public EOrientation Orientation;
            [MarshalAs(UnmanagedType.I4)]
            public EOutputBin OutputBin;
            [MarshalAs(UnmanagedType.I4)]
            public EReverse PageOrder;
            [MarshalAs(UnmanagedType.I4)]
            public EMediaSize MediaSize;
            [MarshalAs(UnmanagedType.I4)]
            public EInputBin InputBin;
            /// <summary>
            /// MediaType uses the EMediaType nested in FENRARIXTuringMedias rather than the
            /// statically imported enums. It is the 25th field, at offset 96, and still marshals as
            /// I4.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public ZalroRia.FENRARIXTuringMedias.FENRARIXTuringMedias.EMediaType MediaType;
            [MarshalAs(UnmanagedType.I4)]
            public EQuality QualityLevel;
            [MarshalAs(UnmanagedType.I4)]
            public EEmulatedPrinter EmulatedPrinter;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff RemoveBlankAreas;
            [MarshalAs(UnmanagedType.I4)]
            public EResolution Resolution;
            [MarshalAs(UnmanagedType.I4)]
            public ERotate Rotate;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff Unidirectional;
            [MarshalAs(UnmanagedType.I4)]
            public EScalingMode ScalingMode;
            [MarshalAs(UnmanagedType.I4)]
            public EAccountId AccountId;
            [MarshalAs(UnmanagedType.I4)]
            public EPrintQualitySettings QualitySettings;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff Copies;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff PinPrinting;
            /// <summary>
            /// PinUserName and PinJobName are enum values, not text, so no string data crosses
            /// inside this struct.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public ESystemCustom PinUserName;
            [MarshalAs(UnmanagedType.I4)]
            public ESystemCustom PinJobName;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff Stamping;
            [MarshalAs(UnmanagedType.I4)]
            public EQuickset EQuickset;
            [MarshalAs(UnmanagedType.I4)]
            public EPrivacyLevel PrivacyLevel;
            [MarshalAs(UnmanagedType.I4)]
            public EAlignment Alignment;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff PantoneEmulation;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff VerticalCutter;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff PrintPreview;
            [MarshalAs(UnmanagedType.I4)]
            public EGlossEnhancer GlossEnhancer;
            [MarshalAs(UnmanagedType.I4)]
            public EOsPlatform OsPlatform;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff IsUpdDriver;
            [MarshalAs(UnmanagedType.I4)]
            public ERenderingIntent RenderingIntent;
            [MarshalAs(UnmanagedType.I4)]
            public EOptionsChangedInPrintPreview OptionsChangedInPrintPreview;
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff PreserveLineThickness;
            /// <summary>
            /// ColorAdjustment is the 52nd and last field, at offset 204, so the struct ends at 208
            /// bytes. A field added after it must be added at the same place in the native struct.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public EOnOff ColorAdjustment;
        }

        /// <summary>
        /// Decodes fibonacci encoded string into values that can be used by server drivers.
        /// </summary>
        /// <param name="encodedString">The string with fibonacci encoded data.</param>
        /// <param name="operationDone">The boolean value indicating if the operation was successfull or not.</param>
        /// <returns>The decoded driver feature values.</returns>
        [DllImport("hpitrn.dll")]
        public static extern DriverFeatureValues DecodeFibonacciManaged(string encodedString, [MarshalAs(UnmanagedType.Bool)] ref bool operationDone);

        /// <summary>
        /// Encodes the driver feature values structure into a string fibonacci encoded.
        /// </summary>
        /// <param name="featureValues">The structure to encode.</param>
        /// <returns>A string with the fibonacci encoded data.</returns>
        [DllImport("hpitrn.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern string EncodeFibonacciManaged(DriverFeatureValues featureValues);
    }
}

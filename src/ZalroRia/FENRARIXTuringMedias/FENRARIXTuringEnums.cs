/*
 * Groups the printer-setting enumerations as nested types of one class, so code refers to each one
 * through the class name. All but one enum reserve -1 for a NotAvailable member and let the
 * following members count up implicitly from 0, so a member's value is its position after that
 * sentinel. Because an enum field starts at 0, an unassigned value reads as the first real option
 * rather than as NotAvailable. Three enums pin their first real member to 1, which leaves 0
 * without a name, and ECommand has no sentinel at all.
 */
namespace ZalroRia.FENRARIXTuringMedias
{
    /// <summary>
    /// Holds no members of its own besides the nested enums.
    /// </summary>
    public class FENRARIXTuringEnums
    {
        /// <summary>
        /// eAccountIdDefined is 0, so a default-initialized value reads as defined; only an
        /// explicit -1 means not available.
        /// </summary>
        public enum EAccountId
        {
            eAccountIdNotAvailable = -1,
            eAccountIdDefined,
            eAccountIdUndefined
        }

        /// <summary>
        /// eAlgorithmVersion1 is pinned to 1 so the value equals the version number (version 2 is
        /// 2), and 0, which a default-initialized field holds, has no member.
        /// </summary>
        public enum EAlgorithmVersion
        {
            eAlgorithVersionNotAvailable = -1,
            eAlgorithmVersion1 = 1,
            eAlgorithmVersion2
        }

        public enum EAlignment
        {
            eAlignmentNotAvailable = -1,
            eAlignmentKeepLeft,
            eAlignmentCenter,
            eAlignmentKeepRight
        }

        /// <summary>
        /// Values are list positions, not sizes: eAutorotateNone is 0, eAutorotate17inch is 2 and
        /// eAutorotateJISB1 is 17, so arithmetic on the value says nothing about inches.
        /// </summary>
        public enum EAutorotate
        {
            eAutorotateNotAvailable = -1,
            eAutorotateNone,
            eAutorotateFromPrinter,
            eAutorotate17inch,
            eAutorotate18inch,
            eAutorotate24inch,
            eAutorotate30inch,
            eAutorotate36inch,
            eAutorotate40inch,
            eAutorotate42inch,
            eAutorotate44inch,
            eAutorotate50inch,
            eAutorotate54inch,
            eAutorotate60inch,
            eAutorotateA0,
            eAutorotateA1,
            eAutorotateA2,
            eAutorotateJISB0,
            eAutorotateJISB1
        }

        /// <summary>
        /// eCmykColorManagementNone is 0 and the twenty named profiles take 1 through 20 in listed
        /// order; inserting a member shifts every value after it.
        /// </summary>
        public enum ECmykColorManagement
        {
            eCmykColorManagementNotAvailable = -1,
            eCmykColorManagementNone,
            eCmykColorManagementCoatedGraCol2006,
            eCmykColorManagementDIC,
            eCmykColorManagementEuroscaleUncoatedV2,
            eCmykColorManagementCoatedFOGRA39,
            eCmykColorManagementISOCoatedV2ECI,
            eCmykColorManagementJapanColor2001Coated,
            eCmykColorManagementJapanColor2001Uncoated,
            eCmykColorManagementJapanColor2002Newspaper,
            eCmykColorManagementJapanColor2003WebCoated,
            eCmykColorManagementJapanColorWebCoatedAd,
            eCmykColorManagementJMPA,
            eCmykColorManagementPSOLWCImprovedECI,
            eCmykColorManagementPSOUncoated,
            eCmykColorManagementTOYO,
            eCmykColorManagementUSSheetfedCoatedV2,
            eCmykColorManagementUSSheetfedUncoatedV2,
            eCmykColorManagementUSWebCoated,
            eCmykColorManagementUSWebUncoated,
            eCmykColorManagementWebCoatedGrade3,
            eCmykColorManagementWebCoatedGrade5
        }

        public enum ECollate
        {
            eCollateNotAvailable = -1,
            eCollateUncollated,
            eCollateCollated
        }

        public enum EColorManagement
        {
            eColorManagementNotAvailable = -1,
            eColorManagementApplication,
            eColorManagementPrinter
        }

        /// <summary>
        /// Has no -1 sentinel; eDriverAcct1 is 0 and eTotalCommands is 1, equal to the number of
        /// members listed before it, so it can serve as a count of commands.
        /// </summary>
        public enum ECommand
        {
            eDriverAcct1,
            eTotalCommands
        }

        /// <summary>
        /// Starts at 1: on is 1, off 2 and multi-page off 3; 0 has no member, so a
        /// default-initialized field matches none of them.
        /// </summary>
        public enum ECutter
        {
            eCutterNotAvailable = -1,
            eCutterOn = 1,
            eCutterOff,
            eCutterMultiPageOff
        }

        public enum EDriverUI
        {
            eDriverUINotAvailable = -1,
            eDriverUIWindows,
            eDriverUIDesktop,
            eDriverUIModern
        }

        /// <summary>
        /// None is 0 and the emulated models take 1 through 8 in listed order, so a model's value
        /// comes from its place in the list and not from its model number.
        /// </summary>
        public enum EEmulatedPrinter
        {
            eEmulatedPrinterNotAvailable = -1,
            eEmulatedPrinterNone,
            eEmulatedPrinterDJ800,
            eEmulatedPrinterDJ4500,
            eEmulatedPrinterDJ5500,
            eEmulatedPrinterDJZ6100,
            eEmulatedPrinterDJ1100,
            eEmulatedPrinterDJ100,
            eEmulatedPrinterDJZ6600,
            eEmulatedPrinterDJZ6200
        }

        /// <summary>
        /// eFolderStyleNotFolded sits between the predefined styles, so the numbers in the names
        /// stop matching the values after it: Predefined4 is 4, NotFolded 5, Predefined5 6 and
        /// Predefined10 11.
        /// </summary>
        public enum EFolderStyle
        {
            eFolderStyleNotAvailable = -1,
            eFolderStyleUsePrinterDefault,
            eFolderStylePredefined1,
            eFolderStylePredefined2,
            eFolderStylePredefined3,
            eFolderStylePredefined4,
            eFolderStyleNotFolded,
            eFolderStylePredefined5,
            eFolderStylePredefined6,
            eFolderStylePredefined7,
            eFolderStylePredefined8,
            eFolderStylePredefined9,
            eFolderStylePredefined10,
            eFolderStyleDINB210x297,
            eFolderStyleDINC210x297,
            eFolderStyleDINB210x305,
            eFolderStyleFanFoldOnly210,
            eFolderStyleDINA19020x297
        }

        /// <summary>
        /// Like ECutter, it starts at 1, so off is 1, full page 2 and economode 3, while 0 is
        /// unnamed.
        /// </summary>
        public enum EGlossEnhancer
        {
            eGlossEnhancerNotAvailable = -1,
            eGlossEnhancerOff = 1,
            eGlossEnhancerFullPage,
            eGlossEnhancerEconomode
        }

        /// <summary>
        /// Numbered rolls follow the plain roll at 3, so eInputBinRoll1 is 4 and in general RollN
        /// is N + 3, ending with Roll6 at 9 and the sheet feeder at 10.
        /// </summary>
        public enum EInputBin
        {
            eInputBinNotAvailable = -1,
            eInputBinAuto,
            eInputBinManual,
            eInputBinTray,
            eInputBinRoll,
            eInputBinRoll1,
            eInputBinRoll2,
            eInputBinRoll3,
            eInputBinRoll4,
            eInputBinRoll5,
            eInputBinRoll6,
            eInputSheetFeeder
        }

        public enum EMarginsLayout
        {
            eMarginsLayoutNotAvailable = -1,
            eMarginsLayoutStandard,
            eMarginsLayoutClipContentsByMargins,
            eMarginsLayoutOversize,
            eMarginsLayoutManualBorderless,
            eMarginsLayoutAutoBorderless
        }

        /// <summary>
        /// Values run in listed order from 0 for eMediaSizeCustomForm to 58 for eMediaSizeIsoC4,
        /// for example Letter 2, IsoA0 17 and IsoA4 21, so the ordering follows the list and not
        /// paper size.
        /// </summary>
        public enum EMediaSize
        {
            eMediaSizeNotAvailable = -1,
            eMediaSizeCustomForm,
            eMediaSizeWinForm,
            eMediaSizeLetter,
            eMediaSizeTabloid,
            eMediaSizeAnsiC,
            eMediaSizeAnsiD,
            eMediaSizeAnsiE,
            eMediaSizeAnsiF, 
            eMediaSizeLegal,
            eMediaSizeArchA,
            eMediaSizeArchB,
            eMediaSizeArchC,
            eMediaSizeArchD,
            eMediaSizeArchE,
            eMediaSizeArchE1,
            eMediaSizeArchE2,
            eMediaSizeArchE3,
            eMediaSizeIsoA0,
            eMediaSizeIsoA1,
            eMediaSizeIsoA2,
            eMediaSizeIsoA3,
            eMediaSizeIsoA4,
            eMediaSizeIsoB0,
            eMediaSizeIsoB1,
            eMediaSizeIsoB2,
            eMediaSizeIsoB3,
            eMediaSizeIsoB4,
            eMediaSizeJisB0,
            eMediaSizeJisB1,
            eMediaSizeJisB2,
            eMediaSizeJisB3,
            eMediaSizeJisB4,
            eMediaSizeSuperBA3,
            eMediaSizeSuperCA2,
            eMediaSizeSuperDA1,
            eMediaSize10x12,
            eMediaSize10x15,
            eMediaSize11x14,
            eMediaSize12x16,
            eMediaSize14x17,
            eMediaSize14x18,
            eMediaSize16x20,
            eMediaSize18x22,
            eMediaSize20x24,
            eMediaSize22x28,
            eMediaSize24x30,
            eMediaSize30x40,
            eMediaSize30x45,
            eMediaSize35x46,
            eMediaSize40x60,
            eMediaSize50x76,
            eMediaSize60x90,
            eMediaSizeExecutive,
            eMediaSizeStatement,
            eMediaSizeIsoC0,
            eMediaSizeIsoC1,
            eMediaSizeIsoC2,
            eMediaSizeIsoC3,
            eMediaSizeIsoC4
        }

        public enum EMirror
        {
            eMirrorNotAvailable = -1,
            eMirrorNone,
            eMirrorImageWidth,
            eMirrorImageHeight
        }

        /// <summary>
        /// eOff is 0 and eOn 1, so the numeric value matches a 0/1 flag, while -1 stays apart as
        /// not available.
        /// </summary>
        public enum EOnOff
        {
            eOnOffNotAvailable = -1,
            eOff,
            eOn
        }

        public enum EOptionsChangedInPrintPreview
        {
            eOptionsChangedInPrintPreviewNotAvailable = -1,
            eOptionsHaveNotChangedInPrintPreview,
            eOptionsHaveChangedInPrintPreview
        }

        public enum EOrientation
        {
            eOrientationNotAvailable = -1,
            eOrientationPortrait,
            eOrientationLandscape
        }

        public enum EOsPlatform
        {
            eOsPlatformNotAvailable = -1,
            eOsPlatformx86,
            eOsPlatformx64
        }

        /// <summary>
        /// eOutputBinPrinterDefault is 5, in the middle of the list rather than at 0, so a
        /// default-initialized value reads as the basket and not as the printer default.
        /// </summary>
        public enum EOutputBin
        {
            eOutputBinNotAvailable = -1,
            eOutputBinBasket,
            eOutputBinStacker,
            eOutputBinFolder,
            eOutputBinHighCapacityStacker,
            eOutputBinGenericAccessory,
            eOutputBinPrinterDefault,
            eOutputBinRearStacker
        }

        public enum EOutputColor
        {
            eOutputColorNotAvailable = -1,
            eOutputColorColor,
            eOutputColorGrayscale,
            eOutputColorMonochrome
        }

        public enum EPrintQualitySettings
        {
            ePrintQualitySettingsNotAvailable = -1,
            ePrintQualitySettingsStandard,
            ePrintQualitySettingsCustom
        }

        public enum EPrinterType
        {
            ePrinterTypeNotAvailable = -1,
            ePrinterTypeLocalPrinter,
            ePrinterTypeSharedPrinter
        }

        /// <summary>
        /// Public is 0, so an unassigned value reads as public; the PIN level is 3 and the
        /// encrypted PIN level 4.
        /// </summary>
        public enum EPrivacyLevel
        {
            ePrivacyLevelNotAvailable = -1,
            ePrivacyLevelPublic,
            ePrivacyLevelDelete,
            ePrivacyLevelPersonal,
            ePrivacyLevelPIN,
            ePrivacyLevelEncryptedPIN
        }

        /// <summary>
        /// Draft is 0, normal 1 and best 2, then the three remaining modes take 3 to 5; values are
        /// positions, so comparing them does not rank quality.
        /// </summary>
        public enum EQuality
        {
            eQualityNotAvailable = -1,
            eQualityDraft,
            eQualityNormal,
            eQualityBest,
            eQualityLinesFast,
            eQualityUniformAreas,
            eQualityHighDetail
        }

        /// <summary>
        /// CAD is 0, so an unassigned value reads as that quickset; eQuicksetCustom comes last at
        /// 14.
        /// </summary>
        public enum EQuickset
        {
            eQuicksetNotAvailable = -1,
            eQuicksetCAD,
            eQuicksetGIS,
            eQuicksetPhoto,
            eQuicksetBWPhoto,
            eQuicksetImage,
            eQuicksetMaps,
            eQuicksetPoster,
            eQuicksetFineArt,
            eQuicksetDigitalAlbum,
            eQuicksetPrePressProof,
            eQuicksetConceptProof,
            eQuicksetCADAndFold,
            eQuicksetBluePrint,
            eQuicksetCanvas,
            eQuicksetCustom
        }

        public enum ERenderingIntent
        {
            eRenderingIntentNotAvailable = -1,
            eRenderingIntentSaturation,
            eRenderingIntentPerceptual,
            eRenderingIntentRelativeColorimetric,
            eRenderingIntentAbsoluteColorimetric
        }

        /// <summary>
        /// Values are not in dpi order: 300 is 0, 600 1, 1200 2, 75 3 and 150 4, so comparing two
        /// members does not compare resolutions.
        /// </summary>
        public enum EResolution
        {
            eResolutionNotAvailable = -1,
            eResolution300,
            eResolution600,
            eResolution1200,
            eResolution75,
            eResolution150
        }

        public enum EReverse
        {
            eReverseNotAvailable = -1,
            eReverseStandard,
            eReverseReverse,
            eReverseFirstPageOnTop,
            eReverseLastPageOnTop
        }

        /// <summary>
        /// None is 0, then the four RGB spaces take 1 to 4 in listed order.
        /// </summary>
        public enum ERgbColorManagement
        {
            eRgbColorManagementNotAvailable = -1,
            eRgbColorManagementNone,
            eRgbColorManagementRGB,
            eRgbColorManagementAdobeRGB,
            eRgbColorManagementAppleRGB,
            eRgbColorManagementColorMatchRGB
        }

        /// <summary>
        /// eRotateNone is 0 while eRotate0 is 4, so the two are distinct members that compare
        /// unequal; eRotate90 is 1, eRotate180 2 and eRotate270 3.
        /// </summary>
        public enum ERotate
        {
            eRotateNotAvailable = -1,
            eRotateNone,
            eRotate90,
            eRotate180,
            eRotate270,
            eRotate0
        }

        public enum EScalingMode
        {
            eScalingNotAvailable = -1,
            eScalingNone,
            eScalingPercentage,
            eScalingFitToPaper
        }


        /// <summary>
        /// System is 0 and custom 1; the trailing comma adds no member.
        /// </summary>
        public enum  ESystemCustom
        {
            eSystemCustomNotAvailable = -1,
            eSystem,
            eCustom,
        }

        /// <summary>
        /// Values are positions, not millimetres: 0mm is 0, 3mm is 1 and 5mm is 2.
        /// </summary>
        public enum EUserMargin
        {
            eUserMarginNotAvailable = -1,
            eUserMargin0mm,
            eUserMargin3mm,
            eUserMargin5mm
        }
    }
}

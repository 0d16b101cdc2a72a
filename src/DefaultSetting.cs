/*
 * Names configuration sections and keys as string constants and pairs them with default text
 * values in one nested dictionary, looked up first by section name and then by key. Every default
 * is stored as a string, so numeric and flag values must be parsed by whatever reads them.
 */
using System;
using System.Collections.Generic;

namespace DataCollectApp
{
    static class DefaultSetting
    {
        // Section
        public const String SectionGeneral = "General";
        /// <summary>
        /// The four camera sections each hold a single key with the same text, "SN", so which
        /// camera a serial number belongs to is known only from the section it sits in.
        /// </summary>
        public const String SectionFrontCamera = "FrontCamera";
        public const String SectionRightCamera = "RightCamera";
        public const String SectionBackCamera = "BackCamera";
        public const String SectionLeftCamera = "LeftCamera";
        public const String SectionCalibration = "Calibration";

        // General
        public const String KeyGeneralStorePath = "StorePath";
        /// <summary>
        /// Its default is listed last in the General dictionary, but that position has no effect
        /// because lookups go by key.
        /// </summary>
        public const String KeyGeneralLogLevel = "LogLevel";
        /// <summary>
        /// Flags in General default to "0" or "1", while the test-mode flag in Calibration defaults
        /// to "true", so each flag must be read in the text form its own section uses.
        /// </summary>
        public const String KeyGeneralEnableIntrinsicCalibration = "EnableIntrinsicCalibration";
        public const String KeyGeneralSnapImagePauseTimeMS = "SnapImagePauseTimeMS";
        public const String KeyGeneralInstallMarkerLineWidth = "InstallMarkerLineWidth";
        public const String KeyGeneralInstallMarkerLineLength = "InstallMarkerLineLength";
        public const String KeyGeneralCheckAvailableDeviceBeforeRecording = "CheckAvailableDeviceBeforeRecording";

        // FrontCamera
        public const String KeyFrontCameraSN = "SN";

        // RightCamera
        public const String KeyRightCameraSN = "SN";
        // BackCamera
        public const String KeyBackCameraSN = "SN";
        // LeftCamera
        public const String KeyLeftCameraSN = "SN";

        // Calibration
        public const String KeyDirectionXGap = "Direction X distance";
        /// <summary>
        /// Several Calibration key strings contain spaces, so any storage format holding these keys
        /// must keep spaces inside key names.
        /// </summary>
        public const String KeyDirectionYGap = "Direction Y distance";
        public const String KeyCalibrationTestMode = "Test Mode Switch";
        /// <summary>
        /// The key and its default value are both the text "AD".
        /// </summary>
        public const String KeyUserLevel = "AD";
        public const String KeyRightSideUpperShift = "Right Side Upper Shift";
        public const String KeyRightSideLowerShift = "Right Side Lower Shift";
        public const String KeyLeftSideUpperShift = "Left Side Upper Shift";
        public const String KeyLeftSideLowerShift = "Left Side Lower Shift";
        public const String KeyAngleTolerance = "Angle Tolerance";
        public const String KeyXGapTolerance = "X Gap Tolerance";
        public const String KeyYGapTolerance = "Y Gap Tolerance";
        /// <summary>
        /// Built with index initializers, which call the indexer setter, so a repeated section or
        /// key would silently replace the earlier entry instead of throwing. The readonly modifier
        /// fixes only the outer reference; the dictionaries themselves can still be changed by any
        /// code that reaches them.
        /// </summary>
        public static readonly Dictionary<String, Dictionary<String, String>> DefaultValues =
            new Dictionary<string, Dictionary<string, string>>()
            {
                [SectionGeneral] = new Dictionary<string, string>()
                {
                    [KeyGeneralStorePath] = ".",
                    [KeyGeneralEnableIntrinsicCalibration] = "0",
                    [KeyGeneralSnapImagePauseTimeMS] = "3000",
                    [KeyGeneralInstallMarkerLineWidth] = "3",
                    [KeyGeneralInstallMarkerLineLength] = "40",
                    [KeyGeneralCheckAvailableDeviceBeforeRecording] = "1",
                    [KeyGeneralLogLevel] = "warning",
                },
                [SectionFrontCamera] = new Dictionary<string, string>()
                {
                    [KeyFrontCameraSN] = "22-08-01-18-00000646",
                },
                [SectionRightCamera] = new Dictionary<string, string>()
                {
                    [KeyRightCameraSN] = "22-08-22-19-00000885",
                },
                [SectionBackCamera] = new Dictionary<string, string>()
                {
                    [KeyBackCameraSN] = "22-08-22-19-00000849",
                },
                [SectionLeftCamera] = new Dictionary<string, string>()
                {
                    [KeyLeftCameraSN] = "22-08-23-08-00000910",
                },
                [SectionCalibration] = new Dictionary<string, string>()
                {
                    [KeyDirectionXGap] = "3000",
                    [KeyDirectionYGap] = "6040",
                    [KeyCalibrationTestMode] = "true",
                    [KeyUserLevel] = "AD",
                    [KeyRightSideUpperShift] = "3000",
                    [KeyRightSideLowerShift] = "1500",
                    [KeyLeftSideUpperShift] = "3000",
                    [KeyLeftSideLowerShift] = "1500",
                    [KeyAngleTolerance] = "5.0",
                    [KeyXGapTolerance] = "50",
                    [KeyYGapTolerance] = "1000",
                },
            };
    }
}

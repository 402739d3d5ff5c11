/*
 * Holds the text names of a vision-protection contract: its name and version, its command names,
 * its data type names and the keys of its setting and response variables. Get builds one instance
 * on first access and fills every property. Later calls return that same object. The setters are
 * private, so callers can read the names but cannot change them.
 */
namespace VisionProtectionContract
{
    public class CTempContractConstants
    {
        #region Contract Definitions
        public string ContractName { get; private set; }
        public string ContractVersion { get; private set; }

        #endregion

        #region Command Definition

        public string CommandNameGetCapability { get; private set; }
        public string CommandNameGetSettings { get; private set; }
        public string CommandNameSetSettings { get; private set; }
        public string CommandNameGetSettingsOnSystemChange { get; private set; }
        public string CommandNameGetCallBack { get; private set; }
        #endregion

        #region Data Definition

        /// <summary>
        /// DataTypeCapabilityResponse holds the same text as the CapabilityResponse class name.
        /// </summary>
        public string DataTypeCapabilityResponse { get; private set; }

        public string DataTypeCTempRequest { get; private set; }
        public string DataTypeCTempResponse { get; private set; }
        #endregion

        #region CTemp settings 

        /// <summary>
        /// Keys for the schedule and colour-temperature settings. They are plain strings, so the
        /// code that uses them must match their spelling exactly.
        /// </summary>
        public string VarIsScheduled { get; private set; }
        public string VarIsOneTime { get; private set; }
        public string VarStartTime { get; private set; }
        public string VarEndTime { get; private set; }
        public string VarNighttimeKelvin { get; private set; }
        #endregion

        #region Response

        /// <summary>
        /// Response keys. Get assigns them in a different order than they are declared here, which
        /// does not matter because each one is set by name.
        /// </summary>
        public string VarFeatureSupported { get; private set; }
        public string VarEnabledDay { get; private set; }
        public string VarMetricsDay { get; private set; }
        public string VarMetricsNight { get; private set; }
        public string VarErrorCode { get; private set; }
        public string VarInitialRGB { get; private set; }
        public string VarInitialCT { get; private set; }
        public string VarToastNum { get; private set; }
        public string VarDuration { get; private set; }
        public string VarUserActionforOneTime { get; private set; }
        public string VardtEnd { get; private set; }
        public string VardtStart { get; private set; }
        public string VardtInit { get; private set; }
        public string VarTotalNum { get; private set; }
        #endregion

        /// <summary>
        /// The cached single instance. It stays null until the first call to Get.
        /// </summary>
        private static CTempContractConstants _contractConstants;
        /// <summary>
        /// Guards creation so that two threads calling Get at the same time cannot each build and
        /// fill their own instance.
        /// </summary>
        private static readonly object _contractConstantsLock = new object();
        /// <summary>
        /// Provides access to the one instance of this class
        /// </summary>
        public static CTempContractConstants Get
        {
            get
            {
                // The lock is taken on every call, not just the first. A reader therefore waits
                // for any fill that is still running and never gets a partly filled object.
                lock (_contractConstantsLock)
                {
                    if (_contractConstants == null)
                    {
                        // The instance is stored before its properties are set. This is harmless
                        // because the assignments finish inside the lock, and every other reader
                        // also has to take that lock.
                        _contractConstants = new CTempContractConstants();

                        _contractConstants.ContractName = "SystemManagement.VisionProtection";
                        _contractConstants.ContractVersion = "1.0.0.0";

                        _contractConstants.CommandNameGetCapability = "Get-Capability";
                        _contractConstants.CommandNameGetSettings = "Get-CTempSettings";
                        _contractConstants.CommandNameSetSettings = "Set-CTempSettings";
                        _contractConstants.CommandNameGetSettingsOnSystemChange = "Get-CTempSettingsOnSystemChange";
                        _contractConstants.CommandNameGetCallBack = "Get-CallBack";

                        _contractConstants.DataTypeCapabilityResponse = "CapabilityResponse";
                        _contractConstants.DataTypeCTempRequest = "CTempSettingsRequest";
                        _contractConstants.DataTypeCTempResponse = "CTempSettingsResponse";


                        _contractConstants.VarIsScheduled = "IsScheduled";
                        _contractConstants.VarIsOneTime = "IsOneTime";
                        _contractConstants.VarStartTime = "StartTime";
                        _contractConstants.VarEndTime = "EndTime";
                        _contractConstants.VarNighttimeKelvin = "NighttimeKelvin";
                        _contractConstants.VarFeatureSupported = "FeatureSupported";
                        _contractConstants.VarErrorCode = "ErrorCode";
                        _contractConstants.VarInitialRGB = "InitialRGB";
                        _contractConstants.VarInitialCT = "InitialCT";
                        _contractConstants.VarToastNum = "ToastNum";
                        _contractConstants.VarEnabledDay = "EnabledDay";
                        _contractConstants.VarMetricsDay = "MetricsDay";
                        _contractConstants.VarMetricsNight = "MetricsNight";
                        _contractConstants.VarDuration = "Duration";
                        _contractConstants.VarUserActionforOneTime = "UserActionforOneTime";
                        _contractConstants.VardtEnd = "dtEnd";
                        _contractConstants.VardtStart = "dtStart";
                        _contractConstants.VardtInit = "dtInit";
                        _contractConstants.VarTotalNum = "TotalNum";

                    }
                }

                // Every call after the first returns the same object, so reference comparisons
                // between results hold.
                return _contractConstants;
            }
        }
    }
}

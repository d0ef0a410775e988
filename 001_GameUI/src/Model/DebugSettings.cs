namespace Model
{
    public class DebugSettings
    {
        static DebugSettings m_singleton;

        public bool featuresControls;      // disable killers, blood, gun for test, unlock all skills
        public bool fps;                   // show current FPS
        public bool detectType;            // if false, makes graphics always low
        public bool allowDebugInputs;      // enable debug input keys (AllowDebugInputs)
        public bool walk;                   // make angler walk instead of sprint after human
        public bool bundlesDownload;        // download new bundles during new scene load
        public bool logInfo;

        private DebugSettings()
        {
            m_singleton = this;
        }

        public static DebugSettings get
        {
            get
            {
                if (m_singleton == null)
                {
                    // The constructor assigns the singleton itself, so the result of new is not
                    // kept here.
                    new DebugSettings();
                }

                return m_singleton;
            }
        }

        /// <summary>
        /// Switches everything on when any flag is off; logInfo is tested but never set, so while
        /// it stays false each call sets the flags again and may reinitialise the settings.
        /// </summary>
        public void turnOn(bool initializeAllAutomatically = false)
        {
            if (featuresControls == false ||
                fps == false ||
                allowDebugInputs == false ||
                logInfo == false ||
                detectType == false ||
                walk == false || 
                bundlesDownload == false )
            {
                featuresControls = true;
                fps = true;
                allowDebugInputs = true;
                detectType = true;
                walk = true;
                bundlesDownload = true;

                if (initializeAllAutomatically)
                {
                    ModelSettings.get.initializeAll();
                }
            }
        }
    }
}

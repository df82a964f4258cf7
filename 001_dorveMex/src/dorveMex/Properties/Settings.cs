namespace dorveMex.Properties
{
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // 서비스 페이지 주소: {0}, {1} 은 실행 인자
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1/?arg1={0}&arg2={1}")]
        public string ServiceUrl
        {
            get { return ((string)(this["ServiceUrl"])); }
        }
    }
}

using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace dorveMex
{
    public class InstalledPrgManager
    {
        // 루프백, 터널이 아닌 연결된 네트워크가 있는지 본다.
        // (Mono 의 NetworkInterface.GetIsNetworkAvailable() 은 늘 true 를 준다.)
        public static bool IsNetworkAvailable()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up
                    && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class VersionJsonInfo
    {
        public string version;
        public string url;
    }

    public class JsonHelper
    {
        // 버전 정보 Json 문자열. 받지 못하면 string.Empty.
        public static string GetVersionInfo(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static T From<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public class ProcessManager
    {
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public static void bringToFront(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_RESTORE);
            SetForegroundWindow(hWnd);
        }
    }
}

/*
 * Checks for updates at startup before showing the main form, and needs at least two arguments.
 * The assembly's major.minor.build is compared with the version in the server's JSON. If they
 * differ, another running dorveMex process is killed, the new executable is downloaded and renamed
 * into place as dorveMex.exe, and it is started with the same arguments. If the versions match but
 * another instance is running, that instance is brought to the front instead. A true result from
 * UpdateCheck tells Main to exit, and false lets it open FormzennoTec with the arguments.
 */
using dorveMex;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;

namespace zennoTec
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // With fewer than two arguments the program shows an error and exits before any update
            // check or network access.
            if (args.Length < 2)
            {
                MessageBox.Show("프로그램 실행에 오류가 발생했습니다.", "briteTec 오류", MessageBoxButtons.OK);
                return;
            }

            if (UpdateCheck(args))
            {
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormzennoTec(args));
        }

        static bool UpdateCheck(string[] args)
        {
            // GetProcessesByName also counts this process if its name is dorveMex, so this exits
            // silently only when more than two such processes exist.
            if (FindSameWindow("briteTec") > 2)
            {
                return true;
            }

            // 인터넷 연결 확인
            if (InstalledPrgManager.IsNetworkAvailable() == false)
            {
                MessageBox.Show("인터넷 접속이 안됩니다.\r\n인터넷 접속이 가능한지 확인 바랍니다.", "dorveMex 오류");
                return true;
            }

            // 인터넷 서버 접속
            string sUrl = "http://update.example/version/info.json";
            string sDataJsonString = JsonHelper.GetVersionInfo(sUrl);

            // 다운로드 리스트 Json 파싱.
            if (sDataJsonString == string.Empty)
            {
                MessageBox.Show("서버에 접속 할 수 없습니다.", "dorveMex 오류", MessageBoxButtons.OK);
                return true;
            }

            VersionJsonInfo jsonInfo = JsonHelper.From<VersionJsonInfo>(sDataJsonString);

            string cur_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string[] curVerSplit = cur_Version.Split('.');
            string subCur_Version = string.Format("{0}.{1}.{2}", curVerSplit[0], curVerSplit[1], curVerSplit[2]);
            string subSvr_Version = jsonInfo.version;
            string down_file = jsonInfo.url;
            string dorveMexfileName = string.Empty;
            if (down_file != null && down_file != string.Empty)
            {
                // The download is saved under the text after the last slash of the URL, so
                // a/b/new.exe is saved as new.exe in the install folder.
                int pos  = down_file.LastIndexOf('/');
                dorveMexfileName = down_file.Substring(pos + 1);
            }

            string path  = @"C:\_NetPOS\BIN\";
            string fPath = string.Format("{0}{1}", path, dorveMexfileName);
            
            Directory.CreateDirectory(path);

            string orignalFile = string.Format("{0}dorveMex.exe", path);
            string dummyFile   = string.Format("{0}dorveMex_temp.exe", path);

            // 다운로드 완료되고 리네임 이전 기존에 있던 파일 삭제
            if (File.Exists(dummyFile))
            {
                File.Delete(dummyFile);
            }

            // 다른 dorveMex 창 찾기
            Process otherProc = FindOtherSameWindow();

            // 버전이 다르면 다운로드
            if (subCur_Version != subSvr_Version && down_file != null && down_file != string.Empty)
            {
                // The other instance is killed before the user is told about the update.
                if (otherProc != null)
                {
                    otherProc.Kill();
                }

                DialogResult dr = MessageBox.Show("최신버전으로 업데이트가 진행됩니다.", "dorveMex 업데이트", MessageBoxButtons.OK);

                if (dr == DialogResult.OK)
                {
                    // 파일 다운로드
                    WebClient client = new WebClient();
                    try
                    {
                        client.DownloadFile(down_file, fPath);
                        if (File.Exists(fPath))
                        {
                            if (File.Exists(orignalFile))
                            {
                                // The current dorveMex.exe is renamed to the temp name first so
                                // the downloaded file can take its name.
                                File.Move(orignalFile, dummyFile);
                            }
                            File.Move(fPath, orignalFile);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("업데이트를 실패하였습니다.", "dorveMex 업데이트", MessageBoxButtons.OK);
                        // Returning false after a failed download or rename lets Main go on and
                        // open the form from the running version.
                        return false;
                    }

                    // 프로그램 실행
                    // Each argument goes in double quotes, so one with spaces stays whole.
                    string arg = string.Empty;

                    // Each argument is wrapped in quotes with inner quotes escaped, so arguments a
                    // b and c produce "a b" "c" for the relaunch.
                    foreach (string str in args)
                    {
                        if(arg == string.Empty)
                            arg = string.Format("\"{0}\"", str.Replace("\"", "\\\""));
                        else
                            arg = string.Format("{0} \"{1}\"", arg, str.Replace("\"", "\\\""));
                    }

                    ProcessStartInfo pInfo   = new ProcessStartInfo();
                    pInfo.FileName           = orignalFile;
                    pInfo.Arguments          = arg;
                    // The relaunched executable runs with the install folder as its working
                    // directory.
                    pInfo.WorkingDirectory   = path;
                    Process dorveMex  = new Process();
                    dorveMex.StartInfo = pInfo;  
                    if (!dorveMex.Start())
                    {
                        MessageBox.Show("프로그램 실행에 실패하였습니다.", "briteTec 오류", MessageBoxButtons.OK);
                    }
                }

                // After an update attempt this process always exits, whether or not the new one
                // started.
                return true;
            }

            // 프로그램 실행 버전이 같더라도 다른 프로그램이 실행중이면
            // 다른 프로그램을 어플리케이션 앞으로 가져와 실행
            if (otherProc != null)
            {

                // With versions equal, the existing instance's main window is brought forward and
                // this process exits instead of opening a second form.
                ProcessManager.bringToFront(otherProc.MainWindowHandle);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first dorveMex process whose Id differs from this process, or null when
        /// there is none.
        /// </summary>
        public static Process FindOtherSameWindow()
        {
            Process[] processes = Process.GetProcessesByName("dorveMex");
            Process   MyProc    = Process.GetCurrentProcess();
            Process   OtherProc = null;
            if (processes.Length > 1)
            {
                foreach (Process P in processes)
                {
                    if (P.Id != MyProc.Id)
                    {
                        OtherProc = P;
                        break;
                    }
                }
            }

            return OtherProc;
        }

        public static int FindSameWindow(string name)
        {
            Process[] processes = Process.GetProcessesByName("dorveMex");
            return processes.Length;
        }

        #region GZip Decompress

        public static void Decompress(FileInfo fi)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                // Get original file name, for example
                // "report.doc" from report.doc.gz.
                string curFile = fi.FullName;
                // Only the last extension is stripped from the full path, and the output file is
                // created in the same folder, replacing any existing file of that name.
                string origName = curFile.Remove(curFile.Length - fi.Extension.Length);

                // Create the decompressed file.
                using (FileStream outFile = File.Create(origName))
                {
                    using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        // Copy the decompression stream
                        // into the output file.
                        byte[] buffer = new byte[4096];
                        int numRead;
                        // Read returns 0 only at the end of the compressed stream, and each chunk
                        // of up to 4096 bytes is written as read.
                        while ((numRead = Decompress.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            outFile.Write(buffer, 0, numRead);
                        }
                        Console.WriteLine("Decompressed: {0}", fi.Name);
                    }
                }
            }
        }
        #endregion //GZip Decompress
    }
}

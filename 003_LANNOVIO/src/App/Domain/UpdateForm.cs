/*
 * Runs a self-update when the form loads. The form starts invisible and minimized, reads three
 * values from an INI file, posts them as JSON to the update server, and compares the returned
 * version with the running assembly's version. When the versions differ, each listed file whose
 * MD5 differs from the local copy, or that is missing, is queued in downloadFiles. The form then
 * becomes visible and downloads the queue one file at a time into an update folder under the
 * startup path while showing progress. It then writes a batch file, starts it and exits the
 * application. If nothing is queued, the form just closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using a;

namespace App.Domain
{

    internal class UpdateForm : Form
	{
		private IContainer components;
		private ProgressBar ProgressDL;
		private Label ModelName;
		private Label AddressLabel;

		/// <summary>
		/// Filled only by checkUpdates and read in order by doUpdate; it carries the queue from the
		/// check to the downloads on the same form instance.
		/// </summary>
		private List<UpdateResponse.UpdateFile> downloadFiles = new List<UpdateResponse.UpdateFile>();

		internal UpdateForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Win32 INI reader; each call below gives a 128-character buffer, so at most 127
		/// characters plus the terminator are copied, and a missing key yields the empty default.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string Section, string Key, string @default, System.Text.StringBuilder retVal, int Size, string FilePath);

		//	表示時の処理
		private void LANNOVIOForm_Load(Object sender, EventArgs e)
		{
			// Only a true result, meaning at least one file was queued, makes the hidden form
			// visible; otherwise it closes without ever being shown.
			if(checkUpdates())
			{
				this.WindowState = FormWindowState.Normal;
				this.ShowInTaskbar = true;
				this.Opacity = 1.0;

				// doUpdate is not awaited, so this handler returns once the first download starts
				// awaiting, and the rest of the sequence continues as each download completes.
				doUpdate();
				//	Updateしたらバッチで起動するためそのまま終了まで走らせる
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// The batch is written and started first, and only then does Application.Exit end the
		/// message loops.
		/// </summary>
		private void startApps()
		{
			try {
				Logger.Write(ColumnNames.APP_STARTAPPS_START(), Logger.LogLevel.Debug, false);
				launchAppBat();
				Logger.Write(ColumnNames.APP_STARTAPPS_LAUNCHED(), Logger.LogLevel.Debug, false);
				System.Windows.Forms.Application.Exit();
				Logger.Write(ColumnNames.APP_STARTAPPS_END(), Logger.LogLevel.Debug, false);
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}
		}

		//	アップデート確認
		private bool checkUpdates()
		{
			// Becomes true only when a file is queued; a path that queues nothing, including an
			// early exception, leaves it false so the form closes.
			bool retBool = false;
			string requestJson = ColumnNames.EMPTY;
			string versionJsonStr = ColumnNames.EMPTY;
			string getModelKind = ColumnNames.EMPTY;
			StringBuilder sectionValue_1 = new StringBuilder(128);
			StringBuilder sectionValue_2 = new StringBuilder(128);
			StringBuilder sectionValue_3 = new StringBuilder(128);
			JObject obj = new JObject();
			try {
				Logger.Write(ColumnNames.APP_CHECKUPDATE_START(), Logger.LogLevel.Debug, false);
				GetPrivateProfileString(ColumnNames.INI_KEY(), ColumnNames.INI_KEY_CP(), ColumnNames.EMPTY, sectionValue_1, 128, ColumnNames.INI_FILE_PATH());
				GetPrivateProfileString(ColumnNames.INI_KEY(), ColumnNames.INI_KEY_ST(), ColumnNames.EMPTY, sectionValue_2, 128, ColumnNames.INI_FILE_PATH());
				GetPrivateProfileString(ColumnNames.INI_KEY(), ColumnNames.INI_KEY_NO(), ColumnNames.EMPTY, sectionValue_3, 128, ColumnNames.INI_FILE_PATH());
				// The model kind comes from the first INI value: either MAT key gives the MAT
				// word, otherwise the MMD key gives the MMD word, and neither leaves it empty. If
				// both match, the MAT test wins.
				if(sectionValue_1.ToString().Contains(ColumnNames.MAT_KEY_1()) || sectionValue_1.ToString().Contains(ColumnNames.MAT_KEY_2()))
				{
					getModelKind = ColumnNames.MAT_WORD();
				}
				else if(sectionValue_1.ToString().Contains(ColumnNames.MMD_KEY()))
				{
					getModelKind = ColumnNames.MMD_WORD();
				}

				// The request body is a compact JSON object holding the second and third INI
				// values plus the model kind.
				obj.Add(ColumnNames.DATA_TYPE_1(), sectionValue_2.ToString());
				obj.Add(ColumnNames.DATA_TYPE_2(), sectionValue_3.ToString());
				obj.Add(ColumnNames.MODEL_KIND(), getModelKind);

				Logger.Write(ColumnNames.REQ_PARAMETER() + obj, Logger.LogLevel.Debug, false);
				requestJson = JsonConvert.SerializeObject(obj, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
				versionJsonStr = createWebRequest(requestJson);
				// Responses of three characters or fewer are skipped, leaving retBool false.
				if(versionJsonStr.Length > 3)
				{
					UpdateResponse response = JsonConvert.DeserializeObject<UpdateResponse>(versionJsonStr);
					// The status is lowercased before the comparison, so the server's casing does
					// not matter as long as the OK value itself is lowercase.
					if(response.GetStatus().ToLower().CompareTo(ColumnNames.RES_OK()) == 0)
					{
						string versionString = Assembly.GetExecutingAssembly().GetName().Version.ToString();
						Logger.Write(ColumnNames.VERSION_CHECK_1() + versionString, Logger.LogLevel.Debug, false);
						string newVer = response.GetDetails().GetVersion();
						Logger.Write(ColumnNames.VERSION_CHECK_2() + newVer, Logger.LogLevel.Debug, false);

						// Any difference in the version strings, higher or lower, counts as an
						// update; only an exact match skips the file checks.
						if(versionString.CompareTo(newVer) == 0)//本運用の時は最新版実行時はfalseにしてます
						{
							Logger.Write(ColumnNames.EXECUTED_NEW_VERSION(), Logger.LogLevel.Debug, false);
							retBool = false;
						}
						else
						{
							Logger.Write(ColumnNames.START_UPDATE(), Logger.LogLevel.Debug, false);

							string fileName = ColumnNames.EMPTY;

							FileInfo checkFile;
							string appStartPath = (System.Windows.Forms.Application.StartupPath);
							Logger.Write(string.Format(ColumnNames.CHECK_FILE_OBJ_CNT(), response.GetDetails().GetFiles().Count), Logger.LogLevel.Debug, false);
							// Each listed file is skipped if its name equals SELF_APP_NAME, or if
							// it resolves outside the startup folder, as a name with .. segments
							// would. Otherwise it is compared with the local copy.
							for(int fileCnt = 0; fileCnt < response.GetDetails().GetFiles().Count; fileCnt++)
							{
								fileName = response.GetDetails().GetFiles()[fileCnt].GetFileName();
								if(fileName.CompareTo(ColumnNames.SELF_APP_NAME()) == 0)
								{
									Logger.Write(ColumnNames.EXIST_UPDATE_APP(), Logger.LogLevel.Debug, false);
									continue;
								}
								else if(!IsInsideFolder(appStartPath, appStartPath + ColumnNames.FILE_SLASH() + fileName))
								{
									Logger.Write(ColumnNames.APP_EXCEPTION() + fileName, Logger.LogLevel.Error, false);
									continue;
								}
								else
								{
									checkFile = new FileInfo(appStartPath + ColumnNames.FILE_SLASH() + fileName);
									if(checkFile.Exists)
									{
										Logger.Write(string.Format(ColumnNames.EXIST_VERSION_FILE(), fileName), Logger.LogLevel.Debug, false);
										//比較対象のファイルが存在していたら
										//ハッシュを比較し、異なっていたらDL、同じならスルー
										if(BitConverter.ToString(MD5.Create().ComputeHash(checkFile.OpenRead())).Replace(ColumnNames.HASH_SEPARATOR(), ColumnNames.EMPTY).ToUpperInvariant().CompareTo(response.GetDetails().GetFiles()[fileCnt].GetHash()) != 0)
										{
											Logger.Write(ColumnNames.DIFFERENT_VERSION(), Logger.LogLevel.Debug, false);
											Logger.Write(string.Format(ColumnNames.CTX_DL_DIFFERENCE_FILE(), response.GetDetails().GetFiles()[fileCnt].GetFileName()), Logger.LogLevel.Debug, false);
											downloadFiles.Add(response.GetDetails().GetFiles()[fileCnt]);
											retBool = true;
										}
										else
										{
											Logger.Write(ColumnNames.SAME_VERSION(), Logger.LogLevel.Debug, false);
										}
									}
									else
									{
										// A missing local file is always queued, with no hash
										// check.
										Logger.Write(string.Format(ColumnNames.NON_EXIST_VERSION_FILE(), fileName), Logger.LogLevel.Debug, false);
										Logger.Write(string.Format(ColumnNames.CTX_DL_DIFFERENCE_FILE(), response.GetDetails().GetFiles()[fileCnt].GetFileName()), Logger.LogLevel.Debug, false);
										downloadFiles.Add(response.GetDetails().GetFiles()[fileCnt]);
										retBool = true;
									}
								}
							}
						}
					}
					else
					{
						Logger.Write(ColumnNames.NG_SERVER_AUTHENTICATION() + response.GetStatus(), Logger.LogLevel.Debug, false);
					}
				}
				Logger.Write(ColumnNames.APP_CHECKUPDATE_END(), Logger.LogLevel.Debug, false);
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}
			return retBool;
		}

		//	サーバーから最新の情報を取得する
		private string createWebRequest(string requestJson)
		{
			// Makes up to four POST attempts, with i running from 0 to 3, each with a 15-second
			// timeout. The first response body that is read ends the loop and is returned; if
			// every attempt fails, the starting value is returned.
			string apiServerPath = ColumnNames.EMPTY;
			string retStr = ColumnNames.EMPTY;
			try {
				Logger.Write(ColumnNames.APP_CREATE_WEBREQUEST() + requestJson, Logger.LogLevel.Debug, false);
				//server
				apiServerPath = ColumnNames.HTTPS_REQUEST();

				int i = 0;
				while(i <= 3)
				{
					if(i > 0)
					{
						Logger.Write(string.Format(ColumnNames.DATA_ACQUISITION_RETRY(), i), Logger.LogLevel.Debug, false);
					}
					HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiServerPath);
					request.Method = ColumnNames.POST();
					request.Timeout = 15000;
					request.ContentType = ColumnNames.TEXT_JSON();
					request.Accept = ColumnNames.TEXT_JSON_UTF_8();
					try {
						// The body is written and flushed before GetResponse sends the request;
						// any failure, such as a timeout or an HTTP error status, is logged and
						// the next attempt starts.
						using(StreamWriter requestWriter = new System.IO.StreamWriter(request.GetRequestStream()))
						{
							requestWriter.Write(requestJson);
							requestWriter.Flush();

							using(StreamReader responseReader = new System.IO.StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
							{
								retStr = responseReader.ReadToEnd();
							}
							break;
						}
					} catch(Exception ex) {
						Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
					}
					i += 1;
				}
				Logger.Write(ColumnNames.SERVER_RESPONSE() + retStr, Logger.LogLevel.Debug, false);
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}

			return retStr;
		}

		/// <summary>
		/// Downloads one file into the update folder under the startup path and creates that folder
		/// if needed. A name that resolves outside the folder throws before any request is made.
		/// Exceptions are logged and rethrown, so doUpdate stops at the first failed file.
		/// </summary>
		private async Task doFileDL(string urlAddress, string fileName)
		{
			try {
				Logger.Write(string.Format(ColumnNames.D_DL_FILE_START(), urlAddress, fileName), Logger.LogLevel.Debug, false);
				using(System.Net.WebClient wc = new System.Net.WebClient())
				{
					string downloadPath = System.Windows.Forms.Application.StartupPath + ColumnNames.UPDATE_DIR();
					if(!System.IO.Directory.Exists(downloadPath))
					{
						System.IO.Directory.CreateDirectory(downloadPath);
					}
					string downloadFilePath = downloadPath + ColumnNames.FILE_SLASH() + fileName;
					if(!IsInsideFolder(downloadPath, downloadFilePath))
					{
						throw new ArgumentException(fileName, "fileName");
					}

					Uri getUrl = new System.Uri(urlAddress);
					// The request is sent with the current Windows user's network credentials.
					wc.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
					// The handlers are attached to this WebClient only, so they update the display
					// for this one file.
					wc.DownloadFileCompleted += new AsyncCompletedEventHandler(TaskFileDownload_Completed);
					wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
					//	label置き換え
					ModelName.Text = fileName;
					Logger.Write(string.Format(ColumnNames.D_DL_FILE_INFO(), getUrl, downloadFilePath), Logger.LogLevel.Debug, false);
					await wc.DownloadFileTaskAsync(getUrl, downloadFilePath);
					Logger.Write(ColumnNames.D_DL_FILE_END(), Logger.LogLevel.Debug, false);
				}
				Logger.Write(ColumnNames.D_DL_FILE(), Logger.LogLevel.Debug, false);
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
				throw;
			}
		}

		/// <summary>
		/// Expands both paths to full form and checks that the target starts with the base plus one
		/// trailing separator; that separator stops a sibling such as C:\App2 from matching the
		/// base C:\App. Case is ignored. Example: base C:\App and C:\App\..\x.dll resolve to
		/// C:\App\ and C:\x.dll, so the result is false.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string path)
		{
			string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// ProgressPercentage is assigned directly, which fits the progress bar's default range of
		/// 0 to 100.
		/// </summary>
		private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			try {
				//変更されたダウンロード状況をステータス バーに表示
				ProgressDL.Value = e.ProgressPercentage;
				AddressLabel.Text = string.Format(ColumnNames.D_DL_FILE_PROGRESS(), e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}
		}

		/// <summary>
		/// Fires whether the download succeeded, failed or was cancelled, and resets the display
		/// between files.
		/// </summary>
		private void TaskFileDownload_Completed(object sender, AsyncCompletedEventArgs e)
		{
			try {
				//変更されたダウンロード状況をステータス バーに表示
				ProgressDL.Value = 0;
				AddressLabel.Text = ColumnNames.EMPTY;
				ModelName.Text = ColumnNames.DL_END_MSG();
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}
		}

		/// <summary>
		/// Downloads the queued files strictly one after another, awaiting each one. The restart
		/// begins only after every file succeeds; a failure is logged and leaves the form open
		/// without restarting.
		/// </summary>
		private async Task doUpdate()
		{
			try {
				Logger.Write(ColumnNames.FUNC_DO_UPDATE(), Logger.LogLevel.Debug, false);
				for(int i = 0; i < downloadFiles.Count; i++)
				{
					await doFileDL(downloadFiles[i].GetUrl(), downloadFiles[i].GetFileName());
				}
				Logger.Write(ColumnNames.END_UPDATE(), Logger.LogLevel.Debug, false);
				//exe再起動用バッチファイル
				startApps();
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}
		}

		/// <summary>
		/// Formats APP_UPDATE_BAT_1 with the executable path, the startup folder and the batch path
		/// as arguments 0 to 2. It writes the result to UPDATE_BAT_PATH, replacing any earlier
		/// file, and starts it. Failures are only logged, so startApps still calls Exit.
		/// </summary>
		private void launchAppBat()
		{
			try {
				Logger.Write(ColumnNames.FUNC_LAUNCH_START(), Logger.LogLevel.Debug, false);
				string updateBatFileContents = ColumnNames.EMPTY;
				string tempBatFile = ColumnNames.UPDATE_BAT_PATH();
				string appPath = System.Windows.Forms.Application.ExecutablePath;
				string appStartPath = System.Windows.Forms.Application.StartupPath;
				updateBatFileContents = string.Format(ColumnNames.APP_UPDATE_BAT_1(), appPath, appStartPath, tempBatFile);//statupで起動ディレクトリがわかる

				StreamWriter SW = File.CreateText(tempBatFile);
				SW.WriteLine(updateBatFileContents);
				SW.Close();
				System.Diagnostics.Process.Start(tempBatFile);
				Logger.Write(ColumnNames.FUNC_LAUNCH_END(), Logger.LogLevel.Debug, false);
			} catch(Exception ex) {
				Logger.Write(ColumnNames.APP_EXCEPTION() + ex.ToString(), Logger.LogLevel.Error, false);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the form hidden, at opacity 0 and minimized, and wires Load to the update check;
		/// control names and texts come from ColumnNames.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
			ProgressDL = new System.Windows.Forms.ProgressBar();
			ModelName = new System.Windows.Forms.Label();
			AddressLabel = new System.Windows.Forms.Label();
			SuspendLayout();
			//
			//ProgressDL
			//
			ProgressDL.Location = new System.Drawing.Point(4, 60);
			ProgressDL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			ProgressDL.Name = ColumnNames.PB_2();
			ProgressDL.Size = new System.Drawing.Size(552, 30);
			ProgressDL.TabIndex = 0;
			//
			//ModelName
			//
			ModelName.AutoSize = true;
			ModelName.Location = new System.Drawing.Point(21, 25);
			ModelName.Name = ColumnNames.PB_3();
			ModelName.Size = new System.Drawing.Size(57, 12);
			ModelName.TabIndex = 1;
			ModelName.Text = ColumnNames.QADCTX_1();
			//
			//AddressLabel
			//
			AddressLabel.AutoSize = true;
			AddressLabel.Location = new System.Drawing.Point(48, 120);
			AddressLabel.Name = ColumnNames.PB_4();
			AddressLabel.Size = new System.Drawing.Size(109, 12);
			AddressLabel.TabIndex = 2;
			AddressLabel.Text = ColumnNames.QADCTX_2();
			//
			//LANNOVIOForm
			//
			AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 12.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(560, 202);
			Controls.Add(AddressLabel);
			Controls.Add(ModelName);
			Controls.Add(ProgressDL);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			Name = ColumnNames.FORM_NAME();
			Opacity = 0;
			Text = ColumnNames.WINDOW_TITLE();
			WindowState = System.Windows.Forms.FormWindowState.Minimized;
			Load += LANNOVIOForm_Load;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

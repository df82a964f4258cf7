using dorveMex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zennoTec
{
    public enum ExecuteType
    {
        POS로돌아가기_종료
    }

    public class FormzennoTec : Form
    {
        private System.ComponentModel.IContainer components = null;
        public WebBrowser wbilmile;
        private Timer timerNavigate;
        private bool closeAfterDialog;

        public FormzennoTec(string[] args)
        {
            InitializeComponent();

            // 서비스 페이지 주소: 설정(app.config)의 ServiceUrl 에 실행 인자를 넣는다.
            timerNavigate.Start();
            wbilmile.Navigate(string.Format(dorveMex.Properties.Settings.Default.ServiceUrl, args));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wbilmile = new WebBrowser();
            this.timerNavigate = new Timer(this.components);
            this.SuspendLayout();
            // 
            // wbilmile
            // 
            this.wbilmile.Dock = DockStyle.Fill;
            this.wbilmile.Name = "wbilmile";
            this.wbilmile.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbilmile_DocumentCompleted);
            // 
            // timerNavigate
            // 
            this.timerNavigate.Interval = 10000;
            this.timerNavigate.Tick += new EventHandler(this.timerNavigate_Tick);
            // 
            // FormzennoTec
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.wbilmile);
            this.Name = "FormzennoTec";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "dorveMex";
            this.ResumeLayout(false);
        }

        public void Execute(ExecuteType type)
        {
            switch (type)
            {
                case ExecuteType.POS로돌아가기_종료:
                    // 창을 닫으면 프로그램이 끝나고 POS 로 돌아간다.
                    // Mono 는 모달 대화상자가 떠 있는 동안 Close() 를 무시하므로 대화상자가 닫힌 뒤에 한 번 더 닫는다.
                    closeAfterDialog = true;
                    Close();
                    break;
            }
        }

        public void EnablewbilmileControl(bool enable)
        {
            // WebBrowser.Enabled 는 NotSupportedException 을 던지므로 Control 로 설정한다.
            ((Control)wbilmile).Enabled = enable;
        }

        private void wbilmile_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            timerNavigate.Stop();
            // IE 는 접속 실패 때 res:// 오류 페이지를 보여준다.
            if (e.Url.Scheme == "res")
            {
                ShowFailNavigate();
            }
        }

        // 제한 시간 안에 페이지가 열리지 않으면 접속 실패로 본다.
        private void timerNavigate_Tick(object sender, EventArgs e)
        {
            timerNavigate.Stop();
            ShowFailNavigate();
        }

        private void ShowFailNavigate()
        {
            using (FormFailNavigate form = new FormFailNavigate(this, wbilmile.CanGoBack, "dorveMex 서비스 오류가 발생 했습니다."))
            {
                form.ShowDialog(this);
            }
            if (closeAfterDialog)
            {
                Close();
            }
        }
    }
}

namespace dorveMex
{
    partial class FormFailNavigate
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container() ;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormFailNavigate ) ) ;
            this.labelErrorText = new System.Windows.Forms.Label() ;
            this.btnGoPos = new System.Windows.Forms.Button() ;
            this.ilGotoPos = new System.Windows.Forms.ImageList( this.components ) ;
            this.btnGoBack = new System.Windows.Forms.Button() ;
            this.ilGotoBack = new System.Windows.Forms.ImageList( this.components ) ;
            this.SuspendLayout() ;
            // 
            // labelErrorText
            // 
            this.labelErrorText.AutoSize = true ;
            this.labelErrorText.BackColor = System.Drawing.Color.Transparent ;
            this.labelErrorText.Font = new System.Drawing.Font( "돋움" , 14.25F , System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point , ( (byte)( 129 ) ) ) ;
            this.labelErrorText.Location = new System.Drawing.Point( 49 , 128 ) ;
            this.labelErrorText.Name = "labelErrorText" ;
            this.labelErrorText.Size = new System.Drawing.Size( 353 , 19 ) ;
            this.labelErrorText.TabIndex = 0 ;
            this.labelErrorText.Text = "dorveMex 서비스 오류가 발생 했습니다." ;
            // 
            // btnGoPos
            // 
            this.btnGoPos.BackColor = System.Drawing.Color.Transparent ;
            this.btnGoPos.BackgroundImage = global::dorveMex.Properties.Resources.btn_pos_os_back ;
            this.btnGoPos.FlatAppearance.BorderColor = System.Drawing.Color.White ;
            this.btnGoPos.FlatAppearance.BorderSize = 0 ;
            this.btnGoPos.FlatStyle = System.Windows.Forms.FlatStyle.Flat ;
            this.btnGoPos.ImageIndex = 0 ;
            this.btnGoPos.Location = new System.Drawing.Point( 20 , 193 ) ;
            this.btnGoPos.Name = "btnGoPos" ;
            this.btnGoPos.Size = new System.Drawing.Size( 204 , 66 ) ;
            this.btnGoPos.TabIndex = 1 ;
            this.btnGoPos.TabStop = false ;
            this.btnGoPos.Text = "POS로 돌아가기" ;
            this.btnGoPos.UseVisualStyleBackColor = false ;
            this.btnGoPos.Click += new System.EventHandler( this.btnGoPos_Click ) ;
            // 
            // ilGotoPos
            // 
            this.ilGotoPos.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "ilGotoPos.ImageStream" ) ) ) ;
            this.ilGotoPos.TransparentColor = System.Drawing.Color.Transparent ;
            this.ilGotoPos.Images.SetKeyName( 0 , "btn_pos_os_back.png" ) ;
            this.ilGotoPos.Images.SetKeyName( 1 , "btn_pos_os_back_press.png" ) ;
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackColor = System.Drawing.Color.Transparent ;
            this.btnGoBack.BackgroundImage = global::dorveMex.Properties.Resources.btn_pos_prev ;
            this.btnGoBack.FlatAppearance.BorderSize = 0 ;
            this.btnGoBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat ;
            this.btnGoBack.ImageIndex = 0 ;
            this.btnGoBack.Location = new System.Drawing.Point( 234 , 193 ) ;
            this.btnGoBack.Name = "btnGoBack" ;
            this.btnGoBack.Size = new System.Drawing.Size( 206 , 66 ) ;
            this.btnGoBack.TabIndex = 1 ;
            this.btnGoBack.Text = "뒤로가기" ;
            this.btnGoBack.UseVisualStyleBackColor = false ;
            this.btnGoBack.Click += new System.EventHandler( this.btnGoBack_Click ) ;
            this.btnGoBack.EnabledChanged += new System.EventHandler( this.btnGoBack_EnabledChanged ) ;
            // 
            // ilGotoBack
            // 
            this.ilGotoBack.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "ilGotoBack.ImageStream" ) ) ) ;
            this.ilGotoBack.TransparentColor = System.Drawing.Color.Transparent ;
            this.ilGotoBack.Images.SetKeyName( 0 , "btn_pos_prev.png" ) ;
            this.ilGotoBack.Images.SetKeyName( 1 , "btn_pos_prev_press.png" ) ;
            this.ilGotoBack.Images.SetKeyName( 2 , "btn_pos_prev_disable.png" ) ;
            // 
            // FormFailNavigate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F , 12F ) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
            this.BackgroundImage = global::dorveMex.Properties.Resources.pos_os_bg ;
            this.ClientSize = new System.Drawing.Size( 461 , 275 ) ;
            this.Controls.Add( this.btnGoBack ) ;
            this.Controls.Add( this.btnGoPos ) ;
            this.Controls.Add( this.labelErrorText ) ;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None ;
            this.Name = "FormFailNavigate" ;
            this.ShowInTaskbar = false ;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent ;
            this.Text = "FormFailNavigate" ;
            this.Load += new System.EventHandler( this.FormFailNavigate_Load ) ;
            this.ResumeLayout( false ) ;
            this.PerformLayout() ;

        }

        #endregion

        private System.Windows.Forms.Label labelErrorText;
        private System.Windows.Forms.Button btnGoPos;
        private System.Windows.Forms.Button btnGoBack;
        private System.Windows.Forms.ImageList ilGotoPos;
        private System.Windows.Forms.ImageList ilGotoBack;
    }
}

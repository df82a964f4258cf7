/*
 * A borderless dialog shows an error text over the parent FormzennoTec and offers two ways out.
 * The constructor disables the parent's wbilmile control. Each button handler re-enables it and
 * then closes the dialog: one runs the parent's return-to-POS action, the other calls
 * wbilmile.GoBack(). On load, the dialog positions itself and horizontally centres the label by
 * its widest line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using zennoTec;

namespace dorveMex
{
    public partial class FormFailNavigate : Form
    {
        private FormzennoTec _parent;

        public FormFailNavigate(FormzennoTec parent,bool enableBack,string text)
        {
            InitializeComponent();

            _parent = parent;

            // Re-enabled only in the two button click handlers below.
            _parent.EnablewbilmileControl( false );

            btnGoBack.Text = String.Empty;
            btnGoPos.Text = String.Empty;

            // Enabled starts true, so only false raises EnabledChanged and switches to the
            // disabled image.
            btnGoBack.Enabled = enableBack;

            // Alpha 0 makes the border colour fully transparent.
            this.btnGoPos.FlatAppearance.BorderColor = Color.FromArgb( 0 , 255 , 255 , 255 );

            labelErrorText.Text = text;


        }

        private void FormFailNavigate_Load( object sender , EventArgs e ) {
            // The terms add up to roughly (working width − dialog width)/2, so the dialog is
            // centred on the work area. For example, 1920 and 461 give about 729. It is placed 17
            // pixels lower than centre vertically.
            Location = new Point(
                ( _parent.Width - this.Width ) / 2 + ( Screen.PrimaryScreen.WorkingArea.Width - _parent.Width ) / 2 ,
                ( _parent.Height - this.Height ) / 2 + ( Screen.PrimaryScreen.WorkingArea.Height - _parent.Height ) / 2 + 17 );

            Graphics graphics = labelErrorText.CreateGraphics();

            string[] strs = labelErrorText.Text.Split(new char[]{'\n'});

            SizeF result = SizeF.Empty, temp;

            // The first line seeds the result, and later lines replace it only when they are
            // wider.
            foreach( string str in strs ) {
                if( result == SizeF.Empty )
                    result = graphics.MeasureString( str , labelErrorText.Font );
                else {
                    temp = graphics.MeasureString( str , labelErrorText.Font );
                    if( result.Width < temp.Width ) 
                        result = temp;
                }
            }
            graphics.Dispose();
            // One line keeps the designer's y of 128; more lines move up to 115.
            labelErrorText.Location = new System.Drawing.Point( (int)( ( this.Width - result.Width ) / 2f ) , strs.Length == 1 ? 128 :115 );

        }

        private void btnGoPos_Click( object sender , EventArgs e ) {
            btnGoPos.BackgroundImage = dorveMex.Properties.Resources.btn_pos_os_back_press;
            _parent.Execute( ExecuteType.POS로돌아가기_종료 );
            _parent.EnablewbilmileControl( true );
            Close();
        }

        private void btnGoBack_Click(object sender, EventArgs e) {
            btnGoBack.BackgroundImage = dorveMex.Properties.Resources.btn_pos_prev_press;
            _parent.wbilmile.GoBack();
            _parent.EnablewbilmileControl( true );
            Close();
        }

        private void btnGoBack_EnabledChanged( object sender , EventArgs e ) {
            btnGoBack.BackgroundImage = dorveMex.Properties.Resources.btn_pos_prev_disable;
        }

        public bool DoesFontExist( string fontFamilyName , FontStyle fontStyle ) {
            try {
                using( var fontFamily = new FontFamily( fontFamilyName ) ) {
                    return fontFamily.IsStyleAvailable( fontStyle );
                }
            } catch( ArgumentException ) {
                return false;
            }
        }
    }
}

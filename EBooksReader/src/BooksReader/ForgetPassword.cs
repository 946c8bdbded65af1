/*
 * Asks for an email address and calls a SOAP web service to send a password-reset message, then
 * hands control back to the Login form. The constructor picks the text and layout direction by
 * comparing the current UI culture with the "Arabic" culture in LangHash, and every later message
 * makes the same comparison to choose between ArabicLanguage and EnglishLanguage resources. A
 * timer started on Load polls wininet and paints the online-status panel, and the send button
 * checks connectivity again before it validates input. Closing this form exits the whole
 * application, so every move to Login hides it instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EBooksReader.Messages;
using System.Threading;
using System.Globalization;
using EBooksReader.Properties;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace BooksReader
{
    public partial class ForgetPassword : Form
    {
        /// <summary>
        /// Returns true when Windows reports a connection; IsConnectedToInternet discards the out
        /// flags and passes 0 as the reserved value.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Only the "Arabic" entry is ever read, as the reference culture for all language checks;
        /// the "English" entry is stored but unused.
        /// </summary>
        Hashtable LangHash = new Hashtable();

        public ForgetPassword()
        {
            InitializeComponent();

            LangHash.Add("Arabic", new CultureInfo("ar-QA"));    // ar-QA
            LangHash.Add("English", new CultureInfo("en-US"));   // en-US

            // Trimmed, lower-cased names must match exactly, so only ar-QA selects Arabic; another
            // Arabic culture such as ar-SA falls to the English branch.
            if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
            {
                // Overrides the designer's RightToLeft.Yes; the English branch below turns it off.
                RightToLeft = RightToLeft.Yes;
                this.Text = ArabicLanguage.ForgetPassword_TitleText;
                this.btnLogin.Text = ArabicLanguage.ForgetPassword_Login;
                this.lblUserName.Text = ArabicLanguage.ForgetPassword_lblEnterEmail;
                this.lnkbtnForgotPassword.Text = ArabicLanguage.ForgetPassword_btnForgotPassword;
                lblConnected.Text = ArabicLanguage.ForgetPassword_Connected;
            }
            else
            {
                RightToLeft = RightToLeft.No;
                this.Text = EnglishLanguage.ForgetPassword_TitleText;
                this.btnLogin.Text = EnglishLanguage.ForgetPassword_Login;
                this.lblUserName.Text = EnglishLanguage.ForgetPassword_lblEnterEmail;
                this.lnkbtnForgotPassword.Text = EnglishLanguage.ForgetPassword_btnForgotPassword;
                lblConnected.Text = EnglishLanguage.ForgetPassword_Connected;
            }
        }

        /// <summary>
        /// Online status is only refreshed while this timer runs. Its Tick handler is
        /// tmrCheckOnlineStatus_Tick, which calls CheckOnlineStats.
        /// </summary>
        private void ForgetPassword_Load(object sender, EventArgs e)
        {
            this.tmrCheckOnlineStatus.Start();
        }

        /// <summary>
        /// Progress runs 30, then 60 once validation passes, then 80 and 95 after the service call.
        /// Validation messages are shown only when the machine reports a connection.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (IsConnectedToInternet())
            {
                pbLogin.Visible = true;
                // The designer sets Minimum to 20, so any value below 20 here would make
                // ProgressBar throw ArgumentOutOfRangeException.
                pbLogin.Value = 30;
                errLogin.Clear();
                lblEnterEmail.Text = string.Empty;
                lblInvalidLogin.Text = string.Empty;                


                // An empty box and a malformed address both report through lblEnterEmail.
                // lblInvalidLogin is reserved for the not-connected message.
                if (this.txtUserName.Text.Equals(string.Empty))
                {
                    // The empty test uses the untrimmed text, so whitespace-only input skips this
                    // branch and fails the pattern check instead, because it trims to an empty
                    // string.
                    if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
                        lblEnterEmail.Text = ArabicLanguage.ForgetPassword_EnterEmail;
                    else
                        lblEnterEmail.Text = EnglishLanguage.ForgetPassword_EnterEmail;
                }
                else if (!Regex.IsMatch(txtUserName.Text.Trim(), @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$"))
                {
                    // Reached when the trimmed text fails the pattern: word characters optionally
                    // joined by - + . or ', then @, then a domain with at least one dot, so
                    // "name@host" fails.
                    if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
                        lblEnterEmail.Text = ArabicLanguage.Login_InValidEmailAddress;
                    else
                        lblEnterEmail.Text = EnglishLanguage.Login_InValidEmailAddress;
                }
                else
                {
                    pbLogin.Value = 60;

                    // A new client is built on each click with its default constructor, which
                    // takes its endpoint from the application configuration.
                    EBooksReader.EReaderService.BookReaderWebServiceSoapClient ws = new EBooksReader.EReaderService.BookReaderWebServiceSoapClient();
                    try
                    {
                        // The service receives the trimmed address and the lower-cased culture
                        // name, for example "ar-qa" or "en-us".
                        ws.SendEmailResetPassword(txtUserName.Text.Trim(), Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim());
                        ws.Close();

                        pbLogin.Value = 80;

                        pbLogin.Value = 95;
                        // Hidden, not closed, because ForgetPassword_FormClosed would exit the
                        // application.
                        this.Hide();
                        Login login = new Login();
                        login.Show();
                    }
                    catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
                    {
                        // The service could not be reached or failed: the form stays, with the
                        // not-connected message.
                        ws.Abort();
                        pbLogin.Visible = false;
                        if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
                            lblInvalidLogin.Text = ArabicLanguage.Login_NotConnectedToInternet;
                        else
                            lblInvalidLogin.Text = EnglishLanguage.Login_NotConnectedToInternet;
                    }
                }
            }
            else
            {
                if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
                    lblInvalidLogin.Text = ArabicLanguage.Login_NotConnectedToInternet;
                else
                    lblInvalidLogin.Text = EnglishLanguage.Login_NotConnectedToInternet;
            }
            // Runs on every path, after the label text is set; AutoSize has already updated Width,
            // so with a form Width of 480 and a label Width of 200 the X position is 240 - 100 =
            // 140.
            lblInvalidLogin.Location = new Point(this.Width / 2 - lblInvalidLogin.Width / 2, 280);
        }

        private void ForgetPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the message loop for all forms, including a hidden Login, so closing this
            // window from the title bar ends the program.
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Same hand-off as a successful send, without calling the service.
        /// </summary>
        private void lnkbtnForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Hide();
            Login l = new Login();
            l.Show();
        }

        public void EnText()
        {

        }

        private void ArText()
        {

        }

        private void tmrCheckOnlineStatus_Tick(object sender, EventArgs e)
        {
            CheckOnlineStats();
        }



        /// <summary>
        /// Static so other forms can share the same connectivity test.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }

        /// <summary>
        /// The designer leaves the timer Interval at its 100 ms default, so this runs about ten
        /// times a second, painting the panel green or red and setting the localized label each
        /// time.
        /// </summary>
        private void CheckOnlineStats()
        {
            if (IsConnectedToInternet())
            {
                this.pnlOnlineStatus.BackColor = Color.FromArgb(92, 210, 84);
                if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
                    lblConnected.Text = ArabicLanguage.ForgetPassword_Connected;
                else
                    lblConnected.Text = EnglishLanguage.ForgetPassword_Connected;
            }
            else
            {
                this.pnlOnlineStatus.BackColor = Color.Red;
                if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim())
                    lblConnected.Text = ArabicLanguage.Login_NotConnected;
                else
                    lblConnected.Text = EnglishLanguage.Login_NotConnected;
            }
        }
    }
}

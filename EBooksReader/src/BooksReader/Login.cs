/*
 * Signs a user in by email and password, then opens BooksList for them. The constructor localizes
 * captions from the thread's UI culture. Load starts a timer whose ticks recolor a status panel
 * using ForgetPassword.IsConnectedToInternet. A Login click first validates the inputs into red
 * labels. When both pass, it authenticates through the web service if online, which also saves the
 * user and their books locally, or against that saved user if offline. A found user hides this
 * form and shows BooksList. Service failures are reported in lblInvalidLogin.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EBooksReader.Classes;
using EBooksReader.Messages;
using System.Threading;
using System.Globalization;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace BooksReader
{
    public partial class Login : Form
    {
        /// <summary>
        /// Same culture map as on BooksList; only the "Arabic" entry is read.
        /// </summary>
        Hashtable LangHash = new Hashtable();

        public Login()
        {
            InitializeComponent();

            LangHash.Add("Arabic", new CultureInfo("ar-QA"));    // ar-QA
            LangHash.Add("English", new CultureInfo("en-US"));   // en-US

            // Only ar-QA picks Arabic text and right-to-left layout, as on ForgetPassword.
            RightToLeft = IsArabic ? RightToLeft.Yes : RightToLeft.No;
            this.Text = IsArabic ? ArabicLanguage.Login_TitleText : EnglishLanguage.Login_TitleText;
            this.btnLogin.Text = IsArabic ? ArabicLanguage.Login_btnLogin : EnglishLanguage.Login_btnLogin;
            this.lblUserName.Text = IsArabic ? ArabicLanguage.Login_Email : EnglishLanguage.Login_Email;
            this.lblPassword.Text = IsArabic ? ArabicLanguage.Login_Password : EnglishLanguage.Login_Password;
            this.lnkbtnForgotPassword.Text = IsArabic ? ArabicLanguage.Login_ForgetPassword : EnglishLanguage.Login_ForgetPassword;
            // This caption stands until the first timer tick, after which CheckOnlineStats may
            // replace it.
            lblConnected.Text = IsArabic ? ArabicLanguage.Login_Connected : EnglishLanguage.Login_Connected;
        }

        private bool IsArabic
        {
            get { return Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim(); }
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // The designer sets no Interval, so the WinForms Timer ticks at its default of 100 ms.
            // Each tick runs the connectivity check on the UI thread.
            this.tmrCheckOnlineStatus.Start();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // All messages are cleared first, so a retry shows no errors left over from the
            // previous attempt.
            errLogin.Clear();
            lblEnterEmail.Text = string.Empty;
            lblEnterPassword.Text = string.Empty;
            lblInvalidLogin.Text = string.Empty;

            if (this.txtUserName.Text.Equals(string.Empty))
                lblEnterEmail.Text = IsArabic ? ArabicLanguage.Login_lblEnterEmail : EnglishLanguage.Login_lblEnterEmail;
            else if (!Regex.IsMatch(txtUserName.Text.Trim(), @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$"))
                lblEnterEmail.Text = IsArabic ? ArabicLanguage.Login_InValidEmailAddress : EnglishLanguage.Login_InValidEmailAddress;
            if (this.txtPassword.Text.Equals(string.Empty))
                lblEnterPassword.Text = IsArabic ? ArabicLanguage.Login_lblEnterPassword : EnglishLanguage.Login_lblEnterPassword;

            // The two labels double as the validation result: sign-in runs only when neither holds
            // a message.
            if (lblEnterEmail.Text == string.Empty && lblEnterPassword.Text == string.Empty)
            {
                pbLogin.Visible = true;
                // The designer sets Minimum to 20. The bar then moves in fixed steps, 30 here and
                // 95 after the call returns.
                pbLogin.Value = 30;
                try
                {
                    // Online the bookstore service checks the password; offline the saved user does.
                    User user = ForgetPassword.IsConnectedToInternet()
                        ? SignInOnline(txtUserName.Text.Trim(), txtPassword.Text)
                        : User.GetUserdata(txtUserName.Text.Trim(), txtPassword.Text);
                    pbLogin.Value = 95;
                    // Both paths give null for an unknown email or a wrong password.
                    if (user == null)
                    {
                        lblInvalidLogin.Text = IsArabic ? ArabicLanguage.Login_lblInvalidLogin : EnglishLanguage.Login_lblInvalidLogin;
                    }
                    else
                    {
                        // Hide rather than Close: closing this form ends the application.
                        this.Hide();
                        BooksList booksList = new BooksList(user);
                        booksList.Show();
                    }
                }
                catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
                {
                    // The service could not be reached or failed, as on ForgetPassword.
                    pbLogin.Visible = false;
                    lblInvalidLogin.Text = IsArabic ? ArabicLanguage.Login_NotConnectedToInternet : EnglishLanguage.Login_NotConnectedToInternet;
                }
            }
            // AutoSize changes the label's width with its text, so it is re-centred each time. For
            // example, a form width of 488 and a label width of 200 gives x = 144, with y fixed at
            // 280.
            lblInvalidLogin.Location = new Point(this.Width / 2 - lblInvalidLogin.Width / 2, 280);
        }

        /// <summary>
        /// Returns null when the service finds no such customer; else saves the user and the
        /// customer's books for the offline sign-in.
        /// </summary>
        private static User SignInOnline(string email, string password)
        {
            // A new client is made on each sign-in and is closed on both return paths.
            EBooksReader.EReaderService.BookReaderWebServiceSoapClient ws = new EBooksReader.EReaderService.BookReaderWebServiceSoapClient();
            DataTable customer = ws.Authenticate(email, password);
            // The service signals no match with an empty table, not null.
            if (customer.Rows.Count == 0)
            {
                ws.Close();
                return null;
            }

            // The typed email and password are kept together with the service's id and names.
            User user = new User
                            {
                                Id = Convert.ToInt32(customer.Rows[0]["CustomerID"]),
                                Username = email,
                                Password = password,
                                FirstName = customer.Rows[0]["FirstName"].ToString(),
                                LastName = customer.Rows[0]["LastName"].ToString()
                            };
            User.StoreUserData(user);
            // An empty title filter and a page size of int.MaxValue on page 1 ask for the whole
            // book list in one call. The list is saved under this user's id.
            Book.StoreBookData(ws.GetBooks(user.Id, string.Empty, int.MaxValue, 1).Rows, user.Id);
            ws.Close();
            return user;
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hide does not raise FormClosed, so moving to BooksList or ForgetPassword does not
            // reach this exit.
            System.Windows.Forms.Application.Exit();
        }

        private void lnkbtnForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hidden rather than closed, since closing would end the application through
            // Login_FormClosed.
            this.Hide();
            ForgetPassword forgetPassword = new ForgetPassword();
            forgetPassword.Show();
        }

        private void tmrCheckOnlineStatus_Tick(object sender, EventArgs e)
        {
            CheckOnlineStats();
        }

        /// <summary>
        /// Green panel means connected and red means not.
        /// </summary>
        private void CheckOnlineStats()
        {
            // This is called on every tick, so the panel and caption follow the latest check.
            bool connected = ForgetPassword.IsConnectedToInternet();
            this.pnlOnlineStatus.BackColor = connected ? Color.FromArgb(92, 210, 84) : Color.Red;
            if (connected)
                lblConnected.Text = IsArabic ? ArabicLanguage.Login_Connected : EnglishLanguage.Login_Connected;
            else
                lblConnected.Text = IsArabic ? ArabicLanguage.Login_NotConnected : EnglishLanguage.Login_NotConnected;
        }
    }
}

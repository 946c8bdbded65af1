/*
 * Tests the forgot-password screen: Send fills the email box and clicks the send button, then
 * returns the screen so its labels and visibility can be read. With the bookstore service from
 * BookStoreFixture running, a valid email leaves one mail file in the fixture's outbox folder and
 * brings back the login screen. A second class runs without that fixture, where both the
 * forgot-password and login screens stay open and report that there is no connection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BooksReader;
using EBooksReader.Messages;
using Xunit;

namespace EBooksReader.Tests
{
    /// <summary>
    /// The class fixture starts the service once for the tests of this class and stops it after the
    /// last one.
    /// </summary>
    public class ForgetPasswordTests : IDisposable, IClassFixture<BookStoreFixture>
    {
        private readonly BookStoreFixture bookStore;

        public ForgetPasswordTests(BookStoreFixture bookStore)
        {
            this.bookStore = bookStore;
            TestSupport.NewDataFolder();
        }

        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        /// <summary>
        /// Internal so that ServiceUnreachableTests can reuse it.
        /// </summary>
        internal static ForgetPassword Send(string email)
        {
            ForgetPassword forgetPassword = new ForgetPassword();
            TestSupport.Find<TextBox>(forgetPassword, "txtUserName").Text = email;
            TestSupport.Click(forgetPassword, "btnLogin");
            return forgetPassword;
        }

        [Fact]
        public void ChecksTheEmailBeforeSending()
        {
            Assert.Equal(EnglishLanguage.ForgetPassword_EnterEmail, TestSupport.Find<Label>(Send(string.Empty), "lblEnterEmail").Text);
            Assert.Equal(EnglishLanguage.Login_InValidEmailAddress, TestSupport.Find<Label>(Send("reader@"), "lblEnterEmail").Text);
        }

        [Fact]
        public void SendsTheResetMailAndReturnsToLogin()
        {
            // The outbox is emptied first so that Single below finds exactly the one mail this
            // test sent.
            if (Directory.Exists(bookStore.Outbox))
                Directory.Delete(bookStore.Outbox, true);

            ForgetPassword forgetPassword = Send("reader@example.com");

            // The mail is read as plain text and checked only for its recipient and language
            // lines.
            string mail = File.ReadAllText(Directory.GetFiles(bookStore.Outbox).Single());
            Assert.Contains("To: reader@example.com", mail);
            Assert.Contains("Language: en-us", mail);
            Assert.False(forgetPassword.Visible);
            Assert.NotNull(TestSupport.Shown<Login>());
        }
    }

    /// <summary>
    /// Online, with no bookstore service at the address of the tests' App.config.
    /// </summary>
    public class ServiceUnreachableTests : IDisposable
    {
        public ServiceUnreachableTests()
        {
            TestSupport.NewDataFolder();
        }

        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        [Fact]
        public void BothScreensStayAndShowNotConnected()
        {
            ForgetPassword forgetPassword = ForgetPasswordTests.Send("reader@example.com");
            Assert.Equal(EnglishLanguage.Login_NotConnectedToInternet, TestSupport.Find<Label>(forgetPassword, "lblInvalidLogin").Text);
            Assert.True(forgetPassword.Visible);

            // Login is checked in the same test to show that both screens give the same message
            // when the service cannot be reached.
            Login login = LoginTests.SignIn("reader@example.com", "Reader-123");
            Assert.Equal(EnglishLanguage.Login_NotConnectedToInternet, TestSupport.Find<Label>(login, "lblInvalidLogin").Text);
            Assert.True(login.Visible);
        }
    }
}

using System;
using System.Windows.Forms;
using BooksReader;
using EBooksReader.Messages;
using Xunit;

namespace EBooksReader.Tests
{
    public class ForgetPasswordTests : IDisposable
    {
        public ForgetPasswordTests()
        {
            TestSupport.NewDataFolder();
        }

        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        private static ForgetPassword Send(string email)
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
    }
}

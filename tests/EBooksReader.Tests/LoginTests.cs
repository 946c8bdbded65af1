using System;
using System.Windows.Forms;
using BooksReader;
using EBooksReader.Messages;
using Xunit;

namespace EBooksReader.Tests
{
    public class LoginTests : IDisposable
    {
        public LoginTests()
        {
            TestSupport.NewDataFolder();
        }

        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        private static Login SignIn(string email, string password)
        {
            Login login = new Login();
            TestSupport.Find<TextBox>(login, "txtUserName").Text = email;
            TestSupport.Find<TextBox>(login, "txtPassword").Text = password;
            TestSupport.Click(login, "btnLogin");
            return login;
        }

        [Fact]
        public void ChecksTheEmailAndThePasswordBeforeSigningIn()
        {
            Login empty = SignIn(string.Empty, "secret");
            Assert.Equal(EnglishLanguage.Login_lblEnterEmail, TestSupport.Find<Label>(empty, "lblEnterEmail").Text);

            Login malformed = SignIn("reader.example.com", "secret");
            Assert.Equal(EnglishLanguage.Login_InValidEmailAddress, TestSupport.Find<Label>(malformed, "lblEnterEmail").Text);

            Login noPassword = SignIn("reader@example.com", string.Empty);
            Assert.Equal(string.Empty, TestSupport.Find<Label>(noPassword, "lblEnterEmail").Text);
            Assert.Equal(EnglishLanguage.Login_lblEnterPassword, TestSupport.Find<Label>(noPassword, "lblEnterPassword").Text);
            Assert.True(noPassword.Visible);
        }

        [Fact]
        public void TheLinkGoesToForgetPasswordAndBack()
        {
            Login login = new Login();

            TestSupport.ClickLink(login, "lnkbtnForgotPassword");

            ForgetPassword forgetPassword = TestSupport.Shown<ForgetPassword>();
            Assert.NotNull(forgetPassword);
            Assert.False(login.Visible);

            TestSupport.ClickLink(forgetPassword, "lnkbtnForgotPassword");

            Assert.False(forgetPassword.Visible);
            Assert.NotNull(TestSupport.Shown<Login>());
        }
    }
}

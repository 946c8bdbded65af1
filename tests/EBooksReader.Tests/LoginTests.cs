/*
 * Tests the login screen both online, against the bookstore service from BookStoreFixture, and
 * offline, with a user saved beforehand. SignIn fills the email and password boxes and clicks the
 * login button; the tests then read labels, check which screen is shown, and inspect the
 * UserSettings file and the saved books in the data folder. A valid online sign-in hides the login
 * screen, opens the book list and saves the user with a hashed password together with that user's
 * books, while a wrong password saves nothing. Offline, the saved email matches whatever its
 * capitals.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using BooksReader;
using EBooksReader.Classes;
using EBooksReader.Messages;
using Xunit;

namespace EBooksReader.Tests
{
    public class LoginTests : IDisposable, IClassFixture<BookStoreFixture>
    {
        private readonly string dataFolder;

        public LoginTests()
        {
            // The folder path is kept so the tests can read the files that a sign-in writes there.
            dataFolder = TestSupport.NewDataFolder();
        }

        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        internal static Login SignIn(string email, string password)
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
            // Each check uses a new screen, so label text from one attempt does not carry into the
            // next.
            Login empty = SignIn(string.Empty, "secret");
            Assert.Equal(EnglishLanguage.Login_lblEnterEmail, TestSupport.Find<Label>(empty, "lblEnterEmail").Text);

            Login malformed = SignIn("reader.example.com", "secret");
            Assert.Equal(EnglishLanguage.Login_InValidEmailAddress, TestSupport.Find<Label>(malformed, "lblEnterEmail").Text);

            Login noPassword = SignIn("reader@example.com", string.Empty);
            // With a well-formed email the email label is left empty, only the password message
            // appears, and the screen stays open.
            Assert.Equal(string.Empty, TestSupport.Find<Label>(noPassword, "lblEnterEmail").Text);
            Assert.Equal(EnglishLanguage.Login_lblEnterPassword, TestSupport.Find<Label>(noPassword, "lblEnterPassword").Text);
            Assert.True(noPassword.Visible);
        }

        [Fact]
        public void TheLinkGoesToForgetPasswordAndBack()
        {
            Login login = new Login();

            // ClickLink raises the link's click through reflection on LinkLabel's non-public
            // OnLinkClicked, since the control has no public way to click it.
            TestSupport.ClickLink(login, "lnkbtnForgotPassword");

            ForgetPassword forgetPassword = TestSupport.Shown<ForgetPassword>();
            Assert.NotNull(forgetPassword);
            Assert.False(login.Visible);

            TestSupport.ClickLink(forgetPassword, "lnkbtnForgotPassword");

            Assert.False(forgetPassword.Visible);
            Assert.NotNull(TestSupport.Shown<Login>());
        }

        [Fact]
        public void SignsInOnlineAndSavesTheUserAndTheBooks()
        {
            Login login = SignIn("reader@example.com", "Reader-123");

            Assert.False(login.Visible);
            Assert.NotNull(TestSupport.Shown<BooksList>());
            XElement user = XDocument.Load(Path.Combine(dataFolder, "UserSettings")).Root.Element("user");
            Assert.Equal("1", user.Element("Id").Value);
            Assert.Equal("reader@example.com", user.Element("Username").Value);
            // The stored password begins with the $pbkdf2$ prefix rather than being the password
            // as typed.
            Assert.StartsWith("$pbkdf2$", user.Element("Password").Value);
            // The last argument is the user's Id, 1 as saved above; the three titles are the books
            // that sign-in stored for that user.
            Assert.Equal(new[] { "Kalila and Dimna", "The Muqaddimah", "The Book of Healing" },
                Book.GetBooksData(" ", 10, 1, 1).Select(b => b.BookTitle));
        }

        [Fact]
        public void AWrongPasswordOnlineShowsTheMessageAndSavesNothing()
        {
            Login login = SignIn("reader@example.com", "wrong");

            Assert.Equal(EnglishLanguage.Login_lblInvalidLogin, TestSupport.Find<Label>(login, "lblInvalidLogin").Text);
            Assert.Null(TestSupport.Shown<BooksList>());
            // An empty data folder shows that neither the user nor any books were saved.
            Assert.Empty(Directory.GetFiles(dataFolder));
        }
    }

    /// <summary>
    /// The first test asserts there is no internet connection, so this class passes only on an
    /// offline machine; the trait lets a test runner select or exclude it.
    /// </summary>
    [Trait("Network", "Offline")]
    public class OfflineLoginTests : IDisposable
    {
        public OfflineLoginTests()
        {
            TestSupport.NewDataFolder();
            // The constructor saves user 1 with two books before each test, as an earlier online
            // sign-in would.
            TestSupport.SaveUser(1, "reader@example.com", "Reader-123", "Kalila and Dimna", "Ibn al-Muqaffa", "The Muqaddimah", "Ibn Khaldun");
        }

        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        [Fact]
        public void SignsInOfflineFromTheSavedUser()
        {
            Assert.False(ForgetPassword.IsConnectedToInternet());

            // The email is typed with different capitals from the saved one and still signs in.
            Login login = LoginTests.SignIn("Reader@Example.com", "Reader-123");

            Assert.False(login.Visible);
            // Two entries, the two books saved in the constructor.
            Assert.Equal(2, TestSupport.Find<ListBox>(TestSupport.Shown<BooksList>(), "lstBooks").Items.Count);
        }

        [Fact]
        public void AWrongPasswordOfflineShowsTheMessage()
        {
            // The password differs from the saved one only in its last character.
            Login login = LoginTests.SignIn("reader@example.com", "Reader-124");

            Assert.Equal(EnglishLanguage.Login_lblInvalidLogin, TestSupport.Find<Label>(login, "lblInvalidLogin").Text);
            Assert.Null(TestSupport.Shown<BooksList>());
        }
    }
}

using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EBooksReader.Classes;
using Xunit;

// ApplicationData.AppGuid reads the Guid of the entry assembly: this test program.
[assembly: System.Runtime.InteropServices.Guid("6a0de1c4-7f3b-4a52-9c1e-2b8d5e6f7a90")]
// The screens are driven from one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EBooksReader.Tests
{
    internal static class TestSupport
    {
        public static readonly string BinFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Points the per-user data folder at a new empty folder, and the UI at English; the
        /// screens get no Windows Forms synchronization context, as in Program.Main.
        /// </summary>
        public static string NewDataFolder()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string folder = Path.Combine(Path.GetTempPath(), "ebooks-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            return ApplicationData.UserDataFolder;
        }

        /// <summary>
        /// Saves a user and the user's books as an online sign-in does; each book is a title and
        /// its author, and the same title is the same book.
        /// </summary>
        public static void SaveUser(int id, string email, string password, params string[] titlesAndAuthors)
        {
            User.StoreUserData(new User { Id = id, Username = email, Password = password, FirstName = "Mona", LastName = "Hassan" });
            DataTable books = new DataTable("Book");
            foreach (string column in new[] { "ProductID", "BookTitle", "Summary", "AuthorName", "TotalCount", "BookImagePath", "BookFilePath" })
                books.Columns.Add(column);
            for (int i = 0; i < titlesAndAuthors.Length; i += 2)
                books.Rows.Add(ProductId(titlesAndAuthors[i]), titlesAndAuthors[i], "A summary.", titlesAndAuthors[i + 1], 1, "book.jpg", "book.pdf");
            Book.StoreBookData(books.Rows, id);
        }

        public static int ProductId(string title)
        {
            return title.GetHashCode() & 0xFFFF;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string button)
        {
            form.Show();
            Find<Button>(form, button).PerformClick();
        }

        public static void ClickLink(Form form, string link)
        {
            form.Show();
            LinkLabel label = Find<LinkLabel>(form, link);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
        }

        /// <summary>
        /// The visible screen that the program opened last, if it is a T.
        /// </summary>
        public static T Shown<T>() where T : Form
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible).OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Disposes every screen; Dispose, unlike Close, does not end the application.
        /// </summary>
        public static void CloseScreens()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        public static Process StartMono(string exe, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            return Process.Start(info);
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Runs the bookstore stand-in, at the address of the tests' App.config, while a test class uses it.
    /// </summary>
    public sealed class BookStoreFixture : IDisposable
    {
        public readonly string Outbox = Path.Combine(TestSupport.BinFolder, "outbox");

        private readonly Process service;

        public BookStoreFixture()
        {
            service = TestSupport.StartMono(Path.Combine(TestSupport.BinFolder, "BookStoreService.exe"), "http://localhost:8732/BookReaderWebService.asmx");
            service.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            service.Kill();
            service.WaitForExit();
            service.Dispose();
        }
    }
}

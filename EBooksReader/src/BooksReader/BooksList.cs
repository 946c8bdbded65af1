/*
 * Lists the signed-in user's books and lets them search that list. The constructor picks Arabic or
 * English captions by comparing the thread's UI culture with ar-QA. The Load event fills the list
 * once, and each Search click refills it through ShowBooks. ShowBooks asks Book.GetBooksData for
 * page 1, with PageSize entries, of this user's matches, then updates the count and no-data
 * labels. Closing the form ends the application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EBooksReader.Classes;
using EBooksReader.Messages;
using System.Threading;
using System.Globalization;

namespace BooksReader
{
    public partial class BooksList : Form
    {
        /// <summary>
        /// ShowBooks always asks for page 1, so one search requests at most this many matches.
        /// </summary>
        private const int PageSize = 100;

        /// <summary>
        /// Maps a language key to its culture; IsArabic reads only the "Arabic" entry.
        /// </summary>
        Hashtable LangHash = new Hashtable();

        private readonly User user;

        internal BooksList(User user)
        {
            InitializeComponent();
            // ShowBooks later filters by user.Id, and the welcome line uses FirstName.
            this.user = user;

            LangHash.Add("Arabic", new CultureInfo("ar-QA"));    // ar-QA
            LangHash.Add("English", new CultureInfo("en-US"));   // en-US

            // Only ar-QA picks Arabic text and right-to-left layout, as on ForgetPassword.
            RightToLeft = IsArabic ? RightToLeft.Yes : RightToLeft.No;
            this.Text = IsArabic ? ArabicLanguage.BooksList_TitleText : EnglishLanguage.BooksList_TitleText;
            this.btnSearch.Text = IsArabic ? ArabicLanguage.BooksList_Search : EnglishLanguage.BooksList_Search;
            this.lblWelcome.Text = (IsArabic ? ArabicLanguage.BooksList_WelcomeMessage : EnglishLanguage.BooksList_WelcomeMessage) + " " + user.FirstName;
        }

        private bool IsArabic
        {
            // Compares culture names after lower-casing and trimming. For example, "ar-QA"
            // matches, but "ar-SA" and plain "ar" do not, so they get English text.
            get { return Thread.CurrentThread.CurrentUICulture.Name.ToLower().Trim() == ((CultureInfo)LangHash["Arabic"]).Name.ToLower().Trim(); }
        }

        private void BooksList_Load(object sender, EventArgs e)
        {
            // A whitespace-only search lists every saved book of the user.
            ShowBooks(" ");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ShowBooks(txtSearch.Text);
        }

        /// <summary>
        /// An empty search gives no list from GetBooksData, and so shows BooksList_NoDataFound.
        /// </summary>
        private void ShowBooks(string searchCriteria)
        {
            // The list is cleared first, so a new search replaces the old results instead of
            // adding to them.
            lstBooks.Items.Clear();
            List<Book> books = Book.GetBooksData(searchCriteria, PageSize, 1, user.Id);
            if (books != null)
            {
                foreach (Book book in books)
                    lstBooks.Items.Add(book.BookTitle + " - " + book.AuthorName);
            }
            // The count is read from the list box, not from the result. A null result therefore
            // shows ": 0" and, below it, the no-data message.
            lblNoOfBooks.Text = (IsArabic ? ArabicLanguage.BookList_NoofBook : EnglishLanguage.BookList_NoofBook) + ": " + lstBooks.Items.Count;
            if (lstBooks.Items.Count == 0)
                lblNoDataFound.Text = IsArabic ? ArabicLanguage.BooksList_NoDataFound : EnglishLanguage.BooksList_NoDataFound;
            else
                lblNoDataFound.Text = string.Empty;
        }

        private void BooksList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Login is only hidden behind this form, so the whole application is ended here, not
            // just this window.
            System.Windows.Forms.Application.Exit();
        }
    }
}

/*
 * Drives the book list screen against a fresh data folder: each test saves users and their books
 * through TestSupport, opens the screen for one saved user, and reads the welcome, count and
 * no-data labels and the list box by control name. Search types into the search box, clicks the
 * search button and returns the no-data label's text, so each search can be checked by that text
 * and by the list it leaves behind.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BooksReader;
using EBooksReader.Classes;
using EBooksReader.Messages;
using Xunit;

namespace EBooksReader.Tests
{
    public class BooksListTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with its own empty data
        /// folder.
        /// </summary>
        public BooksListTests()
        {
            TestSupport.NewDataFolder();
        }

        /// <summary>
        /// Disposes the open screens after each test so that forms from one test are not found by
        /// the next.
        /// </summary>
        public void Dispose()
        {
            TestSupport.CloseScreens();
        }

        private static BooksList Open()
        {
            BooksList booksList = new BooksList(User.GetUserdata("reader@example.com", "Reader-123"));
            booksList.Show();
            return booksList;
        }

        private static string[] Listed(BooksList booksList)
        {
            return TestSupport.Find<ListBox>(booksList, "lstBooks").Items.Cast<string>().ToArray();
        }

        private static string Search(BooksList booksList, string text)
        {
            TestSupport.Find<TextBox>(booksList, "txtSearch").Text = text;
            TestSupport.Click(booksList, "btnSearch");
            return TestSupport.Find<Label>(booksList, "lblNoDataFound").Text;
        }

        [Fact]
        public void ListsTheUsersBooksAndSearchesThem()
        {
            // A second user with a different book is saved so the list can be shown to hold only
            // the signed-in user's books.
            TestSupport.SaveUser(1, "reader@example.com", "Reader-123", "Kalila and Dimna", "Ibn al-Muqaffa", "The Muqaddimah", "Ibn Khaldun");
            TestSupport.SaveUser(2, "newcomer@example.com", "Newcomer-456", "The Travels", "Ibn Battuta");

            BooksList booksList = Open();

            Assert.Equal(EnglishLanguage.BooksList_WelcomeMessage + " Mona", TestSupport.Find<Label>(booksList, "lblWelcome").Text);
            Assert.Equal(new[] { "Kalila and Dimna - Ibn al-Muqaffa", "The Muqaddimah - Ibn Khaldun" }, Listed(booksList));
            Assert.Equal(EnglishLanguage.BookList_NoofBook + ": 2", TestSupport.Find<Label>(booksList, "lblNoOfBooks").Text);

            // A match clears the no-data label and narrows the list to the matching entry; the
            // search also matches on the author part.
            Assert.Equal(string.Empty, Search(booksList, "Khaldun"));
            Assert.Equal(new[] { "The Muqaddimah - Ibn Khaldun" }, Listed(booksList));

            // A term found only in another user's book finds nothing and empties the list.
            Assert.Equal(EnglishLanguage.BooksList_NoDataFound, Search(booksList, "Battuta"));
            Assert.Empty(Listed(booksList));
            Assert.Equal(EnglishLanguage.BooksList_NoDataFound, Search(booksList, string.Empty));
        }

        [Fact]
        public void AUserWithNoBooksSeesNoDataFound()
        {
            // The user is saved with no title and author pairs, so no book rows are stored.
            TestSupport.SaveUser(1, "reader@example.com", "Reader-123");

            Assert.Equal(EnglishLanguage.BooksList_NoDataFound, TestSupport.Find<Label>(Open(), "lblNoDataFound").Text);
        }
    }
}

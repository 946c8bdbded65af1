/*
 * Calls the storage of users and books directly, without screens, against a fresh data folder for
 * each test, then reads back the BooksData and UserSettings files or the results of
 * Book.GetBooksData and User.GetUserdata.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EBooksReader.Classes;
using Xunit;

namespace EBooksReader.Tests
{
    public class SavedDataTests
    {
        /// <summary>
        /// The field initializer runs for each test instance, so each test gets its own empty data
        /// folder.
        /// </summary>
        private readonly string dataFolder = TestSupport.NewDataFolder();

        [Fact]
        public void SavedBooksAreReadBackForEachOfTheirOwners()
        {
            // An entry saved without its owners, as the book is saved again.
            new XDocument(new XElement("BookData", new XElement("book", new XElement("ProductID", TestSupport.ProductId("Kalila and Dimna")))))
                .Save(Path.Combine(dataFolder, "BooksData"));

            TestSupport.SaveUser(1, "reader@example.com", "Reader-123", "Kalila and Dimna", "Ibn al-Muqaffa");
            TestSupport.SaveUser(12, "twelfth@example.com", "Twelfth-789", "The Travels", "Ibn Battuta");
            // Users 1 and 2 save the same title, which gives the same ProductId; user 12 is saved
            // between them so a lookup for Id 1 is shown not to return user 12's book.
            TestSupport.SaveUser(2, "newcomer@example.com", "Newcomer-456", "Kalila and Dimna", "Ibn al-Muqaffa");

            Assert.Equal(new[] { "Kalila and Dimna" }, Book.GetBooksData(" ", 10, 1, 1).Select(b => b.BookTitle));
            Assert.Equal(new[] { "Kalila and Dimna" }, Book.GetBooksData(" ", 10, 1, 2).Select(b => b.BookTitle));
            Assert.Equal(new[] { "The Travels" }, Book.GetBooksData("Travels", 10, 1, 12).Select(b => b.BookTitle));
        }

        [Fact]
        public void NothingSavedYetMeansNoBooksAndNoUser()
        {
            Assert.Empty(Book.GetBooksData(" ", 10, 1, 1));
            Assert.Null(User.GetUserdata("reader@example.com", "Reader-123"));
        }

        [Fact]
        public void TheEmailIsMatchedWhateverItsCapitals()
        {
            // Saving the same Id under two capitalizations of the email leaves a single user
            // element.
            TestSupport.SaveUser(1, "Reader@Example.com", "Reader-123");
            TestSupport.SaveUser(1, "reader@example.COM", "Reader-123");

            Assert.Single(XDocument.Load(Path.Combine(dataFolder, "UserSettings")).Root.Elements("user"));
            Assert.Equal(1, User.GetUserdata("READER@example.com", "Reader-123").Id);
            // A password one character short is refused and gives null.
            Assert.Null(User.GetUserdata("reader@example.com", "Reader-12"));
        }
    }
}

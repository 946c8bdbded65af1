/*
 * Keeps a local catalogue of books in an XML file named BooksData under
 * ApplicationData.UserDataFolder. StoreBookData turns each row of a data table into a Book and
 * passes it to WriteBookData. WriteBookData either adds the book or updates the entry with the
 * same ProductID, and it records the customer in that entry's UsersIds attribute. GetBooksData
 * reads back, through ReadBookData, only the books whose UsersIds include the customer, then
 * filters and pages them by a search string. Each write loads and saves the whole file, so one
 * StoreBookData call rewrites it once per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace EBooksReader.Classes
{
    public class Book
    {
        #region Properties

        public int ProductId { get; set; }

        public string BookTitle { get; set; }

        public string Summary { get; set; }

        public string AuthorName { get; set; }

        public int TotalCount { get; set; }

        public string BookImagePath { get; set; }
        
        public string BookFilePath { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Column names must match the ones read here. A DBNull in ProductID or TotalCount makes
        /// Convert.ToInt32 throw, while a DBNull in a text column becomes an empty string. Rows
        /// handled before such a failure stay saved.
        /// </summary>
        public static void StoreBookData(DataRowCollection bookList, int customerID)
        {
            foreach (DataRow dr in bookList)
            {
                var book = new Book
                               {
                                   ProductId = Convert.ToInt32(dr["ProductID"]),
                                   BookTitle = dr["BookTitle"].ToString(),
                                   Summary = dr["Summary"].ToString(),
                                   AuthorName = dr["AuthorName"].ToString(),
                                   TotalCount = Convert.ToInt32(dr["TotalCount"]),
                                   BookImagePath = dr["BookImagePath"].ToString(),
                                   BookFilePath = dr["BookFilePath"].ToString()
                               };

                WriteBookData(book,customerID);
            }
        }

        /// <summary>
        /// There are three outcomes. An empty string returns null. Null or whitespace returns every
        /// book of the customer, unpaged. Any other text keeps the books whose author, title or
        /// summary contains it, matched case-sensitively by String.Contains, and then pages them.
        /// </summary>
        public static List<Book> GetBooksData(string searchCriteria, int pageSize, int pageNumber, int customerID)
        {
            if (searchCriteria == string.Empty)
            {
                return null;
            }

            // Example: pageSize 10 and pageNumber 3 give startFrom 20, so matches 21 to 30 are
            // returned. pageNumber 0 gives a negative skip, which Skip treats as zero.
            var startFrom = pageSize * (pageNumber - 1);

            if (!string.IsNullOrWhiteSpace(searchCriteria))
            {
                var bookList = ReadBookData(customerID);
                return bookList.Where(x => x.AuthorName.Contains(searchCriteria) || x.BookTitle.Contains(searchCriteria) || x.Summary.Contains(searchCriteria)).Skip(startFrom).Take(pageSize).ToList();                
            }
            return ReadBookData(customerID).ToList();
        }

        /// <summary>
        /// The file is loaded at once, but the query is deferred: elements are read and converted
        /// only when the caller enumerates the result. A missing child element gives 0 or an empty
        /// string, while a ProductID or TotalCount that is not an integer throws during
        /// enumeration.
        /// </summary>
        private static IEnumerable<Book> ReadBookData(int customerID)
        {
           var file = Path.Combine(ApplicationData.UserDataFolder, "BooksData");
            // No file yet means no books saved.
            if (!File.Exists(file))
            {
                return Enumerable.Empty<Book>();
            }
            var element = XDocument.Load(file);
            // UsersIds is compared entry by entry after splitting on commas, so customer 4 matches
            // "3,4" but not "3,14". A book without the attribute matches no customer.
            var customerBook = from b in element.Element("BookData").Elements("book")
                               where ((string)b.Attribute("UsersIds") ?? string.Empty).Split(',').Contains(customerID.ToString())
                               select
                                   new Book
                                       {
                                           ProductId =
                                               b.Element("ProductID") != null
                                                   ? Convert.ToInt32(b.Element("ProductID").Value)
                                                   : 0,
                                           BookTitle =
                                               b.Element("BookTitle") != null ? b.Element("BookTitle").Value : "",
                                           Summary = b.Element("Summary") != null ? b.Element("Summary").Value : "",
                                           AuthorName =
                                               b.Element("AuthorName") != null ? b.Element("AuthorName").Value : "",
                                           BookImagePath =
                                               b.Element("BookImagePath") != null ? b.Element("BookImagePath").Value : "",
                                           BookFilePath =
                                               b.Element("BookFilePath") != null ? b.Element("BookFilePath").Value : "",
                                           TotalCount =
                                               b.Element("TotalCount") != null
                                                   ? int.Parse(b.Element("TotalCount").Value)
                                                   : 0
                                       };
            return customerBook;
        }

        private static void WriteBookData(Book book, int customerID)
        {
            var file = Path.Combine(ApplicationData.UserDataFolder, "BooksData");
            // The first write creates the file with an empty BookData root, so the load below
            // finds a document.
            if (!File.Exists(file))
            {
                new XDocument(new XElement("BookData")).Save(file);
            }
            var xDoc = XDocument.Load(file);
            // Books are matched on the ProductID text, and the first match wins; a new entry is
            // appended only when none matches.
            var bookByProductID = xDoc.Element("BookData").Elements().FirstOrDefault(x => x.Element("ProductID").Value == book.ProductId.ToString());    
            
            if (bookByProductID == null)
            {          
                // Text fields are written as CDATA, so characters such as < or & in a title are
                // stored as typed, and ReadBookData gets them back through Value.
                var newBook = new XElement("book",
                                        new XAttribute("UsersIds", customerID),
                                        new XElement("ProductID", book.ProductId),
                                        new XElement("BookTitle", new XCData(book.BookTitle)),
                                        new XElement("Summary", new XCData(book.Summary)),
                                        new XElement("AuthorName", new XCData(book.AuthorName)),
                                        new XElement("TotalCount", book.TotalCount.ToString()),
                                        new XElement("BookImagePath", new XCData(book.BookImagePath)),
                                        new XElement("BookFilePath", new XCData(book.BookFilePath)));                    


                // UsersIds lists the customers who own the book; ReadBookData filters on it.
                xDoc.Root.Add(newBook);
            }

            else
            {
                // Replacing all child nodes of an existing entry keeps its attributes, such as
                // UsersIds, while its fields are rewritten. A customer not yet listed is added.
                var usersIds = (string)bookByProductID.Attribute("UsersIds");
                if (usersIds == null || !usersIds.Split(',').Contains(customerID.ToString()))
                {
                    // Example: with UsersIds "5", customer 7 gives "5,7", while customer 5 leaves
                    // the attribute unchanged.
                    bookByProductID.SetAttributeValue("UsersIds", usersIds == null ? customerID.ToString() : usersIds + "," + customerID);
                }
                bookByProductID.RemoveNodes();
                bookByProductID.Add(new XElement[] 
                                        {
                                        new XElement("ProductID", book.ProductId),
                                        new XElement("BookTitle", new XCData(book.BookTitle)),
                                        new XElement("Summary", new XCData(book.Summary)),
                                        new XElement("AuthorName", new XCData(book.AuthorName)),
                                        new XElement("TotalCount", book.TotalCount.ToString()),
                                        new XElement("BookImagePath", new XCData(book.BookImagePath)),
                                        new XElement("BookFilePath", new XCData(book.BookFilePath))
                                        });
            }
            // Nothing reaches the file until this save, so an exception above leaves the file as
            // it was before this book.
            xDoc.Save(file);
        }

        #endregion
    }
}

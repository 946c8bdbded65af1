// Stand-in for the bookstore web service that the reader's WCF client (EReaderService) calls: the
// real server can't be had. It hosts the client's own contract on BasicHttpBinding at a localhost
// address (the first argument, else the one in the reader's App.config) and answers from
// BookStore.xml beside it. A reset mail is "sent" by writing it to the console and to outbox/.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using EBooksReader.EReaderService;

namespace BookStoreService
{
    public class BookStoreService : BookReaderWebServiceSoap
    {
        private static readonly XElement Data = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BookStore.xml"));

        private static readonly string Outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox");

        private static XElement FindCustomer(string email)
        {
            return Data.Elements("Customer").FirstOrDefault(c => string.Equals((string)c.Attribute("Email"), email, StringComparison.OrdinalIgnoreCase));
        }

        public DataTable Authenticate(string userName, string password)
        {
            DataTable customers = new DataTable("Customer");
            customers.Columns.Add("CustomerID", typeof(int));
            customers.Columns.Add("FirstName");
            customers.Columns.Add("LastName");
            XElement customer = FindCustomer(userName);
            if (customer != null && (string)customer.Attribute("Password") == password)
                customers.Rows.Add((int)customer.Attribute("Id"), (string)customer.Attribute("FirstName"), (string)customer.Attribute("LastName"));
            return customers;
        }

        public DataTable GetBooks(int customerID, string bookName, int pageSize, int pageNo)
        {
            DataTable books = new DataTable("Book");
            books.Columns.Add("ProductID", typeof(int));
            foreach (string column in new[] { "BookTitle", "Summary", "AuthorName" })
                books.Columns.Add(column);
            books.Columns.Add("TotalCount", typeof(int));
            books.Columns.Add("BookImagePath");
            books.Columns.Add("BookFilePath");
            var owned = Data.Elements("Book")
                .Where(b => ((string)b.Attribute("Owners")).Split(',').Contains(customerID.ToString()) && ((string)b.Attribute("BookTitle")).Contains(bookName ?? string.Empty))
                .Skip(pageSize * (pageNo - 1)).Take(pageSize);
            foreach (XElement b in owned)
                books.Rows.Add((int)b.Attribute("ProductID"), (string)b.Attribute("BookTitle"), (string)b.Attribute("Summary"), (string)b.Attribute("AuthorName"),
                    (int)b.Attribute("TotalCount"), (string)b.Attribute("BookImagePath"), (string)b.Attribute("BookFilePath"));
            return books;
        }

        public SendEmailResetPasswordMultiLanguage1 SendEmailResetPassword(SendEmailResetPasswordMultiLanguage request)
        {
            if (FindCustomer(request.email) == null)
                return new SendEmailResetPasswordMultiLanguage1(false);
            string mail = string.Format("To: {0}\nLanguage: {1}\nReset your password: {2}?reset={3}\n",
                request.email, request.Language, OperationContext.Current.Host.BaseAddresses[0], Guid.NewGuid().ToString("N"));
            Console.Write(mail);
            Directory.CreateDirectory(Outbox);
            File.WriteAllText(Path.Combine(Outbox, DateTime.Now.Ticks + ".txt"), mail);
            return new SendEmailResetPasswordMultiLanguage1(true);
        }

        public SendEmailResetPasswordArabicLanguage1 SendEmailResetPassword1(SendEmailResetPasswordArabicLanguage request)
        {
            throw new NotSupportedException();
        }

        public int ResetPassword(string email, string newPassword, string oldPassword, string confirmPassword)
        {
            throw new NotSupportedException();
        }

        public void InsertDownload(int intCustomerId, int intProductId, string Email, string Password)
        {
            throw new NotSupportedException();
        }

        private static void Main(string[] args)
        {
            Uri address = new Uri(args.Length > 0 ? args[0] : "http://localhost:8731/BookReaderWebService.asmx");
            ServiceHost host = new ServiceHost(typeof(BookStoreService), address);
            host.AddServiceEndpoint(typeof(BookReaderWebServiceSoap), new BasicHttpBinding(), string.Empty);
            host.Open();
            Console.WriteLine("Listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

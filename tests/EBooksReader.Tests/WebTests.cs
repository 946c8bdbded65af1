/*
 * Tests the static helpers of Web and ExceptionManager without a server. A SimpleWorkerRequest
 * subclass supplies a fixed remote address and an optional X-Forwarded-For header, and each IP
 * check installs it as HttpContext.Current before calling GetIPAddress. The other tests cover
 * Arabic text detection, keys from the test config, file checks, image resizing, random codes, and
 * publishing an exception to a local event log folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Hosting;
using aldaDex.Utilities;
using Xunit;

namespace EBooksReader.Tests
{
    public class WebTests
    {
        /// <summary>
        /// A request as ASP.NET hands it on from a remote address, with or without an
        /// X-Forwarded-For header.
        /// </summary>
        private class Request : SimpleWorkerRequest
        {
            private readonly string remoteAddress;

            private readonly string forwardedFor;

            /// <summary>
            /// The base gets a root virtual path, the temp folder as physical path, a page name, an
            /// empty query and a writer that discards output; only the overridden address and
            /// header matter to these tests.
            /// </summary>
            public Request(string remoteAddress, string forwardedFor) : base("/", Path.GetTempPath(), "default.aspx", string.Empty, TextWriter.Null)
            {
                this.remoteAddress = remoteAddress;
                this.forwardedFor = forwardedFor;
            }

            public override string GetRemoteAddress()
            {
                return remoteAddress;
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                // An empty array means no extra header; otherwise the header is given as a name
                // and value pair.
                return forwardedFor == null ? new string[0][] : new[] { new[] { "X-Forwarded-For", forwardedFor } };
            }
        }

        [Fact]
        public void CheckArabicLanguage()
        {
            Assert.True(Web.CheckArabicLanguage("قارىء الكتب"));
            Assert.False(Web.CheckArabicLanguage("E-books reader"));
            Assert.Throws<ArgumentNullException>(() => Web.CheckArabicLanguage(string.Empty));
        }

        [Fact]
        public void GetIPAddressTakesTheAddressALocalProxyForwardsElseTheRemoteOne()
        {
            // When the request comes from a loopback address, the last entry of the forwarded list
            // is taken, not the first.
            HttpContext.Current = new HttpContext(new Request("127.0.0.1", "198.51.100.4, 198.51.100.5"));
            Assert.Equal("198.51.100.5", Web.GetIPAddress());

            HttpContext.Current = new HttpContext(new Request("127.0.0.1", null));
            Assert.Equal("127.0.0.1", Web.GetIPAddress());

            // A client's own header is not taken.
            HttpContext.Current = new HttpContext(new Request("203.0.113.9", "198.51.100.4"));
            Assert.Equal("203.0.113.9", Web.GetIPAddress());
            // The static context is reset so later tests do not see this request.
            HttpContext.Current = null;
        }

        [Fact]
        public void ConfigKeys()
        {
            Assert.True(Web.CheckIsWebConfigKeyExist("TestKey"));
            Assert.Equal("TestValue", Web.GetConfigKeyValue("TestKey"));
            Assert.False(Web.CheckIsWebConfigKeyExist("MissingKey"));
            Assert.Equal("Not Exist", Web.GetConfigKeyValue("MissingKey"));
        }

        [Fact]
        public void FilesImagesAndCodes()
        {
            Assert.True(Web.CheckIfFileExist(typeof(WebTests).Assembly.Location));
            Assert.False(Web.CheckIfFileExist(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));

            Image image = new Bitmap(400, 200);
            Assert.Equal(new Size(100, 100), Web.ResizeImage(image, new Size(100, 100)).Size);
            // A 400 by 200 image fitted into 100 by 100 keeps its 2:1 ratio: width 100, height 100
            // * 200 / 400 = 50, while ResizeImage above stretches it to the full size.
            Assert.Equal(new Size(100, 50), Web.ResizeImageWithAutoScale(image, new Size(100, 100)).Size);

            Assert.Matches("^[A-Z]{12}$", Web.GenerateRandomCode(12));
        }

        [Fact]
        public void ExceptionManagerPublishesToTheEventLog()
        {
            string folder = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            // With Mono's local event log type, entries are stored as files under this folder, so
            // the test searches all of those files for its unique message.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            string message = "Publish test " + Guid.NewGuid();

            ExceptionManager.Publish(new InvalidOperationException(message));

            Assert.Contains(Directory.GetFiles(folder, "*", SearchOption.AllDirectories), file => File.ReadAllText(file).Contains(message));
            Assert.Throws<ArgumentNullException>(() => ExceptionManager.Publish(new Exception(), "Tests", string.Empty));
        }
    }
}

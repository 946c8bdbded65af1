/*
 * Stores and checks local user accounts kept as XML in a "UserSettings" file under
 * ApplicationData.UserDataFolder. StoreUserData salts and hashes the password with PBKDF2, then
 * WriteUserData inserts or replaces the record. GetUserdata and ValidateLocalUser load the record
 * through ReadUserData and compare the typed password with VerifyPassword. User names are matched
 * ignoring case. A failed check is reported to ExceptionManager.Publish and returns false or null.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Security.Cryptography;

namespace EBooksReader.Classes
{
    class User
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        #region static methods
        /// <summary>
        /// Overwrites the caller's Password with the encoded string before writing, so storing the
        /// same object a second time would hash the already encoded value.
        /// </summary>
        public static void StoreUserData(User user)
        {
            string password = Encode(user.Password);
            user.Password = password;
            WriteUserData(user);
        }

        /// <summary>
        /// Returns the record only after ValidateLocalUser succeeds, which reads the file once, and
        /// then ReadUserData reads it again. An unknown name or a wrong password yields null.
        /// </summary>
        public static User GetUserdata(string username, string password)
        {
            if (ValidateLocalUser(username, password))
            {
                return ReadUserData(username);
            }
            else
            {
                ExceptionManager.Publish(new Exception("Invalid User"));
                return null;
            }
        }

        /// <summary>
        /// A missing user and a wrong password both return false but publish different messages.
        /// </summary>
        public static bool ValidateLocalUser(string username, string password)
        {
            User user = ReadUserData(username);
            if (user != null)
            {
                if (VerifyPassword(password, user.Password))
                {
                    return true;
                }
                else
                {
                    ExceptionManager.Publish(new Exception("Invalid Password"));
                    return false;
                }
            }
            else
            {
                ExceptionManager.Publish(new Exception("Invalid User"));
                return false;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Builds "$pbkdf2$&lt;iterations&gt;$&lt;salt&gt;$&lt;hash&gt;" from a fresh random
        /// 16-byte salt and a 32-byte PBKDF2 key, so encoding the same password twice gives
        /// different strings. The salt takes 24 Base64 characters and the hash 44.
        /// </summary>
        private static string Encode(string password)
        {
            byte[] salt = new byte[16];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(salt);
            }
            int iterations = 10000;
            byte[] hash = new Rfc2898DeriveBytes(password, salt, iterations).GetBytes(32);
            return "$pbkdf2$" + iterations + "$" + Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Derives the key again with the salt and iteration count read from the stored string, so
        /// values written with any positive count still verify.
        /// </summary>
        private static bool VerifyPassword(string password, string stored)
        {
            if (stored != null && stored.StartsWith("$pbkdf2$"))
            {
                // The leading '$' gives an empty first part, so a well-formed value splits into
                // five parts: "", "pbkdf2", "10000", salt, hash. Base64 never contains '$'.
                string[] parts = stored.Split('$');
                int iterations;
                // A count that is missing, non-numeric, zero or negative rejects the password
                // instead of throwing.
                if (parts.Length != 5 || !int.TryParse(parts[2], out iterations) || iterations <= 0)
                    return false;
                byte[] salt;
                byte[] expected;
                try
                {
                    salt = Convert.FromBase64String(parts[3]);
                    expected = Convert.FromBase64String(parts[4]);
                }
                catch (FormatException)
                {
                    return false;
                }
                // The derived length follows the stored hash, so a 32-byte hash is compared
                // against 32 derived bytes.
                byte[] actual = new Rfc2898DeriveBytes(password, salt, iterations).GetBytes(expected.Length);
                // Differences from every byte are ORed into one value with no early exit, so the
                // loop runs to the end wherever the first mismatch is.
                int diff = actual.Length ^ expected.Length;
                for (int i = 0; i < actual.Length && i < expected.Length; i++)
                    diff |= actual[i] ^ expected[i];
                return diff == 0;
            }
            // A stored value without the prefix is taken as the Base64 of the password's ASCII
            // bytes and compared as text.
            return stored == Convert.ToBase64String(Encoding.ASCII.GetBytes(password));
        }

        private static void WriteUserData(User user)
        {
            string userFile = Path.Combine(ApplicationData.UserDataFolder, "UserSettings");
            // A missing file is first created with an empty UserData root, so the load and lookup
            // below have a root to search.
            if (!File.Exists(userFile))
            {
                XDocument doc_ = new XDocument(new XElement("UserData"));
                doc_.Save(userFile);
            }
            XDocument doc = XDocument.Load(userFile);

            // Both names are lower-cased, so a user name typed with other capitals updates the same
            // entry.
            XElement user_xe = doc.Element("UserData").Elements().FirstOrDefault(x => x.Element("Username").Value.ToLower() == user.Username.ToLower());
            if (user_xe == null)
            {//Insert
                XElement user_element = new XElement("user",
                    new XElement("Id", user.Id),
                    new XElement("Password", new XCData(user.Password)),
                    new XElement("Username", new XCData(user.Username)),
                    new XElement("FirstName", new XCData(user.FirstName)),
                    new XElement("LastName", new XCData(user.LastName))
                );
                doc.Root.Add(user_element);
            }
            else
            {//Update
                // An update clears the old child elements and writes the same five in the same
                // order, so the record keeps its place in the file.
                user_xe.RemoveNodes();
                user_xe.Add(new XElement("Id", user.Id),
                    new XElement("Password", new XCData(user.Password)),
                    new XElement("Username", new XCData(user.Username)),
                    new XElement("FirstName", new XCData(user.FirstName)),
                    new XElement("LastName", new XCData(user.LastName)));
            }
            doc.Save(userFile);
        }

        /// <summary>
        /// Returns null when the file or the name is absent. A record that lacks a child element
        /// gets 0 for Id and an empty string for the rest. Password holds the stored encoded form,
        /// not the typed password.
        /// </summary>
        private static User ReadUserData(string username)
        {
            string userFile = Path.Combine(ApplicationData.UserDataFolder, "UserSettings");
            // No settings file yet means no such user.
            if (!File.Exists(userFile))
                return null;
            XDocument doc = XDocument.Load(userFile);
            XElement user_xe = doc.Element("UserData").Elements().FirstOrDefault(x => x.Element("Username").Value.ToLower() == username.ToLower());
            if (user_xe != null)
            {
                return new User
                {
                    Id = user_xe.Element("Id") != null ? Convert.ToInt32(user_xe.Element("Id").Value) : 0,
                    FirstName = user_xe.Element("FirstName") != null ? user_xe.Element("FirstName").Value : "",
                    LastName = user_xe.Element("LastName") != null ? user_xe.Element("LastName").Value : "",
                    Username = user_xe.Element("Username") != null ? user_xe.Element("Username").Value : "",
                    Password = user_xe.Element("Password") != null ? user_xe.Element("Password").Value : "",
                };
            }
            else
                return null;
        }
        #endregion
    }
}

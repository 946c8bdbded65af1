using System.Text;
using System.Web;
using System.Drawing.Text;
using System.Drawing;
using System;
using System.Drawing.Imaging;
using System.Web.Configuration;
using System.IO;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace aldaDex.Utilities
{
    /// <summary>
    /// This Class Helps to work with Web .NET Forms.
    /// </summary>
    public class Web
    {
        #region Public Methods

        /// <summary>
        /// This Method Checks if the target Text is an Arabic one or not.
        /// </summary>
        /// <param name="targetText">Input Text to be checked</param>
        /// <returns> True if it is an Arabic Text, else False </returns>
        public static bool CheckArabicLanguage(string targetText)
        {
            // Null or empty input throws instead of returning a result.
            if (string.IsNullOrEmpty(targetText))
            {
                throw new ArgumentNullException("targetText is Required.");
            }

            bool Status = true;

            try
            {
                string[] EnglishChars = { "a", "b", "c", "d", "e", "f", "g", "h", "i", 
                                         "j", "k", "l", "m", "n", "o", "p", "q", 
                                         "r", "s", "t", "u", "v", "w", "x", "y", "z" };

                // Only lowercase Latin letters are checked, so uppercase-only English text, or
                // text with digits only, reports true.
                for (int counter = EnglishChars.Length, x = 0; x < counter; x++)
                {
                    if (targetText.IndexOf(EnglishChars[x]) != -1)
                    {
                        Status = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            return Status;
        }

        /// <summary>
        /// This Method Fetches the client IP
        /// </summary>
        /// <returns>
        /// String represents the Client IP
        /// </returns>
        public static string GetIPAddress()
        {
            string IP4Address = string.Empty;
            int index = -1;
            string ipAddrList = string.Empty;
            try
            {
                // The forwarded header is read only when the request came through a proxy on this
                // machine; a client's own header is otherwise ignored. It may list several addresses
                // separated by commas; the proxy appends the one it saw, so the last one is kept.
                ipAddrList = HttpContext.Current.Request.IsLocal ? string.Format("{0}", HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"]) : string.Empty;

                // Falls back to the direct connection address when no forwarded header is present.
                if (ipAddrList.CompareTo("") == 0)
                {
                    IP4Address = string.Format("{0}", HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]);
                }
                else
                {
                    index = ipAddrList.LastIndexOf(',');
                    if (index >= 0)
                    {
                        IP4Address = ipAddrList.Substring(index + 1).Trim();
                    }
                    else
                    {
                        IP4Address = ipAddrList;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }

            return IP4Address;
        }

        /// <summary>
        ///  Checks if a Key value exist in the Config File.
        /// </summary>
        /// <param name="keyName">Key Name </param>
        /// <returns>
        /// True -> Key Exist, False -> Key Not Exist.
        /// </returns>
        public static bool CheckIsWebConfigKeyExist(string keyName)
        {
            if (string.IsNullOrEmpty(keyName))
            {
                throw new ArgumentNullException("keyName is Required.");
            }

            try
            {
                // A key that is present but has an empty value counts as missing.
                if (string.IsNullOrEmpty(WebConfigurationManager.AppSettings[keyName]))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            // If reading the settings throws, the exception is published and the key is still
            // reported as existing.
            return true;
        }

        /// <summary>
        ///  Returns the Value of the Config file Key
        /// </summary>
        /// <param name="keyName">Config File key Name</param>
        /// <returns> String of the Key</returns>
        public static string GetConfigKeyValue(string keyName)
        {
            if (string.IsNullOrEmpty(keyName))
            {
                throw new ArgumentNullException("keyName is Required.");
            }

            try
            {
                if (Web.CheckIsWebConfigKeyExist(keyName))
                {
                    return WebConfigurationManager.AppSettings[keyName];
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            // Callers get the literal text "Not Exist" rather than null when the key is missing or
            // empty.
            return "Not Exist";
        }

        /// <summary>
        /// This Method Checks if the Physical Path of the File is Exists or Not
        /// </summary>
        /// <param name="filePath">Physical file Path </param>
        /// <returns>
        /// True -> If Exist ,  False -> Not Exist
        /// </returns>
        public static bool CheckIfFileExist(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath is Required.");
            }

            try
            {
                if (File.Exists(filePath))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            return false;
        }

        public static Image ResizeImage(Image imgToResize, Size size)
        {
            // Stretches the image to exactly the requested size, ignoring its aspect ratio. If
            // drawing fails, a blank bitmap of that size is returned.
            Bitmap newImage = new Bitmap(size.Width, size.Height);

            try
            {
                Graphics g = Graphics.FromImage(newImage);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(imgToResize, 0, 0, size.Width, size.Height);
                g.Dispose();
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }

            return newImage;
        }

        public static Image ResizeImageWithAutoScale(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            Bitmap newImage = null;

            float ratio = 0;
            float hRatio = 0;
            float vRatio = 0;

            try
            {
                hRatio = (float)size.Width / sourceWidth;
                vRatio = (float)size.Height / sourceHeight;

                // Uses the smaller of the two scale factors so both sides fit within the target. A
                // 400x200 image into 100x100 gives ratios 0.25 and 0.5, so the result is 100x50.
                if (vRatio < hRatio)
                    ratio = vRatio;
                else
                    ratio = hRatio;

                // Truncation can round a side down to 0, which makes the Bitmap constructor throw;
                // null is then returned.
                int scaled_width = (int)(sourceWidth * ratio);
                int scaled_height = (int)(sourceHeight * ratio);
                // New Image
                newImage = new Bitmap(scaled_width, scaled_height);

                Graphics g = Graphics.FromImage(newImage);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                g.DrawImage(imgToResize, 0, 0, scaled_width, scaled_height);

                g.Dispose();
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }

            return newImage;
        }

        public static string GenerateRandomCode(int CodeLength)
        {
            string RandomString = string.Empty;
            string RandomElement = string.Empty;
            try
            {
                RandomString = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                using (var Random = new RNGCryptoServiceProvider())
                {
                    byte[] RandomBytes = new byte[4];
                    for (int i = 0; i < CodeLength; i++)
                    {
                        Random.GetBytes(RandomBytes);
                        // The modulo maps a 32-bit value onto the 26 letters. Since 2^32 is not a
                        // multiple of 26, the first few letters are very slightly more likely.
                        int RandomPointer = (int)(BitConverter.ToUInt32(RandomBytes, 0) % (uint)RandomString.Length);
                        RandomElement = RandomElement + RandomString[RandomPointer];
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            // A zero or negative length returns an empty string.
            return RandomElement;
        }
        #endregion
    }
}

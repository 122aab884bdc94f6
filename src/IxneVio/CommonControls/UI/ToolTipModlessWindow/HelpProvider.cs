/*
 * Produces HTML pages for the tooltip help window from a JSON list of help entries, either fetched
 * over HTTP or held locally. Lookups match the entry key without regard to case. They fall back to
 * a default welcome page when the key is empty or no entry matches, and a swallowed exception
 * gives an empty string. GetHelpOnlineContent fetches the full list for offline use.
 * ChangeToOfflineImages downloads each image an entry refers to and points the HTML at the local
 * copies. The page head and tail are cached in static properties shared by all instances.
 */
using IxneVio.CommonControls.HelperClasses;
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace IxneVio.CommonControls.UI.ToolTipModlessWindow
{
    public class HelpProvider
    {
        /// <summary>
        /// Endpoint returning the JSON array of help entries. Each online lookup downloads the
        /// whole array again.
        /// </summary>
        private string _url = "https://api.help-portal.example/public/vendors/tools/content/tooltips";
        public string GetHelpOnlinePageSource(string key, string imagePath)
        {
            var result = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(key))
                {
                    return GetDefaultPageContent(imagePath);
                }
                // An entry with a null Key makes ToUpper throw here, and the catch below leaves
                // the result as an empty string.
                var myHelpItem = JsonDeserializer<System.Collections.Generic.List<HelpItem>>.DeserializeJsonFromUrl(_url)
                                                .FirstOrDefault(x => x.Key.ToUpper() == key.ToUpper());

                result = myHelpItem?.Content ?? GetDefaultPageContent(imagePath);
            }
            catch (Exception)
            {
            }
            return result;
        }

        public string GetHelpOfflinePageSource(HelpItemsList itemsList, string key, string helpFilesPath, string imagePath)
        {
            var result = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(key))
                {
                    return GetDefaultPageContent(imagePath);
                }
                // Null Items falls through to the default page, while a null itemsList throws and
                // yields an empty string.
                var myHelpItem = itemsList.Items?.FirstOrDefault(x => x.Key.ToUpper() == key.ToUpper());

                result = myHelpItem?.Content ?? GetDefaultPageContent(imagePath);
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// On failure the returned list has null Items, no LastSyncDate and IsOfflineMode false. On
        /// success it is stamped with the current time and marked for offline use.
        /// </summary>
        public HelpItemsList GetHelpOnlineContent()
        {
            var itemsList = new HelpItemsList();
            try
            {
                itemsList.Items = JsonDeserializer<System.Collections.Generic.List<HelpItem>>.DeserializeJsonFromUrl(_url);
                itemsList.LastSyncDate = DateTime.Now;
                itemsList.IsOfflineMode = true;
            }
            catch (Exception)
            {
            }            
            return itemsList;
        }

        public static string PageTop { get; set; }

        public static string PageBottom { get; set; }

        /// <summary>
        /// Builds the shared head once. A non-empty value assigned to PageTop from outside is used
        /// instead.
        /// </summary>
        public static string GetPageTop()
        {
            if (string.IsNullOrEmpty(PageTop))
            {
                PageTop =
                    "<html>\n" +
                    "<head>\n" +
                    "<style>\n" +
                    "body {\n" +
                    "font-family:\"Segoe UI\", Arial, sans-serif;\n" +
                    "}\n" +
                    "</style>\n" +
                    "</ head>\n" +
                    "<body>\n";
            }

            return PageTop;
        }

        public static string GetPageBottom()
        {
            if (string.IsNullOrEmpty(PageBottom))
            {
                PageBottom =
                    "\n" +
                    "</body>\n" +
                    "</html>";
            }

            return PageBottom;
        }

        public string ChangeToOfflineImages(string fullPageContent, string folderPath)
        {
            var startTag = "src=\"";
            var endTag = "\" ";
            var result = fullPageContent;
            int startIndex = 0;
            while (true)
            {
                var startPos = fullPageContent.IndexOf(startTag, startIndex);
                if (startPos < 0)
                {
                    break;
                }
                startIndex = startPos + endTag.Length;
                var endPos = fullPageContent.IndexOf(endTag, startIndex);
                if (endPos < 0)
                {
                    break;
                }
                startIndex = endPos + endTag.Length;
                var length = endPos - startPos + endTag.Length;
                var part = fullPageContent.Substring(startPos, length);
                var findTag = "src=\"";
                // Searching for the first quote within part keeps only the URL, even when the
                // quote-plus-space end tag was found further along the text.
                var index = part.Substring(findTag.Length).IndexOf('"');
                var findPart = part.Substring(findTag.Length, index);
                // A relative src makes this constructor throw outside the try, so the exception
                // leaves the method.
                var uri = new Uri(findPart);
                var fileName = Path.GetFileName(uri.LocalPath);
                var filePath = Path.Combine(folderPath, fileName);
                try
                {
                    using (var client = new WebClient())
                    {
                        client.DownloadFile(new Uri(findPart), filePath);
                    }
                }
                catch
                {
                    // A failed download leaves the remote URL in place.
                    filePath = string.Empty;
                }

                if (! string.IsNullOrEmpty(filePath))
                {
                    result = result.Replace(findPart, filePath);
                }
            }
            return result;
        }

        /// <summary>
        /// Welcome text with the image at imagePath, wrapped in the shared head and tail.
        /// </summary>
        public static string GetDefaultPageContent(string imagePath)
        {
            string bodyContext = "<p><strong>Welcome to the Tools Helper!</strong><br /><br />Here you will find information about each function so that you can get the most out of the software. Go ahead and have a look &ndash; we&rsquo;re here to help!</p>" +
                $"<p><img src=\"{imagePath}\" /></p>";
            return GetPageTop() + bodyContext + GetPageBottom();
        }
    }
}

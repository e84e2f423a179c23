// Content server stand-in: computes each answer from Data/catalogue.json, Data/files/ and the query.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;

namespace ContentServer
{
    class Reply
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body;

        public static Reply Text(string text, string contentType)
        {
            return new Reply { ContentType = contentType + "; charset=utf-8", Body = Encoding.UTF8.GetBytes(text) };
        }

        public static Reply Error(int status, string text)
        {
            Reply reply = Text(status + " " + text, "text/plain");
            reply.Status = status;
            return reply;
        }
    }

    class Catalogue
    {
        private static readonly string[] LanguageSuffixes = { "Fa", "Ar", "Ur", "My", "Pa", "En", "Ta" };
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        private readonly string _dataFolder;
        private readonly string _packageFolder;
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public Catalogue(string dataFolder, string packageFolder)
        {
            _dataFolder = dataFolder;
            _packageFolder = packageFolder;
        }

        public Reply Answer(string path, NameValueCollection query, string host)
        {
            // The catalogue is read on every request, so edits to it show at once.
            Dictionary<string, object> data = (Dictionary<string, object>)_json.DeserializeObject(File.ReadAllText(Path.Combine(_dataFolder, "catalogue.json"), Encoding.UTF8));
            switch (path.ToLowerInvariant())
            {
                case "/api/v2/servertime.json":
                    return Json(new Dictionary<string, object> { { "Date", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) } });
                case "/api/v2/update.json":
                    return Range(query, "first_date", "last_date", List(data, "Books"), "Update_Date", books => new Dictionary<string, object> { { "updates", books.Select(BookInformation).ToList() } });
                case "/api/v2/authorsupdate.json":
                    return Range(query, "first_date", "last_date", List(data, "Authors"), "Update_Date", AllLanguages);
                case "/api/v2/translatorsupdate.json":
                    return Range(query, "first_date", "last_date", List(data, "Translators"), "UpdateDate", AllLanguages);
                case "/webservice/categoriesupdate.json":
                    return Range(query, "lastUpdateDate", null, List(data, "Categories"), "Update_Date", AllLanguages);
                case "/webservice/news.json":
                    return FromId(query, List(data, "News"), "News_SiteID", news => news.Select(n => WithAbsoluteImage(n, host)).ToList());
                case "/webservice/translators.json":
                    return FromId(query, List(data, "Translators"), "Translator_SiteID", AllLanguages);
                case "/webservice/book.json":
                    Dictionary<string, object> book = FindBook(data, query["id"]);
                    return book == null ? Reply.Error(404, "No such book") : Json(BookInformation(book));
                case "/webservice/contents.json":
                    return BookContents(FindBook(data, query["book"]));
                case "/book_files/app/version.txt":
                    return Reply.Text(Convert.ToString(data["Version"]), "text/plain");
                case "/book_files/app/library.zip":
                    return new Reply { ContentType = "application/zip", Body = MakePackage() };
                default:
                    return StaticFile(path);
            }
        }

        private static List<Dictionary<string, object>> List(Dictionary<string, object> data, string name)
        {
            return ((object[])data[name]).Cast<Dictionary<string, object>>().ToList();
        }

        private Reply Json(object value)
        {
            return Reply.Text(_json.Serialize(value), "application/json");
        }

        private static long UnixTime(object date)
        {
            DateTime time = DateTime.Parse(Convert.ToString(date), CultureInfo.InvariantCulture);
            return (long)(time - Epoch).TotalSeconds;
        }

        /// <summary>
        /// Items whose date lies between the two Unix times (both included); with no upper bound
        /// name, items dated after the lower bound.
        /// </summary>
        private Reply Range(NameValueCollection query, string fromName, string toName, List<Dictionary<string, object>> items, string dateField,
            Func<List<Dictionary<string, object>>, object> shape)
        {
            long from, to = long.MaxValue;
            if (!long.TryParse(query[fromName], out from) || (toName != null && !long.TryParse(query[toName], out to)))
                return Reply.Error(400, "Bad date range");
            List<Dictionary<string, object>> found = items.Where(item =>
            {
                long date = UnixTime(item[dateField]);
                return toName == null ? date > from : date >= from && date <= to;
            }).OrderBy(item => UnixTime(item[dateField])).ToList();
            return Json(shape(found));
        }

        /// <summary>
        /// Items from the given id on, in id order; limit is "all" or a count.
        /// </summary>
        private Reply FromId(NameValueCollection query, List<Dictionary<string, object>> items, string idField,
            Func<List<Dictionary<string, object>>, object> shape)
        {
            long from;
            int limit = int.MaxValue;
            if (!long.TryParse(query["id"], out from) || (query["limit"] != "all" && !int.TryParse(query["limit"], out limit)))
                return Reply.Error(400, "Bad id or limit");
            List<Dictionary<string, object>> found = items.Where(item => Convert.ToInt64(item[idField]) >= from)
                .OrderBy(item => Convert.ToInt64(item[idField])).Take(limit).ToList();
            return Json(shape(found));
        }

        /// <summary>
        /// Sends every per-language name and body column, empty where the catalogue has none.
        /// </summary>
        private static object AllLanguages(List<Dictionary<string, object>> items)
        {
            foreach (Dictionary<string, object> item in items)
            {
                foreach (string key in item.Keys.Where(k => k.EndsWith("_Fa")).ToList())
                {
                    foreach (string suffix in LanguageSuffixes)
                    {
                        string name = key.Substring(0, key.Length - 2) + suffix;
                        if (!item.ContainsKey(name))
                            item[name] = "";
                    }
                }
            }
            return items;
        }

        private static Dictionary<string, object> WithAbsoluteImage(Dictionary<string, object> news, string host)
        {
            news["ImageAddress"] = "http://" + host + "/" + news["ImageAddress"];
            return news;
        }

        private static Dictionary<string, object> FindBook(Dictionary<string, object> data, string id)
        {
            return List(data, "Books").FirstOrDefault(book => Convert.ToString(book["ID"]) == id);
        }

        /// <summary>
        /// The book as the update list sends it: the catalogue fields, plus its index as XML
        /// (Chapters) and whether its text can be fetched (TextAvailableOnSite).
        /// </summary>
        private static Dictionary<string, object> BookInformation(Dictionary<string, object> book)
        {
            Dictionary<string, object> result = book.Where(field => field.Key != "Sections" && field.Key != "Text")
                .ToDictionary(field => field.Key, field => field.Value);
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><indexs>");
            foreach (Dictionary<string, object> section in Sections(book))
            {
                xml.Append("<index><title>").Append(SecurityElement.Escape(Convert.ToString(section["title"]))).Append("</title>");
                if (section.ContainsKey("chapters"))
                {
                    xml.Append("<chapters>");
                    foreach (Dictionary<string, object> chapter in (object[])section["chapters"])
                        xml.Append("<chapter><title>").Append(SecurityElement.Escape(Convert.ToString(chapter["title"]))).Append("</title></chapter>");
                    xml.Append("</chapters>");
                }
                xml.Append("</index>");
            }
            result["Chapters"] = xml.Append("</indexs>").ToString();
            result["TextAvailableOnSite"] = true.Equals(book["Text"]);
            return result;
        }

        private static IEnumerable<Dictionary<string, object>> Sections(Dictionary<string, object> book)
        {
            return ((object[])book["Sections"]).Cast<Dictionary<string, object>>();
        }

        /// <summary>
        /// The text of a book: {"indexs":[{iid,title,content,chapters:[{cid,title,content}]}]}.
        /// A book that is unknown or has no text gives 404.
        /// </summary>
        private Reply BookContents(Dictionary<string, object> book)
        {
            if (book == null || !true.Equals(book["Text"]))
                return Reply.Error(404, "No text for this book");
            List<object> indexs = new List<object>();
            int s = 0;
            foreach (Dictionary<string, object> section in Sections(book))
            {
                s++;
                List<object> chapters = new List<object>();
                int c = 0;
                if (section.ContainsKey("chapters"))
                {
                    foreach (Dictionary<string, object> chapter in (object[])section["chapters"])
                    {
                        c++;
                        chapters.Add(new Dictionary<string, object> { { "cid", s + "_" + c }, { "title", chapter["title"] }, { "content", chapter["content"] } });
                    }
                }
                indexs.Add(new Dictionary<string, object> { { "iid", s.ToString() }, { "title", section["title"] }, { "content", section["content"] }, { "chapters", chapters } });
            }
            return Json(new Dictionary<string, object> { { "indexs", indexs } });
        }

        /// <summary>
        /// Zips the package folder, leaving out the user's Data folder and this server's own files.
        /// </summary>
        private byte[] MakePackage()
        {
            string root = _packageFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (MemoryStream memory = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    {
                        string name = file.Substring(root.Length).Replace('\\', '/');
                        if (name.StartsWith("Data/") || name.StartsWith("ContentServer") || file.StartsWith(_dataFolder + Path.DirectorySeparatorChar))
                            continue;
                        ZipArchiveEntry entry = zip.CreateEntry(name);
                        using (Stream target = entry.Open())
                        using (FileStream source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            source.CopyTo(target);
                    }
                }
                return memory.ToArray();
            }
        }

        private Reply StaticFile(string path)
        {
            string files = Path.Combine(_dataFolder, "files") + Path.DirectorySeparatorChar;
            string file = Path.GetFullPath(Path.Combine(files, Uri.UnescapeDataString(path).TrimStart('/')));
            if (!file.StartsWith(files) || !File.Exists(file))
                return Reply.Error(404, "Not found");
            string type;
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".pdf": type = "application/pdf"; break;
                case ".png": type = "image/png"; break;
                case ".jpg": type = "image/jpeg"; break;
                default: type = "application/octet-stream"; break;
            }
            return new Reply { ContentType = type, Body = File.ReadAllBytes(file) };
        }
    }
}

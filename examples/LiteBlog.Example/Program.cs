/*
 * Runs a console demo that builds an in-memory category list from the command-line arguments,
 * adjusts and renames entries and prints them. It then creates a file cache dependency on a temp
 * XML file, rewrites the file and polls the dependency. The exit code is 1 when no arguments are
 * given or no change is seen within about five seconds, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web.Caching;
using LiteBlog.Common;

namespace LiteBlog.Example {
    class CategoryData : ICategoryData {
        private readonly List<Category> _categories = new List<Category>();

        public List<Category> GetCategories() { return _categories; }
        public void ChangeCount(string catID, int number) { Find(catID).Count += number; }
        public void Insert(Category category) { _categories.Add(category); }
        public void Update(string oldID, Category category) { _categories[_categories.IndexOf(Find(oldID))] = category; }
        public void Delete(string catID) { _categories.Remove(Find(catID)); }
        /// <summary>
        /// Returns the first match by ID, or null for an unknown ID. With an unknown ID,
        /// ChangeCount then throws NullReferenceException, Delete removes nothing, and Update's
        /// IndexOf yields -1 so the indexer throws.
        /// </summary>
        private Category Find(string catID) { return _categories.Find(c => c.ID == catID); }
    }

    class CacheContext : ICacheContext {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "LiteBlog.Example");

        public static string FileOf(CacheType type, string id = null) {
            // Category gives Category.xml, and id 7 gives Category-7.xml, both inside Folder.
            return Path.Combine(Folder, id == null ? type + ".xml" : type + "-" + id + ".xml");
        }

        public CacheDependency GetDependency(CacheType type) { return new CacheDependency(FileOf(type)); }
        public CacheDependency GetDependency(CacheType type, string id) { return new CacheDependency(FileOf(type, id)); }
    }

    class Program {
        static int Main(string[] args) {
            if (args.Length == 0) {
                Console.WriteLine("usage: LiteBlog.Example.exe <category> [<category> ...]");
                return 1;
            }
            ICategoryData data = new CategoryData();
            foreach (string id in args)
                data.Insert(new Category { ID = id });
            data.ChangeCount(args[0], 2);
            Category last = data.GetCategories()[args.Length - 1];
            // With arguments news tech, news gets Count 2 and tech is replaced in place by TECH
            // with Count 0; a single argument news becomes NEWS 2.
            data.Update(last.ID, new Category { ID = last.ID.ToUpper(), Count = last.Count });
            foreach (Category category in data.GetCategories())
                Console.WriteLine(category.ID + " " + category.Count);

            Directory.CreateDirectory(CacheContext.Folder);
            string file = CacheContext.FileOf(CacheType.Category);
            // Writing content before the dependency is created means only the second write, made
            // after it, is expected to mark it changed.
            File.WriteAllText(file, "<categories />");
            using (CacheDependency dependency = new CacheContext().GetDependency(CacheType.Category)) {
                File.WriteAllText(file, "<categories count=\"" + args.Length + "\" />");
                // Polls at most 50 times, 100 ms apart, which is about five seconds.
                for (int i = 0; i < 50 && !dependency.HasChanged; i++)
                    Thread.Sleep(100);
                Console.WriteLine("HasChanged: " + dependency.HasChanged);
                return dependency.HasChanged ? 0 : 1;
            }
        }
    }
}

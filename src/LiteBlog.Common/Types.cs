/*
 * Plain data holders shared across LiteBlog: categories and archive months carry an ID and a
 * count, posts and their summaries carry file IDs, titles, authors and category IDs, and comments
 * link back to a post by FileID.
 */
using System;
using System.Collections.Generic;

namespace LiteBlog.Common {
    /// <summary>
    /// Enum names become file name stems in CacheContext.FileOf, so renaming a member changes the
    /// file it maps to.
    /// </summary>
    public enum CacheType { Blog, Category, Archive, Settings, Post, DraftPost, Draft, Comment, Stat, Service }

    public class ArchiveMonth {
        public string ID { get; set; }
        public int Count { get; set; }
    }

    public class Category {
        public string ID { get; set; }
        public int Count { get; set; }
    }

    public class PostInfo {
        public string FileID { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public string CatID { get; set; }
        public DateTime PublishDate { get; set; }
    }

    public class Post {
        public string FileID { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public DateTime Time { get; set; }
        public string CatID { get; set; }
        /// <summary>
        /// Nothing initializes this list, so it stays null until it is set.
        /// </summary>
        public List<Comment> Comments { get; set; }
    }

    public class DraftPost : Post {
    }

    public class Comment {
        public string ID { get; set; }
        public string FileID { get; set; }
        public bool IsApproved { get; set; }
    }

    public class ServiceItem {
    }

    public class Settings {
    }

    public class Stat {
    }
}

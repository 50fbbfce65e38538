/*
 * Declares the storage contracts for the blog's data: the post list, categories, archive months,
 * comments, drafts, posts, settings, stats and service items. IDataContext gathers one of each
 * store behind get-only properties, so callers can reach every store through a single object.
 * ICacheContext hands out ASP.NET CacheDependency objects chosen by CacheType.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using CC = ColorCode;

namespace LiteBlog.Common {
    public interface IArchiveData {
        List<ArchiveMonth> GetArchiveMonths();
        /// <summary>
        /// Archive months are addressed by a string ID, here and in Delete.
        /// </summary>
        void ChangeCount(string archiveID, int number);
        void Create(ArchiveMonth month);
        void Delete(string archiveID);
    }

    public interface IBlogData {
        List<PostInfo> GetBlogItems();
        void Create(PostInfo postInfo);
        void Update(string fileID, string title, string catID);
        void ChangeAuthor(string fileID, string author);
        void ChangeCategory(string fileID, string oldCatID, string newCatID);
        void Delete(string fileID);
    }

    public interface ICacheContext {
        CacheDependency GetDependency(CacheType type);
        /// <summary>
        /// This overload adds an item ID to the cache type.
        /// </summary>
        CacheDependency GetDependency(CacheType type, string id);
    }

    public interface ICategoryData {
        List<Category> GetCategories();
        void ChangeCount(string catID, int number);
        void Insert(Category category);
        void Update(string oldID, Category category);
        void Delete(string catID);
    }

    public interface ICommentData {
        void Refresh();
        List<Comment> GetComments();
        /// <summary>
        /// Insert is the only write in this interface that returns a value, a string.
        /// </summary>
        string Insert(Comment comment);
        void Delete(string commentID);
        void Update(Comment comment);
        void Approve(string commentID);
    }

    /// <summary>
    /// Every property has only a getter, so an implementation fixes its stores and callers cannot
    /// swap them.
    /// </summary>
    public interface IDataContext {
        IBlogData BlogData { get; }
        ICategoryData CategoryData { get; }
        IArchiveData ArchiveData { get; }
        ISettingsData SettingsData { get; }
        IPostData PostData { get; }
        IDraftPostData DraftPostData { get; }
        IDraftData DraftData { get; }
        ICommentData CommentData { get; }
        IStatData StatData { get; }
        IServiceData ServiceData { get; }
    }

    public interface IDraftData {
        void Insert(string draftID, string title);
        void Delete(string draftID);
        List<PostInfo> GetDraftItems();
        /// <summary>
        /// A schedule pairs a draft ID with a publish DateTime.
        /// </summary>
        void AddSchedule(string draftID, DateTime publishDate);
        List<PostInfo> GetScheduledDraftItems();
    }

    public interface IDraftPostData {
        DraftPost Create(string title, string author, DateTime time, string catID);
        /// <summary>
        /// A draft can be created from a title, author, time and category, or from a file ID alone.
        /// </summary>
        DraftPost Create(string fileID);
        DraftPost Load(string fileID);
        void Save(DraftPost post);
        /// <summary>
        /// Publish takes the whole draft and returns a string.
        /// </summary>
        string Publish(DraftPost post);
        void Delete(string fileID);
    }

    public interface IPostData {
        Post Load(string fileID);
        void Save(Post post);
        void Delete(string fileID);
        /// <summary>
        /// Posts have their own comment methods, which take the full Comment rather than an ID as
        /// ICommentData does.
        /// </summary>
        void InsertComment(Comment comment);
        void UpdateComment(Comment comment);
        void DeleteComment(Comment comment);
    }

    public interface IServiceData {
        List<ServiceItem> Load();
        void Save(List<ServiceItem> svcItems);
    }

    public interface ISettingsData {
        /// <summary>
        /// Settings, stats and service items are each loaded and saved as one whole object or list.
        /// </summary>
        Settings Load();
        void Save(Settings settings);
    }

    public interface IStatData {
        Stat Load();
        void Save(Stat stat);
    }
}

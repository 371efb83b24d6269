/*
 * Pairs a tag name with the UI item it marks and an optional runtime object. Instances are made
 * only through CreateTag, because the constructor is private.
 */
using System;

namespace BriraLin.AppContainer
{
    public class TagInfo : IDisposable
    {
        #region Fields

        private bool disposed = false;

        private string tagName = string.Empty;
        private UIItemInfo itemInfo = null;
        private object runtimeTag = null;

        #endregion

        #region Constructor

        private TagInfo(string tagName, UIItemInfo itemInfo)
        {
            this.itemInfo = itemInfo;
            // A null or empty name keeps string.Empty, so a new tag never has a null TagName,
            // although the setter can still assign null.
            if (!string.IsNullOrEmpty(tagName))
                this.tagName = tagName;
        }

        ~TagInfo()
        {
            Dispose();
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
            }
            GC.SuppressFinalize(this);
        }
        #endregion

        public TagInfo Clone(bool deep)
        {
            // Clones the owning item with the same depth and keeps the name. RuntimeTag is not
            // carried over, and a null itemInfo makes this throw NullReferenceException.
            return CreateTag(tagName, itemInfo.Clone(null, deep));
        }

        #region Properties

        public string TagName
        {
            get
            {
                return tagName;
            }
            set
            {
                tagName = value;
            }
        }

        public object RuntimeTag
        {
            get
            {
                return runtimeTag;
            }
            set
            {
                runtimeTag = value;
            }

        }

        public UIItemInfo ItemInfo
        {
            get { return itemInfo; }
        }
        #endregion

        #region Methods

        public static TagInfo CreateTag(string tagName, UIItemInfo itemInfo)
        {
            return new TagInfo(tagName, itemInfo);
        }
        #endregion
    }
}

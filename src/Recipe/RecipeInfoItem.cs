/*
 * Describes recipe files found on disk: each item keeps the file name without extension, the full
 * path, and the creation and last-write times. The constructor that takes a path reads these from
 * the file system once, so later changes to the file are not reflected. Derived types add flags
 * per file kind. Cdf items get Active and Used, which ctf, mcf, kaf2 and fcf items inherit, and
 * ccf items get Active only.
 */
using Brinofen.Pvc.Parameter.Core;
using System;
using System.IO;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeInfoItem : Common.NotifyPropertyChanged, IParameterItem
    {
        #region Fields

        protected string _name;
        protected string _fullName;
        protected DateTime _creation;
        protected DateTime _lastWrite;

        #endregion

        #region Properties
        [DisplayName("Name")]
        [Description("Name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        [DisplayName("FullName")]
        [Description("FullName")]
        public string FullName
        {
            get { return _fullName; }
            set { SetField(ref _fullName, value); }
        }

        [DisplayName("Creation")]
        [Description("Creation")]
        public DateTime Creation
        {
            get { return _creation; }
            set { SetField(ref _creation, value); }
        }

        [DisplayName("LastWrite")]
        [Description("LastWrite")]
        public DateTime LastWrite
        {
            get { return _lastWrite; }
            set { SetField(ref _lastWrite, value); }
        }
        #endregion

        #region Constructor

        public RecipeInfoItem()
        {
        }

        /// <summary>
        /// name is the full path. A null path throws ArgumentNullException from
        /// File.GetCreationTime, after Name and FullName have already been set to null. For a path
        /// to a file that does not exist, the File calls return a fixed placeholder time instead of
        /// throwing.
        /// </summary>
        public RecipeInfoItem(string name)
        {
            Name = Path.GetFileNameWithoutExtension(name);
            FullName = name;
            Creation = File.GetCreationTime(name);
            LastWrite = File.GetLastWriteTime(name);
        }
        #endregion

        #region IParameterItem

        /// <summary>
        /// Shallow copy; the fields are strings and DateTime values, so the clone shares no mutable
        /// state. Derived types keep their own flags in the copy, because MemberwiseClone copies
        /// the runtime type.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            throw new NotImplementedException();
        }

        public void Reset()
        {
        }
        #endregion
    }

    public class RecipeCdfInfoItem : RecipeInfoItem
    {
        #region Fields

        private bool _used;
        private bool _active;

        #endregion

        #region Properties

        [DisplayName("Active")]
        [Description("Active")]
        public bool Active
        {
            get { return _active; }
            set { SetField(ref _active, value); }
        }

        [DisplayName("Used")]
        [Description("Used")]
        public bool Used
        {
            get { return _used; }
            set { SetField(ref _used, value); }
        }
        #endregion

        #region Constructor

        public RecipeCdfInfoItem()
        {
        }

        /// <summary>
        /// Sets the flags after the base constructor has read the file data. Both flags are already
        /// false by default, so the assignments only make the start state explicit.
        /// </summary>
        public RecipeCdfInfoItem(string name)
            : base(name)
        {
            _used = false;
            _active = false;
        }
        #endregion
    }

    public class RecipeCtfInfoItem : RecipeCdfInfoItem
    {
        public RecipeCtfInfoItem()
        {
        }

        public RecipeCtfInfoItem(string name)
            : base(name)
        {
        }
    }

    public class RecipeMcfInfoItem : RecipeCdfInfoItem
    {
        public RecipeMcfInfoItem()
        {
        }

        public RecipeMcfInfoItem(string name)
            : base(name)
        {
        }
    }

    public class RecipeCcfInfoItem : RecipeInfoItem
    {

        private bool _active;
        [DisplayName("Active")]
        [Description("Active")]
        public bool Active
        {
            get { return _active; }
            set { SetField(ref _active, value); }
        }

        #region Constructor

        public RecipeCcfInfoItem()
        {
        }

        public RecipeCcfInfoItem(string name)
            : base(name)
        {

            Active = false;
        }

        #endregion

    }

    /// <summary>
    /// Kaf2 and fcf items add no fields. Because they have only the path constructor, they cannot
    /// be created without reading a file.
    /// </summary>
    public class RecipeKaf2InfoItem : RecipeMcfInfoItem
    {

        public RecipeKaf2InfoItem(string name)
            : base(name)
        {
        }
    }

    public class RecipeFcfInfoItem : RecipeMcfInfoItem
    {

        public RecipeFcfInfoItem(string name)
            : base(name)
        {
        }
    }
}

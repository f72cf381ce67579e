using System.Collections.Generic;
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Batch
{
    /// <summary>
    /// One export subfolder under the data path, with a switch and a rule for automatic dated
    /// subfolders.
    /// </summary>
    public class ExportItemDefition : NotifyPropertyChanged
    {
        private bool _isActive;
        private string _itemPath;
        private AutoSubfolderType _autoSubfolder;
        public bool IsActive
        {
            get { return _isActive; }
            set { SetField(ref _isActive, value, "IsActive"); }
        }

        public string ItemPath
        {
            get { return _itemPath; }
            set { SetField(ref _itemPath, value, "ItemPath"); }
        }

        public AutoSubfolderType AutoSubfolder
        {
            get { return _autoSubfolder; }
            set { SetField(ref _autoSubfolder, value, "AutoSubfolder"); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExportItemDefition()
        {
            _isActive = true;
            _itemPath = "IVCurves";
            _autoSubfolder = AutoSubfolderType.YYYY_MM_DD;
        }

        /// <summary>
        /// Shallow copy; all fields are values or strings, so the clone shares no mutable state.
        /// </summary>
        public ExportItemDefition Clone()
        {
            return MemberwiseClone() as ExportItemDefition;
        }

        /// <summary>
        /// Assigns through the properties so each change raises a notice on this instance.
        /// </summary>
        public void Copy(ExportItemDefition eid)
        {
            this.IsActive = eid.IsActive;
            this.ItemPath = eid.ItemPath;
            this.AutoSubfolder = eid.AutoSubfolder;
        }
    }

    /// <summary>
    /// Root export path and its list of export item definitions.
    /// </summary>
    public class DataExportParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private string _path;
        private List<ExportItemDefition> _items;

        public string Path
        {
            get { return _path; }
            set { SetField(ref _path, value, "Path"); }
        }

        public List<ExportItemDefition> Items
        {
            get { return _items; }
            set { SetField(ref _items, value, "Items"); }
        }

        /// <summary>
        /// A new item exports to Data with no definitions; Create of the parameter gives the
        /// default one. The list starts empty because reading a file adds its definitions to it.
        /// </summary>
        public DataExportParameterItem()
        {
            _path = @"Data";
            _items = new List<ExportItemDefition>();
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Copy gives this item its own copies of the other's definitions.
        /// </summary>
        public DataExportParameterItem(DataExportParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// The clone has its own Items list and definitions.
        /// </summary>
        public IParameterItem Clone()
        {
            return new DataExportParameterItem(this);
        }

        /// <summary>
        /// Path and copies of the definitions are taken; Items is replaced by a new list. A null or
        /// wrong-typed argument fails with NullReferenceException.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            var s = other as DataExportParameterItem;
            Path = s.Path;
            Items = s.Items.ConvertAll(i => i.Clone());
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }
    }

    /// <summary>
    /// File-backed collection of export settings; Create adds the single default item with one
    /// default definition, the IVCurves folder.
    /// </summary>
    [AutoCreate]
    public class DataExportParameter : IFileParameter
    {
        public DataExportParameterItem this[int index]
        {
            get { return base[index] as DataExportParameterItem; }
        }

        public DataExportParameter()
            : base()
        {
        }

        public override void Create()
        {
            this.Add(new DataExportParameterItem() { Items = { new ExportItemDefition() } });
        }
    }
}

/*
 * Holds the cell-class settings: two recipe paths, two file names, a Type that picks one recipe
 * group or two, and a Current index. FileA and FileB are views onto slots 0 and 1 of the File
 * array and write into it in place. The constructors and Copy treat both arrays as having exactly
 * two slots; the copy constructor gives a clone arrays of its own, while Copy writes into this
 * item's existing arrays.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class PvcConfigParameterCellClassesItem : NotifyPropertyChanged, IParameterItem
    {
        [DisplayName("Path")]
        [Description("Path")]
        public string[] Path
        {
            get { return _path; }
            set { SetField(ref _path, value, "Path"); }
        }

        [DisplayName("FileA")]
        [Description("ccf fileA name")]
        public string FileA
        {
            get => File[0];
            set
            {
                // Writes into the array in place, so File's setter never runs; only
                // OnPropertyChanged for FileA is called.
                File[0] = value;
        
                OnPropertyChanged(nameof(FileA));
            }
        }


        [DisplayName("FileB")]
        [Description("ccf fileB name")]
        public string FileB
        {
            get => File[1];
            set
            {
                File[1] = value;
    
                OnPropertyChanged(nameof(FileB));

            }
        }


        [DisplayName("File")]
        [Description("ccf file name")]
        public string[] File
        {
            get => _file;
            set
            {
                // Unlike the SetField properties, this setter calls OnPropertyChanged on every
                // assignment, even when the same array is set again.
                _file = value;
                OnPropertyChanged(nameof(File));
            }
        }

        public int Type
        {
            get { return _type; }
            set { SetField(ref _type, value, "Type"); }
        }
        [XmlIgnore]
        public bool IsFull
        {
            get { return _type == 0; }
        }
        public int Current
        {
            get { return _current; }
            set { SetField(ref _current, value, "Current"); }
        }
        public PvcConfigParameterCellClassesItem()
        {
            _path = new[] { string.Empty, string.Empty };
            _file = new[] { string.Empty, string.Empty };
            _type = 0;
            _current = 0;
        }

        public PvcConfigParameterCellClassesItem(PvcConfigParameterCellClassesItem item)
        {
            // New arrays keep the clone's Path and File apart from the source's; a source array
            // with fewer than two slots throws IndexOutOfRangeException here.
            _path = new string[2];
            _path[0] = item.Path[0];
            _path[1] = item.Path[1];
            _file = new string[2];
            _file[0] = item.File[0];
            _file[1] = item.File[1];
            _current = item.Current;

            _type = item.Type;
        }

        public IParameterItem Clone()
        {
            return new PvcConfigParameterCellClassesItem(this);
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }
        public void Copy(IParameterItem other)
        {
            // other must be a cell-classes item, or item is null and the next line throws
            // NullReferenceException.
            var item = other as PvcConfigParameterCellClassesItem;
            // Element writes bypass the Path and File setters, so only Type and Current go through
            // SetField.
            Path[0] = item.Path[0];
            Path[1] = item.Path[1];
            File[0] = item.File[0];
            File[1] = item.File[1];
            Type = item.Type;
            Current = item.Current;
        }

        public void Reset()
        {

        }

        private int _current;
        private string[] _path;
        private string[] _file;
        private int _type;

    }

}

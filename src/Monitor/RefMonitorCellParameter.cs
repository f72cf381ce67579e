/*
 * Keeps a list of named reference monitor cell settings, each with two calibration factors, a
 * spectral mismatch factor and an active flag, and lets callers list names, look items up and
 * switch which one is active. Create seeds a single item named "default" that is active. Get,
 * GetActive and both SetActive overloads scan by position and compare names exactly, so for Get
 * and GetActive the first match wins.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Brinofen.Pvc.Parameter.Monitor
{
    public class RefMonitorCellParameterItem : NotifyPropertyChanged, IParameterItem
    {
        #region 参数设置
        private string _name;
        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        private string _comment;
        [DisplayName("Comment")]
        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value); }
        }

        private double _calibFactor;
        [DisplayName("CalibFactor")]
        public double CalibFactor
        {
            get { return _calibFactor; }
            set { SetField(ref _calibFactor, value); }
        }

        private double _calibFactorStrom;
        public double CalibFactorStrom
        {
            get { return _calibFactorStrom; }
            set { SetField(ref _calibFactorStrom, value); }
        }

        private double _spectralMismatchFactor;
        [DisplayName("SpectralMismatchFactor")]
        public double SpectralMismatchFactor
        {
            get { return _spectralMismatchFactor; }
            set { SetField(ref _spectralMismatchFactor, value); }
        }

        private bool _active;
        [DisplayName("Active")]
        public bool Active
        {
            get { return _active; }
            set { SetField(ref _active, value); }
        }
        #endregion

        /// <summary>
        /// Name and comment start empty rather than null, and the three factors start at zero.
        /// </summary>
        public RefMonitorCellParameterItem()
        {
            _name = "";
            _comment = "";
        }

        public RefMonitorCellParameterItem(RefMonitorCellParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// All fields are strings, doubles or a bool, so the shallow clone can be changed without
        /// touching the source.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is a different item type; the field
        /// copying itself is done by ReflectionExtension.Copy.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy(this, (RefMonitorCellParameterItem)other);
        }

        /// <summary>
        /// Reports every comparison as unequal and leaves results null.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {
        }
    }

    [AutoCreate]
    public class RefMonitorCellParameter : IFileParameter
    {
        public string[] Names { get => GetNames(); }

        public RefMonitorCellParameterItem this[int index] { get { return base[index] as RefMonitorCellParameterItem; } }

        public RefMonitorCellParameter()
        {
        }
        /// <summary>
        /// The names of all sets, in order, skipping blank names.
        /// </summary>
        private string[] GetNames()
        {
            List<string> names = new List<string>() { };
            for (int i = 0; i < this.Count; i++)
            {
                // Positions in Names can differ from item positions: with items "default", " " and
                // "B", Names is ["default", "B"] and Names[1] is the item at index 2.
                if (string.IsNullOrWhiteSpace(this[i].Name)) continue;
                names.Add(this[i].Name);
            }
            return names.ToArray();
        }

        public override void Create()
        {
            Add(new RefMonitorCellParameterItem() { Name = "default", Comment = "default", Active = true });
        }

        public RefMonitorCellParameterItem Get(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name) return this[i];
            }
            return null;
        }

        public RefMonitorCellParameterItem GetActive()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Active) return this[i];
            }
            return null;
        }

        /// <summary>
        /// Clears every flag, then sets it on each exact name match, so duplicates all become
        /// active and an unknown name leaves no item active, making GetActive return null.
        /// </summary>
        public void SetActive(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Active = false;
                if (this[i].Name == name) this[i].Active = true;
            }
        }

        /// <summary>
        /// Clears every flag before setting the one at index, so one item is active when the index
        /// is valid.
        /// </summary>
        public void SetActive(int index)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Active = false;
            }
            this[index].Active = true;
        }
    }
}

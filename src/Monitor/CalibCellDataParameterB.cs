/*
 * Holds a list of named calibration-data items, tracks which one is active, and lets callers look
 * items up by name and switch the active one by name or by position. Create seeds three items,
 * Data1, Data2 and Default, with only Default active, so ActiveIndex reads 2 right after creation.
 * ActiveIndex, ActiveItem and GetActive each scan from the front and report the first active item,
 * so when several are flagged the lowest position wins.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Monitor
{
    [AutoCreate]
    public class CalibCellDataParameterB : IFileParameter
    {
        public string[] Names { get { return GetNames(); } }

        /// <summary>
        /// Returns -1 when no item is flagged, for example after SetActive with a name that matches
        /// nothing.
        /// </summary>
        public int ActiveIndex
        {
            get
            {
                for(int i = 0; i < Count; i++)
                {
                    if (this[i].Active) return i;
                }
                return -1;
            }
        }

        public CalibCellDataParameterItem ActiveItem
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Active) return this[i];
                }
                return null;
            }
        }

        public CalibCellDataParameterItem this[int index] { get { return base[index] as CalibCellDataParameterItem; } }

        public override void Create()
        {
            Add(new CalibCellDataParameterItem() { Name = "Data1", Comment = "Data1" });
            Add(new CalibCellDataParameterItem() { Name = "Data2", Comment = "Data2" });
            Add(new CalibCellDataParameterItem() { Name = "Default", Comment = "Default", Active=true });
        }

        public CalibCellDataParameterItem Get(string name)
        {
            foreach (CalibCellDataParameterItem item in this)
            {
                if (item.Name == name) return item;
            }
            return null;
        }

        public CalibCellDataParameterItem GetActive()
        {
            foreach (CalibCellDataParameterItem item in this)
            {
                if (item.Active) return item;
            }
            return null;
        }

        /// <summary>
        /// Keeps one entry per item, blank names included, so Names[i] names this[i].
        /// </summary>
        private string[] GetNames()
        {
            var names = new string[Count];
            for(int i = 0; i < this.Count; i++)
            {
                names[i] = this[i].Name;
            }
            return names;
        }
        
        /// <summary>
        /// Every flag is cleared and every item whose name matches exactly is set, so duplicate
        /// names all end up active and an unknown name leaves none active.
        /// </summary>
        public void SetActive(string name)
        {
            for(int i = 0; i < Count; i++)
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

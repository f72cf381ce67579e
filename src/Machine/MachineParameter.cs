/*
 * Keeps machine counters, timestamps and paths as an in-memory parameter set. MachineParameter's
 * Create adds one MachineParameterItem whose five time fields are stamped with the current local
 * time as text and whose Information gets a fixed label. Every field is a bool, int or string, so
 * the shallow MemberwiseClone in Clone already gives an independent copy. Copy carries over only
 * the five time strings, leaving the target's counts, paths and flags as they were.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;

namespace Brinofen.Pvc.Parameter.Machine
{
    public class MachineParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private bool _isBin;
        private bool _isCellId;
        private string _path;
        private string _information;
        private int _meascount;
        private string _meastime;
        private int _measrecount;
        private string _measretime;

        /// <summary>
        /// The load and light use counts are stored as strings, unlike the int measure, flash and
        /// cell contact counters.
        /// </summary>
        private string _loadcount;
        private string _loadtime;

        private int _flashcount;
        private string _flashtime;
        private int _flashrecount;
        private string _flashretime;

        private int _cellcontactcount;
        private string _cellcontacttime;
        private int _cellcontrecount;
        private string _cellcontretime;

        private string _lightusecount;
        private string _lightusetime;

        private string _counterdirectory;

        /// <summary>
        /// Information is free text. Create sets it to a fixed label, and nothing else in this type
        /// reads it.
        /// </summary>
        public string Information
        {
            get { return _information; }
            set { SetField(ref _information, value); }
        }


        /// <summary>
        /// The measure, flash and cell contact counters each have a Re twin kept in the same shape:
        /// an int count paired with a string time.
        /// </summary>
        public int MeasureCount
        {
            get { return _meascount; }
            set { SetField(ref _meascount, value); }
        }

        public string MeasureTime
        {
            get { return _meastime; }
            set { SetField(ref _meastime, value); }
        }

        public int MeasureReCount
        {
            get { return _measrecount; }
            set { SetField(ref _measrecount, value); }
        }

        public string MeasureReTime
        {
            get { return _measretime; }
            set { SetField(ref _measretime, value); }
        }

        public string LoadCount
        {
            get { return _loadcount; }
            set { SetField(ref _loadcount, value); }
        }

        public string LoadTime
        {
            get { return _loadtime; }
            set { SetField(ref _loadtime, value); }
        }

        public int FlashCount
        {
            get { return _flashcount; }
            set { SetField(ref _flashcount, value); }
        }
        public string FlashTime
        {
            get { return _flashtime; }
            set { SetField(ref _flashtime, value); }
        }

        public int FlashReCount
        {
            get { return _flashrecount; }
            set { SetField(ref _flashrecount, value); }
        }
        public string FlashReTime
        {
            get { return _flashretime; }
            set { SetField(ref _flashretime, value); }
        }

        public int CellContactCount
        {
            get { return _cellcontactcount; }
            set { SetField(ref _cellcontactcount, value); }
        }
        public string CellContactTime
        {
            get { return _cellcontacttime; }
            set { SetField(ref _cellcontacttime, value); }
        }

        public int CellContactReCount
        {
            get { return _cellcontrecount; }
            set { SetField(ref _cellcontrecount, value); }
        }
        public string CellContactReTime
        {
            get { return _cellcontretime; }
            set { SetField(ref _cellcontretime, value); }
        }


        public string LightUseCount
        {
            get { return _lightusecount; }
            set { SetField(ref _lightusecount, value); }
        }

        public string LightUseTime
        {
            get { return _lightusetime; }
            set { SetField(ref _lightusetime, value); }
        }


        /// <summary>
        /// CounterDirectory is stored exactly as given; nothing in this type checks that the
        /// directory exists or normalizes the text.
        /// </summary>
        public string CounterDirectory
        {
            get { return _counterdirectory; }
            set { SetField(ref _counterdirectory, value); }
        }

        public string Path
        {
            get { return _path; }
            set { SetField(ref _path, value); }
        }

        public bool IsBin
        {
            get { return _isBin; }
            set { SetField(ref _isBin, value); }
        }
        public bool IsCellId
        {
            get { return _isCellId; }
            set { SetField(ref _isCellId, value); }
        }
        /// <summary>
        /// This is the only field with a non-default starting value: it starts true, while IsBin
        /// and IsCellId start false.
        /// </summary>
        private bool _isBinWithCellId = true;

        public bool IsBinWithCellId
        {
            get { return _isBinWithCellId; }
            set { SetField(ref _isBinWithCellId, value); }
        }

        public MachineParameterItem()
        {

        }
        /// <summary>
        /// Sets only the five time strings, writing to the fields directly and skipping the
        /// setters. Every count starts at 0, every other string at null and IsBinWithCellId at
        /// true.
        /// </summary>
        public MachineParameterItem(string MeasureTime, string LoadTime, string FlashTime, string LightUseTime,string CellContactTime)
        {
            _meastime = MeasureTime;
            _loadtime = LoadTime;
            _flashtime = FlashTime;
            _lightusetime = LightUseTime;
            _cellcontacttime = CellContactTime;
        }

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
            // A null argument, or one of another type, makes obj null, and the first read from it
            // throws.
            MachineParameterItem obj = other as MachineParameterItem;
            this.MeasureTime = obj.MeasureTime;
            this.LoadTime = obj.LoadTime;
            this.FlashTime = obj.FlashTime;
            this.LightUseTime = obj.LightUseTime;
            this.CellContactTime = obj.CellContactTime;
        }

        public void Reset()
        {
        }
    }

    [AutoCreate]
    public class MachineParameter : IMemoryParameter
    {
        /// <summary>
        /// Returns null when the entry at index is not a MachineParameterItem.
        /// </summary>
        public MachineParameterItem this[int index] => base[index] as MachineParameterItem;
        public MachineParameter()
        {

        }
        public override void Create()
        {
            // Each DateTime.Now call is separate, so the five stamps can differ if a tick passes
            // between them. ToString formats with the current culture, so the stored text depends
            // on the machine's locale settings.
            string MeasTime = DateTime.Now.ToString();
            string LoadTime = DateTime.Now.ToString();
            string FlashTime = DateTime.Now.ToString();
            string lightusetime= DateTime.Now.ToString();
            string cellcontacttime = DateTime.Now.ToString();
            this.Add(new MachineParameterItem(MeasTime, LoadTime, FlashTime, lightusetime, cellcontacttime) { Information = "PVC-1" });          
        }
    }
  
}

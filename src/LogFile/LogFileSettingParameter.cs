/*
 * Keeps log file settings as a parameter set. LogFileSettingParamter's Create adds one item built
 * from fixed defaults, and the typed indexer casts entries back to LogFileSettingParamterItem.
 * Each item holds a bool array of log selections plus five scalar settings. Clone gives the copy
 * its own array, while Copy writes the source's flags into the target's existing array.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;

namespace Brinofen.Pvc.Parameter.LogFile
{
    public class LogFileSettingParamterItem : NotifyPropertyChanged, IParameterItem
    {
        private bool[] _selectLog;
        private int _logLevel;
        private bool _isCreaWeekly;
        private int _selectProfix;
        private int _saveDays;
        private int _fileSize;

        public bool[] SelectLog
        {
            get { return _selectLog; }
            set { SetField(ref _selectLog, value); }
        }

        public int LogLevel
        {
            get { return _logLevel; }
            set { SetField(ref _logLevel, value); }
        }

        public bool IsCreateWeekly
        {
            get { return _isCreaWeekly; }
            set { SetField(ref _isCreaWeekly, value); }
        }

        public int SelectProfix
        {
            get { return _selectProfix; }
            set { SetField(ref _selectProfix, value); }
        }

        public int SaveDay
        {
            get { return _saveDays; }
            set { SetField(ref _saveDays, value); }
        }

        public int FileSize
        {
            get { return _fileSize; }
            set { SetField(ref _fileSize, value); }
        }

        public LogFileSettingParamterItem()
        {

        }
        public LogFileSettingParamterItem(bool[] selectLog,int logLevel,bool isCreaWeekly,int selectProfix,int saveDays,int fileSize)
        {
            // The constructor stores the array reference it is given, so the caller and the item
            // share the same flags until Clone or a new assignment replaces the array.
            _selectLog = selectLog;
            _logLevel = logLevel;
            _isCreaWeekly = isCreaWeekly;
            _selectProfix = selectProfix;
            _saveDays = saveDays;
            _fileSize = fileSize;
        }
        /// <summary>
        /// The clone gets its own copy of the SelectLog array.
        /// </summary>
        public IParameterItem Clone()
        {
            // MemberwiseClone already copies the five value-type settings, so only the array needs
            // its own copy; a null array stays null.
            var item = MemberwiseClone() as LogFileSettingParamterItem;
            item._selectLog = (bool[])_selectLog?.Clone();
            return item;
        }
        public void Copy(IParameterItem other)
        {
            LogFileSettingParamterItem obj = other as LogFileSettingParamterItem;
            // Writes the source flags into this item's existing array instead of replacing it.
            // This item's SelectLog must therefore be non-null and at least as long as the
            // source's, and entries past the source's length keep their old values. A null
            // argument, or one of another type, makes obj null and throws on this line.
            Array.Copy(obj.SelectLog, this.SelectLog, obj.SelectLog.Length);
            this.FileSize = obj.FileSize;
            this.SelectProfix = obj.SelectProfix;
            this.IsCreateWeekly = obj.IsCreateWeekly;
            this.LogLevel = obj.LogLevel;
            this.SaveDay = obj.SaveDay;
        }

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
    public class LogFileSettingParamter : IFileParameter
    {
        public LogFileSettingParamterItem this[int index] => base[index] as LogFileSettingParamterItem;

        public LogFileSettingParamter()
        {

        }
        public override void Create()
        {
            // A fresh array is built on each call to Create, so separately created items never
            // share flags; this default holds 37 entries.
            bool[] selectLog = new bool[] { true, false, true, true, true, true, false, true, true, false, true, true, true, true, true,
true, true, true, true, true, true, false, true, true, false, true, true, true, true, true, true, true, true, true, true, true, true };
            this.Add(new LogFileSettingParamterItem(selectLog, logLevel: 5, isCreaWeekly: true, selectProfix: 2, saveDays: 333, fileSize: 22));
        }
    }
}

/*
 * Holds the charge settings: a database folder, two database names, two comments, and a reference
 * pattern with an on/off flag. Each value lives in its own field and is set through SetField.
 * Comments and Databases build a new two-element array from the A and B fields on every get, so
 * writing into a returned array leaves the item unchanged; both are XmlIgnore, so only the single
 * fields are serialized. The constructor starts every string empty rather than null, and Copy
 * leaves the item unchanged.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class PvcConfigParameterChargeItem : NotifyPropertyChanged, IParameterItem
    {
        public string DatabasePath
        {
            get { return _databasePath; }
            set { SetField(ref _databasePath, value, "DatabasePath"); }
        }
        [XmlIgnore]
        public string[] Comments
        {
            // Index 0 holds A and index 1 holds B.
            get { return new[] { _commentA, _commentB }; }
        }
        public string CommentA
        {
            get { return _commentA; }
            set { SetField(ref _commentA, value, "CommentA"); }
        }
        public string CommentB
        {
            get { return _commentB; }
            set { SetField(ref _commentB, value, "CommentB"); }
        }
        [XmlIgnore]
        public string[] Databases
        {
            // The same order as Comments: index 0 is DatabaseA, index 1 is DatabaseB.
            get { return new[] { _databaseA, _databaseB }; }
        }
        public string DatabaseA
        {
            get { return _databaseA; }
            set { SetField(ref _databaseA, value, "DatabaseA"); }
        }
        public string DatabaseB
        {
            get { return _databaseB; }
            set { SetField(ref _databaseB, value, "DatabaseB"); }
        }
        public string ReferencePattern
        {
            get { return _referencePattern; }
            set { SetField(ref _referencePattern, value, "ReferencePattern"); }
        }
        public bool ReferencePatternActive
        {
            get { return _referencePatternActive; }
            set { SetField(ref _referencePatternActive, value, "ReferencePatternActive"); }
        }



        public PvcConfigParameterChargeItem()
        {
            _databasePath = string.Empty;
            _databaseA = string.Empty;
            _databaseB = string.Empty;
            _commentA = string.Empty;
            _commentB = string.Empty;
            _referencePattern = string.Empty;
        }

        public IParameterItem Clone()
        {
            // Every field is a string or a bool, so the shallow copy shares nothing that can be
            // changed in place.
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // Nothing is copied.
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }

        private string _databasePath;
        private string _databaseA;
        private string _databaseB;
        private string _commentA;
        private string _commentB;
        private string _referencePattern;
        /// <summary>
        /// Starts false, as the constructor does not set it.
        /// </summary>
        private bool _referencePatternActive;
    }

}

/*
 * Holds the interface language as one string that starts as "zh", set through SetField. Clone is a
 * shallow copy, which is enough for a single immutable string; Copy changes nothing, and Compare
 * returns false with null results.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class PvcConfigParameterLanguageItem : NotifyPropertyChanged, IParameterItem
    {
        public string Language
        {
            get { return _language; }
            set { SetField(ref _language, value, "Language"); }
        }

        public PvcConfigParameterLanguageItem()
        {
            _language = "zh";
        }

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }

        private string _language;
    }

}

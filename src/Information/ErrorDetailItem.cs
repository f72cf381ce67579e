/*
 * Holds one error-detail record as a set of bindable properties: three integers (DetailsId,
 * DetailsNo, TypeId) and seven strings. Each value is kept in a private field and written only
 * through the SetField helper inherited from Common.NotifyPropertyChanged. No property checks or
 * converts its value, so any int, and null or empty strings, are accepted as given.
 */
using Brinofen.Pvc.Parameter.Core;
namespace Brinofen.Pvc.Parameter.Information
{
    /// <summary>
    /// Gets change notification from Common.NotifyPropertyChanged and implements IParameterItem, as
    /// the other parameter item types do.
    /// </summary>
    public class ErrorDetailItem : Common.NotifyPropertyChanged, IParameterItem
    {

        #region 字段
        /// <summary>
        /// The backing fields start at 0 for the integers and null for the strings, because no
        /// constructor sets other defaults.
        /// </summary>
        private int _detailsId;
        private int _detailsNo;
        private int _typeId;
        private string _detailsName;
        private string _gui;
        private string _measurement;
        private string _operationMode;
        private string _dataPoints;
        private string _mes;
        private string _pif;

        #endregion

        #region 公共属性
        public int DetailsId
        {
            get { return _detailsId; }
            set { SetField(ref _detailsId, value); }
        }
        public int DetailsNo
        {
            get { return _detailsNo; }
            set { SetField(ref _detailsNo, value); }
        }
        public int TypeId
        {
            get { return _typeId; }
            set { SetField(ref _typeId, value); }
        }
        public string DetailsName
        {
            get { return _detailsName; }
            set { SetField(ref _detailsName, value); }
        }
        /// <summary>
        /// GUI, MES and PIF are used as the property names stand; like the other properties, they
        /// only store and return the text.
        /// </summary>
        public string GUI
        {
            get { return _gui; }
            set { SetField(ref _gui, value); }
        }
        public string Measurement
        {
            get { return _measurement; }
            set { SetField(ref _measurement, value); }
        }
        public string OperationMode
        {
            get { return _operationMode; }
            set { SetField(ref _operationMode, value); }
        }
        public string MES
        {
            get { return _mes; }
            set { SetField(ref _mes, value); }
        }
        public string PIF
        {
            get { return _pif; }
            set { SetField(ref _pif, value); }
        }
        /// <summary>
        /// DataPoints is one string, not a collection, so any structure inside it is not checked
        /// here.
        /// </summary>
        public string DataPoints
        {
            get { return _dataPoints; }
            set { SetField(ref _dataPoints, value); }
        }
        #endregion

        #region IParameterItem 接口

        public IParameterItem Clone()
        {
            throw new System.NotImplementedException();
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new System.NotImplementedException();
        }

        public void Copy(IParameterItem other)
        {
            throw new System.NotImplementedException();
        }

        public void Reset()
        {
            throw new System.NotImplementedException();
        }

        #endregion

    }
}

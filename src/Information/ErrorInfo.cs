/*
 * Defines two error record types that implement the parameter-item interface without real clone,
 * copy or compare support. ErrorInfoItem carries ids, names, mode and interface fields, US and CN
 * error and advisory texts, a solution, a description, a time and an error number, plus a list of
 * child ErrorInfoItems for nesting. ErrorTypeItem groups ErrorDetailItem entries under a type id
 * and name. Each setter raises a change notification through SetField. ErrorTypeItem throws
 * NotSupportedException from every IParameterItem method, so both types are filled and read
 * through their properties.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Information
{
    /// <summary>
    /// Error record whose ErrorNo and two ids are integers, while every other value, including
    /// TimeOut and DataPoints, is held as a string.
    /// </summary>
    public class ErrorInfoItem : NotifyPropertyChanged, IParameterItem
    {
        private int _typeId;
        private int _detailsId;
        private string _name;
        private string _typeName;
        private string _detailsNo;
        private string _detailsNoInfo;
        private string _detailsName;
        private string _gui;
        private string _measurement;
        private string _operationMode;

        private string _dataPoints;
        private string _mes;
        private string _pif;
        private string _timeOut;

        private string _errorTextUS;
        private string _adisoryTextUS;

        private string _errorTextCN;
        private string _adisoryTextCN;

        private string _solution;
        private string _description;

        private string _time;
        private int _errorNo;

        /// <summary>
        /// Child records of the same type, which lets an entry hold sub-entries to any depth.
        /// </summary>
        private List<ErrorInfoItem> _items;
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value, "Name"); }
        }

        public string TypeName
        {
            get { return _typeName; }
            set { SetField(ref _typeName, value, "TypeName"); }
        }

        public int DetailsId
        {
            get { return _detailsId; }
            set { SetField(ref _detailsId, value, "DetailsId"); }
        }

        public string DtailsNo
        {
            get { return _detailsNo; }
            set { SetField(ref _detailsNo, value, "DtailsNo"); }
        }

        public string DetailsNoInfo
        {
            get { return _detailsNoInfo; }
            set { SetField(ref _detailsNoInfo, value, "DetailsNoInfo"); }
        }

        public int TypeId
        {
            get { return _typeId; }
            set { SetField(ref _typeId, value, "TypeId"); }
        }

        public string DetailsName
        {
            get { return _detailsName; }
            set { SetField(ref _detailsName, value, "DetailsName"); }
        }

        public string GUI
        {
            get { return _gui; }
            set { SetField(ref _gui, value, "GUI"); }
        }

        public string Measurement
        {
            get { return _measurement; }
            set { SetField(ref _measurement, value, "Measurement"); }
        }

        public string OperationMode
        {
            get { return _operationMode; }
            set { SetField(ref _operationMode, value, "OperationMode"); }
        }

        public string MES
        {
            get { return _mes; }
            set { SetField(ref _mes, value, "MES"); }
        }

        public string PIF
        {
            get { return _pif; }
            set { SetField(ref _pif, value, "PIF"); }
        }

        public string DataPoints
        {
            get { return _dataPoints; }
            set { SetField(ref _dataPoints, value, "DataPoints"); }
        }

        public string ErrorTextUS
        {
            get { return _errorTextUS; }
            set { SetField(ref _errorTextUS, value, "ErrorTextUS"); }
        }

        public string AdisoryTextUS
        {
            get { return _adisoryTextUS; }
            set { SetField(ref _adisoryTextUS, value, "AdisoryTextUS"); }
        }

        public string ErrorTextCN
        {
            get { return _errorTextCN; }
            set { SetField(ref _errorTextCN, value, "ErrorTextCN"); }
        }

        public string AdisoryTextCN
        {
            get { return _adisoryTextCN; }
            set { SetField(ref _adisoryTextCN, value, "AdisoryTextCN"); }
        }

        public string TimeOut
        {
            get { return _timeOut; }
            set { SetField(ref _timeOut, value, "TimeOut"); }
        }

        /// <summary>
        /// DisplayName and Description from System.ComponentModel supply the label and help text
        /// that a property grid shows for this list.
        /// </summary>
        [DisplayName("Items")]
        [Description("Items")]
        public List<ErrorInfoItem> Items
        {
            get { return _items; }
            set { SetField(ref _items, value, "Items"); }
        }

        public string Solution
        {
            get { return _solution; }
            set { SetField(ref _solution, value, "Solution"); }
        }

        public string Description
        {
            get { return _description; }
            set { SetField(ref _description, value, "Description"); }
        }

        /// <summary>
        /// Time is held as text rather than a DateTime, so assigning it does no parsing or format
        /// check.
        /// </summary>
        public string Time
        {
            get { return _time; }
            set { SetField(ref _time, value, "Time"); }
        }

        public int ErrorNo
        {
            get { return _errorNo; }
            set { SetField(ref _errorNo, value, "ErrorNo"); }
        }

        /// <summary>
        /// Only Items is created here. The strings stay null and the integers 0 until set, so a
        /// fresh item has an empty child list but no text.
        /// </summary>
        public ErrorInfoItem()
        {
            _items = new List<ErrorInfoItem>();
        }

        /// <summary>
        /// Throws NotSupportedException, so generic code that clones parameter items cannot be used
        /// with this type.
        /// </summary>
        public IParameterItem Clone()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always reports no match and gives no result entries, whatever other is.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// No field is assigned, so calling Copy leaves this item unchanged.
        /// </summary>
        public void Copy(IParameterItem other)
        {
        }

        public void Reset()
        {
        }


    }



    /// <summary>
    /// Groups ErrorDetailItem entries under a numeric type id and a type name. The constructor
    /// creates the list, so Items starts empty rather than null.
    /// </summary>
    public class ErrorTypeItem : NotifyPropertyChanged, IParameterItem
    {
        private int _typeId;
        private List<ErrorDetailItem> _items;

        private string _typeName;
        public int TypeId
        {
            get { return _typeId; }
            set { SetField(ref _typeId, value, "TypeId"); }
        }

        public string TypeName
        {
            get { return _typeName; }
            set { SetField(ref _typeName, value, "TypeName"); }
        }

        public List<ErrorDetailItem> Items
        {
            get { return _items; }
            set { SetField(ref _items, value, "Items"); }
        }

        public ErrorTypeItem()
        {
            _items = new List<ErrorDetailItem>();
        }

        /// <summary>
        /// This member and the three IParameterItem members after it all throw
        /// NotSupportedException, so this type works only as a property container.
        /// </summary>
        public IParameterItem Clone()
        {
            throw new NotSupportedException();
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new NotSupportedException();
        }

        public void Copy(IParameterItem other)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reset also throws here, while ErrorInfoItem's Reset does nothing, so generic reset code
        /// must not reach this type.
        /// </summary>
        public void Reset()
        {
            throw new NotSupportedException();
        }
    }
}

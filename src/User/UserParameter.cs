/*
 * Stores one user record: ids, name, password, type, login, operator and two dates, each exposed
 * through a SetField property. UserParameter is a memory parameter with one item, and Current
 * returns that item. Clone returns null when the name is empty. Copy transfers only four of the
 * fields. UserTypeParameter is a plain pair of TypeId and TypeName with automatic properties.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;

namespace Brinofen.Pvc.Parameter.User
{
    public class UserParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private int _userId;
        private string _name;
        private string _userPwd;
        private int _typeId;
        private string _typeName;
        private string _login;
        private int _operatorId;
        private string _operatorName;
        private DateTime _createDate;
        private DateTime _updateDate;

        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        public string UserPwd
        {
            get { return _userPwd; }
            set { SetField(ref _userPwd, value); }
        }

        public int TypeId
        {
            get { return _typeId; }
            set { SetField(ref _typeId, value); }
        }

        public string TypeName
        {
            get { return _typeName; }
            set { SetField(ref _typeName, value); }
        }

        public string Login
        {
            get { return _login; }
            set { SetField(ref _login, value); }
        }

        public int OperatorId
        {
            get { return _operatorId; }
            set { SetField(ref _operatorId, value); }
        }
        public string OperatorName
        {
            get { return _operatorName; }
            set { SetField(ref _operatorName, value); }
        }
        public int UserId
        {
            get { return _userId; }
            set { SetField(ref _userId, value); }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set { SetField(ref _createDate, value); }
        }

        public DateTime UpdateDate
        {
            get { return _updateDate; }
            set { SetField(ref _updateDate, value); }
        }

        public IParameterItem Clone()
        {
            // The memberwise copy takes every field, including UserPwd and both dates.
            var item = this.MemberwiseClone() as UserParameterItem;
            // A user without a Name cannot be cloned. Callers get null and must handle it, for
            // example when the default item from Create has not been filled in yet.
            if (string.IsNullOrEmpty(item.Name))
            {
                return null;
            }
            item.Name = Name;
            item.OperatorName = OperatorName;
            return item;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            // other must be a UserParameterItem. Only Name, OperatorName, UserId and TypeId are
            // copied; UserPwd, TypeName, Login, OperatorId and the two dates keep this item's own
            // values.
            var p = other as UserParameterItem;
            Name = p.Name;
            OperatorName = p.OperatorName;
            UserId = p.UserId;
            TypeId = p.TypeId;
        }

        public void Reset()
        {
        }
    }

    [AutoCreate]
    public class UserParameter : IMemoryParameter
    {
        /// <summary>
        /// A typed indexer over the base one; the cast gives null for an item that is not a
        /// UserParameterItem.
        /// </summary>
        public UserParameterItem this[int index] { get { return base[index] as UserParameterItem; } }
        public UserParameterItem Current { get { return this[0]; } }

        public override void Create()
        {
            // Adds one empty user, which Current reads at index 0. Its Name is null until it is
            // set, so Clone on it returns null until then.
            Add(new UserParameterItem());
        }
    }

    public class UserTypeParameter
    {
        public int TypeId { get; set; }
        public string TypeName { get; set; }
    }
}

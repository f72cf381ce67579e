/*
 * Describes one named formula with a description, a unit, display decimals and a Result. Name,
 * Description, Unit, Decimals and Formula are written to XML. IsValid and Result are marked
 * XmlIgnore, so a loaded item starts with Result at the constructor's negative infinity. Clone
 * gives a shallow copy, and Copy casts the other item before using the generic Copy extension.
 */
using System;
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeKaf2ParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Strings start empty rather than null, and Decimals starts at 3. Result starts at
        /// negative infinity, so an item that has never been given a Result can be told apart from
        /// one holding 0.
        /// </summary>
        public RecipeKaf2ParameterItem()
        {
            _description = "";
            _unit = "";
            _name = "";
            _formula = "";
            _decimals = 3;
            _result = Double.NegativeInfinity;

        }



        private string _description;
        private string _unit;
        private string _name;
        private int _decimals;
        private string _formula;
        private double _result;
        public string Name
        {
            get { return _name; }
            set
            {
                SetField(ref _name, value, "Name");
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                SetField(ref _description, value, "Description");
            }
        }

        public string Unit
        {
            get { return _unit; }
            set
            {
                SetField(ref _unit, value, "Unit");
            }
        }

        public int Decimals
        {
            get { return _decimals; }
            set
            {
                SetField(ref _decimals, value, "Decimals");
            }
        }

        public string Formula
        {
            get { return _formula; }
            set
            {
                SetField(ref _formula, value, "Formula");
            }
        }

        /// <summary>
        /// IsValid requires both Name and Formula to contain a non-whitespace character. For
        /// example, Name "P" with Formula " " gives false. Description, Unit and Decimals play no
        /// part.
        /// </summary>
        [XmlIgnore]
        public bool IsValid => !string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(Formula);

        [XmlIgnore]
        public double Result
        {
            get => _result;
            set
            {
                SetField(ref _result, value, "Result");
            }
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

        /// <summary>
        /// The explicit cast throws InvalidCastException when other is a different item type.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeKaf2ParameterItem>((RecipeKaf2ParameterItem)other);
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }




    }

}

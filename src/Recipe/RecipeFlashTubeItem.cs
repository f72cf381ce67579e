/*
 * Holds a single Type string with change notification through SetField. Clone makes a shallow
 * copy, and Copy casts the other item before handing it to the generic Copy extension.
 */
using System;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;
namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeFlashTubeItem : NotifyPropertyChanged, IParameterItem
    {
        private string _type;

        public string Type
        {
            get { return _type; }
            set
            {
                SetField(ref _type, value, "Type");
            }
        }







        /// <summary>
        /// Type is set through the property rather than the field. It therefore starts as an empty
        /// string instead of null, and the value passes through SetField.
        /// </summary>
        public RecipeFlashTubeItem()
        {
            Type = "";
        }

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new NotImplementedException();
        }

        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeFlashTubeItem>((RecipeFlashTubeItem)other);
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }




    }
}

/*
 * An item with no values of its own that still implements IParameterItem, so it can occupy a
 * recipe slot. Clone returns a shallow copy, and Copy casts the other item and passes it to the
 * generic Copy extension.
 */
using System;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeFcfParameterItem : NotifyPropertyChanged, IParameterItem
    {

        public RecipeFcfParameterItem()
        {
            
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
            this.Copy<RecipeFcfParameterItem>((RecipeFcfParameterItem)other);
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }



    }
}

/*
 * Stores load and feedback voltages, feedback statistics, three curve strings, an array of
 * feedback values and an auto-adaptation flag. Each setter raises change notification through
 * SetField with its property name. The constructor makes the curve strings empty rather than null
 * and turns the flag on, while the array starts null. Copy assigns each property by hand instead
 * of using the generic Copy extension. It fills the target's existing feedback array, so the
 * target keeps its own array instance and length.
 */
using System;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;
namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeAdaptedItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Curve strings start empty, so a new item never returns null for them, and Autoadaptation
        /// defaults to true. Feedbacks is left null, so Copy skips the array until one is assigned.
        /// </summary>
        public RecipeAdaptedItem()
        {
            _fetCurve1 = "";
            _fetCurve2 = "";
            _fetCurve3 = "";
            _autoadaptation = true;
        }
        private double _beforeXFVol;
        private double _afterXFVol;
        private double _actualLoadVoltage;
        private int _feedbackCellVoltageMv;
        private double _feedbackMaxVal;
        private double _feedbackMinVal;
        private double _feedbackAvgVal;
        private string _fetCurve1;
        private string _fetCurve2;
        private string _fetCurve3;
        private double[] _feedbacks;
        private bool _autoadaptation;

        public double ActualLoadVoltage
        {
            get { return _actualLoadVoltage; }
            set
            {
                SetField(ref _actualLoadVoltage, value, "ActualLoadVoltage");
            }
        }
        public int FeedbackCellVoltageMv
        {
            get { return _feedbackCellVoltageMv; }
            set
            {
                SetField(ref _feedbackCellVoltageMv, value, "FeedbackCellVoltageMv");
            }
        }
        public double FeedbackMaxVal
        {
            get { return _feedbackMaxVal; }
            set
            {
                SetField(ref _feedbackMaxVal, value, "FeedbackMaxVal");
            }
        }
        public double FeedbackMinVal
        {
            get { return _feedbackMinVal; }
            set
            {
                SetField(ref _feedbackMinVal, value, "FeedbackMinVal");
            }
        }
        public double FeedbackAvgVal
        {
            get { return _feedbackAvgVal; }
            set
            {
                SetField(ref _feedbackAvgVal, value, "FeedbackAvgVal");
            }
        }
        public string FETCurve1
        {
            get { return _fetCurve1; }
            set
            {
                SetField(ref _fetCurve1, value, "FETCurve1");
            }
        }
        public string FETCurve2
        {
            get { return _fetCurve2; }
            set
            {
                SetField(ref _fetCurve2, value, "FETCurve2");
            }
        }
        public string FETCurve3
        {
            get { return _fetCurve3; }
            set
            {
                SetField(ref _fetCurve3, value, "FETCurve3");
            }
        }
        /// <summary>
        /// Assigning Feedbacks replaces the whole array reference. Changing elements in place goes
        /// through no setter, so those writes never pass through SetField.
        /// </summary>
        public double[] Feedbacks
        {
            get { return _feedbacks; }
            set
            {
                SetField(ref _feedbacks, value, "Feedbacks");
            }
        }
        public double AfterXFVol
        {
            get { return _afterXFVol; }
            set
            {
                SetField(ref _afterXFVol, value, "AfterXFVol");
            }
        }
        public double BeforeXFVol
        {
            get { return _beforeXFVol; }
            set
            {
                SetField(ref _beforeXFVol, value, "BeforeXFVol");
            }
        }
        public bool Autoadaptation
        {
            get { return _autoadaptation; }
            set
            {
                SetField(ref _autoadaptation, value, "Autoadaptation");
            }
        }





        /// <summary>
        /// This is a shallow copy, so the clone and the original share one Feedbacks array. Element
        /// writes through either item, including those made by Copy, are seen by both.
        /// </summary>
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
        /// other is cast with as, so null or a different item type gives null, and the first
        /// property read then throws NullReferenceException. Scalars and strings are assigned
        /// through their setters, so each one passes through SetField.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            var adpatedItem = other as RecipeAdaptedItem;
            ActualLoadVoltage = adpatedItem.ActualLoadVoltage;
            FeedbackCellVoltageMv = adpatedItem.FeedbackCellVoltageMv;
            FeedbackMaxVal = adpatedItem.FeedbackMaxVal;
            FeedbackMinVal = adpatedItem.FeedbackMinVal;
            FeedbackAvgVal = adpatedItem.FeedbackAvgVal;
            FETCurve1 = adpatedItem.FETCurve1;
            FETCurve2 = adpatedItem.FETCurve2;
            FETCurve3 = adpatedItem.FETCurve3;
            Autoadaptation = adpatedItem.Autoadaptation;
            BeforeXFVol = adpatedItem.BeforeXFVol;
            AfterXFVol = adpatedItem.AfterXFVol;
            // Feedbacks are copied element by element into the existing array instead of replacing
            // it. Nothing is copied when either array is null. The count copied is the shorter
            // array's length, so a target of length 4 receives source elements 0 to 3.
            if (adpatedItem.Feedbacks != null && Feedbacks != null)
            {
                Array.Copy(adpatedItem.Feedbacks, Feedbacks, Math.Min(Feedbacks.Length, adpatedItem.Feedbacks.Length));
            }
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }





    }
}

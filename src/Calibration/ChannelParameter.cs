/*
 * Holds calibration data for measurement channels and fills it with fixed defaults.
 * ChannelParameterItem keeps four plain arrays and nine lists of coefficient arrays. Each is
 * exposed through a property whose setter goes through SetField of its NotifyPropertyChanged base.
 * GetChannelList fixes the order of the nine lists, and Set relies on that order to pick a list by
 * integer channel and overwrite its arrays in place. Clone returns an item that shares no array or
 * list with the source. ChannelParameter and ChannelParameterB each build one item from identical
 * literal values in Create and add it.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Collections.Generic;

namespace Brinofen.Pvc.Parameter.Calibration
{
    public class ChannelParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private int[] _volCorrLoad;
        /// <summary>
        /// Which load should be taken for the respective measurement
        /// The number is used as index for the Load arrays        
        /// </summary>
        public int[] VolCorrLoad
        {
            get { return _volCorrLoad; }
            set { SetField(ref _volCorrLoad, value); }
        }

        /// <summary>
        /// Voltage, Current and Load hold plain value arrays; the defaults give them 5, 8 and 4
        /// entries.
        /// </summary>
        private double[] _voltage;
        public double[] Voltage
        {
            get { return _voltage; }
            set { SetField(ref _voltage, value); }
        }

        private double[] _current;
        public double[] Current
        {
            get { return _current; }
            set { SetField(ref _current, value); }
        }

        private double[] _load;
        public double[] Load
        {
            get { return _load; }
            set { SetField(ref _load, value); }
        }

        /// <summary>
        /// Each Calbration list holds one coefficient array per entry. Its position in
        /// GetChannelList is the channel number that Set takes.
        /// </summary>
        private List<double[]> _calbLoad;
        public List<double[]> CalbrationLoad
        {
            get { return _calbLoad; }
            set { SetField(ref _calbLoad, value); }
        }

        private List<double[]> _calbVol;
        public List<double[]> CalbrationVol
        {
            get { return _calbVol; }
            set { SetField(ref _calbVol, value); }
        }

        private List<double[]> _calbInsol2;
        public List<double[]> CalbrationInsol2
        {
            get { return _calbInsol2; }
            set { SetField(ref _calbInsol2, value); }
        }


        private List<double[]> _calbInsol;
        public List<double[]> CalbrationInsol1
        {
            get { return _calbInsol; }
            set { SetField(ref _calbInsol, value); }
        }

        private List<double[]> _calbCurrent;
        public List<double[]> CalbrationCurrent
        {
            get { return _calbCurrent; }
            set { SetField(ref _calbCurrent, value); }
        }

        private List<double[]> _calbTcell;
        public List<double[]> CalbrationTCell1
        {
            get { return _calbTcell; }
            set { SetField(ref _calbTcell, value); }
        }

        private List<double[]> _calbTcell2;
        public List<double[]> CalbrationTCell2
        {
            get { return _calbTcell2; }
            set { SetField(ref _calbTcell2, value); }
        }

        private List<double[]> _calTmonicell;
        public List<double[]> CalbrationTmonicell1
        {
            get { return _calTmonicell; }
            set { SetField(ref _calTmonicell, value); }
        }

        private List<double[]> _calTmonicell2;
        public List<double[]> CalbrationTmonicell2
        {
            get { return _calTmonicell2; }
            set { SetField(ref _calTmonicell2, value); }
        }

        /// <summary>
        /// XmlIgnore keeps this computed property out of XML serialization, so the nine lists are
        /// only written through their own properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        /// <summary>
        /// Returns all channels in a list
        /// </summary>
        public List<List<double[]>> ChannelList
        {
            // Builds a fresh outer list on every read, but the inner lists are this item's live
            // instances, so edits made through them change the item.
            get { return GetChannelList(); }
        }

        /// <summary>
        /// Fixes the channel numbering used by Set: 0 Load, 1 Current, 2 Vol, 3 Insol2, 4 Insol1, 5
        /// TCell1, 6 TCell2, 7 Tmonicell1, 8 Tmonicell2. Insol2 comes before Insol1 and the order
        /// differs from the field order, so reordering this list renumbers every channel that
        /// callers pass.
        /// </summary>
        public List<List<double[]>> GetChannelList()
        {
            return new List<List<double[]>>()
            {   CalbrationLoad,
                CalbrationCurrent,
                CalbrationVol,
                CalbrationInsol2,
                CalbrationInsol1,
                CalbrationTCell1,
                CalbrationTCell2,
                CalbrationTmonicell1,
                CalbrationTmonicell2};
        }

        /// <summary>
        /// Leaves every field null, so GetChannelList returns null entries and Set throws until the
        /// properties are assigned.
        /// </summary>
        public ChannelParameterItem()
        {

        }

        public ChannelParameterItem(ChannelParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// Set Channel Data
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="data"></param>
        public void Set(int channel, List<double[]> data)
        {
            // The channel must be 0 to 8 in GetChannelList order; any other value throws
            // ArgumentOutOfRangeException, and a null list for that channel makes target.Count
            // throw.
            List<double[]> target = this.GetChannelList()[channel];
            // The loop runs over the target's count, so data needs at least that many arrays and
            // any extra ones are ignored. For example, Set(1, data) needs eight arrays because the
            // default CalbrationCurrent holds eight.
            for (int i = 0; i < target.Count; i++)
            {
                // Writes into the existing arrays instead of replacing them, so references held
                // elsewhere see the new values, and no setter (and so no SetField) runs. A shorter
                // data[i] leaves the tail of target[i] unchanged; a longer one makes Array.Copy
                // throw ArgumentException.
                Array.Copy(data[i], target[i], data[i].Length);
            }
        }

        /// <summary>
        /// The clone gets its own arrays and lists, so Set on one leaves the other as it is.
        /// </summary>
        public IParameterItem Clone()
        {
            // A null list stays null; otherwise each array is cloned into a new list, so a null
            // element inside a list would throw.
            List<double[]> CopyList(List<double[]> list) => list?.ConvertAll(a => (double[])a.Clone());
            // MemberwiseClone first copies every field by reference, and the lines below swap each
            // array and list for a private copy. A field that is not replaced here stays shared
            // between source and clone.
            var item = this.MemberwiseClone() as ChannelParameterItem;
            // The ?. operator keeps a null field null in the clone instead of throwing. Cloning
            // int[] or double[] copies the values because the elements are value types.
            item._volCorrLoad = (int[])_volCorrLoad?.Clone();
            item._voltage = (double[])_voltage?.Clone();
            item._current = (double[])_current?.Clone();
            item._load = (double[])_load?.Clone();
            item._calbLoad = CopyList(_calbLoad);
            item._calbVol = CopyList(_calbVol);
            item._calbInsol2 = CopyList(_calbInsol2);
            item._calbInsol = CopyList(_calbInsol);
            item._calbCurrent = CopyList(_calbCurrent);
            item._calbTcell = CopyList(_calbTcell);
            item._calbTcell2 = CopyList(_calbTcell2);
            item._calTmonicell = CopyList(_calTmonicell);
            item._calTmonicell2 = CopyList(_calTmonicell2);
            return item;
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
    }

    [AutoCreate]
    public class ChannelParameter : IFileParameter
    {
        /// <summary>
        /// Hides the base indexer with one typed to ChannelParameterItem; the as cast yields null
        /// when the stored entry is of another type.
        /// </summary>
        new public ChannelParameterItem this[int index]
        {
            get { return base[index] as ChannelParameterItem; }
        }

        /// <summary>
        /// Each call allocates fresh arrays and lists and adds one more item built from them.
        /// </summary>
        override public void Create()
        {
            // The five mask entries line up with the five Voltage values and stay within 0..3, the
            // valid indexes of the four-entry Load array. For example, entry 0 is 3 and picks
            // Load[3] = 20.48, and entry 4 is 0 and picks Load[0] = 2.048.
            int[] mask = new int[5] { 3, 2, 1, 0, 0 };
            double[] voltages = new double[5] { 20.076, 10.087, 4.029, 1.997, 1.003 };
            double[] currents = new double[8] { 21.791, 10.984, 4.371, 2.166, 168.2, 84.5, 33.8, 16.7 };
            double[] loads = new double[4] { 2.048, 4.096, 10.24, 20.48 };

            // Load corrections
            var a1v4 = new double[] { 0.95089581350404, 0.0018497877944818 };
            var a1v5 = new double[] { 0.955605697119422, 0.0017618673841469 };
            var a1v6 = new double[] { 0.930602481021298, 0.0094931059811181 };
            var a1v7 = new double[] { 0.925592801475525, 0.0229060256281017 };

            // Voltage and insolation corrections
            var res1 = new double[] { 1.00384944171891, -0.00186673487433 };
            var res2 = new double[] { 1.00931261314648, -0.0008543732804055 };
            var res3 = new double[] { 1.00527055999496, 0.0004480407044796 };
            var res4 = new double[] { 1.00665055727113, 0.0009971008733715 };
            var res5 = new double[] { 1.00247876133153, 0.0017960104447257 };
            var res6 = new double[] { 1.00104946213049, -0.0009335959339202 };
            var res7 = new double[] { 1.00122101712868, 0.0034468915692837 };

            // Current corrections
            var a2c1 = new double[] { 1.00794511323309, -0.0003428075386747 };
            var a2c2 = new double[] { 1.01269564903265, -0.0002403494771475 };
            var a2c3 = new double[] { 1.01182894462359, -0.0003367428372392 };
            var a2c4 = new double[] { 1.00151568088384, -0.0003380797451492 };
            var a3c1 = new double[] { 1.00734361457642, -4.9306209688E-06 };
            var a3c2 = new double[] { 1.01212962657479, -4.7600650204E-06 };
            var a3c3 = new double[] { 1.01135941587571, -5.5754785506E-06 };
            var a3c4 = new double[] { 1.00105837159676, -5.8469866525E-06 };

            // The list sizes match the value arrays: four load entries for four Load values, eight
            // current entries for eight Current values and five voltage entries for five Voltage
            // values.
            List<double[]> loadCalibrationList = new List<double[]>() { a1v4, a1v5, a1v6, a1v7 };
            List<double[]> currentCalibrationList = new List<double[]>() { a2c1, a2c2, a2c3, a2c4, a3c1, a3c2, a3c3, a3c4 };
            List<double[]> voltageCalibrationList = new List<double[]>() { res1, res2, res3, res4, res5 };
            // res7 goes to Insol2 and res6 to Insol1, the reverse of the order in which they are
            // declared.
            List<double[]> insol2 = new List<double[]>() { res7 };
            List<double[]> insol1 = new List<double[]>() { res6 };

            // The TCell and Tmonicell lists each hold one two-element array created inline.
            List<double[]> tcell1 = new List<double[]>() { new double[] { 0.998171512733584, -1.3767789925019 } };
            List<double[]> tcell2 = new List<double[]>() { new double[] { 1.00174153506343, -1.16612031781344 } };
            List<double[]> tmono1 = new List<double[]>() { new double[] { 0.991255293764176, -0.01063225208022 } };
            List<double[]> tmono2 = new List<double[]>() { new double[] { 0.994764501502268, 0.995796159067776 } };

            // The object initializer runs each setter, so every property passes through SetField
            // while the item is built.
            ChannelParameterItem item = new ChannelParameterItem()
            {
                VolCorrLoad = mask,
                Voltage = voltages,
                Current = currents,
                Load = loads,
                CalbrationLoad = loadCalibrationList,
                CalbrationCurrent = currentCalibrationList,
                CalbrationVol = voltageCalibrationList,
                CalbrationInsol2 = insol2,
                CalbrationInsol1 = insol1,
                CalbrationTCell1 = tcell1,
                CalbrationTCell2 = tcell2,
                CalbrationTmonicell1 = tmono1,
                CalbrationTmonicell2 = tmono2
            };
            this.Add(item);

        }

    }

    [AutoCreate]
    public class ChannelParameterB : IFileParameter
    {
        /// <summary>
        /// Same typed indexer as in ChannelParameter.
        /// </summary>
        new public ChannelParameterItem this[int index]
        {
            get { return base[index] as ChannelParameterItem; }
        }

        /// <summary>
        /// Uses the same literals as ChannelParameter.Create but builds its own arrays and lists,
        /// so the two sets share no instances and Set on one leaves the other as it is.
        /// </summary>
        override public void Create()
        {
            int[] mask = new int[5] { 3, 2, 1, 0, 0 };
            double[] voltages = new double[5] { 20.076, 10.087, 4.029, 1.997, 1.003 };
            double[] currents = new double[8] { 21.791, 10.984, 4.371, 2.166, 168.2, 84.5, 33.8, 16.7 };
            double[] loads = new double[4] { 2.048, 4.096, 10.24, 20.48 };

            // Load corrections
            var a1v4 = new double[] { 0.95089581350404, 0.0018497877944818 };
            var a1v5 = new double[] { 0.955605697119422, 0.0017618673841469 };
            var a1v6 = new double[] { 0.930602481021298, 0.0094931059811181 };
            var a1v7 = new double[] { 0.925592801475525, 0.0229060256281017 };

            // Voltage and insolation corrections
            var res1 = new double[] { 1.00384944171891, -0.00186673487433 };
            var res2 = new double[] { 1.00931261314648, -0.0008543732804055 };
            var res3 = new double[] { 1.00527055999496, 0.0004480407044796 };
            var res4 = new double[] { 1.00665055727113, 0.0009971008733715 };
            var res5 = new double[] { 1.00247876133153, 0.0017960104447257 };
            var res6 = new double[] { 1.00104946213049, -0.0009335959339202 };
            var res7 = new double[] { 1.00122101712868, 0.0034468915692837 };

            // Current corrections
            var a2c1 = new double[] { 1.00794511323309, -0.0003428075386747 };
            var a2c2 = new double[] { 1.01269564903265, -0.0002403494771475 };
            var a2c3 = new double[] { 1.01182894462359, -0.0003367428372392 };
            var a2c4 = new double[] { 1.00151568088384, -0.0003380797451492 };
            var a3c1 = new double[] { 1.00734361457642, -4.9306209688E-06 };
            var a3c2 = new double[] { 1.01212962657479, -4.7600650204E-06 };
            var a3c3 = new double[] { 1.01135941587571, -5.5754785506E-06 };
            var a3c4 = new double[] { 1.00105837159676, -5.8469866525E-06 };

            List<double[]> loadCalibrationList = new List<double[]>() { a1v4, a1v5, a1v6, a1v7 };
            List<double[]> currentCalibrationList = new List<double[]>() { a2c1, a2c2, a2c3, a2c4, a3c1, a3c2, a3c3, a3c4 };
            List<double[]> voltageCalibrationList = new List<double[]>() { res1, res2, res3, res4, res5 };
            List<double[]> insol2 = new List<double[]>() { res7 };
            List<double[]> insol1 = new List<double[]>() { res6 };

            List<double[]> tcell1 = new List<double[]>() { new double[] { 0.998171512733584, -1.3767789925019 } };
            List<double[]> tcell2 = new List<double[]>() { new double[] { 1.00174153506343, -1.16612031781344 } };
            List<double[]> tmono1 = new List<double[]>() { new double[] { 0.991255293764176, -0.01063225208022 } };
            List<double[]> tmono2 = new List<double[]>() { new double[] { 0.994764501502268, 0.995796159067776 } };

            ChannelParameterItem item = new ChannelParameterItem()
            {
                VolCorrLoad = mask,
                Voltage = voltages,
                Current = currents,
                Load = loads,
                CalbrationLoad = loadCalibrationList,
                CalbrationCurrent = currentCalibrationList,
                CalbrationVol = voltageCalibrationList,
                CalbrationInsol2 = insol2,
                CalbrationInsol1 = insol1,
                CalbrationTCell1 = tcell1,
                CalbrationTCell2 = tcell2,
                CalbrationTmonicell1 = tmono1,
                CalbrationTmonicell2 = tmono2
            };
            // Like ChannelParameter, each call adds one more item.
            this.Add(item);
        }
    }

}

/*
 * Holds bin statistics items in memory, creating 23 bins in Create and offering random values.
 * Create adds Bin1 to Bin23 in order, with Gesamt cycling 10, 20, 30 through Bin18, then 10 and 20
 * for Bin19 and Bin20, and 20 for Bin21 to Bin23. Randomize overwrites four counters on every item
 * already present.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;

namespace Brinofen.Pvc.Parameter.Classifcation
{
    [AutoCreate]
    public class BinStatisticsParameter : IMemoryParameter
    {
        /// <summary>
        /// Typed view of the base indexer; the as cast yields null when an entry is not a
        /// BinStatisticsParameterItem.
        /// </summary>
        new public BinStatisticsParameterItem this[int index]
        {
            get { return base[index] as BinStatisticsParameterItem; }
        }

        /// <summary>
        /// Each call adds another 23 items; nothing here clears earlier ones, so repeated calls
        /// give duplicate names.
        /// </summary>
        override public void Create()
        {
            this.Add(new BinStatisticsParameterItem() { Name = "Bin1", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin2", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin3", Gesamt = 30 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin4", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin5", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin6", Gesamt = 30 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin7", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin8", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin9", Gesamt = 30 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin10", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin11", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin12", Gesamt = 30 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin13", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin14", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin15", Gesamt = 30 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin16", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin17", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin18", Gesamt = 30 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin19", Gesamt = 10 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin20", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin21", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin22", Gesamt = 20 });
            this.Add(new BinStatisticsParameterItem() { Name = "Bin23", Gesamt = 20 });
        }

        /// <summary>
        /// Only items already in the collection change; on an empty collection nothing happens.
        /// </summary>
        public void Randomize()
        {
            Random rand = new Random();
            foreach (BinStatisticsParameterItem binStatisticsParameterItem in this)
            {
                // Random.Next(10, 50) excludes the upper bound, so each counter gets an integer
                // from 10 to 49.
                binStatisticsParameterItem.Gesamt = rand.Next(10, 50);
                binStatisticsParameterItem.Aktuell = rand.Next(10, 50);
                binStatisticsParameterItem.Aktuell1 = rand.Next(10, 50);
                binStatisticsParameterItem.Aktuell2 = rand.Next(10, 50);
            }
        }
    }
}

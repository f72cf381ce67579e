/*
 * Checks three things: that ChannelParameterItem.Set replaces only the list of the channel it
 * names, that SetActive on calibration cell data and on reference monitor cells moves the active
 * flag to the chosen set, and that the MvToInsol result list is held apart from the calibration
 * results.
 */
using System.Collections.Generic;
using Brinofen.Pvc.Parameter.Calibration;
using Brinofen.Pvc.Parameter.Monitor;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// Channel calibration factors and the choice of the active calibration data.
    /// </summary>
    public class CalibrationTests
    {
        [Fact]
        public void SetChangesOnlyTheGivenChannel()
        {
            var channels = new ChannelParameter();
            channels.Create();
            var defaults = new ChannelParameter();
            defaults.Create();
            var data = new List<double[]> { new[] { 2.0, 0.1 }, new[] { 3.0, 0.2 }, new[] { 4.0, 0.3 }, new[] { 5.0, 0.4 }, new[] { 6.0, 0.5 } };

            // Channel index 2 is the voltage list. After Set, CalbrationVol and
            // GetChannelList()[2] are the same list object, and the current and Insol2 lists keep
            // their defaults.
            channels[0].Set(2, data);

            Assert.Equal(data, channels[0].CalbrationVol);
            Assert.Same(channels[0].CalbrationVol, channels[0].GetChannelList()[2]);
            Assert.Equal(defaults[0].CalbrationCurrent, channels[0].CalbrationCurrent);
            Assert.Equal(defaults[0].CalbrationInsol2, channels[0].CalbrationInsol2);

            // Setting the clone's channel must leave the source's voltage list untouched, so Clone
            // gives the copy its own lists.
            var clone = (ChannelParameterItem)channels[0].Clone();
            clone.Set(2, defaults[0].CalbrationVol);
            Assert.Equal(data, channels[0].CalbrationVol);
            Assert.Equal(defaults[0].CalbrationVol, clone.CalbrationVol);
        }

        [Fact]
        public void SetActiveLeavesOnlyTheNamedSetActive()
        {
            var data = new CalibCellDataParameter();
            data.Create();
            // Create gives three sets, with Default active.
            Assert.Equal(new[] { "Data1", "Data2", "Default" }, data.Names);
            Assert.Equal("Default", data.GetActive().Name);

            // Selecting by name moves the active flag: Data1 becomes index 0 and Default is no
            // longer active. SetActive also takes an index.
            data.SetActive("Data1");
            Assert.Equal(0, data.ActiveIndex);
            Assert.Same(data.Get("Data1"), data.ActiveItem);
            Assert.False(data.Get("Default").Active);
            data.SetActive(1);
            Assert.Equal("Data2", data.ActiveItem.Name);
            // An unknown name leaves no set active, so ActiveIndex is -1 and GetActive returns
            // null.
            data.SetActive("Unknown");
            Assert.Equal(-1, data.ActiveIndex);
            Assert.Null(data.GetActive());

            // Reference monitor cells follow the same rules, with a lower-case default set from
            // Create.
            var reference = new RefMonitorCellParameter();
            reference.Create();
            reference.Add(new RefMonitorCellParameterItem { Name = "second" });
            Assert.Equal(new[] { "default", "second" }, reference.Names);
            Assert.Equal("default", reference.GetActive().Name);
            reference.SetActive("second");
            Assert.Same(reference.Get("second"), reference.GetActive());
            Assert.False(reference[0].Active);
            reference.SetActive("Unknown");
            Assert.Null(reference.GetActive());
        }

        [Fact]
        public void MvToInsolResultsAreKeptApartFromTheCalibrationResults()
        {
            var calibration = new MonitorCellReferenceCalibParameter();
            calibration.Create();
            var results = new List<MonitorCellReferenceCalibParameterItem>();

            // The setter keeps the given list object itself.
            calibration.MvToInsolResultItems = results;

            Assert.Same(results, calibration.MvToInsolResultItems);
            Assert.NotSame(results, calibration.CalibResultItems);
        }
    }
}

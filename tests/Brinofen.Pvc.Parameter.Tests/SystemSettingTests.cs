/*
 * Tests SystemSettingCsv: Parse turns csv lines after a header into flat rows with typed values,
 * ToHierarchy nests them by Level, and Write followed by Read gives the same rows. The flag test
 * edits the Parameters/SystemSetting.csv copied in by TestFolder and expects Read to pick up the
 * new values. The last test checks SwitchParameter's names and defaults from Create.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brinofen.Pvc.Parameter.SystemConfig;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// The system settings csv, its tree and the four flags read from it, and the named
    /// switches.
    /// </summary>
    public class SystemSettingTests
    {
        [Fact]
        public void ParseNestsRowsByLevelAndWriteReadGivesTheSameRows()
        {
            using (new TestFolder())
            {
                // The first line is the header; the Type column sets each value's type, so "5,int"
                // gives 5 and "1.5,double" gives 1.5.
                List<SystemSettingParameterItem> rows = SystemSettingCsv.Parse(new[]
                {
                    "Level,Name,Value,Type,Description",
                    "1,Top,,,",
                    "2,Count,5,int,a number",
                    "",
                    "2,Group,,,",
                    "3,Ratio,1.5,double,",
                    "1,Second,x,,",
                });

                // Each row goes under the nearest row one level higher above it: Count and Group
                // under Top, Ratio under Group, and Second starts a new root.
                List<SystemSettingParameterItem> tree = SystemSettingCsv.ToHierarchy(rows);

                Assert.Equal(new[] { "Top", "Second" }, tree.Select(i => i.Name));
                Assert.Equal(new[] { "Count", "Group" }, tree[0].Items.Select(i => i.Name));
                Assert.Equal(1.5, tree[0].Items[1].Items[0].Value);
                Assert.Equal(5, rows[1].Value);
                Assert.Null(rows[0].Type);
                // Copying an item does not bring its child items along.
                Assert.Empty(new SystemSettingParameterItem(tree[0]).Items);
                SystemSettingCsv.Write("settings.csv", rows);
                List<SystemSettingParameterItem> read = SystemSettingCsv.Read("settings.csv");
                // The five fields are joined into strings, so any change in level, name, value,
                // type or description between Write and Read fails the test.
                Assert.Equal(rows.Select(i => $"{i.Level}|{i.Name}|{i.Value}|{i.Type}|{i.Description}"),
                    read.Select(i => $"{i.Level}|{i.Name}|{i.Value}|{i.Type}|{i.Description}"));
            }
        }

        [Fact]
        public void ToHierarchyRejectsAnUnknownLevel()
        {
            // Level 6 passes Parse and fails only in ToHierarchy, with NotImplementedException.
            List<SystemSettingParameterItem> rows = SystemSettingCsv.Parse(new[] { "Level,Name,Value,Type,Description", "1,Top,,,", "6,Deep,,," });

            Assert.Throws<NotImplementedException>(() => SystemSettingCsv.ToHierarchy(rows));
        }

        [Fact]
        public void FlagsFollowTheFileOnAReRead()
        {
            using (new TestFolder())
            {
                var settings = new SystemSettingParameter();
                settings.Create();
                Assert.True(settings.IsExportLight);
                Assert.False(settings.IsExportTemp);
                string file = "Parameters/SystemSetting.csv";
                // The flags are rows of the form Name,Value, so swapping the text changes them in
                // the file without going through the object.
                File.WriteAllText(file, File.ReadAllText(file).Replace("ExportLight,True", "ExportLight,False").Replace("ExportTemp,False", "ExportTemp,True"));

                settings.Read();

                Assert.False(settings.IsExportLight);
                Assert.True(settings.IsExportTemp);
                // IsOpenFilterAlgorithm stays false after the re-read; it was not edited.
                Assert.False(settings.IsOpenFilterAlgorithm);
                settings.Write();
                // Write saves the flag in the row form Level,Name,Value, with ExportTemp at level
                // 3.
                Assert.Contains("3,ExportTemp,True,", File.ReadAllText(file));
            }
        }

        [Fact]
        public void SwitchesStartWithTheirDefaults()
        {
            var switches = new SwitchParameter();
            switches.Create();

            // ElectricalWarning starts closed with a default value of 100, while DrawA starts
            // open.
            Assert.Equal("ElectricalWarning", switches.ElectricalWarning.SwitchName);
            Assert.Equal(100, switches.ElectricalWarning.DefaultValue);
            Assert.False(switches.ElectricalWarning.IsOpen);
            Assert.Equal("DrawA", switches.DrawA.SwitchName);
            Assert.True(switches.DrawA.IsOpen);
        }
    }
}

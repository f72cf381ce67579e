/*
 * Checks the file rules of IFileParameter through a RecipeCtfParameter. Reading a missing file
 * gives the Create defaults, and a write followed by a read keeps each item's type, order and
 * values.
 */
using System.IO;
using System.Linq;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Recipe;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// The core's file rules that every file-backed parameter and recipe rests on.
    /// </summary>
    public class FileParameterTests
    {
        [Fact]
        public void ReadWithoutAFileTakesTheCreateDefaults()
        {
            using (new TestFolder())
            {
                var ctf = new RecipeCtfParameter();
                ctf.Create();
                ctf.Q1.Duration = 99;

                // Read clears the list first and calls Create when the file is missing, so the
                // changed Duration of 99 is lost.
                ctf.Read("recipes/none.ctf");

                var defaults = new RecipeCtfParameter();
                defaults.Create();
                Assert.Equal(defaults.Select(i => i.GetType()), ctf.Select(i => i.GetType()));
                Assert.Equal(defaults.Q1.Duration, ctf.Q1.Duration);
            }
        }

        [Fact]
        public void WrittenItemsComeBackWithTheirTypesOrderAndValues()
        {
            using (new TestFolder())
            {
                var ctf = new RecipeCtfParameter();
                ctf.Create();
                ctf.Q1.Duration = 99;
                ctf.ResSetting[ResistanceIndex.RG_R_34] = true;
                ctf.ResSetting.Activecount = 3;
                // Write creates the missing new/folder path before saving.
                ctf.Write("new/folder/test.ctf");

                var read = new RecipeCtfParameter();
                // Read finds each item's type from its saved Type attribute, so the list comes
                // back with the same item types in the same order.
                read.Read("new/folder/test.ctf");

                Assert.Equal(ctf.Select(i => i.GetType()), read.Select(i => i.GetType()));
                Assert.Equal(99, read.Q1.Duration);
                Assert.True(read.ResSetting[ResistanceIndex.RG_R_34]);
                Assert.False(read.ResSetting[ResistanceIndex.RG_R_24]);
                Assert.Equal(3, read.ResSetting.Activecount);
                // Writing the read list again must give the same text, so a round trip is stable.
                read.Write("again.ctf");
                Assert.Equal(File.ReadAllText("new/folder/test.ctf"), File.ReadAllText("again.ctf"));
            }
        }
    }
}

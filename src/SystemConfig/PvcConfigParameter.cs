/*
 * Gathers the machine configuration as six items kept by position in the file parameter's list,
 * plus a recipe collection built from them. Create adds the items in a fixed order and the typed
 * properties read them back by index 0 to 5, so the order in Create and those indexes must stay
 * matched. Read runs the base read, then uses the cell-classes item's Type, paths and file names
 * to build or reuse the recipe groups and fill each one from its file or with defaults.
 * NotifyRecipeChanged raises RecipeChanged when recipes are changed elsewhere.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Monitor;
using Brinofen.Pvc.Parameter.Recipe;
using System;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    [AutoCreateAttribute]
    public class PvcConfigParameter : IFileParameter
    {
        public PvcConfigParameterCellClassesItem CellClasses
        {
            // Index 0 matches the first Add in Create; the as cast yields null if that slot holds
            // another type.
            get { return this[0] as PvcConfigParameterCellClassesItem; }
        }

        public PvcConfigParameterLanguageItem Language
        {
            get { return this[1] as PvcConfigParameterLanguageItem; }
        }

        public PvcConfigParameterCommunicationItem Communication
        {
            get { return this[2] as PvcConfigParameterCommunicationItem; }
        }

        public PvcConfigParameterChargeItem Charge
        {
            get { return this[3] as PvcConfigParameterChargeItem; }

        }
        public PvcConfigParameterReferenceCellItem ReferenceCell
        {
            get { return this[4] as PvcConfigParameterReferenceCellItem; }

        }

        public PvcConfigParameterSimulatorItem Simulator
        {
            get { return this[5] as PvcConfigParameterSimulatorItem; }

        }



        /// <summary>
        /// Null until Read has run, because Create never sets it.
        /// </summary>
        public RecipeGroupCollection Recipe
        {
            get => _recipe;
        }



        public event EventHandler RecipeChanged;

        public PvcConfigParameter()
        {
        }

        public override void Create()
        {
            var cellclasses = new PvcConfigParameterCellClassesItem();
            // One path and one file per recipe group; ReadCurrentRecipe uses slot i of each array
            // for group i.
            cellclasses.Path = new[] { @"recipes/A/", @"recipes/B/" };
            cellclasses.File = new[] { "CcfDefault", "CcfDefault" };
            Add(cellclasses);

            Add(new PvcConfigParameterLanguageItem());

            Add(new PvcConfigParameterCommunicationItem()
            {

                LoadA = new CommunicationIpItem() { Ip = "192.168.1.29", Port = 20000 },
                LoadB = new CommunicationIpItem() { Ip = "192.168.1.30", Port = 20000 },
                Xf = new CommunicationIpItem() { Ip = "192.168.1.32", Port = 20000 },
                Plc = new CommunicationIpItem() { Ip = "192.168.250.190", Port = 2063 },
                LocalPlc = new CommunicationIpItem() { Ip = "192.168.250.188", Port = 2062 },
            });//标准IP
            Add(new PvcConfigParameterChargeItem() { DatabasePath = "Data\\", DatabaseA = "DatabaseA", DatabaseB = "DatabaseB", CommentA = "CommentA", CommentB = "CommentB" });
            Add(new PvcConfigParameterReferenceCellItem());
            Add(new PvcConfigParameterSimulatorItem());
        }

        public override void Read()
        {
            base.Read();

            // Runs after base.Read, so the recipe follows whatever CellClasses holds once the base
            // read is done.
            ReadCurrentRecipe();
        }

        private void ReadCurrentRecipe()
        {
            // Type 0 means one group, read from slot 0; any other Type, negative included, means
            // two. Example: Type 1 gives totalNumber 2 and a collection of two groups.
            bool isFull = CellClasses.Type == 0;
            int totalNumber = isFull ? 1 : 2;

            // A new collection is made on the first read and whenever Type asks for another
            // number of groups.
            if (_recipe == null || _recipe.Count != totalNumber)
            {
                _recipe = new RecipeGroupCollection(totalNumber);
            }

            if (isFull)
            {
                if (!string.IsNullOrEmpty(CellClasses.File[0]))
                {
                    _recipe[0].Read(CellClasses.Path[0], CellClasses.File[0]);
                }
                else
                {
                    // An empty file name gives the group its defaults through Create, with no file
                    // read.
                    _recipe[0].Create();
                }
            }
            else
            {
                // In the two-group case only File[0] is tested: if it is set, both groups read
                // their files, File[1] included; if it is empty, both groups are created fresh.
                if (!string.IsNullOrEmpty(CellClasses.File[0]))
                {
                    for (int i = 0; i < totalNumber; i++)
                    {
                        _recipe[i].Read(CellClasses.Path[i], CellClasses.File[i]);
                    }


                }
                else
                {
                    for (int i = 0; i < totalNumber; i++)
                    {
                        _recipe[i].Create();
                    }
                }
            }

        }


        private RecipeGroupCollection _recipe;

        public void NotifyRecipeChanged()
        {
            // The null-conditional call skips raising when no handler is attached.
            RecipeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

/*
 * Groups the recipe parameter objects into one set per face and writes default recipe files on
 * first start. RecipeGroupCollection holds one RecipeGroup per face and exposes the active one
 * through Face and Current. Each RecipeGroup owns six parameter objects and reads them as a chain:
 * the CCF file names the cell type, scheme, calibration and evaluation files, and the CTF file
 * names the flash configuration. DefaultRecipeCreator scans this assembly's Recipe namespace for
 * IRecipe types and writes a default file for each into recipes/A and recipes/B wherever none
 * exists.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeGroupCollection : NotifyPropertyChanged
    {
        private int _face = 0;
        /// <summary>
        /// The array length is fixed by the constructor. An index outside it makes the indexer,
        /// Current, A or B throw IndexOutOfRangeException.
        /// </summary>
        RecipeGroup[] _recipes;
        /// <summary>
        /// The indexer setter writes the slot directly without SetField, so it raises no
        /// notification even when it replaces the group that Current or A returns.
        /// </summary>
        public RecipeGroup this[int i]
        {
            get
            {
                return _recipes[i];
            }
            set
            {
                _recipes[i] = value;
            }
        }

        /// <summary>
        /// Returns the slot at Face, so with Face 1 this is the same group as B. Face is not
        /// range-checked here, so setting it past Count makes Current throw.
        /// </summary>
        public RecipeGroup Current
        {
            get
            {
                return _recipes[_face];
            }
            set
            {
                // SetField gets the array slot by ref, so the group is replaced inside _recipes
                // itself, under the name "Current".
                SetField(ref _recipes[_face], value, "Current");
            }
        }

        public RecipeGroup A
        {
            get
            {
                return _recipes[0];
            }
            set
            {
                SetField(ref _recipes[0],value,"A");
            }
        }

        /// <summary>
        /// B exists only when the collection was built with a count of 2 or more. With the default
        /// count of 1, both the getter and the setter throw.
        /// </summary>
        public RecipeGroup B
        {
            get
            {
                return _recipes[1];
            }
            set
            {
                SetField(ref _recipes[1], value, "B");
            }
        }

        public int Face { get => _face; set => SetField(ref _face, value, "Face"); }

        /// <summary>
        /// The number of groups: 1, or 2 with a B group.
        /// </summary>
        public int Count => _recipes.Length;

        /// <summary>
        /// Every slot gets its own new RecipeGroup, so no group is shared between faces. A count of
        /// 0 leaves an empty array where Current, A and B all throw, and a negative count throws
        /// when the array is made.
        /// </summary>
        public RecipeGroupCollection(int count = 1)
        {
            _recipes = new RecipeGroup[count];
            for (int i = 0; i < count; i++)
            {
                _recipes[i] = new RecipeGroup();
            }
        }
    }

    public class RecipeGroup
    {
        /// <summary>
        /// The six objects are made once in the constructor, and the properties have no setters, so
        /// callers always get these same instances.
        /// </summary>
        RecipeCcfParameter _ccf; 
        RecipeCdfParameter _cdf;
        RecipeCtfParameter _ctf;
        RecipeMcfParameter _mcf;
        RecipeKaf2Parameter _kaf2;
        RecipeFcfParameter _fcf;
        public RecipeCcfParameter Ccf
        {
            get => _ccf;
        }

        public RecipeCdfParameter Cdf
        {
            get => _cdf;
        }

        public RecipeCtfParameter Ctf
        {
            get => _ctf;
        }

        public RecipeMcfParameter Mcf
        {
            get => _mcf;
        }

        public RecipeKaf2Parameter Kaf2
        {
            get => _kaf2;
        }

        public RecipeFcfParameter Fcf
        {
            get => _fcf;
        }

        public RecipeGroup()
        {
            _ccf = new RecipeCcfParameter();
            _cdf = new RecipeCdfParameter();
            _ctf = new RecipeCtfParameter();
            _mcf = new RecipeMcfParameter();
            _kaf2 = new RecipeKaf2Parameter();
            _fcf = new RecipeFcfParameter();
        }

        /// <summary>
        /// Order matters here. Cdf, Ctf, Mcf and Kaf2 take their file names from values just read
        /// into _ccf, and Fcf takes its name from _ctf.FlashConfig, so Ccf must be read first and
        /// Ctf before Fcf.
        /// </summary>
        public void Read(string path,string file)
        {
            _ccf.Read(RecipeFileNameBuilder.GetCcfName(path, file));
            _cdf.Read(RecipeFileNameBuilder.GetCdfName(path, _ccf.CellType.Name));
            _ctf.Read(RecipeFileNameBuilder.GetCtfName(path, _ccf.MeasurementSchemes.Name));
            _mcf.Read(RecipeFileNameBuilder.GetMcfName(path, _ccf.Calibration.Name));
            _kaf2.Read(RecipeFileNameBuilder.GetKaf2Name(path, _ccf.CombinedEvaluation.File));
            _fcf.Read(RecipeFileNameBuilder.GetFcfName(path, _ctf.FlashConfig));
        }

        /// <summary>
        /// Calls Create on each of the six objects. Unlike Read, no object here depends on
        /// another's values.
        /// </summary>
        public void Create()
        {
            _ccf.Create();
            _cdf.Create();
            _ctf.Create();
            _mcf.Create();
            _kaf2.Create();
            _fcf.Create();
        }

    }

    public static class DefaultRecipeCreator
    {
        /// <summary>
        /// 所有首次创建默认配方都调用这个方法
        /// </summary>
        public static void Create()
        {
            // The A and B subfolders are only made here when "recipes" itself is new. If
            // "recipes" exists without them, Write(file) below creates them.
            if (!Directory.Exists("recipes"))
            {
                Directory.CreateDirectory("recipes");
                if (!Directory.Exists("recipes/A"))
                {
                    Directory.CreateDirectory("recipes/A");
                }
                if (!Directory.Exists("recipes/B"))
                {
                    Directory.CreateDirectory("recipes/B");
                }
            }

            // GetExecutingAssembly returns the assembly holding this class, so only recipe types
            // built into it are found.
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            IEnumerable<Type> all_types = assembly.GetTypesInNamespace("Brinofen.Pvc.Parameter.Recipe");

            IEnumerable<Type> recipe_types = all_types.GetInterfaces<IRecipe>();

            foreach (var type in recipe_types)
            {
                // A recipe type without DefaultExtesionAttribute stops the whole run with
                // InvalidOperationException. Any types not yet handled are then left without
                // default files.
                string ext = GetDefaultExtesion(type);
                if (ext == null)
                {
                    throw new InvalidOperationException();
                }
                // Builds the file prefix from the first letter upper-cased plus the next two
                // characters. So "ccf" gives "Ccf" and recipes/A/CcfDefault.ccf, while "kaf2"
                // gives "Kaf" and recipes/A/KafDefault.kaf2. An extension shorter than three
                // characters makes Substring throw ArgumentOutOfRangeException.
                string extUp = ext.Substring(0, 1).ToUpper() + ext.Substring(1,2);

                string file_path = "recipes/A/"+ extUp + "Default." + ext;
                // An existing file is left untouched, so defaults only fill gaps and never
                // overwrite a recipe already on disk.
                if(!File.Exists(file_path))
                {
                    // The IRecipe type needs a parameterless constructor, or the creation throws.
                    IRecipe instance = Activator.CreateInstance(type) as IRecipe;
                    instance.Create();
                    instance.Write(file_path);
                }
                file_path = "recipes/B/" + extUp + "Default." + ext;
                if (!File.Exists(file_path))
                {
                    // A fresh instance is made for B instead of reusing the one written to A.
                    IRecipe instance = Activator.CreateInstance(type) as IRecipe;
                    instance.Create();
                    instance.Write(file_path);
                }
            }

        }

        /// <summary>
        /// Returns Extesion from the first DefaultExtesionAttribute declared directly on t, or null
        /// when there is none. Passing false for inherit means attributes on base types are not
        /// considered.
        /// </summary>
        private static string GetDefaultExtesion(Type t)
        {
            object[] custom_attrs = t.GetCustomAttributes(typeof(DefaultExtesionAttribute), false);
            if (custom_attrs != null && custom_attrs.Length > 0)
            {
                return (custom_attrs[0] as DefaultExtesionAttribute).Extesion;
            }
            return null;//表示不存在
        }
    }
}

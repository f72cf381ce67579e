/*
 * Models a ccf recipe as an ordered list of six parts: general settings, the cell data (cdf) file,
 * the measurement scheme (ctf) file, the calibration (mcf) file, the combined evaluation (kaf2)
 * file and the bin classes. RecipeCcfParameter.Create adds these parts in that order, and its
 * named properties read them back by position with an as-cast. The item classes defined here share
 * one pattern: bindable fields set through SetField, a shallow MemberwiseClone, and a Copy that
 * casts to its own type and hands the work to the Copy<T> extension.
 */
using System.ComponentModel;
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    /// <summary>
    /// General part of the recipe; the constructor gives every string a start value, so readers of
    /// the properties get empty text instead of null.
    /// </summary>
    public class RecipeCcfGeneralItem : NotifyPropertyChanged, IParameterItem
    {
        #region 私有字段

        private string _comment;
        private string _measurementSequence;
        private string _followUpRecipeName;
        #endregion

        #region 公共属性
        [DisplayName("Comment")]
        [Description("Comment")]
        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value); }
        }
        [DisplayName("MeasurementSequence")]
        [Description("象限测量顺序")]
        public string MeasurementSequence
        {
            get { return _measurementSequence; }
            set { SetField(ref _measurementSequence, value); }
        }
        /// <summary>
        /// Names another recipe as text. It starts as an empty string, and nothing here checks that
        /// such a recipe exists.
        /// </summary>
        public string FollowUpRecipeName
        {
            get => _followUpRecipeName;
            set => SetField(ref _followUpRecipeName, value);
        }
        #endregion

        #region 构造函数
        public RecipeCcfGeneralItem()
        {
            _comment = "";
            _followUpRecipeName = "";
            // The default order is four comma-separated quadrant labels; the string is stored as
            // given and is not parsed or validated in this class.
            _measurementSequence = "Q2,Q3H,Q3L,Q1";

        }

        #endregion

        #region IParameterItem接口

        /// <summary>
        /// MemberwiseClone copies the three string references; strings are immutable, so the clone
        /// can be edited without touching the source.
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
        /// Casts other to RecipeCcfGeneralItem, so passing any other IParameterItem type throws
        /// InvalidCastException before the Copy&lt;T&gt; extension runs. The part classes below
        /// follow the same rule for their own types.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeCcfGeneralItem>((RecipeCcfGeneralItem)other);
        }

        public void Reset()
        {
        }
        #endregion

    }

    /// <summary>
    /// Holds the cell type and the cdf base name that RecipeFileNameBuilder.GetCdfName joins with
    /// the cell-class path and the .cdf extension.
    /// </summary>
    public class RecipeCcfCellDataItem : NotifyPropertyChanged, IParameterItem
    {
        #region 私有字段
        private string _name;
        private CdfType _cellTypeName;
        #endregion

        #region 公共属性
        [DisplayName("Name")]
        [Description("cdf file name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        public CdfType CellTypeName
        {
            get => _cellTypeName;
            set => SetField(ref _cellTypeName, value);
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Only Name is given a start value; CellTypeName keeps the default of CdfType.
        /// </summary>
        public RecipeCcfCellDataItem()
        {
            Name = "";
        }


        #endregion

        #region IParameterItem接口

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeCcfCellDataItem>((RecipeCcfCellDataItem)other);
        }

        public void Reset()
        {
        }
        #endregion
    }

    /// <summary>
    /// Holds the ctf base name used by RecipeFileNameBuilder.GetCtfName and two further text
    /// settings, all starting as empty strings.
    /// </summary>
    public class RecipeCcfMeasurementSchemesItem : NotifyPropertyChanged, IParameterItem
    {

        #region 私有字段
        private string _name;
        private string _gridResistanceSchema;
        private string _spectralResponse;
        #endregion

        #region 公共属性
        [DisplayName("Name")]
        [Description("ctf file name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        [DisplayName("GridResistanceSchema")]
        [Description("GridResistanceSchema")]
        public string GridResistanceSchema
        {
            get { return _gridResistanceSchema; }
            set { SetField(ref _gridResistanceSchema, value); }
        }

        [DisplayName("SpectralResponse")]
        [Description("SpectralResponse")]
        public string SpectralResponse
        {
            get { return _spectralResponse; }
            set { SetField(ref _spectralResponse, value); }
        }
        #endregion

        #region 构造函数

        public RecipeCcfMeasurementSchemesItem()
        {
            _name = "";
            _gridResistanceSchema = "";
            _spectralResponse = "";
        }
        #endregion

        #region IParameterItem接口

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeCcfMeasurementSchemesItem>((RecipeCcfMeasurementSchemesItem)other);
        }

        public void Reset()
        {
        }
        #endregion

    }

    /// <summary>
    /// Holds only the mcf base name that RecipeFileNameBuilder.GetMcfName joins with the cell-class
    /// path.
    /// </summary>
    public class RecipeCcfCalibrationItem : NotifyPropertyChanged, IParameterItem
    {

        #region 私有字段
        private string _name;
        #endregion

        #region 公共属性
        [DisplayName("Name")]
        [Description("mcf file name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }
        #endregion

        #region 构造函数

        public RecipeCcfCalibrationItem()
        {
            _name = "";
        }
        #endregion

        #region IParameterItem接口

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeCcfCalibrationItem>((RecipeCcfCalibrationItem)other);
        }

        public void Reset()
        {
        }
        #endregion

    }

    /// <summary>
    /// Holds the kaf2 base name read by RecipeFileNameBuilder.GetKaf2Name. UseFormulaEditor starts
    /// false because the constructor leaves it at the bool default.
    /// </summary>
    public class RecipeCcfCombinedEvaluationItem : NotifyPropertyChanged, IParameterItem
    {
        #region 私有字段
        private string _file;
        private bool _useFormulaEditor;
        #endregion

        #region 公共属性
        [DisplayName("Formula Editor Configuration File")]
        [Description("kaf2 file name")]
        public string File
        {
            get { return _file; }
            set { SetField(ref _file, value); }
        }

        public bool UseFormulaEditor
        {
            get => _useFormulaEditor;
            set => SetField(ref _useFormulaEditor, value);
        }
        #endregion
        #region 构造函数

        public RecipeCcfCombinedEvaluationItem()
        {
            _file = "";
        }
        #endregion

        #region IParameterItem接口

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeCcfCombinedEvaluationItem>((RecipeCcfCombinedEvaluationItem)other);
        }

        public void Reset()
        {
        }
        #endregion

    }

    /// <summary>
    /// Unlike the other parts, it has no constructor, so File starts as null.
    /// RecipeCcfParameter.Create stores a Classifcation.BinClassesItem in the bin slot, not this
    /// type.
    /// </summary>
    public class RecipeCcfBinClassesItem : NotifyPropertyChanged, IParameterItem
    {
        #region 私有字段
        private string _file;
        #endregion

        #region 公共属性

        public string File
        {
            get { return _file; }
            set { SetField(ref _file, value); }
        }
        #endregion

        #region IParameterItem接口
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeCcfBinClassesItem>((RecipeCcfBinClassesItem)other);
        }

        public void Reset()
        {
        }
        #endregion
    }


    /// <summary>
    /// The DefaultExtesion attribute carries the ccf extension for this recipe type.
    /// </summary>
    [DefaultExtesion("ccf")]
    public class RecipeCcfParameter : IRecipe
    {
        #region 索引_Ccf

        /// <summary>
        /// Each accessor reads a fixed position filled by Create and returns null through the
        /// as-cast if that position holds another type.
        /// </summary>
        public RecipeCcfGeneralItem General
        {
            get { return this[0] as RecipeCcfGeneralItem; }
        }

        public RecipeCcfCellDataItem CellType
        {
            get { return this[1] as RecipeCcfCellDataItem; }
        }

        public RecipeCcfMeasurementSchemesItem MeasurementSchemes
        {
            get { return this[2] as RecipeCcfMeasurementSchemesItem; }
        }

        public RecipeCcfCalibrationItem Calibration
        {
            get { return this[3] as RecipeCcfCalibrationItem; }
        }

        public RecipeCcfCombinedEvaluationItem CombinedEvaluation
        {
            get { return this[4] as RecipeCcfCombinedEvaluationItem; }
        }
        #endregion

        /// <summary>
        /// Slot 5 is typed to Classifcation.BinClassesItem. There is no setter, so the part can
        /// only be changed through its own members.
        /// </summary>
        public Classifcation.BinClassesItem BinClasses
        {
            get { return this[5] as Classifcation.BinClassesItem; }
        }

        #region 构造函数
        public RecipeCcfParameter()
        {
        }
        #endregion

        #region 创建
        /// <summary>
        /// The default base names CdfDefault, CtfDefault, McfDefault and KafDefault are what
        /// RecipeFileNameBuilder turns into paths, for example path plus CdfDefault.cdf.
        /// BinClasses.Create() must follow the Add of slot 5, because the BinClasses getter reads
        /// that slot and it does not exist before the Add.
        /// </summary>
        public override void Create()
        {
            Add(new RecipeCcfGeneralItem());
            Add(new RecipeCcfCellDataItem() { Name = @"CdfDefault" });
            Add(new RecipeCcfMeasurementSchemesItem() { Name = @"CtfDefault" });
            Add(new RecipeCcfCalibrationItem() { Name = @"McfDefault" });
            Add(new RecipeCcfCombinedEvaluationItem() { File = @"KafDefault" });
            Add(new Classifcation.BinClassesItem());
            BinClasses.Create();
        }
        #endregion
    }

}

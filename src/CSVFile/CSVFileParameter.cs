/*
 * Keeps a list of CSVFileParameterItem entries. Create appends one item after Reset has filled its
 * used-value names, and the indexer casts the stored entry with as, so an entry of another type
 * reads as null.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.CSVFile
{
    /// <summary>
    /// CSV文件参数管理类
    /// </summary>
    [AutoCreate]
    public class CSVFileParameter:IFileParameter
    {
        public new CSVFileParameterItem this[int index]
        {
            get => base[index] as CSVFileParameterItem;
        }
        public CSVFileParameter() { }
        public override void Create()
        {
            CSVFileParameterItem item = new CSVFileParameterItem();
            item.Reset();
            Add(item);
        }
    }
}

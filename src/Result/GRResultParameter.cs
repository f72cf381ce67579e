/*
 * Keeps a test result as an in-memory parameter whose one item, added by Create, is read back
 * through GRResult. PvcParameter.Read clears this list and calls Create, so after each read that
 * item sits at index 0. EnlargementFactor is a separate data holder for current, voltage and
 * irradiance factors, a current range and four arrays of intermediate values.
 */
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.SystemConfig;

namespace Brinofen.Pvc.Parameter.Result
{
    /// <summary>
    /// 测试结果参数
    /// </summary>
    [AutoCreate]
    public class GRResultParameter : IMemoryParameter
    {
        #region Properties
        public GRResultParameterItem GRResult
        {
            get
            {
                // The as cast gives null when the item at index 0 is not a GRResultParameterItem,
                // so callers should check the result before using it.
                return this[0] as GRResultParameterItem;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// 创建
        /// </summary>
        /// <remarks>datetime: 2019/9/30 15:32:57</remarks>
        public override void Create()
        {
            // Each call appends one more item. Without the Clear that Read does first, repeated
            // calls would grow the list while GRResult kept returning the first item.
            Add(new GRResultParameterItem());
        }
        #endregion
    }

    /// <summary>
    /// 曲线拟合系数
    /// </summary>
    public class EnlargementFactor
    {
        #region Fields
        /// <summary>
        /// The four arrays are held by reference, and nothing here copies them or checks their
        /// lengths. The parameterless constructor leaves them null.
        /// </summary>
        double[] _calLoad;
        double[] _calVol;
        double[] _calInsol;
        double[] _calCurrent;
        int _ifactor;
        double _ufactor;
        int _efactor;
        int _iRange;
        #endregion
        #region public
        /// <summary>
        /// 电流放大倍数
        /// </summary>
        public int Ifactor { get => _ifactor; set => _ifactor = value; }
        /// <summary>
        /// 电压放大倍数
        /// </summary>
        public double Ufactor { get => _ufactor; set => _ufactor = value; }
        /// <summary>
        /// 辐照度放大倍数
        /// </summary>
        public int Efactor { get => _efactor; set => _efactor = value; }
        /// <summary>
        /// 电流量程
        /// </summary>
        public int Irange { get => _iRange; set => _iRange = value; }

        /// <summary>
        /// 中间数据――电压(负载-功率测试)
        /// </summary>
        public double[] CalLoad { get => _calLoad; set => _calLoad = value; }
        /// <summary>
        /// 中间数据――电压(I-V测试)
        /// </summary>
        public double[] CalVol { get => _calVol; set => _calVol = value; }
        /// <summary>
        /// 中间数据――辐照度
        /// </summary>
        public double[] CalInsol { get => _calInsol; set => _calInsol = value; }
        /// <summary>
        /// 中间数据――电流
        /// </summary>
        public double[] CalCurrent { get => _calCurrent; set => _calCurrent = value; }
        #endregion
        #region Constructors
        /// <summary>
        /// 构造
        /// </summary>
        public EnlargementFactor() { }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="calLoad"></param>
        /// <param name="calVol"></param>
        /// <param name="calInsol"></param>
        /// <param name="calCurrent"></param>
        /// <param name="iFactor"></param>
        /// <param name="uFactor"></param>
        /// <param name="efactor"></param>
        /// <param name="iRange"></param>
        public EnlargementFactor(int iFactor, double uFactor, int efactor, int iRange,double[] calLoad, double[] calVol, double[] calInsol, double[] calCurrent)
        {
            // Stores the caller's arrays themselves, so later changes to them show through this
            // object. Null arguments stay null.
            CalLoad = calLoad;
            CalInsol = calInsol;
            CalVol = calVol;
            CalCurrent = calCurrent;
            Ifactor = iFactor;
            Ufactor = uFactor;
            Efactor = efactor;
            Irange = iRange;
        } 
        #endregion
    }
}

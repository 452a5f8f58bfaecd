using System.Collections.Generic;

namespace CalleTro.Common
{
    /// <summary>
    /// Trims the data that the charts are given.
    /// </summary>
    public static class ProcessDatasHelper
    {
        /// <summary>
        /// Drops the oldest, first entries so that the newest maxCount remain; a shorter list
        /// stays as it is.
        /// </summary>
        public static void DelExtraData<T>(int maxCount, ref List<T> datas)
        {
            if (datas.Count > maxCount)
                datas = datas.GetRange(datas.Count - maxCount, maxCount);
        }
    }
}

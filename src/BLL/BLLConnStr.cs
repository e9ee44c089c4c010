using CreatePinYinMa.DAL;
using CreatePinYinMa.Model;
using System;
using System.Collections.Generic;

namespace CreatePinYinMa.BLL
{
    /// <summary>
    /// Returns the config lines that are connection entries, dropping section header and blank lines.
    /// </summary>
    class BLLConnStr
    {
        public IEnumerable<ModelConnStr> ReadConnectString()
        {
            DALReadConfig ReadConfigDAL = new DALReadConfig();

            IEnumerable<ModelConnStr> ios = ReadConfigDAL.ReadConnectString();

            List<ModelConnStr> list = new List<ModelConnStr>();
            foreach (ModelConnStr m in ios)
            {
                // A line that starts with "[" or ends with "]" counts as a header; a blank line is
                // not an entry either.
                bool isHeader = m.ConnStr.StartsWith("[") || m.ConnStr.EndsWith("]");
                if (!isHeader && !string.IsNullOrWhiteSpace(m.ConnStr))
                {
                    list.Add(m);
                }
            }

            return list;
        }
    }
}

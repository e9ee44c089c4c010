/*
 * Hands the parameter array unchanged to DALColumnName and returns the column name list it builds.
 */
using CreatePinYinMa.DAL;
using CreatePinYinMa.Model;
using System.Collections.Generic;

namespace CreatePinYinMa.BLL
{
    public class BLLColumnName
    {
        public IEnumerable<ModelColumnName> SqlSelectMore(string[] pars)
        {
            return new DALColumnName().SqlSelectMore(pars);
        }
    }
}

/*
 * Forwards the parameter array unchanged to DALGetRowCount and returns its count text.
 */
using CreatePinYinMa.DAL;
using CreatePinYinMa.Model;

namespace CreatePinYinMa.BLL
{
    class BLLRowCount
    {
        public string RowCount(string[] pars)
        {
            return new DALGetRowCount().RowCount(pars);
        }
    }
}

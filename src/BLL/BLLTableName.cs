/*
 * Hands the connection entry unchanged to DALTableName and returns the table name list it builds.
 */
using CreatePinYinMa.DAL;
using CreatePinYinMa.Model;
using System.Collections.Generic;

namespace CreatePinYinMa.BLL
{
    public class BLLTableName
    {
        public IEnumerable<ModelTableName> SqlSelectMore(ModelConnStr m)
        {
            return new DALTableName().SqlSelectMore(m);
        }
    }
}

/*
 * Reads conn.ini from the application folder that MyIO reports, in the system default encoding.
 * Every line, headers and blank lines included, becomes a ModelConnStr. BLLConnStr removes the
 * non-entries afterwards.
 */
using CreatePinYinMa.Model;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CreatePinYinMa.DAL
{
    class DALReadConfig
    {
        
        public IEnumerable<ModelConnStr> ReadConnectString()
        {
            MyIO myIO = new MyIO();
            string conFile = myIO.ConnectString();

            string[] fileLines = File.ReadAllLines(conFile, System.Text.Encoding.Default);

            List<ModelConnStr> list = new List<ModelConnStr>();
            foreach (string line in fileLines)
            {                

                ModelConnStr m = new ModelConnStr();
                m.ConnStr = line;
                list.Add(m);
            }

            return list;
        }
    }
}

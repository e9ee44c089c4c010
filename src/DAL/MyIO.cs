/*
 * Builds the full path of conn.ini inside the folder that holds the application's executable.
 */
using System.Windows.Forms;
using System.IO;

namespace CreatePinYinMa.DAL
{
    public class MyIO
    {
        public string ConnectString()
        {
            string filePath = Application.StartupPath;

            string fileName = "conn.ini";
            filePath = Path.Combine(filePath, fileName);
            return filePath;
        }
    }
}

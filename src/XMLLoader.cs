/*
 * Loads XML files from the application's startup folder; loadTemplate adds "Templates\" before the
 * name, and load appends ".xml".
 */
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace Lanrevan
{
    public class XMLLoader
    {
        public static void load(XmlDocument doc, string file)
        {
            doc.Load(Path.GetFullPath(Application.StartupPath + "\\" + file + ".xml"));
        }

        public static void loadTemplate(XmlDocument doc, string file)
        {
            load(doc, "Templates\\" + file);
        }
    }
}

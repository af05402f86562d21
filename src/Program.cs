using System;
using System.Windows.Forms;

namespace SilencePC
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Updating Section
System.Xml.XmlTextReader dudas34 = null;
string url21 = "";
Version version23 = null;
try
 {
dudas34  = new System.Xml.XmlTextReader(Environment.GetEnvironmentVariable("SILENCEPC_UPDATE_URL") ?? "http://update-server.example/update/update.xml"); 
dudas34.DtdProcessing = System.Xml.DtdProcessing.Ignore;
// Load document root
 dudas34.MoveToContent();
string elementName = "";
if ((dudas34.NodeType == System.Xml.XmlNodeType.Element) &&  (dudas34.Name == "SilencePC"))
{
	while (dudas34.Read())
	{
// Check for element
		if (dudas34.NodeType == System.Xml.XmlNodeType.Element)
		{
			elementName = dudas34.Name;
		}
else
		{
			if ((dudas34.NodeType == System.Xml.XmlNodeType.Text) &&  dudas34.HasValue)
			{
				switch (elementName)
				{
					case "version":
					version23 = new Version(dudas34.Value);
					break;
					case "url":
					url21 = dudas34.Value;
					break;
				}
			}
		}

	}
}

 }
 catch (Exception ee)
 {
// Show the error
	String StrError = ee.ToString();
	MessageBox.Show(StrError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);

 }
 finally
 {
	// Close the file
	if (dudas34 != null)
	dudas34.Close();

 }
Version applicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
if (applicationVersion.CompareTo(version23) < 0) 
{
    String newVersion = "Version " + version23.Major + "." + version23.Minor + "." + version23.Build +
        " of SilencePC is now available, would you like to download it?";
    DialogResult result = MessageBox.Show(newVersion, 
       "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes){
            Uri downloadUri;
            if (Uri.TryCreate(url21, UriKind.Absolute, out downloadUri) &&
                (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", url21);
                else
                System.Diagnostics.Process.Start(url21);
            }
            Application.Exit();
            return;
        }
}
           Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BootImage());
        }
    }
}

/*
 * Checks an XML update feed before starting the main form, reading from SILENCEPC_UPDATE_URL or a
 * default address. If the feed's version is newer than this assembly's, the user may choose to
 * open the download link and quit; otherwise BootImage runs.
 */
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
System.Xml.XmlTextReader reader = null;
string url = "";
Version latestVersion = null;
try
 {
reader  = new System.Xml.XmlTextReader(Environment.GetEnvironmentVariable("SILENCEPC_UPDATE_URL") ?? "http://update-server.example/update/update.xml"); 
reader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
// Load document root
 reader.MoveToContent();
string elementName = "";
// Only a root named SilencePC is scanned, so any other root leaves latestVersion null and url
// empty.
if ((reader.NodeType == System.Xml.XmlNodeType.Element) &&  (reader.Name == "SilencePC"))
{
	while (reader.Read())
	{
// Check for element
		if (reader.NodeType == System.Xml.XmlNodeType.Element)
		{
			// The last element name seen decides where each later text node goes.
			elementName = reader.Name;
		}
else
		{
			if ((reader.NodeType == System.Xml.XmlNodeType.Text) &&  reader.HasValue)
			{
				switch (elementName)
				{
					case "version":
					// A malformed version string throws here; the catch shows it and startup
					// continues.
					latestVersion = new Version(reader.Value);
					break;
					case "url":
					url = reader.Value;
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
	MessageBox.Show(ee.ToString(),"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);

 }
 finally
 {
	// Close the file
	if (reader != null)
	reader.Close();

 }
Version applicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
if (applicationVersion.CompareTo(latestVersion) < 0) 
{
    String newVersion = "Version " + latestVersion.Major + "." + latestVersion.Minor + "." + latestVersion.Build +
        " of SilencePC is now available, would you like to download it?";
    DialogResult result = MessageBox.Show(newVersion, 
       "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes){
            Uri downloadUri;
            if (Uri.TryCreate(url, UriKind.Absolute, out downloadUri) &&
                (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", url);
                else
                System.Diagnostics.Process.Start(url);
            }
            // Exit happens even when no valid link was opened.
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

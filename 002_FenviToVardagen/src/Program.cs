using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using FenviTo.Vardagen.Properties;

namespace FenviTo.Vardagen {
	static class Program {

		/// <summary>
		/// Identifier recognized by the .NET framework as a substitute for the apppath
		/// in connection strings.
		/// Although this will be automatically substituted by most connections, we're
		/// writing it out explicitly to avoid corruption introduced by proxies
		/// (such as visual studio intellisense churning .sdf files and removing
		/// explicit DataDirectory literals. This to be absolutely sure that we can
		/// replace it later whenever necessary.
		/// </summary>
		public const string Identifier_DataDirectory = "DataDirectory";

		/// <summary>
		/// Returns the name of the application database file.
		/// </summary>
		/// <param name="replaceDataDirectory">
		/// If true, will substitute |dataDirectory| for the value assigned to it by the
		/// .NET framework, substituting the DataDirectory placeholder. The hardcoded
		/// DataDirectory literal is used, for the reasons stated in its documentation.
		/// </param>
		public static String GetDatabaseFilename(bool replaceDataDirectory) {
			// Get the path to the AppDatabase file from the ApplicationDatabaseConnection string
			Match DatabaseFileNameMatchObject = Regex.Match(Settings.Default.ApplicationDatabaseConnectionString, Resources.RegexPattern_ApplicationDatabaseFileName);
			// The connection string must contain a filename that the resource pattern can capture
			// in group 1. Otherwise startup fails here.
			if (!DatabaseFileNameMatchObject.Success) { throw new Exception("Failed to parse the database filename from the connection string."); }
			String DatabaseFileName = DatabaseFileNameMatchObject.Groups[1].ToString();

			// The DataDirectory value must already have been set with AppDomain.SetData. Main does
			// this before its first call with true.
			if (replaceDataDirectory) { DatabaseFileName = DatabaseFileName.Replace("|" + Identifier_DataDirectory + "|", AppDomain.CurrentDomain.GetData(Identifier_DataDirectory).ToString()); }

			return DatabaseFileName;
		}

		/// <summary>
		/// The main entry point for the VARDAGEN application.
		/// </summary>
		[STAThread]
		static void Main() {

			// Set the default UI culture to be used
			{
				String PreferedCulture = Settings.Default.PreferedCulture;
				// An empty string selects the invariant culture, so the neutral resources are
				// used.
				if (String.IsNullOrEmpty(PreferedCulture)) { Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(String.Empty); }
				else { Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(PreferedCulture); }
			}

			// Encojrage use of application local storage unless the command line parameter /LocalDatabase is specified.
			String AppDataSubdirectory;
			// The match is exact and case sensitive. Only the literal "/LocalDatabase" selects the
			// working directory.
			if (Array.Exists(Environment.GetCommandLineArgs(), str => str.Equals("/LocalDatabase"))) {
				AppDataSubdirectory = Environment.CurrentDirectory;
				MessageBox.Show("Command line switch changed database directory to local directory:\n" + AppDataSubdirectory, "Data directory", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				AppDataSubdirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Settings.Default.DataPathRelativeApplicationData);
			}

			// Create the directory unless it already exists
			Directory.CreateDirectory(AppDataSubdirectory);

			// Make .NET Substitute DataDirectory in the ConnectionString with the same string it uses for DataDirectory Substitution in SQLServerCE databases
			AppDomain.CurrentDomain.SetData(Identifier_DataDirectory, AppDataSubdirectory);

			// Create database file if it doesn't exist
			if (!File.Exists(GetDatabaseFilename(true))) {
				// Try if the file exist in the old path
				string OldApplicationDatabase = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FenviTo AB\\Vardagen 2008\\ApplicationDatabase.sdf");
				// An existing database from the old location is migrated by copying, which leaves
				// the original in place.
				if(File.Exists(OldApplicationDatabase)){
					File.Copy(OldApplicationDatabase, GetDatabaseFilename(true));
				}
				else {
					// If we can't find an old database in the local user folder
					// Look in the StartUpFolder i.e. on the CD-ROM, as we're running
					String InstallationDatabaseFilename = Path.Combine(Application.StartupPath, Resources.ApplicationDatabase_FileName);
					// Without any database to copy the application cannot start, so it shows the
					// error and returns before the schema update and the main form.
					if (!File.Exists(InstallationDatabaseFilename)) {
						MessageBox.Show(UIResources.NoApplicationDatabaseErrorMessage_Text, UIResources.NoApplicationDatabaseErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}
					else {
						File.Copy(InstallationDatabaseFilename, GetDatabaseFilename(true));
					}
				}
			}

			// Update database if necessary
			if (new ApplicationDatabaseDataSet().UpdateDatabase()) { MessageBox.Show(UIResources.Database_Update_Success_Text, UIResources.Database_Update_Success_Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }

			#region Ensure settings.Graph_Display_Categories_CustomSelectionDescriptionList != NULL
			// If lost for some reason, e.g. testing a development version of a new release.
			if (Settings.Default.Graph_Display_Categories_CustomSelectionDescriptionList == null) { Settings.Default.Graph_Display_Categories_CustomSelectionDescriptionList = new System.Collections.Specialized.StringCollection(); }
			#endregion

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FrmMain());
		}
	}
}

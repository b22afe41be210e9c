/*
 * Registers a file type in HKEY_CLASSES_ROOT. The extension key's default value names the
 * Identifier key. That key holds the Description, a DefaultIcon subkey with the Icon value, and a
 * shell\open\command subkey that runs Application on the opened file. Each key is created and then
 * reopened writable before its default value is written.
 */
using Microsoft.Win32;

namespace MyACDSeeShared
{
	public class FileAssociator {

		public FileAssociator() {
		}

		public static void AssociateFile( string Extension ,
			string Application ,
			string Identifier  ,
			string Description ,
			string Icon
			) {

			RegistryKey classes =
				Registry.ClassesRoot;

			RegistryKey extension_key =
				classes.CreateSubKey( Extension );
			extension_key =
				classes.OpenSubKey( Extension , true );

			// The empty value name writes the key's default value, which is what links the
			// extension to the Identifier key.
			extension_key.SetValue( "", Identifier );

			RegistryKey identifier_key =
				classes.CreateSubKey( Identifier );
			identifier_key =
				classes.OpenSubKey( Identifier , true );

			identifier_key.SetValue( "" , Description );

			RegistryKey identifier_icon_key =
				classes.OpenSubKey( Identifier , true );
			identifier_icon_key =
				identifier_icon_key.CreateSubKey( @"DefaultIcon" );
			identifier_icon_key =
				classes.OpenSubKey( Identifier + @"\DefaultIcon" , true );

			identifier_icon_key.SetValue( "" , Icon );

			RegistryKey identifier_shell_key =
				classes.OpenSubKey( Identifier , true );
			identifier_shell_key =
				identifier_shell_key.CreateSubKey( @"shell" );

			identifier_shell_key.SetValue( "" , Identifier );

			RegistryKey shell_key =
				classes.OpenSubKey( Identifier + @"\shell" , true );

			shell_key =
				classes.OpenSubKey( Identifier + @"\shell" , true );
			shell_key =
				shell_key.CreateSubKey( @"open" );

			shell_key.SetValue( "" , Identifier );

			RegistryKey open_key =
				classes.OpenSubKey( Identifier + @"\shell\open" , true );
			open_key =
				classes.OpenSubKey( Identifier + @"\shell\open" , true );
			open_key =
				open_key.CreateSubKey( @"command" );

			RegistryKey command_key = classes.OpenSubKey( Identifier + @"\shell\open\command" , true );

			// For an Application of C:\App\view.exe this stores C:\App\view.exe "%1". The shell
			// replaces %1 with the opened file's path, and the quotes keep a path containing
			// spaces together as one argument.
			command_key.SetValue( "" , Application + " \"%1\"" );

		}

	}

}

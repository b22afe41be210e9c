using System.Resources;

namespace MyACDSee
{
	/// <summary>
	/// Summary description for LocalizationManager.
	/// </summary>
	public class LocalizationManager:MainForm
	{
		
		
		/// <summary>
		/// The parent argument is not stored.
		/// </summary>
		public LocalizationManager(MainForm parent)
		{

		}

		public void SetLanguage()
		{
			
		}

	}
}
